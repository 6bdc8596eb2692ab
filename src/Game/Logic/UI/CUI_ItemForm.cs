/*
 * Carries only the public byte field mbyPortableWarehouseIdx.
 */
namespace Game.Logic
{
    public class CUI_ItemForm
    {
        public byte mbyPortableWarehouseIdx;
    }
}

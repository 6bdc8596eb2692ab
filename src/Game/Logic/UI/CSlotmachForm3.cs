/*
 * Adds nothing to CSlotmachForm; points and rewards go through the base class.
 */
namespace Game.Logic
{
    public class CSlotmachForm3 : CSlotmachForm
    {
    }
}

using Game.Type;

namespace Game.Logic
{
    public class CSaleToNpcForm
    {
        public void Appear(E_NpcStoreKind kind)
        {
        }
    }
}

namespace Game.Logic
{
    public class CStorageManager
    {
        public void RevClearExpP(string strPacket, ref int iReadPos)
        {
        }

        public void RevStoreExpP(string strPacket, ref int iReadPos)
        {
        }

        public void RevUseExpP(string strPacket, ref int iReadPos)
        {
        }
    }
}

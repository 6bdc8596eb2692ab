namespace Game.Logic
{
    public class CINNManager
    {
        public void DelINNFNpc(string strPacket, ref int iReadPos)
        {
        }

        public void RevInitINNFNpc(string strPacket, ref int iReadPos)
        {
        }

        public void SaveINNFNpc(string strPacket, ref int iReadPos)
        {
        }

        public void SavePlayerFNpc(string strPacket, ref int iReadPos)
        {
        }

        public void SavePlayerNpcWithBackUPInnFNpc(string strPacket, ref int iReadPos)
        {
        }
    }
}

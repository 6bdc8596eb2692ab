namespace Game.Logic
{
    public class CAutoGatherManage
    {
        public void RevPacketFromGS(string strPacket, ref int iReadPos)
        {
        }
    }
}

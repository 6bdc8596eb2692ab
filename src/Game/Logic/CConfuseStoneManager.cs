namespace Game.Logic
{
    public class CConfuseStoneManager
    {
        public void RevPacketFromGS(string strPacket, ref int iReadPos)
        {
        }
    }
}

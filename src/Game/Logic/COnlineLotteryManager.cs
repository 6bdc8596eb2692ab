namespace Game.Logic
{
    public class COnlineLotteryManager
    {
        public void RevPacketFromGS(string strPacket)
        {
        }
    }
}

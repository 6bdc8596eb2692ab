namespace Game.Logic
{
    public class CTradeItemManager
    {
        public void RevFail(string strPacket, ref int iReadPos)
        {
        }

        public void RevStartTrade(string strPacket, ref int iReadPos)
        {
        }

        public void RevTradeInfo(string strPacket, ref int iReadPos)
        {
        }
    }
}

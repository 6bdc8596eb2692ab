namespace Game.Logic
{
    public class CTransportForm
    {
        public void RevDeliverInfo(string strPacket, ref int iReadPos)
        {
        }

        public void RevDeliverMode(string strPacket, ref int iReadPos)
        {
        }

        public void RevDeliverMsg(string strPacket, ref int iReadPos)
        {
        }
    }
}

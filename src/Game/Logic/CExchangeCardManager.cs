namespace Game.Logic
{
    public class CExchangeCardManager
    {
        public void RevServerPacket(string strPacket, ref int iReadPos)
        {
        }
    }
}

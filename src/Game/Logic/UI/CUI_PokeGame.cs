namespace Game.Logic
{
    public class CUI_PokeGame
    {
        public void RevChangeItem(string strPacket, ref int iReadPos)
        {
        }

        public void RevCommand(string strPacket, ref int iReadPos)
        {
        }

        public void RevSubPoint(string strPacket, ref int iReadPos)
        {
        }
    }
}

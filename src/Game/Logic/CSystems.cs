namespace Game.Logic
{
    public class CSystems
    {
        public void RevServerFlag(string strPacket, ref int iReadPos)
        {
        }
    }
}

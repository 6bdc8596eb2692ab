namespace Game.Logic
{
    public class CPetCareerManager
    {
        public void RevServerPacket(string strPacket, ref int iReadPos)
        {
        }
    }
}

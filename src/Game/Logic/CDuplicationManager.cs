namespace Game.Logic
{
    public class CDuplicationManager
    {
        public void RevServerPacket(string strPacket, ref int iReadPos, byte byKind)
        {
        }
    }
}

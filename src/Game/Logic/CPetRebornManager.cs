namespace Game.Logic
{
    public class CPetRebornManager
    {
        public void RevServerPacket(string strPacket, ref int iReadPos, byte byKind)
        {
        }
    }
}

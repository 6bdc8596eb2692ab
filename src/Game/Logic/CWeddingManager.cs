namespace Game.Logic
{
    public class CWeddingManager
    {
        public void RevMessage(byte byKind, string strPacket, ref int iReadPos)
        {
        }
    }
}

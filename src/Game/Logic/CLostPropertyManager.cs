namespace Game.Logic
{
    public class CLostPropertyManager
    {
        public void RevServerPacket(string strPacket, ref int iReadPos, byte byKind)
        {
        }
    }
}

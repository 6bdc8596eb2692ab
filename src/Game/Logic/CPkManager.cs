namespace Game.Logic
{
    public class CPkManager
    {
        public void RevPacketFromGS(byte byKind, string strPacket, ref int iReadPos)
        {
        }
    }
}

namespace Game.Logic
{
    public class CVenderManager
    {
        public void RevLookOtherVenderInfo(string strPacket, ref int iReadPos)
        {
        }

        public void RevMsg(string strPacket, ref int iReadPos)
        {
        }

        public void RevOtherSetVender(string strPacket, ref int iReadPos)
        {
        }

        public void RevSetVender(string strPacket, ref int iReadPos)
        {
        }

        public void RevUnSetVender(string strPacket, ref int iReadPos)
        {
        }
    }
}

namespace Game.Logic
{
    public class CPotentialEnergyManager
    {
        public void RevPacketFromGS(string strPacket, ref int iReadPos)
        {
        }
    }
}

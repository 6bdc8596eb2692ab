namespace Game.Logic
{
    public class CGPSManager
    {
        public void RevGPSLocateResult(string strPacket, ref int iReadPos)
        {
        }
    }
}

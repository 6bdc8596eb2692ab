namespace Game.Logic
{
    public class CPillarManage
    {
        public void RevAdjustPillar(string strPacket, ref int iReadPos)
        {
        }

        public void RevData(string strPacket, ref int iReadPos)
        {
        }
    }
}

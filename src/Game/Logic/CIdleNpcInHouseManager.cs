namespace Game.Logic
{
    public class CIdleNpcInHouseManager
    {
        public void RevGSPacket(string strPacket, ref int iReadPos)
        {
        }
    }
}

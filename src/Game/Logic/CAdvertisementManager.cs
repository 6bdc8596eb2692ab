namespace Game.Logic
{
    public class CAdvertisementManager
    {
        public void RevPacketFromGS(string strPacket)
        {
        }
    }
}

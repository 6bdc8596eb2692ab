namespace Game.Logic
{
    public class CHangingNetManager
    {
        public void RevPacketFromGS(string strPacket)
        {
        }
    }
}

namespace Game.Logic
{
    public class CDismantleManager
    {
        public void RevDismantle(string strPacket)
        {
        }
    }
}

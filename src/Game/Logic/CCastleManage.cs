namespace Game.Logic
{
    public class CCastleManage
    {
        public void RevMsgs(string strPacket)
        {
        }
    }
}

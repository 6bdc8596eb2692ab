namespace Game.Logic
{
    public class CBlackNameListManager
    {
        public void GetMessage(string strPacket, ref int iReadPos)
        {
        }
    }
}

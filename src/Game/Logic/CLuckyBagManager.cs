namespace Game.Logic
{
    public class CLuckyBagManager
    {
        public void RevCommand(string strPacket, ref int iReadPos)
        {
        }
    }
}

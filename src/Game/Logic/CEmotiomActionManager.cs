namespace Game.Logic
{
    public class CEmotiomActionManager
    {
        public void RevEmotion(string strPacket, ref int iReadPos)
        {
        }
    }
}

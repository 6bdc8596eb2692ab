namespace Game.Logic
{
    public class CChangeBodyManager
    {
        public void RevServerMsg(string strPacket, ref int iReadPos)
        {
        }
    }
}

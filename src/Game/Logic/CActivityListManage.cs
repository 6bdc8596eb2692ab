namespace Game.Logic
{
    public class CActivityListManage
    {
        public void RevCommand(string strPacket, ref int iReadPos, byte byKind)
        {
        }
    }
}

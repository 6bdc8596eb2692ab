namespace Game.Logic
{
    public class CSportManage
    {
        public void Close()
        {
        }

        public void Open(string strPacket, ref int iReadPos)
        {
        }

        public void RevCostInfo(string strPacket, ref int iReadPos)
        {
        }
    }
}

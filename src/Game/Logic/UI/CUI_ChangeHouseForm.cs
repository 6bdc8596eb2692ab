namespace Game.Logic
{
    public class CUI_ChangeHouseForm
    {
        public void RevCantMsg(string strPacket, ref int iReadPos)
        {
        }

        public void RevUseClay(string strPacket, ref int iReadPos)
        {
        }
    }
}

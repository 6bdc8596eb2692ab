namespace Game.Logic
{
    public class CUI_BlackBoardForm
    {
        public void RevMsgs(byte byKind, string strPacket, ref int iReadPos)
        {
        }
    }
}

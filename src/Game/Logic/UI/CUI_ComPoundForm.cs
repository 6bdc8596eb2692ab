namespace Game.Logic
{
    public class CUI_ComPoundForm
    {
        public void RevMagciSparInlay(string strPacket, ref int iReadPos)
        {
        }

        public void RevMixMsg(string strPacket)
        {
        }
    }
}

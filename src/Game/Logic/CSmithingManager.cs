namespace Game.Logic
{
    public class CSmithingManager
    {
        public void RevEnhaceSuccess(string strPacket, ref int iReadPos)
        {
        }

        public void RevReinForceFail()
        {
        }

        public void RevReinForceSuccess(string strPacket, ref int iReadPos)
        {
        }
    }
}

namespace Game.Logic
{
    public class CRouteHappyForm
    {
        public void RevChangeItem(string strPacket, ref int iReadPos)
        {
        }

        public void RevPacket(string strPacket, ref int iReadPos)
        {
        }

        public void RevSubPoint(string strPacket, byte byKind)
        {
        }
    }
}

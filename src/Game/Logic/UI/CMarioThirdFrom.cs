namespace Game.Logic
{
    public class CMarioThirdFrom
    {
        public void RevChangeItem(string strPacket, ref int iReadPos)
        {
        }

        public void RevMarioGameThirdRewardID(string strPacket, ref int iReadPos)
        {
        }

        public void RevMissChangeItem(string strPacket, ref int iReadPos)
        {
        }

        public void RevSubPoint(string strPacket, byte byKind, ref int iReadPos)
        {
        }
    }
}

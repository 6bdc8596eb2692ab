/*
 * Both handlers forward to RevChangeItem, so each stores the next ushort as the reward ID.
 */
namespace Game.Logic
{
    public class CMarioThirdFrom : CMiniGameForm
    {
        public void RevMarioGameThirdRewardID(string strPacket, ref int iReadPos)
        {
            RevChangeItem(strPacket, ref iReadPos);
        }

        public void RevMissChangeItem(string strPacket, ref int iReadPos)
        {
            RevChangeItem(strPacket, ref iReadPos);
        }
    }
}

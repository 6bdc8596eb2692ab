/*
 * SlotmachAct adds points by kind, and the reward handler stores the item ID, both through the
 * base class.
 */
namespace Game.Logic
{
    // 拉霸機共用
    public class CSlotmachForm : CMiniGameForm
    {
        public void SlotmachAct(string strPacket, byte byKind, ref int iReadPos)
        {
            RevSubPoint(strPacket, byKind, ref iReadPos);
        }

        public void RevSlotmachRewardID(string strPacket, ref int iReadPos)
        {
            RevChangeItem(strPacket, ref iReadPos);
        }
    }
}

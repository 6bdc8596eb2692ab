/*
 * Shared base for the mini-game forms: adds up the points taken for each kind and remembers the
 * last reward item ID. The overload without a cursor starts reading at index 2 and then hands off
 * to the cursor version.
 */
using UnityEngine;
using Game.Connect;

namespace Game.Logic
{
    // 小遊戲視窗共用: 扣掉的點數 (1 彩卷, 2 勳章) 與換到的獎品
    public class CMiniGameForm
    {
        /// <summary>
        /// Indexed by kind, so with three slots kind must be 0, 1 or 2.
        /// </summary>
        public int[] LostPoints { get { return m_LostPoints; } } private int[] m_LostPoints = new int[3];
        public ushort RewardID { get { return m_wRewardID; } } private ushort m_wRewardID;

        // 類別與子類別之後即點數
        public void RevSubPoint(string strPacket, byte byKind)
        {
            int iReadPos = 2;
            RevSubPoint(strPacket, byKind, ref iReadPos);
        }

        public void RevSubPoint(string strPacket, byte byKind, ref int iReadPos)
        {
            int iPoint = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
            // Adds rather than replaces; for example, deductions of 5 and then 3 for kind 1 leave
            // 8.
            m_LostPoints[byKind] += iPoint;
            // Any kind other than 1 is logged with the second label.
            Debug.Log((byKind == 1 ? "扣除彩券 " : "扣除勋章 ") + iPoint);
        }

        // 獎品物品 ID
        public void RevChangeItem(string strPacket, ref int iReadPos)
        {
            m_wRewardID = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
            Debug.Log("获得奖品 " + m_wRewardID);
        }
    }
}

/*
 * Handles two house-appearance packets: one shows a refusal text read from the packet as a
 * two-second short message, the other stores and logs the clay item ID.
 */
using UnityEngine;
using Game.Connect;

namespace Game.Logic
{
    public class CUI_ChangeHouseForm
    {
        // 用上的黏土 (房屋外觀) 物品 ID
        public ushort ClayID { get { return m_wClayID; } } private ushort m_wClayID;

        public void RevCantMsg(string strPacket, ref int iReadPos)
        {
            UIHandle.AC_shortMsgForm.showMsg(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos), 2.0f);
        }

        public void RevUseClay(string strPacket, ref int iReadPos)
        {
            // Overwrites any earlier ID; ClayID reads 0 until the first such packet arrives.
            m_wClayID = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
            Debug.Log("[家园] 房屋外观 " + m_wClayID);
        }
    }
}

/*
 * Keeps group-vehicle state: the last inviter and asker IDs, the current crew, and the vehicle
 * number for each captain. Invite and ask packets both go through ReadAsker, which shows a message
 * built from the sender's name and returns the ID to store. The crew and captain tables are
 * rebuilt in full from list packets, and RevOneTraOrgInfo also updates a single captain.
 */
using System.Collections.Generic;
using Game.Connect;

namespace Game.Logic
{
    // 幫會交通工具: 邀請與請求搭乘, 船員, 各交通工具的船長
    public class CTrafficOrgManager
    {
        private int m_iInviterID;
        private int m_iAskerID;
        private string m_strLastData = string.Empty;
        private List<int> m_Crew = new List<int>();
        private Dictionary<int, ushort> m_TraOrgs = new Dictionary<int, ushort>();

        public int InviterID { get { return m_iInviterID; } }
        public List<int> Crew { get { return m_Crew; } }
        public Dictionary<int, ushort> TraOrgs { get { return m_TraOrgs; } }

        // 對方 ID, 名字; 顯示訊息並傳回對方 ID
        private static int ReadAsker(string strPacket, ref int iReadPos, string strMsg)
        {
            // The ID must be read before the name because both come from the same cursor.
            int iID = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
            // The sender's name is placed in front of the fixed text passed in by the caller.
            UIHandle.AC_shortMsgForm.showMsg(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos) + strMsg, 2.0f);
            return iID;
        }

        public void RevAskBoardTraOrg(string strPacket, ref int iReadPos)
        {
            m_iAskerID = ReadAsker(strPacket, ref iReadPos, "请求搭乘你的交通工具");
        }

        // 數量, 再每人 玩家 ID
        public void RevCrewInfo(string strPacket, ref int iReadPos)
        {
            // Cleared first so the crew holds only this packet's IDs, at most 255.
            m_Crew.Clear();
            byte byCount = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            for (int i = 0; i < byCount; i++)
                m_Crew.Add(CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos));
        }

        public void RevInviteBoardTraOrg(string strPacket, ref int iReadPos)
        {
            m_iInviterID = ReadAsker(strPacket, ref iReadPos, "邀请你搭乘交通工具");
        }

        public void RevMessage(string strPacket, ref int iReadPos)
        {
            m_strLastData = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
        }

        // 船長 ID, 交通工具編號
        public void RevOneTraOrgInfo(string strPacket, ref int iReadPos)
        {
            int iCaptainID = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
            // The indexer assigns, so a repeated captain ID keeps the last vehicle number.
            m_TraOrgs[iCaptainID] = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
        }

        // 數量, 再每輛 船長 ID, 交通工具編號
        public void RevTrafficOrgManageInfo(string strPacket, ref int iReadPos)
        {
            // Clearing first makes this a full replacement. Each entry is read through
            // RevOneTraOrgInfo, so its layout matches the single-captain packet.
            m_TraOrgs.Clear();
            byte byCount = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            for (int i = 0; i < byCount; i++)
                RevOneTraOrgInfo(strPacket, ref iReadPos);
        }
    }
}

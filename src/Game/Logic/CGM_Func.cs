/*
 * Receives GM replies and turns each into text passed to Show, which logs it and keeps it in Msg.
 * Name-list replies go through RevNameList, which reads a byte count and that many strings, shows
 * them after a title, and stores the list in its own field, replacing the previous list. Awake
 * stores the component in the static Instance so it can be reached without holding a reference.
 */
using System.Collections.Generic;
using UnityEngine;
using Game.Connect;

namespace Game.Logic
{
    // GM 功能視窗: 只在有 GM 權限時產生
    public class CGM_Func : MonoBehaviour
    {
        public static CGM_Func Instance { get; set; }

        public string Msg { get { return m_strMsg; } } private string m_strMsg = string.Empty;
        private List<string> m_LikeNames;
        private List<string> m_BanSpeakList;
        private List<string> m_LockAccountList;

        private void Awake()
        {
            // The last instance to wake replaces any earlier one in Instance.
            Instance = this;
        }

        private void Show(string strMsg)
        {
            // Only the latest message is kept.
            m_strMsg = strMsg;
            Debug.Log("[GM] " + strMsg);
        }

        // 名單: 筆數 (1 byte) 與各名稱
        private List<string> RevNameList(string strTitle, string strPacket, ref int iReadPos)
        {
            List<string> names = new List<string>();
            // A byte count caps each list at 255 names; a count of 0 gives an empty list and a
            // title with nothing after it.
            byte byCount = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            for (int i = 0; i < byCount; i++)
                names.Add(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos));
            Show(strTitle + string.Join(", ", names));
            return names;
        }

        public void RevBanSpeakList(string strPacket, ref int iReadPos)
        {
            m_BanSpeakList = RevNameList("禁言名单: ", strPacket, ref iReadPos);
        }

        // 帳號所在的伺服器
        public void RevCheckAidServerId(string strPacket, ref int iReadPos)
        {
            // The account number is read before the server byte, matching their order in the
            // packet.
            int iAid = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
            Show("帐号 " + iAid + " 所在服务器: " + CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos));
        }

        public void RevFuncResult(string strPacket, ref int iReadPos)
        {
            Show(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos));
        }

        public void RevGmResult(string strPacket, ref int iReadPos)
        {
            Show(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos));
        }

        public void RevLikeName(string strPacket, ref int iReadPos)
        {
            m_LikeNames = RevNameList("相似名称: ", strPacket, ref iReadPos);
        }

        public void RevLockAccountList(string strPacket, ref int iReadPos)
        {
            m_LockAccountList = RevNameList("锁定帐号: ", strPacket, ref iReadPos);
        }

        public void RevSystemMessage(string strPacket, ref int iReadPos)
        {
            Show(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos));
        }
    }
}

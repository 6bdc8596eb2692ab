/*
 * Keeps the friend list as a map from name to online flag, filled from server packets. Each
 * receive method reads from strPacket at iReadPos and leaves iReadPos past what it read.
 * Full-list, single-info and update packets go through ReadFriend with adding allowed, while
 * connect-status packets change existing entries only. Friend requests and refusals only show a
 * short message; an accepted response also marks the friend online.
 */
using System.Collections.Generic;
using Game.Connect;

namespace Game.Logic
{
    // 好友名單: 名字 -> 是否在線
    public class CFriendManager
    {
        public Dictionary<string, bool> Friends { get { return m_Friends; } } private Dictionary<string, bool> m_Friends = new Dictionary<string, bool>();
        /// <summary>
        /// Only the latest requester is kept; each new request overwrites it.
        /// </summary>
        private string m_strRequester;

        public void GetFriendDeleted(string strPacket, ref int iReadPos)
        {
            // Removing a name that is not in the list does nothing.
            m_Friends.Remove(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos));
        }

        public void NewFriendRequest(string strPacket, ref int iReadPos)
        {
            m_strRequester = CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos);
            UIHandle.AC_shortMsgForm.showMsg("[" + m_strRequester + "]想加您为好友", 2.0f);
        }

        // 自己提出的好友邀請: 1 為對方同意
        public void RevAddFriendResponse(string strPacket, ref int iReadPos)
        {
            string strName = CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos);
            // Any value other than 1 counts as a refusal.
            if (CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos) == 1)
            {
                m_Friends[strName] = true;
                UIHandle.AC_shortMsgForm.showMsg("[" + strName + "]已成为您的好友", 2.0f);
            }
            else
                UIHandle.AC_shortMsgForm.showMsg("[" + strName + "]拒绝了您的好友邀请", 2.0f);
        }

        public void RevAllFriend(string strPacket, ref int iReadPos)
        {
            // The list is replaced, not merged, and the count is a byte, so one packet holds at
            // most 255 friends.
            m_Friends.Clear();
            byte byCount = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            for (int i = 0; i < byCount; i++)
                ReadFriend(strPacket, ref iReadPos, true);
        }

        public void RevOneFriendInfo(string strPacket, ref int iReadPos)
        {
            ReadFriend(strPacket, ref iReadPos, true);
        }

        public void RevUpdateConnectStatus(string strPacket, ref int iReadPos)
        {
            ReadFriend(strPacket, ref iReadPos, false);
        }

        public void RevUpdateFriend(string strPacket, ref int iReadPos)
        {
            ReadFriend(strPacket, ref iReadPos, true);
        }

        // 一位好友: 名字, 1 為在線; 只更新上下線時不加入名單外的人
        private void ReadFriend(string strPacket, ref int iReadPos, bool bAdd)
        {
            string strName = CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos);
            bool bOnline = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos) == 1;
            // With bAdd false, an unknown name and its flag are still read, so iReadPos moves past
            // them, but the name is not added; a known name is overwritten either way.
            if (bAdd || m_Friends.ContainsKey(strName))
                m_Friends[strName] = bOnline;
        }
    }
}

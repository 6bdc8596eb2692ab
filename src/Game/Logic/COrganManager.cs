/*
 * Mirrors the player's organization state from server packets. Each Rev method reads its fields
 * from strPacket at iReadPos, then either updates one piece of state or passes text to the
 * short-message form. Membership is spread over Members (duties), Onlines (online names) and
 * Deputies; ReadMember, ReadOnline and RevDelMember keep these in step. Receive runs Clear before
 * rebuilding the members, so member updates that arrive before it are wiped. Box win counts, box
 * time, scene titles and the organization list survive Clear.
 */
using System.Collections.Generic;
using Game.Connect;

namespace Game.Logic
{
    // 組織: 名稱, 成員與職務, 盟主與副盟主, 留言, 申請, 組織列表, 寶箱回合
    public class COrganManager
    {
        public string Name { get; set; }
        /// <summary>
        /// Member name to duty byte; a repeated name overwrites the old duty rather than adding a
        /// second entry.
        /// </summary>
        public Dictionary<string, byte> Members { get { return m_Members; } } private Dictionary<string, byte> m_Members = new Dictionary<string, byte>();
        /// <summary>
        /// Names whose last online byte was 1; as a HashSet, repeated adds keep a single entry.
        /// </summary>
        public HashSet<string> Onlines { get { return m_Onlines; } } private HashSet<string> m_Onlines = new HashSet<string>();
        /// <summary>
        /// Written by RevAbdicate and RevSetChief and emptied by Clear; RevDelMember leaves it as
        /// is.
        /// </summary>
        public string Chief { get { return m_strChief; } } private string m_strChief = string.Empty;
        /// <summary>
        /// A List, so List.Remove in RevSetNonDeputy and RevDelMember drops only the first copy of
        /// a name.
        /// </summary>
        public List<string> Deputies { get { return m_Deputies; } } private List<string> m_Deputies = new List<string>();
        /// <summary>
        /// Applicant names, added one at a time, removed one by name, or emptied by
        /// RevClearAllApplyInfo and Clear.
        /// </summary>
        public List<string> Applies { get { return m_Applies; } } private List<string> m_Applies = new List<string>();
        /// <summary>
        /// Replaced whole by the random, search and top-100 list packets, all three going through
        /// ReadOrgList.
        /// </summary>
        public List<string> OrgList { get { return m_OrgList; } } private List<string> m_OrgList = new List<string>();
        /// <summary>
        /// Organization name to box win count; emptied by RevAllOrganBoxWinNum before refilling and
        /// by RevResetOrganBoxInfo, never by Clear.
        /// </summary>
        public Dictionary<string, int> BoxWinNums { get { return m_BoxWinNums; } } private Dictionary<string, int> m_BoxWinNums = new Dictionary<string, int>();
        /// <summary>
        /// Set by RevGetOrganBoxTime and zeroed by RevOrganBoxEnd; Clear leaves it.
        /// </summary>
        public int BoxTime { get { return m_iBoxTime; } } private int m_iBoxTime;
        /// <summary>
        /// Added to by RevNewMemo and emptied by Clear.
        /// </summary>
        private List<string> m_Memos = new List<string>();
        /// <summary>
        /// Role number to title for the current scene, rebuilt whole by RevSceneAllTitle.
        /// </summary>
        private Dictionary<int, string> m_Titles = new Dictionary<int, string>();
        /// <summary>
        /// Holds the text returned by ShowMsg for the latest invite.
        /// </summary>
        private string m_strInviteOrgan = string.Empty;
        private int m_iDismissTime;

        // 整個組織: 名稱, 成員數, 各成員
        public void Receive(string strPacket, ref int iReadPos)
        {
            // Clear runs first so members missing from this packet do not survive from an earlier
            // organization.
            Clear();
            Name = CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos);
            // One-byte count, so at most 255 members per packet, each read in the member entry
            // layout.
            byte byCount = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            for (int i = 0; i < byCount; i++)
                ReadMember(strPacket, ref iReadPos);
        }

        public void RevAbdicate(string strPacket, ref int iReadPos)
        {
            // ShowMsg both displays the name and returns it, so a single read serves the message
            // and m_strChief.
            m_strChief = ShowMsg("盟主已让位给[{0}]", strPacket, ref iReadPos);
        }

        public void RevAddMember(string strPacket, ref int iReadPos)
        {
            // For a name already present, this only overwrites its duty and online state.
            ReadMember(strPacket, ref iReadPos);
        }

        public void RevAllOrganBoxWinNum(string strPacket, ref int iReadPos)
        {
            // Cleared first, so the table holds only the organizations in this packet.
            m_BoxWinNums.Clear();
            byte byCount = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            for (int i = 0; i < byCount; i++)
                RevOneOrganBoxWinNum(strPacket, ref iReadPos);
        }

        public void RevApplyAddOrgAns(string strPacket, ref int iReadPos)
        {
            ShowMsg("{0}", strPacket, ref iReadPos);
        }

        public void RevAskSetChief(string strPacket, ref int iReadPos)
        {
            // Reads nothing from the packet; only the fixed text is shown and iReadPos is left as
            // it came.
            UIHandle.AC_shortMsgForm.showMsg("对方授与您盟旗", 2.0f);
        }

        public void RevAskSetSubChief(string strPacket, ref int iReadPos)
        {
            UIHandle.AC_shortMsgForm.showMsg("对方授与您副盟旗", 2.0f);
        }

        public void RevClearAllApplyInfo(string strPacket, ref int iReadPos)
        {
            m_Applies.Clear();
        }

        public void RevClearApplyInfo(string strPacket, ref int iReadPos)
        {
            // Removes the first matching applicant; an unknown name leaves the list unchanged.
            m_Applies.Remove(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos));
        }

        public void RevCreateMsg(string strPacket, ref int iReadPos)
        {
            ShowMsg("{0}", strPacket, ref iReadPos);
        }

        public void RevDelMember(string strPacket, ref int iReadPos)
        {
            string strName = CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos);
            // The name is dropped from all three name collections, so it cannot stay online or a
            // deputy after leaving.
            m_Members.Remove(strName);
            m_Onlines.Remove(strName);
            m_Deputies.Remove(strName);
        }

        public void RevDelMemberMsg(string strPacket, ref int iReadPos)
        {
            ShowMsg("{0}", strPacket, ref iReadPos);
        }

        public void RevDisMissArmy(string strPacket, ref int iReadPos)
        {
            // Wipes membership state before the notice; box data, titles and the organization list
            // stay.
            Clear();
            UIHandle.AC_shortMsgForm.showMsg("组织已解散", 2.0f);
        }

        // 解散倒數 (秒)
        public void RevDismissData(string strPacket, ref int iReadPos)
        {
            m_iDismissTime = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
        }

        public void RevErrorMsg(string strPacket, ref int iReadPos)
        {
            ShowMsg("{0}", strPacket, ref iReadPos);
        }

        public void RevGetOrganBoxTime(string strPacket, ref int iReadPos)
        {
            m_iBoxTime = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
        }

        public void RevGuildChestReward(string strPacket, ref int iReadPos)
        {
            UIHandle.AC_shortMsgForm.showMsg("得奖", 2.0f);
        }

        public void RevInviteMsg(string strPacket, ref int iReadPos)
        {
            ShowMsg("{0}", strPacket, ref iReadPos);
        }

        public void RevInviteOrgan(string strPacket, ref int iReadPos)
        {
            m_strInviteOrgan = ShowMsg("[{0}]邀请您加入组织", strPacket, ref iReadPos);
        }

        public void RevNewMemo(string strPacket, ref int iReadPos)
        {
            m_Memos.Add(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos));
        }

        // 一個組織的寶箱得獎次數: 組織名, 次數
        public void RevOneOrganBoxWinNum(string strPacket, ref int iReadPos)
        {
            string strOrgan = CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos);
            // Indexer assignment, so a repeated organization name keeps the last count instead of
            // throwing as Dictionary.Add would.
            m_BoxWinNums[strOrgan] = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
        }

        public void RevOrganBoxEnd(string strPacket, ref int iReadPos)
        {
            // Only the time is reset; the win counts remain.
            m_iBoxTime = 0;
        }

        public void RevPlayerApplyAddOrg(string strPacket, ref int iReadPos)
        {
            m_Applies.Add(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos));
        }

        public void RevRandomOrgList(string strPacket, ref int iReadPos)
        {
            ReadOrgList(strPacket, ref iReadPos);
        }

        public void RevResetOrganBoxInfo(string strPacket, ref int iReadPos)
        {
            m_BoxWinNums.Clear();
        }

        // 場景中各角色的組織稱號: 數量, 各 (角色編號, 稱號)
        public void RevSceneAllTitle(string strPacket, ref int iReadPos)
        {
            // The whole table is replaced, and a role number repeated in the packet keeps its last
            // title.
            m_Titles.Clear();
            byte byCount = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            for (int i = 0; i < byCount; i++)
            {
                int iRoleID = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
                m_Titles[iRoleID] = CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos);
            }
        }

        public void RevSearchOrgAns(string strPacket, ref int iReadPos)
        {
            ReadOrgList(strPacket, ref iReadPos);
        }

        public void RevSetChief(string strPacket, ref int iReadPos)
        {
            // Takes the name as sent and shows no message, unlike RevAbdicate.
            m_strChief = CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos);
        }

        public void RevSetDeputy(string strPacket, ref int iReadPos)
        {
            m_Deputies.Add(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos));
        }

        public void RevSetDuty(string strPacket, ref int iReadPos)
        {
            // The duty changes but the online set does not, because this entry has no online byte.
            ReadDuty(strPacket, ref iReadPos);
        }

        public void RevSetNonDeputy(string strPacket, ref int iReadPos)
        {
            m_Deputies.Remove(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos));
        }

        public void RevSuccessMsg(string strPacket, ref int iReadPos)
        {
            ShowMsg("{0}", strPacket, ref iReadPos);
        }

        public void RevTop100OrganList(string strPacket, ref int iReadPos)
        {
            ReadOrgList(strPacket, ref iReadPos);
        }

        // 成員上下線: 名字, 1 為在線
        public void RevUpdateMemberConnectStatus(string strPacket, ref int iReadPos)
        {
            string strName = CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos);
            // Touches only Onlines, not Members.
            ReadOnline(strName, strPacket, ref iReadPos);
        }

        public void RevUpdateMemberInfo(string strPacket, ref int iReadPos)
        {
            // Same entry layout as RevAddMember: for a known name this overwrites duty and online
            // state.
            ReadMember(strPacket, ref iReadPos);
        }

        public void RevUseDefineText()
        {
            UIHandle.AC_shortMsgForm.showMsg("传送成功", 2.0f);
        }

        private void Clear()
        {
            // Resets identity and per-member state only; box counts, box time, titles,
            // organization list, invite and dismiss time are kept.
            Name = string.Empty;
            m_strChief = string.Empty;
            m_Members.Clear();
            m_Onlines.Clear();
            m_Deputies.Clear();
            m_Applies.Clear();
            m_Memos.Clear();
        }

        // 讀一段文字, 套入格式顯示, 傳回該文字
        private string ShowMsg(string strFormat, string strPacket, ref int iReadPos)
        {
            string strText = CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos);
            // string.Format puts the text where {0} sits, e.g. "[{0}]" with text Red becomes
            // "[Red]".
            UIHandle.AC_shortMsgForm.showMsg(string.Format(strFormat, strText), 2.0f);
            return strText;
        }

        // 一位成員: 名字, 職務, 1 為在線
        private void ReadMember(string strPacket, ref int iReadPos)
        {
            // Order matters: ReadDuty consumes name and duty, and ReadOnline then takes the next
            // byte as the online flag.
            string strName = ReadDuty(strPacket, ref iReadPos);
            ReadOnline(strName, strPacket, ref iReadPos);
        }

        // 成員的職務: 名字, 職務; 傳回名字
        private string ReadDuty(string strPacket, ref int iReadPos)
        {
            string strName = CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos);
            // Indexer assignment adds a new name or overwrites an existing duty, so repeats never
            // throw.
            m_Members[strName] = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            return strName;
        }

        private void ReadOnline(string strName, string strPacket, ref int iReadPos)
        {
            // Only the value 1 counts as online; 0 or any other byte removes the name, and
            // removing an absent name does nothing.
            if (CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos) == 1)
                m_Onlines.Add(strName);
            else
                m_Onlines.Remove(strName);
        }

        // 組織列表: 數量, 各組織名
        private void ReadOrgList(string strPacket, ref int iReadPos)
        {
            // Cleared first so a search or ranking result never mixes with the previous list; a
            // one-byte count allows up to 255 names.
            m_OrgList.Clear();
            byte byCount = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            for (int i = 0; i < byCount; i++)
                m_OrgList.Add(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos));
        }
    }
}

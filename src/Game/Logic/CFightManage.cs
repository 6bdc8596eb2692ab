/*
 * Holds the state of one battle and updates it from fight packets. RevFightInfo fills Roles with
 * each fighter's HP and marks the game as fighting. Damage, counterattack, attribute and death
 * packets change HP through SetHP, which ignores roles not on the field and clamps at zero.
 * RevFightOver and RevExitFight clear the per-battle collections and mark the fight as over, while
 * ReSetTime starts each round.
 */
using System.Collections.Generic;
using UnityEngine;
using Game.Connect;
using Game.Data;

namespace Game.Logic
{
    // 戰鬥: 戰場上的角色 (ID -> 血量) 與戰鬥中發生的事
    public class CFightManage
    {
        /// <summary>
        /// Maps fighter ID to current HP. HP updates only change IDs already added through
        /// RevSupportRoleInfo.
        /// </summary>
        public Dictionary<int, int> Roles { get { return m_Roles; } } private Dictionary<int, int> m_Roles = new Dictionary<int, int>();
        /// <summary>
        /// Maps role ID to one status-effect byte; a new effect replaces the previous one for that
        /// role.
        /// </summary>
        public Dictionary<int, byte> Effects { get { return m_Effects; } } private Dictionary<int, byte> m_Effects = new Dictionary<int, byte>();
        /// <summary>
        /// Maps role ID to a two-byte array holding column, then row.
        /// </summary>
        public Dictionary<int, byte[]> ColmRows { get { return m_ColmRows; } } private Dictionary<int, byte[]> m_ColmRows = new Dictionary<int, byte[]>();
        public List<int> PKPlayers { get { return m_PKPlayers; } } private List<int> m_PKPlayers = new List<int>();
        /// <summary>
        /// Lists roles that confirmed an action this round; ReSetTime and EndFight clear it.
        /// Duplicates are not filtered.
        /// </summary>
        public List<int> ActOKRoles { get { return m_ActOKRoles; } } private List<int> m_ActOKRoles = new List<int>();
        public List<ushort> FightNpcs { get { return m_FightNpcs; } } private List<ushort> m_FightNpcs = new List<ushort>();
        public List<ushort> Treasures { get { return m_Treasures; } } private List<ushort> m_Treasures = new List<ushort>();
        /// <summary>
        /// Replaced as a whole each time RevCommonSkill arrives.
        /// </summary>
        public List<ushort> CommonSkills { get { return m_CommonSkills; } } private List<ushort> m_CommonSkills = new List<ushort>();
        /// <summary>
        /// EndFight does not reset this value or the following single values up to RoundTime. Each
        /// keeps its last value until its next packet, or until ReSetTime for RoundTime.
        /// </summary>
        public ushort AttackSkill { get { return m_usAttackSkill; } } private ushort m_usAttackSkill;
        public ushort UseItem { get { return m_usUseItem; } } private ushort m_usUseItem;
        public ushort DPKEquip { get { return m_usDPKEquip; } } private ushort m_usDPKEquip;
        public ushort KillEmyNum { get { return m_usKillEmyNum; } } private ushort m_usKillEmyNum;
        public int SosRole { get { return m_iSosRole; } } private int m_iSosRole;
        public byte WarType { get { return m_byWarType; } } private byte m_byWarType;
        public byte Area { get { return m_byArea; } } private byte m_byArea;
        public float RoundTime { get { return m_fRoundTime; } } private float m_fRoundTime;
        /// <summary>
        /// SetCountDown sets it, and both ReSetTime and EndFight clear it.
        /// </summary>
        public bool IsCountDown { get { return m_bCountDown; } } private bool m_bCountDown;

        // 新的一回合: 重新計時, 各角色重新設定動作
        public void ReSetTime()
        {
            // Time.time is the game's time in seconds, so RoundTime marks when the round started,
            // not how long it lasts.
            m_fRoundTime = Time.time;
            m_bCountDown = false;
            m_ActOKRoles.Clear();
        }

        public void RevActSetOK(string strPacket, ref int iReadPos)
        {
            m_ActOKRoles.Add(CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos));
        }

        public void RevApplyUseItem(string strPacket, ref int iReadPos)
        {
            m_usUseItem = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
        }

        public void RevAttackSkill(string strPacket, ref int iReadPos)
        {
            m_usAttackSkill = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
            // The skill ID comes first, followed by the same target ID and damage fields as a
            // counterattack.
            Hurt(strPacket, ref iReadPos);
        }

        public void RevChangeAttrib(string strPacket, ref int iReadPos)
        {
            int iRole = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
            // Sets HP to the given absolute value instead of subtracting from it.
            SetHP(iRole, CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos));
        }

        public void RevChgColmRow(string strPacket, ref int iReadPos)
        {
            int iRole = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
            byte byColm = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            // byColm is read into a local first, so the column byte is taken before the row byte.
            // A new array replaces any earlier one for the role.
            m_ColmRows[iRole] = new byte[] { byColm, CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos) };
        }

        public void RevCommonSkill(string strPacket, ref int iReadPos)
        {
            // The list is replaced, not appended to. It is cleared, then a count is read, then
            // that many 2-byte skill IDs.
            m_CommonSkills.Clear();
            byte byCount = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            for (int i = 0; i < byCount; i++)
                m_CommonSkills.Add(CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos));
        }

        public void RevCounterAtr(string strPacket, ref int iReadPos)
        {
            Hurt(strPacket, ref iReadPos);
        }

        public void RevDead(string strPacket, ref int iReadPos)
        {
            // A dead role stays in Roles with HP 0; only RevFlyOut removes a role.
            SetHP(CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos), 0);
        }

        public void RevDPKEquip(string strPacket, ref int iReadPos)
        {
            m_usDPKEquip = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
        }

        public void RevExitFight(string strPacket, ref int iReadPos)
        {
            // Exit and fight-over packets end the battle the same way, and their contents are not
            // read.
            EndFight();
        }

        public void RevFailMsg(string strPacket, ref int iReadPos)
        {
            ShowMsg(strPacket, ref iReadPos);
        }

        public void RevFightArea(string strPacket, ref int iReadPos)
        {
            m_byArea = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
        }

        public void RevFightFieldWarType(string strPacket, ref int iReadPos)
        {
            m_byWarType = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
        }

        // 角色數, (角色 ID, 血量)...
        public void RevFightInfo(string strPacket, ref int iReadPos)
        {
            // Entries are added to or overwritten in Roles without clearing it first, so roles
            // already present stay.
            byte byCount = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            for (int i = 0; i < byCount; i++)
                RevSupportRoleInfo(strPacket, ref iReadPos);
            // This is set only after all roles have been read.
            WL.IsFighting = true;
            Debug.Log("[战斗] 开始, " + byCount + " 个角色");
        }

        public void RevFightNPCInfo(string strPacket, ref int iReadPos)
        {
            // Entries are appended, so the same NPC ID can appear more than once until EndFight.
            m_FightNpcs.Add(CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos));
        }

        public void RevFightOver(string strPacket, ref int iReadPos)
        {
            EndFight();
        }

        // 1 勝, 0 敗
        public void RevFightResult(string strPacket, ref int iReadPos)
        {
            // Only a byte of 1 counts as a win; any other value shows defeat.
            if (CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos) == 1)
                UIHandle.AC_shortMsgForm.showMsg("战斗胜利", 2.0f);
            else
                UIHandle.AC_shortMsgForm.showMsg("战斗失败", 2.0f);
        }

        public void RevFlyOut(string strPacket, ref int iReadPos)
        {
            // Once removed from Roles, later HP packets for this role are ignored by SetHP.
            m_Roles.Remove(CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos));
        }

        public void RevFlyTreasure(string strPacket, ref int iReadPos)
        {
            m_Treasures.Add(CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos));
        }

        public void RevHelpMsg(string strPacket, ref int iReadPos)
        {
            ShowMsg(strPacket, ref iReadPos);
        }

        public void RevInitialPKPlayers(string strPacket, ref int iReadPos)
        {
            // Rebuilt from a count followed by that many 4-byte player IDs.
            m_PKPlayers.Clear();
            byte byCount = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            for (int i = 0; i < byCount; i++)
                m_PKPlayers.Add(CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos));
        }

        public void RevKillEmyNum(string strPacket, ref int iReadPos)
        {
            m_usKillEmyNum = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
        }

        // 技能表沒有的技能略過
        public void RevLearnSkill(string strPacket, ref int iReadPos)
        {
            // FindOne returns a blank record with ID 0 for an unknown skill.
            COneSkillData data = SkillData.FindOne(CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos));
            // The level is read even for an unknown skill, so the read position still moves past
            // it.
            byte byLv = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            // data.Key is the skill's row in the skill table, used as the index into the player's
            // skill array.
            if (data.ID > 0)
                WL.InGamePlayer.Skill[data.Key].SetLv(byLv);
        }

        public void RevRestoreStatus(string strPacket, ref int iReadPos)
        {
            // Clears a role's status effect; a role with no effect is unaffected.
            m_Effects.Remove(CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos));
        }

        public void RevSos(string strPacket, ref int iReadPos)
        {
            // Only the most recent requester is kept.
            m_iSosRole = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
        }

        public void RevSpecEffect(string strPacket, ref int iReadPos)
        {
            int iRole = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
            m_Effects[iRole] = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
        }

        public void RevSupportRoleInfo(string strPacket, ref int iReadPos)
        {
            int iRole = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
            // Overwrites the HP if the role is already present.
            m_Roles[iRole] = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
        }

        public void RevTeamPkEscape(string strPacket, ref int iReadPos)
        {
            m_PKPlayers.Remove(CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos));
        }

        public void SetCountDown()
        {
            m_bCountDown = true;
        }

        private void ShowMsg(string strPacket, ref int iReadPos)
        {
            // Shared by the fail and help messages, each of which is one length-prefixed string.
            UIHandle.AC_shortMsgForm.showMsg(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos), 2.0f);
        }

        private void Hurt(string strPacket, ref int iReadPos)
        {
            int iRole = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
            int iHP;
            // A role not on the field gives 0 here, and SetHP then ignores it anyway.
            m_Roles.TryGetValue(iRole, out iHP);
            // Example: HP 120 with damage 150 gives -30, which SetHP stores as 0; damage 40 leaves
            // 80.
            SetHP(iRole, iHP - CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos));
        }

        // 只改戰場上的角色, 血量不低於 0
        private void SetHP(int iRole, int iHP)
        {
            // This never creates a role; only RevSupportRoleInfo, called directly or from
            // RevFightInfo, adds one.
            if (m_Roles.ContainsKey(iRole))
                m_Roles[iRole] = Mathf.Max(0, iHP);
        }

        private void EndFight()
        {
            // Only the per-battle collections and the countdown flag are reset. CommonSkills and
            // the single values above are kept.
            WL.IsFighting = false;
            m_Roles.Clear();
            m_Effects.Clear();
            m_ColmRows.Clear();
            m_PKPlayers.Clear();
            m_ActOKRoles.Clear();
            m_FightNpcs.Clear();
            m_Treasures.Clear();
            m_bCountDown = false;
            Debug.Log("[战斗] 结束");
        }
    }
}

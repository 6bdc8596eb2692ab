/*
 * Local player state on top of CBasePlayer: gold pools, missions, attributes, skills, pets, picnic
 * box and assorted counters. Most of it is fed by the Rev* and Update* packet handlers. Each
 * handler reads with CBaseConnect.PacketReadOne and passes iReadPos by ref, so one shared position
 * moves through the packet, and handlers for one packet must run in the packet's field order.
 * Whole mission tables are parsed from position 1 to the end through ReadMissions and a setter.
 * Equipment is handed to the game's equip manager and status text to the short-message form rather
 * than kept here.
 */
using System;
using System.Collections.Generic;
using Game.Connect;
using Game.Data;
using Game.Logic;

namespace Game.Type.Role
{
    public class Cplayer : CBasePlayer
    {
        // 自己的屬性 (種類 -> 數值): 1 力量, 2 智力
        private const byte C_AttrStg = 1;
        private const byte C_AttrInt = 2;
        /// <summary>
        /// Keys are attribute kinds; Stg and Int read kinds 1 and 2 with GetValueOrDefault, so a
        /// missing kind reads as 0.
        /// </summary>
        public Dictionary<byte, int> Attrs = new Dictionary<byte, int>();
        /// <summary>
        /// AddSaleGold and DelSaleGold apply the amount as given, unlike AddGold and DelGold, which
        /// check it.
        /// </summary>
        public int SaleGold { get { return m_iSaleGold; } } private int m_iSaleGold;
        /// <summary>
        /// Set outright by RevInitBankGold and then moved by AddBankGold and DelBankGold with the
        /// amount as given.
        /// </summary>
        public int BankGold { get { return m_iBankGold; } } private int m_iBankGold;
        // 任務 (ID -> 組) 與任務位元 (ID -> 種類)
        public Dictionary<ushort, byte> Missions { get { return m_Missions; } } private Dictionary<ushort, byte> m_Missions = new Dictionary<ushort, byte>();
        /// <summary>
        /// Refilled from scratch by RevInitBitMission; SetBitMission overwrites the kind of an ID
        /// that is already present.
        /// </summary>
        public Dictionary<ushort, byte> BitMissions { get { return m_BitMissions; } } private Dictionary<ushort, byte> m_BitMissions = new Dictionary<ushort, byte>();
        /// <summary>
        /// Each counter below is replaced whole by its own Rev* or Update* handler; none of them
        /// accumulates.
        /// </summary>
        private int m_iExpDBUse;
        private int m_iLuckyGrass;
        private int m_iSIUse;
        private int m_iExpPotion;
        private bool m_bHaveInnScene;
        private byte m_bySpaceFlag;
        private byte m_byMagicBottleUse;
        private int m_iWoodManExpTime;
        private int m_iReserveExp;
        public int ATMGold { get; set; }
        public int AutoGatherIdx { get; set; }
        public CFHorse FHorse { get; set; }
        /// <summary>
        /// Through AddGold and DelGold, Gold can only rise by positive amounts and fall by amounts
        /// it can cover, so a non-negative purse stays non-negative.
        /// </summary>
        public int Gold { get; set; }
        /// <summary>
        /// Set by CheckSpring and cleared by UnDobathSpring.
        /// </summary>
        public bool isSpringGround;

        public void AddBankGold(int gold)
        {
            m_iBankGold += gold;
        }

        public bool AddGold(int gold)
        {
            // Zero or negative amounts return false and leave Gold alone, so AddGold(0) is a no-op
            // that reports false.
            if (gold <= 0)
                return false;
            Gold += gold;
            return true;
        }

        public void AddMission(ushort missionId, byte group)
        {
            // Indexer assignment lets a repeated ID move to the new group instead of throwing, as
            // Dictionary.Add would.
            m_Missions[missionId] = group;
        }

        public void AddSaleGold(int gold)
        {
            m_iSaleGold += gold;
        }

        // 伺服器說自己在溫泉地上: 泡起溫泉
        public void CheckSpring()
        {
            isSpringGround = true;
        }

        public void DelBankGold(int gold)
        {
            m_iBankGold -= gold;
        }

        // 身上的錢不夠便不扣
        public bool DelGold(int gold)
        {
            // Refuses non-positive amounts and amounts above the purse: with Gold at 100,
            // DelGold(150) returns false and leaves 100, while DelGold(100) returns true and
            // leaves 0.
            if (gold <= 0 || gold > Gold)
                return false;
            Gold -= gold;
            return true;
        }

        public void DelMission(ushort missionId, byte group)
        {
            // Removing an ID that is not present does nothing.
            m_Missions.Remove(missionId);
        }

        public void DelSaleGold(int gold)
        {
            m_iSaleGold -= gold;
        }

        // 清除該組的舊任務
        public void FreeMission(ushort group)
        {
            // IDs are collected first because removing from a Dictionary while enumerating it
            // throws InvalidOperationException.
            List<ushort> tIds = new List<ushort>();
            foreach (KeyValuePair<ushort, byte> tMission in m_Missions)
            {
                // Stored groups are bytes while the parameter is a ushort, so a group above 255
                // matches nothing and removes nothing.
                if (tMission.Value == group)
                    tIds.Add(tMission.Key);
            }
            foreach (ushort wId in tIds)
                m_Missions.Remove(wId);
        }

        // 結果: 0 成功
        public void RevAttrAddPlusResult(string strPacket, ref int iReadPos)
        {
            // Any nonzero result byte is treated as failure.
            if (CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos) == 0)
                UIHandle.AC_shortMsgForm.showMsg("加点成功", 2.0f);
            else
                UIHandle.AC_shortMsgForm.showMsg("加点失败", 2.0f);
        }

        // 經驗道具得到的經驗
        public void RevExpItemMsg(string strPacket, ref int iReadPos)
        {
            UIHandle.AC_shortMsgForm.showMsg("获得 " + CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos).ToString() + "经验", 2.0f);
        }

        public void RevExpPotionData(string strPacket, ref int iReadPos)
        {
            m_iExpPotion = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
        }

        public void RevHaveInnScene(string strPacket, ref int iReadPos)
        {
            // Any nonzero byte counts as true.
            m_bHaveInnScene = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos) != 0;
        }

        public void RevInitBankGold(string strPacket, ref int iReadPos)
        {
            m_iBankGold = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
        }

        public void RevInitBitMission(string strPacket)
        {
            // Clearing first makes the packet replace the whole table instead of merging into it.
            m_BitMissions.Clear();
            ReadMissions(strPacket, SetBitMission);
        }

        public void RevInitMission(string strPacket)
        {
            m_Missions.Clear();
            // With AddMission as the setter, a duplicate ID later in the packet overwrites the
            // earlier group.
            ReadMissions(strPacket, AddMission);
        }

        // 種類後到結尾皆為 (任務 ID, 組或種類)
        private static void ReadMissions(string strPacket, Action<ushort, byte> tApply)
        {
            int iReadPos = 1;
            // The loop depends on each read moving iReadPos forward and stops when the position
            // reaches the string length, so the entries must fill the packet exactly.
            while (iReadPos < strPacket.Length)
            {
                ushort wId = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
                tApply(wId, CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos));
            }
        }

        public void RevLuckyGrassData(string strPacket, ref int iReadPos)
        {
            m_iLuckyGrass = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
        }

        public void RevMsg(string strPacket, ref int iReadPos)
        {
            UIHandle.AC_shortMsgForm.showMsg(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos), 2.0f);
        }

        public void RevReserveExpData(string strPacket, ref int iReadPos)
        {
            m_iReserveExp = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
        }

        public void RevSpaceFlag(string strPacket, ref int iReadPos)
        {
            m_bySpaceFlag = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
        }

        // 已用魔法瓶的次數
        public void RevUseMagicBottle(string strPacket, ref int iReadPos)
        {
            m_byMagicBottleUse = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
        }

        public void RevWoodManExpTime(string strPacket, ref int iReadPos)
        {
            m_iWoodManExpTime = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
        }

        public void SetBitMission(ushort missionId, byte kind)
        {
            m_BitMissions[missionId] = kind;
        }

        public void UnDobathSpring()
        {
            isSpringGround = false;
        }

        public void UpdateExpDBUse(string strPacket, ref int iReadPos)
        {
            m_iExpDBUse = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
        }

        public void UpdateSIUse(string strPacket, ref int iReadPos)
        {
            m_iSIUse = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
        }

        /// <summary>
        /// Built when the player is constructed, sized by SkillData.Count at that moment, and
        /// indexed by a skill's Key, as CUI_HotKeyForm does with Skill[data.Key].
        /// </summary>
        private CSkill[] m_Skill = NewSkills();

        // 技能表的每一項 (依 Key) 一個技能
        private static CSkill[] NewSkills()
        {
            // Every slot gets its own CSkill at level 0, so any Key below the count finds a
            // non-null entry.
            CSkill[] tSkills = new CSkill[SkillData.Count];
            for (int i = 0; i < tSkills.Length; i++)
                tSkills[i] = new CSkill();
            return tSkills;
        }

        public int Int { get { return Attrs.GetValueOrDefault(C_AttrInt); } }
        /// <summary>
        /// The setter swaps the whole array, so its length can differ from SkillData.Count
        /// afterwards.
        /// </summary>
        public CSkill[] Skill { get { return m_Skill; } set { m_Skill = value; } }
        public int Stg { get { return Attrs.GetValueOrDefault(C_AttrStg); } }
        public E_WarType War_Style { get; set; }

        // 出戰的寵物全部收回
        public void DisGoFightNpc()
        {
            // Empties the game manager's shared list of fighting pets in one step.
            WL.GameManager.FNpcManage.GoFightNpcs.Clear();
        }

        public void FitEquip(ushort wItemID, byte byItemIdx, byte byPart, byte byDurable, ushort wColor, double dLimitTime, byte byMaxDurable, byte byLevel, ushort wMagicID, byte byStar, ushort wSparID, bool bShowMsg)
        {
            // Goes through the same routine as other equip targets, passing CEquipManage.C_Player
            // as the target index.
            ItemIdxToEquipFNpc(CEquipManage.C_Player, wItemID, byItemIdx, byPart, byDurable, wColor, dLimitTime, byMaxDurable, byLevel, wMagicID, byStar, wSparID);
            if (bShowMsg)
                UIHandle.AC_shortMsgForm.showMsg("装备已穿上", 2.0f);
        }

        public void ItemIdxToEquipFNpc(byte byNpcIdx, ushort wItemID, byte byItemIdx, byte byPart, byte byDurable, ushort wColor, double dLimitTime, byte byMaxDurable, byte byLevel, ushort wMagicID, byte byStar, ushort wSparID)
        {
            // Packs the loose per-equip values into one CEquipData; the item ID, part and item
            // index travel as separate arguments to SetEquip.
            CEquipData tValues = new CEquipData { Durable = byDurable, Color = wColor, LimitTime = dLimitTime, MaxDurable = byMaxDurable, Level = byLevel, MagicID = wMagicID, Star = byStar, SparID = wSparID };
            WL.GameManager.EquipManage.SetEquip(byNpcIdx, byPart, wItemID, tValues, byItemIdx);
        }

        // 玩家的傳送 (25/21)
        public byte Deliver { get { return m_byDeliver; } } private byte m_byDeliver;

        public bool isEnoughPlayTime;

        public void ReBadoDeliver(string strPacket, ref int iReadPos)
        {
            m_byDeliver = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
        }

        // 身上的寵物 (最多四隻) 與野餐盒裡的食物 ID
        private CNpc[] m_Npc = new CNpc[4];
        /// <summary>
        /// A List, so the same food ID may appear more than once.
        /// </summary>
        private List<ushort> m_PicnicBox = new List<ushort>();

        /// <summary>
        /// The four slots start null until something fills them or the setter swaps in another
        /// array.
        /// </summary>
        public CNpc[] Npc { get { return m_Npc; } set { m_Npc = value; } }
        public byte SportExp { get; set; }
        public List<ushort> PicnicBox { get { return m_PicnicBox; } }

        public void RevClearFood(string strPacket, ref int iReadPos)
        {
            // Reads nothing from the packet, so iReadPos is left where it was.
            m_PicnicBox.Clear();
        }

        // 吃掉的食物 ID
        public void RevEatFood(string strPacket, ref int iReadPos)
        {
            // List.Remove drops only the first matching ID and does nothing if the ID is absent.
            m_PicnicBox.Remove(CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos));
        }

        // 存入的食物 ID
        public void RevSaveToPicnicBox(string strPacket, ref int iReadPos)
        {
            m_PicnicBox.Add(CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos));
        }
    }
}

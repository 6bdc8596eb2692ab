using Game.Type;

namespace Game.Type.Role
{
    public class Cplayer : CBasePlayer
    {
        public int ATMGold { get; set; }
        public int AutoGatherIdx { get; set; }
        public CFHorse FHorse { get; set; }
        public int Gold { get; set; }
        public bool isSpringGround;

        public void AddBankGold(int gold)
        {
        }

        public bool AddGold(int gold)
        {
            return false;
        }

        public void AddMission(ushort missionId, byte group)
        {
        }

        public void AddSaleGold(int gold)
        {
        }

        public void CheckSpring()
        {
        }

        public void DelBankGold(int gold)
        {
        }

        public bool DelGold(int gold)
        {
            return false;
        }

        public void DelMission(ushort missionId, byte group)
        {
        }

        public void DelSaleGold(int gold)
        {
        }

        public void FreeMission(ushort group)
        {
        }

        public void RevAttrAddPlusResult(string strPacket, ref int iReadPos)
        {
        }

        public void RevExpItemMsg(string strPacket, ref int iReadPos)
        {
        }

        public void RevExpPotionData(string strPacket, ref int iReadPos)
        {
        }

        public void RevHaveInnScene(string strPacket, ref int iReadPos)
        {
        }

        public void RevInitBankGold(string strPacket, ref int iReadPos)
        {
        }

        public void RevInitBitMission(string strPacket)
        {
        }

        public void RevInitMission(string strPacket)
        {
        }

        public void RevLuckyGrassData(string strPacket, ref int iReadPos)
        {
        }

        public void RevMsg(string strPacket, ref int iReadPos)
        {
        }

        public void RevReserveExpData(string strPacket, ref int iReadPos)
        {
        }

        public void RevSpaceFlag(string strPacket, ref int iReadPos)
        {
        }

        public void RevUseMagicBottle(string strPacket, ref int iReadPos)
        {
        }

        public void RevWoodManExpTime(string strPacket, ref int iReadPos)
        {
        }

        public void SetBitMission(ushort missionId, byte kind)
        {
        }

        public void UnDobathSpring()
        {
        }

        public void UpdateExpDBUse(string strPacket, ref int iReadPos)
        {
        }

        public void UpdateSIUse(string strPacket, ref int iReadPos)
        {
        }

        private CSkill[] m_Skill = NewSkills();

        // 技能表的每一項 (依 Key) 一個技能
        private static CSkill[] NewSkills()
        {
            CSkill[] tSkills = new CSkill[Game.Data.SkillData.Count];
            for (int i = 0; i < tSkills.Length; i++)
                tSkills[i] = new CSkill();
            return tSkills;
        }

        public int Int { get; set; }
        public CSkill[] Skill { get { return m_Skill; } set { m_Skill = value; } }
        public int Stg { get; set; }
        public E_WarType War_Style { get; set; }

        // 出戰的寵物全部收回
        public void DisGoFightNpc()
        {
            WL.GameManager.FNpcManage.GoFightNpcs.Clear();
        }

        public void FitEquip(ushort p1, byte p2, byte p3, byte p4, ushort p5, double p6, byte p7, byte p8, ushort p9, byte p10, ushort p11, bool p12)
        {
        }

        public void ItemIdxToEquipFNpc(byte p1, ushort p2, byte p3, byte p4, byte p5, ushort p6, double p7, byte p8, byte p9, ushort p10, byte p11, ushort p12)
        {
        }

        public bool isEnoughPlayTime;

        public void ReBadoDeliver(string strPacket, ref int iReadPos)
        {
        }

        public CNpc[] Npc { get; set; }
        public byte SportExp { get; set; }

        public void RevClearFood(string strPacket, ref int iReadPos)
        {
        }

        public void RevEatFood(string strPacket, ref int iReadPos)
        {
        }

        public void RevSaveToPicnicBox(string strPacket, ref int iReadPos)
        {
        }
    }
}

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

        public int Int { get; set; }
        public CSkill[] Skill { get; set; }
        public int Stg { get; set; }
        public E_WarType War_Style { get; set; }

        public void DisGoFightNpc()
        {
        }

        // 物品欄該格的裝備帶著數值穿上
        public void FitEquip(ushort wItemID, byte byItemIdx, byte byPart, byte byDurable, ushort wColor, double dLimitTime, byte byMaxDurable, byte byLevel, ushort wMagicID, byte byStar, ushort wSparID, bool bShowMsg)
        {
            WL.GameManager.EquipManage.PutOn(WL.GameManager.EquipManage.Equips, byItemIdx, byPart, new CEquipData(wItemID, byDurable, wColor, dLimitTime, byMaxDurable, byLevel, wMagicID, byStar, wSparID));
            if (bShowMsg)
                Game.Logic.UIHandle.AC_shortMsgForm.showMsg("装备已穿上", 2.0f);
        }

        public void ItemIdxToEquipFNpc(byte byNpcIdx, ushort wItemID, byte byItemIdx, byte byPart, byte byDurable, ushort wColor, double dLimitTime, byte byMaxDurable, byte byLevel, ushort wMagicID, byte byStar, ushort wSparID)
        {
            WL.GameManager.EquipManage.PutOn(WL.GameManager.EquipManage.NpcEquips(byNpcIdx), byItemIdx, byPart, new CEquipData(wItemID, byDurable, wColor, dLimitTime, byMaxDurable, byLevel, wMagicID, byStar, wSparID));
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

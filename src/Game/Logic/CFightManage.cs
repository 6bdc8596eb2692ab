namespace Game.Logic
{
    public class CFightManage
    {
        public void ReSetTime()
        {
        }

        public void RevActSetOK(string strPacket, ref int iReadPos)
        {
        }

        public void RevApplyUseItem(string strPacket, ref int iReadPos)
        {
        }

        public void RevAttackSkill(string strPacket, ref int iReadPos)
        {
        }

        public void RevChangeAttrib(string strPacket, ref int iReadPos)
        {
        }

        public void RevChgColmRow(string strPacket, ref int iReadPos)
        {
        }

        public void RevCommonSkill(string strPacket, ref int iReadPos)
        {
        }

        public void RevCounterAtr(string strPacket, ref int iReadPos)
        {
        }

        public void RevDead(string strPacket, ref int iReadPos)
        {
        }

        public void RevDPKEquip(string strPacket, ref int iReadPos)
        {
        }

        public void RevExitFight(string strPacket, ref int iReadPos)
        {
        }

        public void RevFailMsg(string strPacket, ref int iReadPos)
        {
        }

        public void RevFightArea(string strPacket, ref int iReadPos)
        {
        }

        public void RevFightFieldWarType(string strPacket, ref int iReadPos)
        {
        }

        public void RevFightInfo(string strPacket, ref int iReadPos)
        {
        }

        public void RevFightNPCInfo(string strPacket, ref int iReadPos)
        {
        }

        public void RevFightOver(string strPacket, ref int iReadPos)
        {
        }

        public void RevFightResult(string strPacket, ref int iReadPos)
        {
        }

        public void RevFlyOut(string strPacket, ref int iReadPos)
        {
        }

        public void RevFlyTreasure(string strPacket, ref int iReadPos)
        {
        }

        public void RevHelpMsg(string strPacket, ref int iReadPos)
        {
        }

        public void RevInitialPKPlayers(string strPacket, ref int iReadPos)
        {
        }

        public void RevKillEmyNum(string strPacket, ref int iReadPos)
        {
        }

        public void RevLearnSkill(string strPacket, ref int iReadPos)
        {
        }

        public void RevRestoreStatus(string strPacket, ref int iReadPos)
        {
        }

        public void RevSos(string strPacket, ref int iReadPos)
        {
        }

        public void RevSpecEffect(string strPacket, ref int iReadPos)
        {
        }

        public void RevSupportRoleInfo(string strPacket, ref int iReadPos)
        {
        }

        public void RevTeamPkEscape(string strPacket, ref int iReadPos)
        {
        }

        public void SetCountDown()
        {
        }
    }
}

namespace Game.Logic
{
    public class COrganManager
    {
        public string Name { get; set; }

        public void Receive(string strPacket, ref int iReadPos)
        {
        }

        public void RevAbdicate(string strPacket, ref int iReadPos)
        {
        }

        public void RevAddMember(string strPacket, ref int iReadPos)
        {
        }

        public void RevAllOrganBoxWinNum(string strPacket, ref int iReadPos)
        {
        }

        public void RevApplyAddOrgAns(string strPacket, ref int iReadPos)
        {
        }

        public void RevAskSetChief(string strPacket, ref int iReadPos)
        {
        }

        public void RevAskSetSubChief(string strPacket, ref int iReadPos)
        {
        }

        public void RevClearAllApplyInfo(string strPacket, ref int iReadPos)
        {
        }

        public void RevClearApplyInfo(string strPacket, ref int iReadPos)
        {
        }

        public void RevCreateMsg(string strPacket, ref int iReadPos)
        {
        }

        public void RevDelMember(string strPacket, ref int iReadPos)
        {
        }

        public void RevDelMemberMsg(string strPacket, ref int iReadPos)
        {
        }

        public void RevDisMissArmy(string strPacket, ref int iReadPos)
        {
        }

        public void RevDismissData(string strPacket, ref int iReadPos)
        {
        }

        public void RevErrorMsg(string strPacket, ref int iReadPos)
        {
        }

        public void RevGetOrganBoxTime(string strPacket, ref int iReadPos)
        {
        }

        public void RevGuildChestReward(string strPacket, ref int iReadPos)
        {
        }

        public void RevInviteMsg(string strPacket, ref int iReadPos)
        {
        }

        public void RevInviteOrgan(string strPacket, ref int iReadPos)
        {
        }

        public void RevNewMemo(string strPacket, ref int iReadPos)
        {
        }

        public void RevOneOrganBoxWinNum(string strPacket, ref int iReadPos)
        {
        }

        public void RevOrganBoxEnd(string strPacket, ref int iReadPos)
        {
        }

        public void RevPlayerApplyAddOrg(string strPacket, ref int iReadPos)
        {
        }

        public void RevRandomOrgList(string strPacket, ref int iReadPos)
        {
        }

        public void RevResetOrganBoxInfo(string strPacket, ref int iReadPos)
        {
        }

        public void RevSceneAllTitle(string strPacket, ref int iReadPos)
        {
        }

        public void RevSearchOrgAns(string strPacket, ref int iReadPos)
        {
        }

        public void RevSetChief(string strPacket, ref int iReadPos)
        {
        }

        public void RevSetDeputy(string strPacket, ref int iReadPos)
        {
        }

        public void RevSetDuty(string strPacket, ref int iReadPos)
        {
        }

        public void RevSetNonDeputy(string strPacket, ref int iReadPos)
        {
        }

        public void RevSuccessMsg(string strPacket, ref int iReadPos)
        {
        }

        public void RevTop100OrganList(string strPacket, ref int iReadPos)
        {
        }

        public void RevUpdateMemberConnectStatus(string strPacket, ref int iReadPos)
        {
        }

        public void RevUpdateMemberInfo(string strPacket, ref int iReadPos)
        {
        }

        public void RevUseDefineText()
        {
        }
    }
}

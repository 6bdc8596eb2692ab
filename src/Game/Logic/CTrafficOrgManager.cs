namespace Game.Logic
{
    public class CTrafficOrgManager
    {
        public void RevAskBoardTraOrg(string strPacket, ref int iReadPos)
        {
        }

        public void RevCrewInfo(string strPacket, ref int iReadPos)
        {
        }

        public void RevInviteBoardTraOrg(string strPacket, ref int iReadPos)
        {
        }

        public void RevMessage(string strPacket, ref int iReadPos)
        {
        }

        public void RevOneTraOrgInfo(string strPacket, ref int iReadPos)
        {
        }

        public void RevTrafficOrgManageInfo(string strPacket, ref int iReadPos)
        {
        }
    }
}

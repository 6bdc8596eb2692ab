using System.Collections.Generic;
using Game.Type.Role;

namespace Game.Logic
{
    public class CHumManage
    {
        public void LoginCallCreatePlayer()
        {
            WL.InGamePlayer = new Cplayer();
        }

        public void LogInGame(string strPacket)
        {
        }

        public void OtherPlayerLogOut(int playerId)
        {
        }

        public void RevPlayerIDAccount(string strPacket, ref int iReadPos)
        {
        }

        public Dictionary<int, CBasePlayer> OtherPlayers { get; set; }

        public void ChangeMap(string strPacket)
        {
        }

        public CBasePlayer FindPlayer(int id)
        {
            return null;
        }

        public void RevBodyOff(string strPacket, ref int iReadPos)
        {
        }

        public void RevBodyOffMaster(string strPacket, ref int iReadPos)
        {
        }

        public void RevBookCaseData(string strPacket, ref int iReadPos)
        {
        }

        public void RevBookDeskData(string strPacket, ref int iReadPos)
        {
        }

        public void RevEquip_OtherPlayer(string strPacket)
        {
        }

        public void RevEquipAll(string strPacket)
        {
        }

        public void RevOthetPlayersWalk(string strPacket)
        {
        }

        public void RevPlayerInfo(string strPacket)
        {
        }

        public void RevPlayersOnState(string strPacket, ref int iReadPos)
        {
        }

        public void RevPose(string strPacket)
        {
        }

        public void RevSerRoleStateMsg(string strPacket)
        {
        }

        public void RevSetAttr(string strPacket, ref int iReadPos)
        {
        }

        public static void SeparatePatt(ref byte[] pallet, int patt, int kind, byte maxValue)
        {
        }

        public void SetTitle(string strPacket)
        {
        }

        public void SetTitleData(string strPacket)
        {
        }

        public void UpDateJob(string strPacket, ref int iReadPos)
        {
        }

        public void UpLvDate(string strPacket, ref int iReadPos)
        {
        }

        // 學習技能的訊息
        public void RevTrainMsg(string strPacket, ref int iReadPos)
        {
            UIHandle.AC_shortMsgForm.showMsg(Game.Connect.CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos), 2.0f);
        }

        public void RevCashGiftMsg(string strPacket, ref int iReadPos)
        {
        }

        public void RevFightNpcEquip(string strPacket)
        {
        }

        public void RevFightNpcUnfit(string strPacket)
        {
        }

        public void RevTrafficOrgUse(string strPacket, ref int iReadPos)
        {
        }
    }
}

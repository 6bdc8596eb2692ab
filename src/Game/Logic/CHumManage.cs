using System.Collections.Generic;
using UnityEngine;
using Game.Connect;
using Game.Type;
using Game.Type.Role;

namespace Game.Logic
{
    public class CHumManage
    {
        public void LoginCallCreatePlayer()
        {
            WL.InGamePlayer = new Cplayer();
        }

        public string Account { get { return m_strAccount; } } private string m_strAccount = string.Empty;

        // 玩家自己的 ID; 進入遊戲場景
        public void LogInGame(string strPacket)
        {
            int iReadPos = 0;
            WL.InGamePlayer.ID = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
            RGameStatus tStatus = WL.GameManager.CurrGameStatus;
            tStatus.SceneStatus = E_GameScene.GameScene;
            WL.GameManager.CurrGameStatus = tStatus;
            Debug.Log("游戏画面");
        }

        public void OtherPlayerLogOut(int playerId)
        {
            OtherPlayers.Remove(playerId);
        }

        // 玩家 ID, 帳號
        public void RevPlayerIDAccount(string strPacket, ref int iReadPos)
        {
            WL.InGamePlayer.ID = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
            m_strAccount = CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos);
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

        public void RevTrainMsg(string strPacket, ref int iReadPos)
        {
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

        // 玩家坐上幫會交通工具: 玩家 ID, 交通工具編號
        public void RevTrafficOrgUse(string strPacket, ref int iReadPos)
        {
            CTrafficManage.RevUseTraffic(strPacket, ref iReadPos);
        }
    }
}

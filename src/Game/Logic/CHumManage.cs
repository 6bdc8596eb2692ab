/*
 * Keeps the account name and a map of other players by ID, and applies server packets to them and
 * to the player's own object. Handlers given only strPacket start reading at 1, past the kind
 * byte, except LogInGame and ChangeMap, which start at 0; handlers given iReadPos continue where
 * the caller stopped. Many handlers read a role ID first and resolve it with FindPlayer, which
 * checks the player's own ID before OtherPlayers; an unknown ID gives null and the update is
 * dropped. Within this class, RevPlayerInfo adds players and OtherPlayerLogOut removes them.
 */
using System;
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
            // Must run before LogInGame, RevPlayerIDAccount and RevSetAttr, which write to
            // WL.InGamePlayer without a null check; each call replaces the previous player object.
            WL.InGamePlayer = new Cplayer();
        }

        public string Account { get { return m_strAccount; } } private string m_strAccount = string.Empty;

        // 玩家自己的 ID; 進入遊戲場景
        public void LogInGame(string strPacket)
        {
            // Reading starts at 0, so this packet begins with the ID itself.
            int iReadPos = 0;
            WL.InGamePlayer.ID = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
            // The status is taken into a local, changed and assigned back, so the scene change
            // goes through the property setter and other fields keep their values.
            RGameStatus tStatus = WL.GameManager.CurrGameStatus;
            tStatus.SceneStatus = E_GameScene.GameScene;
            WL.GameManager.CurrGameStatus = tStatus;
            Debug.Log("游戏画面");
        }

        public void OtherPlayerLogOut(int playerId)
        {
            // An ID not in the map is ignored.
            OtherPlayers.Remove(playerId);
        }

        // 玩家 ID, 帳號
        public void RevPlayerIDAccount(string strPacket, ref int iReadPos)
        {
            WL.InGamePlayer.ID = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
            m_strAccount = CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos);
        }

        public Dictionary<int, CBasePlayer> OtherPlayers { get { return m_OtherPlayers; } set { m_OtherPlayers = value; } } private Dictionary<int, CBasePlayer> m_OtherPlayers = new Dictionary<int, CBasePlayer>();

        // 類型 7 與 12 沒有種類: 角色 ID, 地圖 ID
        public void ChangeMap(string strPacket)
        {
            int iReadPos = 0;
            CBasePlayer tPlayer = ReadPlayer(strPacket, ref iReadPos);
            if (tPlayer != null)
                tPlayer.MapID = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
        }

        // 自己, 或場景中的其他玩家
        public CBasePlayer FindPlayer(int id)
        {
            // The player's own ID is checked first, so it is never looked up in OtherPlayers; a
            // missing InGamePlayer just falls through to the map.
            if (WL.InGamePlayer != null && WL.InGamePlayer.ID == id)
                return WL.InGamePlayer;
            CBasePlayer tPlayer;
            // TryGetValue leaves tPlayer null when the ID is absent, so callers must check for
            // null.
            OtherPlayers.TryGetValue(id, out tPlayer);
            return tPlayer;
        }

        // 讀角色 ID 並找出該玩家
        public CBasePlayer ReadPlayer(string strPacket, ref int iReadPos)
        {
            return FindPlayer(CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos));
        }

        // 角色 ID, 是否脫下外裝 (byte)
        public void RevBodyOff(string strPacket, ref int iReadPos)
        {
            SetBodyOff(ReadPlayer(strPacket, ref iReadPos), strPacket, ref iReadPos);
        }

        // 自己: 是否脫下外裝 (byte)
        public void RevBodyOffMaster(string strPacket, ref int iReadPos)
        {
            SetBodyOff(WL.InGamePlayer, strPacket, ref iReadPos);
        }

        private static void SetBodyOff(CBasePlayer tPlayer, string strPacket, ref int iReadPos)
        {
            // The flag byte is read only when a player exists; any nonzero value sets isBodyOff.
            if (tPlayer != null)
                tPlayer.isBodyOff = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos) != 0;
        }

        // 角色 ID, 書櫃聲音, 桌面
        public void RevBookCaseData(string strPacket, ref int iReadPos)
        {
            CBasePlayer tPlayer = ReadPlayer(strPacket, ref iReadPos);
            if (tPlayer != null)
            {
                tPlayer.BookSound = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
                tPlayer.BookDesk = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            }
        }

        // 角色 ID, 桌面
        public void RevBookDeskData(string strPacket, ref int iReadPos)
        {
            CBasePlayer tPlayer = ReadPlayer(strPacket, ref iReadPos);
            if (tPlayer != null)
                tPlayer.BookDesk = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
        }

        // 種類後: 角色 ID, 部位, 物品 ID
        public void RevEquip_OtherPlayer(string strPacket)
        {
            int iReadPos = 1;
            CBasePlayer tPlayer = ReadPlayer(strPacket, ref iReadPos);
            if (tPlayer != null)
                ReadEquip(tPlayer, strPacket, ref iReadPos);
        }

        // 種類後: 角色 ID, 再到結尾皆為 (部位, 物品 ID)
        public void RevEquipAll(string strPacket)
        {
            int iReadPos = 1;
            CBasePlayer tPlayer = ReadPlayer(strPacket, ref iReadPos);
            if (tPlayer == null)
                return;
            // Old entries are dropped first, so a part missing from the packet ends up with no
            // entry.
            tPlayer.Equips.Clear();
            while (iReadPos < strPacket.Length)
                ReadEquip(tPlayer, strPacket, ref iReadPos);
        }

        /// <summary>
        /// Each record is a part byte then a ushort item ID; a repeated part keeps the later item.
        /// </summary>
        private static void ReadEquip(CBasePlayer tPlayer, string strPacket, ref int iReadPos)
        {
            byte byPart = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            tPlayer.Equips[byPart] = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
        }

        // 種類後: 角色 ID, X, Y
        public void RevOthetPlayersWalk(string strPacket)
        {
            int iReadPos = 1;
            CBasePlayer tPlayer = ReadPlayer(strPacket, ref iReadPos);
            if (tPlayer != null)
            {
                tPlayer.X = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
                tPlayer.Y = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
            }
        }

        // 種類後: 角色 ID, 名字; 不是自己也不在場景中的玩家便加入場景, 有了資料便建立其角色
        public void RevPlayerInfo(string strPacket)
        {
            int iReadPos = 1;
            int iId = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
            CBasePlayer tPlayer = FindPlayer(iId);
            // Neither the player itself nor a known other player is recreated; only a new ID gets
            // a fresh entry in OtherPlayers.
            if (tPlayer == null)
            {
                tPlayer = new CBasePlayer();
                tPlayer.ID = iId;
                OtherPlayers[iId] = tPlayer;
            }
            tPlayer.Name = CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos);
            // A Role is created once and kept on later info packets, and RevPose needs it to apply
            // a pose.
            if (tPlayer.Role == null)
                tPlayer.Role = new CRole();
        }

        // 到結尾皆為 (角色 ID, 狀態)
        public void RevPlayersOnState(string strPacket, ref int iReadPos)
        {
            while (iReadPos < strPacket.Length)
                ReadState(strPacket, ref iReadPos);
        }

        private void ReadState(string strPacket, ref int iReadPos)
        {
            // The state byte is read even for an unknown player, so in RevPlayersOnState iReadPos
            // still lands on the next record.
            CBasePlayer tPlayer = ReadPlayer(strPacket, ref iReadPos);
            byte byState = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            if (tPlayer != null)
                tPlayer.State = byState;
        }

        // 種類後: 角色 ID, 姿勢
        public void RevPose(string strPacket)
        {
            int iReadPos = 1;
            CBasePlayer tPlayer = ReadPlayer(strPacket, ref iReadPos);
            if (tPlayer == null)
                return;
            // The pose is stored even without a Role; it is passed to the Role only once one
            // exists.
            tPlayer.Pose_Kind = (E_Pose)CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            if (tPlayer.Role != null)
                tPlayer.Role.SetPose(tPlayer.Pose_Kind);
        }

        // 種類後: 角色 ID, 狀態
        public void RevSerRoleStateMsg(string strPacket)
        {
            int iReadPos = 1;
            ReadState(strPacket, ref iReadPos);
        }

        // 自己: 屬性種類, 數值
        public void RevSetAttr(string strPacket, ref int iReadPos)
        {
            byte byAttr = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            WL.InGamePlayer.Attrs[byAttr] = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
        }

        // patt 的四個位元組 (由低到高) 依序放進 pallet[kind] 起的四格, 每格不超過 maxValue
        public static void SeparatePatt(ref byte[] pallet, int patt, int kind, byte maxValue)
        {
            // pallet is grown when null or shorter than kind + 4; Array.Resize keeps existing
            // bytes and creates a new array for null, which is why pallet is passed by ref.
            if (pallet == null || pallet.Length < kind + 4)
                Array.Resize(ref pallet, kind + 4);
            for (int i = 0; i < 4; i++)
                pallet[kind + i] = (byte)Math.Min((patt >> (8 * i)) & 0xFF, maxValue);
        }

        // 種類後: 角色 ID, 稱號 ID
        public void SetTitle(string strPacket)
        {
            int iReadPos = 1;
            CBasePlayer tPlayer = ReadPlayer(strPacket, ref iReadPos);
            if (tPlayer != null)
                tPlayer.Title = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
        }

        // 種類後: 角色 ID, 稱號文字
        public void SetTitleData(string strPacket)
        {
            int iReadPos = 1;
            CBasePlayer tPlayer = ReadPlayer(strPacket, ref iReadPos);
            if (tPlayer != null)
                tPlayer.TitleName = CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos);
        }

        // 角色 ID, 職業
        public void UpDateJob(string strPacket, ref int iReadPos)
        {
            CBasePlayer tPlayer = ReadPlayer(strPacket, ref iReadPos);
            if (tPlayer != null)
                tPlayer.Job = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
        }

        // 角色 ID, 新等級
        public void UpLvDate(string strPacket, ref int iReadPos)
        {
            CBasePlayer tPlayer = ReadPlayer(strPacket, ref iReadPos);
            if (tPlayer != null)
                tPlayer.Lv = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
        }

        // 學習技能的訊息
        public void RevTrainMsg(string strPacket, ref int iReadPos)
        {
            UIHandle.AC_shortMsgForm.showMsg(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos), 2.0f);
        }

        public void RevCashGiftMsg(string strPacket, ref int iReadPos)
        {
            // Only a byte of 1 counts as success.
            UIHandle.AC_shortMsgForm.showMsg(CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos) == 1 ? "赠品领取成功" : "赠品领取失败", 2.0f);
        }

        public void RevFightNpcEquip(string strPacket)
        {
            int iReadPos = 1;
            // C# evaluates arguments left to right, so after the kind byte the packet holds two
            // bytes and then a ushort item ID, in that order.
            WL.GameManager.EquipManage.SetEquip(CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos), CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos), CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos), null, -1);
        }

        public void RevFightNpcUnfit(string strPacket)
        {
            int iReadPos = 1;
            // Reads the same two leading bytes as RevFightNpcEquip and passes 0 in place of an
            // item ID.
            WL.GameManager.EquipManage.SetEquip(CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos), CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos), 0, null, -1);
        }

        // 玩家坐上幫會交通工具: 玩家 ID, 交通工具編號
        public void RevTrafficOrgUse(string strPacket, ref int iReadPos)
        {
            // The whole record is handled by CTrafficManage, which gets the caller's iReadPos by
            // ref.
            CTrafficManage.RevUseTraffic(strPacket, ref iReadPos);
        }
    }
}

/*
 * Holds static vehicle state: the vehicle each owner has thrown into the scene, keyed by owner ID,
 * and the local player's vehicle durability. Use and unuse packets set TrafficID on a player
 * looked up through the human manager. Throw-to-use moves a thrown vehicle back onto its owner and
 * drops the entry. Because all of this is static, it is shared by every caller and only the
 * packets here change it.
 */
using System.Collections.Generic;
using Game.Connect;
using Game.Type.Role;

namespace Game.Logic
{
    // 交通工具: 玩家的 TrafficID, 丟在場景裡的交通工具, 自己交通工具的耐久度
    public static class CTrafficManage
    {
        /// <summary>
        /// Maps owner player ID to vehicle number, one entry per owner; a later throw overwrites
        /// the earlier one.
        /// </summary>
        private static Dictionary<int, ushort> ms_Thrown = new Dictionary<int, ushort>();
        private static ushort ms_wDurable;

        public static Dictionary<int, ushort> Thrown { get { return ms_Thrown; } }
        public static ushort Durable { get { return ms_wDurable; } }

        private static void SetTraffic(CBasePlayer tPlayer, int iTrafficID)
        {
            // A null player, such as one the lookup did not find, is skipped without error.
            if (tPlayer != null)
                tPlayer.TrafficID = iTrafficID;
        }

        // 丟在場景的交通工具被主人收回: 主人 ID
        public static void RevRecycleTraffic(string strPacket, ref int iReadPos)
        {
            // Removing an ID that has no entry leaves the table unchanged.
            ms_Thrown.Remove(CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos));
        }

        // 主人 ID, 交通工具編號
        public static void RevThrowTraffic(string strPacket, ref int iReadPos)
        {
            int iPlayerID = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
            ms_Thrown[iPlayerID] = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
        }

        public static void RevTrafficBroken(string strPacket, ref int iReadPos)
        {
            // Durability is forced to 0 without reading the packet.
            ms_wDurable = 0;
            UIHandle.AC_shortMsgForm.showMsg("交通工具已损坏", 2.0f);
        }

        public static void RevTrafficDurable(string strPacket, ref int iReadPos)
        {
            ms_wDurable = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
        }

        public static void RevTrafficOrgThrowToUse(string strPacket, ref int iReadPos)
        {
            // Handled exactly like RevTrafficThrowToUse.
            RevTrafficThrowToUse(strPacket, ref iReadPos);
        }

        // 主人坐上丟在場景的交通工具: 主人 ID
        public static void RevTrafficThrowToUse(string strPacket, ref int iReadPos)
        {
            int iPlayerID = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
            ushort wTrafficID;
            // Applies only when the owner has a thrown entry; for example, owner 7 with entry 12
            // gets TrafficID 12. SetTraffic handles a null from FindPlayer.
            if (ms_Thrown.TryGetValue(iPlayerID, out wTrafficID))
                SetTraffic(WL.GameManager.HumManage.FindPlayer(iPlayerID), wTrafficID);
            // The entry is removed whether or not it was found.
            ms_Thrown.Remove(iPlayerID);
        }

        public static void RevUnuseTraffic(string strPacket, ref int iReadPos)
        {
            // TrafficID 0 is used to clear the player's vehicle.
            SetTraffic(WL.GameManager.HumManage.ReadPlayer(strPacket, ref iReadPos), 0);
        }

        // 玩家 ID, 交通工具編號
        public static void RevUseTraffic(string strPacket, ref int iReadPos)
        {
            // ReadPlayer reads through the same cursor, so the vehicle number is read after its
            // data.
            CBasePlayer tPlayer = WL.GameManager.HumManage.ReadPlayer(strPacket, ref iReadPos);
            SetTraffic(tPlayer, CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos));
        }

        public static void RevUseTrafficToMe(string strPacket, ref int iReadPos)
        {
            // The packet carries no player ID; the value goes straight onto the local player.
            WL.InGamePlayer.TrafficID = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
        }
    }
}

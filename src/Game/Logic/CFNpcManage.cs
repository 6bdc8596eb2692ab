/*
 * Keeps pet-related state from server packets. It tracks which of the player's pet slots are sent
 * to fight, the player's own pets in InGamePlayer.Npc, other players' pets in the scene, and who
 * is riding which pet. Several handlers read a slot byte and index the player's pet array with it.
 * That slot must already hold a pet, from RevInitFNpc or RevAddFollowNpc, before a rename, ID
 * change or attribute packet for it arrives.
 */
using System;
using System.Collections.Generic;
using Game.Connect;
using Game.Type.Role;

namespace Game.Logic
{
    public class CFNpcManage
    {
        // 出戰的寵物 (欄位)
        public List<byte> GoFightNpcs { get { return m_GoFightNpcs; } } private List<byte> m_GoFightNpcs = new List<byte>();

        public void RevCancelGoFightNpc(string strPacket, ref int iReadPos)
        {
            // Removing a slot that is not in the list does nothing.
            m_GoFightNpcs.Remove(CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos));
        }

        // 寵物數, 欄位...
        public void RevLoginInitGoFightFNpc(string strPacket, ref int iReadPos)
        {
            // The list is rebuilt from scratch. Each slot goes through RevSetGoFightFNpc, so a
            // slot repeated in the packet is added once.
            m_GoFightNpcs.Clear();
            byte byCount = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            for (int i = 0; i < byCount; i++)
                RevSetGoFightFNpc(strPacket, ref iReadPos);
        }

        public void RevSetGoFightFNpc(string strPacket, ref int iReadPos)
        {
            byte byIdx = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            // Keeps each slot in the list at most once.
            if (!m_GoFightNpcs.Contains(byIdx))
                m_GoFightNpcs.Add(byIdx);
        }

        /// <summary>
        /// Maps player ID to pet ID for other players' pets in the scene; a later packet for the
        /// same player replaces the earlier pet.
        /// </summary>
        private Dictionary<int, ushort> m_SceneFNpcs = new Dictionary<int, ushort>();
        /// <summary>
        /// Maps player ID to ridden pet ID, including the local player's own entry.
        /// </summary>
        private Dictionary<int, ushort> m_RidePets = new Dictionary<int, ushort>();
        private byte m_byPetKind;
        private string m_strPetData = string.Empty;

        public Dictionary<int, ushort> SceneFNpcs { get { return m_SceneFNpcs; } }
        public Dictionary<int, ushort> RidePets { get { return m_RidePets; } }

        // 跟隨寵物即玩家身上的寵物 (欄位)
        private CNpc ReadFNpc(string strPacket, ref int iReadPos)
        {
            return WL.InGamePlayer.Npc[CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos)];
        }

        // 玩家 ID, 寵物編號
        private void ReadPlayerNpc(Dictionary<int, ushort> tList, string strPacket, ref int iReadPos)
        {
            int iPlayerID = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
            // The player ID is read before the 2-byte pet ID.
            tList[iPlayerID] = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
        }

        // 欄位, 寵物編號
        public void RevAddFollowNpc(string strPacket, ref int iReadPos)
        {
            // A new pet object replaces whatever was in the slot, so any earlier name or
            // attributes for that slot are lost.
            CNpc tNpc = new CNpc();
            byte byIdx = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            tNpc.NpcID = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
            WL.InGamePlayer.Npc[byIdx] = tNpc;
        }

        public void RevChangeName(string strPacket, ref int iReadPos)
        {
            // The slot is read first, then the new name string.
            ReadFNpc(strPacket, ref iReadPos).Name = CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos);
        }

        public void RevChangeNpcId(string strPacket, ref int iReadPos)
        {
            ReadFNpc(strPacket, ref iReadPos).NpcID = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
        }

        public void RevChangePetPacket(string strPacket, ref int iReadPos, byte byKind)
        {
            m_byPetKind = byKind;
            // Keeps the kind code and remaining data; no more fields can be read from this packet
            // afterwards.
            m_strPetData = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
        }

        public void RevDelFollowNpc(string strPacket, ref int iReadPos)
        {
            WL.InGamePlayer.Npc[CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos)] = null;
        }

        // 登入時載入全部: 數量, 再每隻 欄位, 寵物編號
        public void RevInitFNpc(string strPacket, ref int iReadPos)
        {
            // Every slot is emptied first, so slots not listed in the packet end up null.
            Array.Clear(WL.InGamePlayer.Npc, 0, WL.InGamePlayer.Npc.Length);
            byte byCount = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            for (int i = 0; i < byCount; i++)
                RevAddFollowNpc(strPacket, ref iReadPos);
        }

        // 其他玩家的寵物進入場景
        public void RevIntoSceneFNpc(string strPacket, ref int iReadPos)
        {
            ReadPlayerNpc(m_SceneFNpcs, strPacket, ref iReadPos);
        }

        public void RevNotRidePet(string strPacket, ref int iReadPos)
        {
            int iPlayerID = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
            // Removing a player who is not riding does nothing. For the local player, the horse
            // object is cleared as well.
            m_RidePets.Remove(iPlayerID);
            if (iPlayerID == WL.InGamePlayer.ID)
                WL.InGamePlayer.FHorse = null;
        }

        public void RevRidePet(string strPacket, ref int iReadPos)
        {
            ReadPlayerNpc(m_RidePets, strPacket, ref iReadPos);
        }

        public void RevRidePetToMe(string strPacket, ref int iReadPos)
        {
            // The rider is always the local player, so the packet only carries the pet ID. A new
            // CFHorse replaces any earlier one.
            m_RidePets[WL.InGamePlayer.ID] = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
            WL.InGamePlayer.FHorse = new CFHorse();
        }

        // 欄位, 屬性種類, 值
        public void RevSetFNpcAttr(string strPacket, ref int iReadPos)
        {
            CNpc tNpc = ReadFNpc(strPacket, ref iReadPos);
            byte byAttr = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            // Read order is slot, attribute type byte, then 4-byte value; the attribute byte
            // indexes the pet's Attrs.
            tNpc.Attrs[byAttr] = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
        }
    }
}

/*
 * Tracks three maps from a ushort index to a ushort item ID: goods on the scene floor, the
 * player's own special-door items, and other players' special-door items. Packets that list goods
 * share ReadGoods, which reads index and item pairs until the packet ends, so such lists carry no
 * count. Initialising replaces the scene map, throwing merges into it, deletion and show updates
 * change single entries, and the two clear methods empty the door maps.
 */
using System.Collections.Generic;
using Game.Connect;

namespace Game.Logic
{
    // 地上的物品, 及自己與他人特殊門的物品 (編號 -> 物品)
    public class CGoodManager
    {
        public Dictionary<ushort, ushort> SceneGoods { get { return m_SceneGoods; } } private Dictionary<ushort, ushort> m_SceneGoods = new Dictionary<ushort, ushort>();
        public Dictionary<ushort, ushort> SpecDoorItems { get { return m_SpecDoorItems; } } private Dictionary<ushort, ushort> m_SpecDoorItems = new Dictionary<ushort, ushort>();
        public Dictionary<ushort, ushort> OtherSpecDoorItems { get { return m_OtherSpecDoorItems; } } private Dictionary<ushort, ushort> m_OtherSpecDoorItems = new Dictionary<ushort, ushort>();

        private void ReadGoods(Dictionary<ushort, ushort> tGoods, string strPacket, ref int iReadPos)
        {
            // Pairs are read up to the end of strPacket; a repeated index keeps the last item
            // read.
            while (iReadPos < strPacket.Length)
            {
                ushort wIdx = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
                tGoods[wIdx] = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
            }
        }

        public void ClearOtherSpecDoorItem()
        {
            m_OtherSpecDoorItems.Clear();
        }

        public void ClearSpecDoorItem()
        {
            m_SpecDoorItems.Clear();
        }

        public void RevDelGdThing(string strPacket, ref int iReadPos)
        {
            m_SceneGoods.Remove(CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos));
        }

        public void RevGrowInSpecFloor(string strPacket, ref int iReadPos)
        {
            int iPlayerID = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
            // The owner ID picks the map: the player's own ID fills the own map, any other ID the
            // others' map; neither map is cleared first, so entries merge.
            ReadGoods(iPlayerID == WL.InGamePlayer.ID ? m_SpecDoorItems : m_OtherSpecDoorItems, strPacket, ref iReadPos);
        }

        public void RevInitSceneThing(string strPacket, ref int iReadPos)
        {
            m_SceneGoods.Clear();
            ReadGoods(m_SceneGoods, strPacket, ref iReadPos);
        }

        public void RevSetShowAndItemID(string strPacket, ref int iReadPos)
        {
            ushort wIdx = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
            // The item ID is read even when the entry is to be hidden, so iReadPos ends past the
            // whole record; a hidden index is then removed from the map.
            bool bShow = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos) == 1;
            m_SceneGoods[wIdx] = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
            if (!bShow)
                m_SceneGoods.Remove(wIdx);
        }

        public void RevThrowThingToScene(string strPacket, ref int iReadPos)
        {
            ReadGoods(m_SceneGoods, strPacket, ref iReadPos);
        }
    }
}

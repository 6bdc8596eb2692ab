using System.Collections.Generic;
using Game.Connect;

namespace Game.Logic
{
    // 場景地上的物品, 及特殊樓層自己與他人特殊門的物品 (編號 -> 物品)
    public class CGoodManager
    {
        public Dictionary<ushort, ushort> SceneGoods { get { return m_SceneGoods; } } private Dictionary<ushort, ushort> m_SceneGoods = new Dictionary<ushort, ushort>();
        public Dictionary<ushort, ushort> SpecDoorItems { get { return m_SpecDoorItems; } } private Dictionary<ushort, ushort> m_SpecDoorItems = new Dictionary<ushort, ushort>();
        public Dictionary<ushort, ushort> OtherSpecDoorItems { get { return m_OtherSpecDoorItems; } } private Dictionary<ushort, ushort> m_OtherSpecDoorItems = new Dictionary<ushort, ushort>();

        // (編號 ushort, 物品 ushort) 直到封包尾
        private void ReadGoods(Dictionary<ushort, ushort> tGoods, string strPacket, ref int iReadPos)
        {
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

        // 編號 ushort
        public void RevDelGdThing(string strPacket, ref int iReadPos)
        {
            m_SceneGoods.Remove(CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos));
        }

        // 放的玩家 int, 再是物品
        public void RevGrowInSpecFloor(string strPacket, ref int iReadPos)
        {
            int iPlayerID = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
            ReadGoods(iPlayerID == WL.InGamePlayer.ID ? m_SpecDoorItems : m_OtherSpecDoorItems, strPacket, ref iReadPos);
        }

        public void RevInitSceneThing(string strPacket, ref int iReadPos)
        {
            m_SceneGoods.Clear();
            ReadGoods(m_SceneGoods, strPacket, ref iReadPos);
        }

        // 編號 ushort, 顯示 byte, 物品 ushort: 不顯示則從地上拿掉
        public void RevSetShowAndItemID(string strPacket, ref int iReadPos)
        {
            ushort wIdx = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
            byte byShow = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            ushort wItemID = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
            if (byShow == 0)
                m_SceneGoods.Remove(wIdx);
            else
                m_SceneGoods[wIdx] = wItemID;
        }

        public void RevThrowThingToScene(string strPacket, ref int iReadPos)
        {
            ReadGoods(m_SceneGoods, strPacket, ref iReadPos);
        }
    }
}

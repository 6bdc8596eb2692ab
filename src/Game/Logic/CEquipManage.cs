using System.Collections.Generic;
using Game.Connect;
using Game.Type;

namespace Game.Logic
{
    // 玩家與各寵物身上的裝備 (部位 -> 裝備)
    public class CEquipManage
    {
        public Dictionary<byte, CEquipData> Equips { get { return m_Equips; } } private Dictionary<byte, CEquipData> m_Equips = new Dictionary<byte, CEquipData>();
        private Dictionary<byte, Dictionary<byte, CEquipData>> m_NpcEquips = new Dictionary<byte, Dictionary<byte, CEquipData>>();

        // 第幾隻寵物的裝備
        public Dictionary<byte, CEquipData> NpcEquips(byte byNpcIdx)
        {
            if (!m_NpcEquips.ContainsKey(byNpcIdx))
                m_NpcEquips[byNpcIdx] = new Dictionary<byte, CEquipData>();
            return m_NpcEquips[byNpcIdx];
        }

        // 寵物的封包先有 寵物 byte
        private Dictionary<byte, CEquipData> ReadEquips(bool bNpc, string strPacket, ref int iReadPos)
        {
            return bNpc ? NpcEquips(CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos)) : m_Equips;
        }

        // 物品欄該格的物品穿到部位, 原本的裝備放回該格
        public void PutOn(Dictionary<byte, CEquipData> tEquips, byte byItemIdx, byte byPart, CEquipData tEquip)
        {
            CItemBag tBag = WL.GameManager.ThingManage.Bag;
            CEquipData tOld;
            tBag.Set(byItemIdx, 0, 0);
            if (tEquips.TryGetValue(byPart, out tOld))
                tBag.Set(byItemIdx, tOld.ID, 1);
            tEquips[byPart] = tEquip;
        }

        // (寵物,) 格 byte, 部位 byte
        public void ItemIdxToEquip(bool bNpc, string strPacket, ref int iReadPos)
        {
            Dictionary<byte, CEquipData> tEquips = ReadEquips(bNpc, strPacket, ref iReadPos);
            byte byItemIdx = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            PutOn(tEquips, byItemIdx, CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos), new CEquipData(WL.GameManager.ThingManage.Bag.ItemID[byItemIdx]));
        }

        // (寵物,) 部位 byte, 格 byte: 脫到物品欄該格
        public void EquipToItem(bool bNpc, string strPacket, ref int iReadPos)
        {
            Dictionary<byte, CEquipData> tEquips = ReadEquips(bNpc, strPacket, ref iReadPos);
            byte byPart = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            byte byItemIdx = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            CEquipData tEquip;
            if (tEquips.TryGetValue(byPart, out tEquip))
            {
                WL.GameManager.ThingManage.Bag.Set(byItemIdx, tEquip.ID, 1);
                tEquips.Remove(byPart);
            }
        }

        // (寵物,) 部位 byte, 物品 ushort: 直接穿上
        public void Fit(bool bNpc, string strPacket, ref int iReadPos)
        {
            Dictionary<byte, CEquipData> tEquips = ReadEquips(bNpc, strPacket, ref iReadPos);
            byte byPart = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            tEquips[byPart] = new CEquipData(CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos));
        }

        // 寵物 byte, 部位 byte: 卸除
        public void NpcUnfit(string strPacket)
        {
            int iReadPos = 1;
            ReadEquips(true, strPacket, ref iReadPos).Remove(CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos));
        }

        // (寵物,) 部位 byte 的裝備, 沒穿則 null
        public CEquipData ReadEquip(bool bNpc, string strPacket, ref int iReadPos)
        {
            Dictionary<byte, CEquipData> tEquips = ReadEquips(bNpc, strPacket, ref iReadPos);
            CEquipData tEquip;
            tEquips.TryGetValue(CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos), out tEquip);
            return tEquip;
        }

        // (寵物,) 部位 byte, 耐久度 byte
        public void SetDurable(bool bNpc, string strPacket, ref int iReadPos)
        {
            CEquipData tEquip = ReadEquip(bNpc, strPacket, ref iReadPos);
            byte byDurable = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            if (tEquip != null)
                tEquip.Durable = byDurable;
        }

        // 身上裝備的耐久度回滿
        public void Repair()
        {
            foreach (CEquipData tEquip in m_Equips.Values)
                tEquip.Durable = tEquip.MaxDurable;
        }

        public void RevEquipToItem(string strPacket)
        {
            int iReadPos = 1;
            EquipToItem(false, strPacket, ref iReadPos);
        }

        public void RevEquipToItemFNpc(string strPacket)
        {
            int iReadPos = 1;
            EquipToItem(true, strPacket, ref iReadPos);
        }

        public void RevFitEquip(string strPacket)
        {
            int iReadPos = 1;
            Fit(false, strPacket, ref iReadPos);
        }
    }
}

using System.Collections.Generic;
using Game.Connect;
using Game.Type;

namespace Game.Logic
{
    // 裝備 (部位 -> 物品): 玩家的即 WL.InGamePlayer.Equips, 寵物的依第幾隻; 及穿上時帶來的數值
    public class CEquipManage
    {
        // 穿的一方: 寵物為第幾隻, 玩家為 C_Player
        public const byte C_Player = 255;
        private Dictionary<byte, Dictionary<byte, ushort>> m_NpcEquips = new Dictionary<byte, Dictionary<byte, ushort>>();
        private Dictionary<int, CEquipData> m_Values = new Dictionary<int, CEquipData>();

        public Dictionary<byte, ushort> Equips(byte byOwner)
        {
            if (byOwner == C_Player)
                return WL.InGamePlayer.Equips;
            if (!m_NpcEquips.ContainsKey(byOwner))
                m_NpcEquips[byOwner] = new Dictionary<byte, ushort>();
            return m_NpcEquips[byOwner];
        }

        // 沒有則 null
        public CEquipData Values(byte byOwner, byte byPart)
        {
            CEquipData tValues;
            m_Values.TryGetValue(byOwner << 8 | byPart, out tValues);
            return tValues;
        }

        // 部位穿上物品 (0 即脫下) 與其數值; 給了物品欄格 (>= 0) 則換下的放到該格, 沒換下則清空該格
        public void SetEquip(byte byOwner, byte byPart, ushort wItemID, CEquipData tValues, int iItemIdx)
        {
            Dictionary<byte, ushort> tEquips = Equips(byOwner);
            ushort wOld;
            tEquips.TryGetValue(byPart, out wOld);
            if (iItemIdx >= 0 && (wOld != 0 || wItemID != 0))
                WL.GameManager.ThingManage.Bag.ItemID[iItemIdx] = wOld;
            tEquips.Remove(byPart);
            m_Values.Remove(byOwner << 8 | byPart);
            if (wItemID == 0) return;
            tEquips[byPart] = wItemID;
            if (tValues != null)
                m_Values[byOwner << 8 | byPart] = tValues;
        }

        // (寵物 byte,) 部位 byte, 物品欄格 byte: 穿上該格的物品, 或脫到該格
        public void ItemEquip(bool bNpc, bool bPutOn, string strPacket, ref int iReadPos)
        {
            byte byOwner = bNpc ? CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos) : C_Player;
            byte byPart = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            byte byItemIdx = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            SetEquip(byOwner, byPart, bPutOn ? WL.GameManager.ThingManage.Bag.ItemID[byItemIdx] : (ushort)0, null, byItemIdx);
        }

        // (寵物 byte,) 部位 byte, 物品 ushort (卸除時沒有)
        public void Fit(bool bNpc, bool bFit, string strPacket, ref int iReadPos)
        {
            byte byOwner = bNpc ? CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos) : C_Player;
            byte byPart = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            SetEquip(byOwner, byPart, bFit ? CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos) : (ushort)0, null, -1);
        }

        // (寵物 byte,) 部位 byte, 耐久度 byte
        public void SetDurable(bool bNpc, string strPacket, ref int iReadPos)
        {
            byte byOwner = bNpc ? CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos) : C_Player;
            CEquipData tValues = Values(byOwner, CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos));
            byte byDurable = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            if (tValues != null)
                tValues.Durable = byDurable;
        }

        public void RevEquipToItem(string strPacket)
        {
            int iReadPos = 1;
            ItemEquip(false, false, strPacket, ref iReadPos);
        }

        public void RevEquipToItemFNpc(string strPacket)
        {
            int iReadPos = 1;
            ItemEquip(true, false, strPacket, ref iReadPos);
        }

        public void RevFitEquip(string strPacket)
        {
            int iReadPos = 1;
            Fit(false, true, strPacket, ref iReadPos);
        }
    }
}

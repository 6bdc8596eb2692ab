/*
 * Tracks what each wearer has on each body part and the values stored for that slot. The equipped
 * item IDs and the values map are both keyed by wearer and part. Item-equip packets swap an item
 * between a part and an inventory slot through SetEquip, and durability packets update the stored
 * values. Owner 255 is routed to the player's own equipment dictionary, while each pet gets a
 * dictionary created here on first use.
 */
using System.Collections.Generic;
using Game.Connect;
using Game.Type;

namespace Game.Logic
{
    // 裝備 (部位 -> 物品) 與穿上時給的數值, 依穿的一方: 第幾隻寵物, 或玩家 (C_Player, 即 InGamePlayer.Equips)
    public class CEquipManage
    {
        public const byte C_Player = 255;
        /// <summary>
        /// Holds pet equipment by pet index; the player's equipment is not stored here.
        /// </summary>
        private Dictionary<byte, Dictionary<byte, ushort>> m_NpcEquips = new Dictionary<byte, Dictionary<byte, ushort>>();
        /// <summary>
        /// Values are keyed by owner &lt;&lt; 8 | part, so every owner/part pair gets its own key.
        /// For example, player (255) part 3 is 65283 and pet 0 part 3 is 3.
        /// </summary>
        private Dictionary<int, CEquipData> m_Values = new Dictionary<int, CEquipData>();

        public Dictionary<byte, ushort> Equips(byte byOwner)
        {
            // The player's dictionary itself is returned, so changes made through it change the
            // player's equipment directly.
            if (byOwner == C_Player)
                return WL.InGamePlayer.Equips;
            if (!m_NpcEquips.ContainsKey(byOwner))
                m_NpcEquips[byOwner] = new Dictionary<byte, ushort>();
            return m_NpcEquips[byOwner];
        }

        public CEquipData Values(byte byOwner, byte byPart)
        {
            CEquipData tValues;
            // A missing key leaves tValues null.
            m_Values.TryGetValue(byOwner << 8 | byPart, out tValues);
            return tValues;
        }

        // 穿上 (物品 0 即脫下); iItemIdx >= 0 則與物品欄該格互換
        public void SetEquip(byte byOwner, byte byPart, ushort wItemID, CEquipData tValues, int iItemIdx)
        {
            Dictionary<byte, ushort> tEquips = Equips(byOwner);
            ushort wOld;
            tEquips.TryGetValue(byPart, out wOld);
            // Example: the part holds 500 and slot 4 holds 700. Putting on writes 500 into slot 4
            // and equips 700; taking off writes 500 into slot 4 and empties the part. If both IDs
            // are 0 the slot is left alone, and with iItemIdx -1 the bag is never touched.
            if (iItemIdx >= 0 && (wOld != 0 || wItemID != 0))
                WL.GameManager.ThingManage.Bag.ItemID[iItemIdx] = wOld;
            tEquips.Remove(byPart);
            if (wItemID != 0)
                tEquips[byPart] = wItemID;
            // The values are replaced even when null, so an item-equip packet clears any earlier
            // values for that slot.
            m_Values[byOwner << 8 | byPart] = tValues;
        }

        // (寵物,) 部位, 物品欄格: 穿上該格的, 或脫到該格
        public void ItemEquip(bool bNpc, bool bPutOn, string strPacket, ref int iReadPos)
        {
            // Fields are read in order: pet index (pet packets only), part, then inventory slot.
            byte byOwner = bNpc ? CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos) : C_Player;
            byte byPart = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            byte byItemIdx = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            // When putting on, the item ID is taken from the inventory slot before SetEquip
            // overwrites that slot with the old item.
            SetEquip(byOwner, byPart, bPutOn ? WL.GameManager.ThingManage.Bag.ItemID[byItemIdx] : (ushort)0, null, byItemIdx);
        }

        public void SetDurable(bool bNpc, string strPacket, ref int iReadPos)
        {
            byte byOwner = bNpc ? CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos) : C_Player;
            byte byPart = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            CEquipData tValues = Values(byOwner, byPart);
            // Read order is owner (pets only), part, then durability; the stored values are looked
            // up between the part and durability reads.
            byte byDurable = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            // 穿上時沒給數值的部位, 由耐久開始記
            if (tValues == null && Equips(byOwner).ContainsKey(byPart))
                m_Values[byOwner << 8 | byPart] = tValues = new CEquipData();
            // Durability for a part that has nothing equipped and no stored values is read and
            // dropped.
            if (tValues != null)
                tValues.Durable = byDurable;
        }

        public void RevEquipToItem(string strPacket)
        {
            // Reading starts at 1, skipping the packet's first character.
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
            // Arguments are evaluated left to right, so the part byte is read before the 2-byte
            // item ID. An index of -1 leaves the inventory unchanged.
            SetEquip(C_Player, CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos), CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos), null, -1);
        }
    }
}

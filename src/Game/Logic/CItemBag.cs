/*
 * Holds a 256-slot item table, one ushort item number per slot with 0 as empty. Packets change it
 * either by slot index or by item number. Load rebuilds the whole table; the other methods change
 * one or two slots.
 */
using System;
using Game.Connect;

namespace Game.Logic
{
    // 物品欄 (身上與銀行共用): 每格的物品, 0 為空格
    public class CItemBag
    {
        /// <summary>
        /// 256 slots, so any byte index read from a packet is in range.
        /// </summary>
        public ushort[] ItemID { get { return m_ItemID; } } private ushort[] m_ItemID = new ushort[256];

        public void Clear()
        {
            Array.Clear(m_ItemID, 0, m_ItemID.Length);
        }

        public void Load(string strPacket, ref int iReadPos)
        {
            Clear();
            // Reads index and item pairs until the packet text ends, relying on each read moving
            // iReadPos forward.
            while (iReadPos < strPacket.Length)
                SetIdx(strPacket, ref iReadPos);
        }

        public void SetIdx(string strPacket, ref int iReadPos)
        {
            byte byIdx = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            m_ItemID[byIdx] = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
        }

        public void DelIdx(string strPacket, ref int iReadPos)
        {
            m_ItemID[CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos)] = 0;
        }

        public void Get(string strPacket, ref int iReadPos)
        {
            // Puts the item in the lowest-numbered empty slot; needs at least one slot holding 0.
            m_ItemID[Array.IndexOf(m_ItemID, (ushort)0)] = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
        }

        public void Del(string strPacket, ref int iReadPos)
        {
            // Clears only the first slot holding that number; an absent number changes nothing.
            int iIdx = Array.IndexOf(m_ItemID, CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos));
            if (iIdx >= 0)
                m_ItemID[iIdx] = 0;
        }

        public void Move(string strPacket, ref int iReadPos)
        {
            byte byFrom = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            byte byTo = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            // Swaps rather than overwrites, so slots 3=7 and 5=9 become 3=9 and 5=7.
            ushort wItemID = m_ItemID[byFrom];
            m_ItemID[byFrom] = m_ItemID[byTo];
            m_ItemID[byTo] = wItemID;
        }
    }
}

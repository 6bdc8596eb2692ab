using System;
using Game.Connect;

namespace Game.Logic
{
    // 物品欄 (身上與銀行共用): 每格一種物品與其數量
    public class CItemBag
    {
        public ushort[] ItemID { get { return m_ItemID; } } private ushort[] m_ItemID = new ushort[256];
        public byte[] Count { get { return m_Count; } } private byte[] m_Count = new byte[256];

        public void Set(int iIdx, ushort wItemID, int iCount)
        {
            m_ItemID[iIdx] = iCount > 0 ? wItemID : (ushort)0;
            m_Count[iIdx] = (byte)Math.Max(iCount, 0);
        }

        public void Clear()
        {
            Array.Clear(m_ItemID, 0, 256);
            Array.Clear(m_Count, 0, 256);
        }

        // 全部重載: (格, 物品, 數量) 直到封包尾
        public void Load(string strPacket, ref int iReadPos)
        {
            Clear();
            while (iReadPos < strPacket.Length)
                SetIdx(strPacket, ref iReadPos);
        }

        // 格 byte, 物品 ushort, 數量 byte
        public void SetIdx(string strPacket, ref int iReadPos)
        {
            byte byIdx = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            Set(byIdx, CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos), CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos));
        }

        // 格 byte: 清空該格
        public void DelIdx(string strPacket, ref int iReadPos)
        {
            Set(CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos), 0, 0);
        }

        // 物品 ushort, 數量 byte: 疊到有同物品的格, 沒有則放第一個空格
        public void Get(string strPacket, ref int iReadPos)
        {
            ushort wItemID = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
            int iIdx = Array.IndexOf(m_ItemID, wItemID);
            if (iIdx < 0)
                iIdx = Array.IndexOf(m_ItemID, (ushort)0);
            Set(iIdx, wItemID, m_Count[iIdx] + CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos));
        }

        // 物品 ushort, 數量 byte: 從有該物品的格扣掉, 扣完清空
        public void Del(string strPacket, ref int iReadPos)
        {
            ushort wItemID = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
            byte byCount = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            int iIdx = Array.IndexOf(m_ItemID, wItemID);
            if (iIdx >= 0)
                Set(iIdx, wItemID, m_Count[iIdx] - byCount);
        }

        // 從格 byte, 到格 byte: 兩格互換
        public void Move(string strPacket, ref int iReadPos)
        {
            byte byFrom = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            byte byTo = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            ushort wItemID = m_ItemID[byFrom];
            byte byCount = m_Count[byFrom];
            Set(byFrom, m_ItemID[byTo], m_Count[byTo]);
            Set(byTo, wItemID, byCount);
        }
    }
}

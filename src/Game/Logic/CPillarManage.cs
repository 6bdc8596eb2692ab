/*
 * Keeps an array of pillar heights that RevData rebuilds at the packet's size and RevAdjustPillar
 * changes one entry at a time.
 */
using Game.Connect;

namespace Game.Logic
{
    public class CPillarManage
    {
        // 各柱樁的高度
        public byte[] Pillars { get { return m_Pillars; } } private byte[] m_Pillars = new byte[0];

        // 索引, 高度
        public void RevAdjustPillar(string strPacket, ref int iReadPos)
        {
            byte byIdx = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            // Precondition: the index is below the length set by the last RevData; before any
            // RevData the array is empty.
            m_Pillars[byIdx] = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
        }

        // 數量, 再逐一高度
        public void RevData(string strPacket, ref int iReadPos)
        {
            m_Pillars = new byte[CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos)];
            for (int i = 0; i < m_Pillars.Length; i++)
                m_Pillars[i] = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
        }
    }
}

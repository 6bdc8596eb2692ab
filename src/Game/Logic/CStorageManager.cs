using Game.Connect;

namespace Game.Logic
{
    // 儲存箱裡存著的經驗藥水經驗值
    public class CStorageManager
    {
        public int ExpP { get { return m_iExpP; } } private int m_iExpP;

        public void RevClearExpP(string strPacket, ref int iReadPos)
        {
            m_iExpP = 0;
        }

        // 存入的經驗 int
        public void RevStoreExpP(string strPacket, ref int iReadPos)
        {
            m_iExpP += CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
        }

        // 領出的經驗 int
        public void RevUseExpP(string strPacket, ref int iReadPos)
        {
            m_iExpP = System.Math.Max(m_iExpP - CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos), 0);
        }
    }
}

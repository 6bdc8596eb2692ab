/*
 * Keeps a running stored-experience total: store packets add an int, use packets subtract one, and
 * clear resets it to zero.
 */
using Game.Connect;

namespace Game.Logic
{
    public class CStorageManager
    {
        public int ExpP { get { return m_iExpP; } } private int m_iExpP;

        public void RevClearExpP(string strPacket, ref int iReadPos)
        {
            // The packet is not read, so iReadPos stays where it was.
            m_iExpP = 0;
        }

        public void RevStoreExpP(string strPacket, ref int iReadPos)
        {
            m_iExpP += CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
        }

        public void RevUseExpP(string strPacket, ref int iReadPos)
        {
            m_iExpP -= CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
        }
    }
}

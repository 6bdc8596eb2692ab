using Game.Connect;

namespace Game.Logic
{
    // Server 開放的系統旗標 (每一位元一個系統)
    public class CSystems
    {
        /// <summary>
        /// Each packet replaces the whole flag word; earlier bits are not merged in.
        /// </summary>
        public int ServerFlag { get { return m_iServerFlag; } } private int m_iServerFlag;

        public void RevServerFlag(string strPacket, ref int iReadPos)
        {
            m_iServerFlag = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
        }
    }
}

/*
 * Keeps only the latest message kind and the unparsed rest of its packet, overwriting both on each
 * call.
 */
using Game.Connect;

namespace Game.Logic
{
    public class CWeddingManager
    {
        public byte LastKind { get { return m_byLastKind; } } private byte m_byLastKind;
        public string LastData { get { return m_strLastData; } } private string m_strLastData;

        // 情人系統: 保留種類與其後資料
        public void RevMessage(byte byKind, string strPacket, ref int iReadPos)
        {
            m_byLastKind = byKind;
            m_strLastData = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
        }
    }
}

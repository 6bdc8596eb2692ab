/*
 * Exposes the kind byte and remaining packet text from the most recent RevServerPacket call. Both
 * are overwritten together, so once a call has happened Kind and Data come from that same call.
 */
using Game.Connect;

namespace Game.Logic
{
    // 寵物轉生: 留下伺服器最後送來的種類與資料
    public class CPetRebornManager
    {
        private byte m_byKind;
        private string m_strData = string.Empty;

        public byte Kind { get { return m_byKind; } }
        public string Data { get { return m_strData; } }

        public void RevServerPacket(string strPacket, ref int iReadPos, byte byKind)
        {
            m_byKind = byKind;
            m_strData = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
        }
    }
}

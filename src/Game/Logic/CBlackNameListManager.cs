/*
 * Keeps the remaining data of the last blacklist packet, exposed through LastData. Each packet
 * replaces the previous data.
 */
using Game.Connect;

namespace Game.Logic
{
    public class CBlackNameListManager
    {
        public string LastData { get { return m_strLastData; } } private string m_strLastData;

        // 黑名單: 保留其後資料
        public void GetMessage(string strPacket, ref int iReadPos)
        {
            m_strLastData = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
        }
    }
}

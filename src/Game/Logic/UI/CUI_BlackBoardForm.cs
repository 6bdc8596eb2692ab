/*
 * Keeps only the latest message-board packet: its kind byte and everything from the read position
 * to the end, each call overwriting the previous pair.
 */
using Game.Connect;

namespace Game.Logic
{
    public class CUI_BlackBoardForm
    {
        public byte LastKind { get { return m_byLastKind; } } private byte m_byLastKind;
        public string LastData { get { return m_strLastData; } } private string m_strLastData;

        // 留言板: 保留種類與其後資料
        public void RevMsgs(byte byKind, string strPacket, ref int iReadPos)
        {
            m_byLastKind = byKind;
            m_strLastData = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
        }
    }
}

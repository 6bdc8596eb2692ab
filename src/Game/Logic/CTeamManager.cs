/*
 * Keeps only the most recent team packet, its kind byte and the unparsed rest of the packet, each
 * call overwriting the last.
 */
using Game.Connect;

namespace Game.Logic
{
    public class CTeamManager
    {
        public byte LastKind { get { return m_byLastKind; } } private byte m_byLastKind;
        public string LastData { get { return m_strLastData; } } private string m_strLastData;

        // 隊伍: 保留種類與其後資料
        public void RevServerMsg(string strPacket, byte byKind, ref int iReadPos)
        {
            m_byLastKind = byKind;
            m_strLastData = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
        }
    }
}

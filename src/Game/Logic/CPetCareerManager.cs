/*
 * Holds the remaining text of the latest server packet as Data, starting empty and replaced on
 * every RevServerPacket call.
 */
using Game.Connect;

namespace Game.Logic
{
    // 寵物職業: 留下伺服器最後送來的資料
    public class CPetCareerManager
    {
        private string m_strData = string.Empty;

        public string Data { get { return m_strData; } }

        public void RevServerPacket(string strPacket, ref int iReadPos)
        {
            m_strData = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
        }
    }
}

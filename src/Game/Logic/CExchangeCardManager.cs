/*
 * Keeps the remaining data of the last exchange packet. Before any packet arrives, LastData is an
 * empty string, not null.
 */
using Game.Connect;

namespace Game.Logic
{
    public class CExchangeCardManager
    {
        public string LastData { get { return m_strLastData; } } private string m_strLastData = string.Empty;

        public void RevServerPacket(string strPacket, ref int iReadPos)
        {
            m_strLastData = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
        }
    }
}

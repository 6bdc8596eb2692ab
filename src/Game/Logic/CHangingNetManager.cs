/*
 * Keeps the rest of a game server packet, read from position 0, as a string in Data, replacing the
 * previous one.
 */
using Game.Connect;

namespace Game.Logic
{
    // 掛網
    public class CHangingNetManager
    {
        public string Data { get { return m_strData; } } private string m_strData;

        public void RevPacketFromGS(string strPacket)
        {
            int iReadPos = 0;
            m_strData = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
        }
    }
}

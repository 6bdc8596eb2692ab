/*
 * Keeps the whole advertisement packet as the latest data, reading from position 0 so nothing is
 * skipped.
 */
using Game.Connect;

namespace Game.Logic
{
    // 廣告
    public class CAdvertisementManager
    {
        private string m_strData;

        public void RevPacketFromGS(string strPacket)
        {
            int iReadPos = 0;
            m_strData = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
        }
    }
}

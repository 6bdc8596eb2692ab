/*
 * Keeps the packet remainder from the latest RevGSPacket call as LastData, which is null until the
 * first call.
 */
using Game.Connect;

namespace Game.Logic
{
    public class CIdleNpcInHouseManager
    {
        public string LastData { get { return m_strLastData; } } private string m_strLastData;

        public void RevGSPacket(string strPacket, ref int iReadPos)
        {
            m_strLastData = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
        }
    }
}

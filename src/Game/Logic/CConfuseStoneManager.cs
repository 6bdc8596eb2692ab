/*
 * Stores the rest of each incoming packet from the current position, replacing the previous one.
 */
using Game.Connect;

namespace Game.Logic
{
    public class CConfuseStoneManager
    {
        private string m_strLastData;

        public void RevPacketFromGS(string strPacket, ref int iReadPos)
        {
            m_strLastData = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
        }
    }
}

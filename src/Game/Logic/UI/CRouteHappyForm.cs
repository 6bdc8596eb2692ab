/*
 * Keeps the unparsed rest of the last packet, on top of the shared mini-game handling.
 */
using Game.Connect;

namespace Game.Logic
{
    public class CRouteHappyForm : CMiniGameForm
    {
        private string m_strLastData;

        public void RevPacket(string strPacket, ref int iReadPos)
        {
            m_strLastData = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
        }
    }
}

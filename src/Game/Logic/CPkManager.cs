/*
 * Records the kind byte and the rest of each PK packet, overwriting the last one; the kind comes
 * first here.
 */
using Game.Connect;

namespace Game.Logic
{
    // PK
    public class CPkManager
    {
        private byte m_byKind;
        private string m_strData;

        public void RevPacketFromGS(byte byKind, string strPacket, ref int iReadPos)
        {
            m_byKind = byKind;
            m_strData = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
        }
    }
}

/*
 * Records the kind byte passed in and the remaining packet text from the latest RevServerPacket
 * call, overwriting the previous pair.
 */
using Game.Connect;

namespace Game.Logic
{
    // 失物招領
    public class CLostPropertyManager
    {
        private byte m_byKind;
        private string m_strData;

        public void RevServerPacket(string strPacket, ref int iReadPos, byte byKind)
        {
            m_byKind = byKind;
            m_strData = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
        }
    }
}

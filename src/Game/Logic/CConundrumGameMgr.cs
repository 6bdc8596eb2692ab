/*
 * Records the kind code and remaining data of the last packet. The read position ends at the
 * packet end, so nothing can be read after this handler.
 */
using Game.Connect;

namespace Game.Logic
{
    public class CConundrumGameMgr
    {
        public byte LastKind { get { return m_byLastKind; } } private byte m_byLastKind;
        public string LastData { get { return m_strLastData; } } private string m_strLastData;

        public void RevCommand(string strPacket, ref int iReadPos, byte byKind)
        {
            m_byLastKind = byKind;
            m_strLastData = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
        }
    }
}

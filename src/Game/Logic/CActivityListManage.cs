/*
 * Stores the kind code and all remaining data of the last activity-list packet, moving the read
 * position to the packet end.
 */
using Game.Connect;

namespace Game.Logic
{
    // 活動列表
    public class CActivityListManage
    {
        private byte m_byKind;
        private string m_strData;

        public void RevCommand(string strPacket, ref int iReadPos, byte byKind)
        {
            m_byKind = byKind;
            m_strData = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
        }
    }
}

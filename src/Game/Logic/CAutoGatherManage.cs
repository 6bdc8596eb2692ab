/*
 * Keeps everything after the current read position of the last auto-gather packet.
 */
using Game.Connect;

namespace Game.Logic
{
    // 自動採集
    public class CAutoGatherManage
    {
        private string m_strData;

        public void RevPacketFromGS(string strPacket, ref int iReadPos)
        {
            m_strData = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
        }
    }
}

/*
 * Keeps castle-war packet data from position 1 onward, skipping the leading character as the
 * equipment handlers also do.
 */
using Game.Connect;

namespace Game.Logic
{
    // 城堡戰
    public class CCastleManage
    {
        private string m_strData;

        public void RevMsgs(string strPacket)
        {
            int iReadPos = 1;
            m_strData = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
        }
    }
}

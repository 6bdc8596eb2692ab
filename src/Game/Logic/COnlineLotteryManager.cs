/*
 * Reads the whole packet from position 0 with a local cursor and keeps the text, replacing the
 * previous one.
 */
using Game.Connect;

namespace Game.Logic
{
    // 線上抽獎
    public class COnlineLotteryManager
    {
        private string m_strData;

        public void RevPacketFromGS(string strPacket)
        {
            int iReadPos = 0;
            m_strData = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
        }
    }
}

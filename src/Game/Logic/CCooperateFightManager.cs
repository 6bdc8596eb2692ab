/*
 * Keeps the remaining data of the last cooperative-fight packet, moving the position to the end.
 */
using Game.Connect;

namespace Game.Logic
{
    // 合作戰鬥
    public class CCooperateFightManager
    {
        private string m_strData;

        public void RevServerPacket(string strPacket, ref int iReadPos)
        {
            m_strData = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
        }
    }
}

/*
 * Mini-game form that stores the rest of each command packet and passes sub-point packets, along
 * with their sub-kind, to the base form's handler.
 */
using Game.Connect;

namespace Game.Logic
{
    public class CUI_PokeGame : CMiniGameForm
    {
        private string m_strLastData;

        public void RevCommand(string strPacket, ref int iReadPos)
        {
            m_strLastData = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
        }

        // 子類別 (1 彩卷, 2 勳章) 在封包第二個位元組
        public void RevSubPoint(string strPacket, ref int iReadPos)
        {
            // The sub-kind is taken straight from index 1 and does not move iReadPos.
            RevSubPoint(strPacket, (byte)strPacket[1], ref iReadPos);
        }
    }
}

/*
 * Keeps the remaining text of the latest RevCommand packet in a private field, replacing any
 * earlier one.
 */
using Game.Connect;

namespace Game.Logic
{
    // 福袋
    public class CLuckyBagManager
    {
        private string m_strData;

        public void RevCommand(string strPacket, ref int iReadPos)
        {
            m_strData = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
        }
    }
}

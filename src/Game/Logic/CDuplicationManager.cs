/*
 * Keeps the kind code and remaining data of the latest packet, readable through Kind and Data.
 * Each packet replaces the previous pair.
 */
using Game.Connect;

namespace Game.Logic
{
    // 副本
    public class CDuplicationManager
    {
        public byte Kind { get { return m_byKind; } } private byte m_byKind;
        public string Data { get { return m_strData; } } private string m_strData;

        public void RevServerPacket(string strPacket, ref int iReadPos, byte byKind)
        {
            m_byKind = byKind;
            m_strData = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
        }
    }
}

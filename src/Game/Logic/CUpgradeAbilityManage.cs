/*
 * Stores the unparsed rest of each upgrade packet; iReadPos is passed by value, so the caller's
 * cursor does not move.
 */
using Game.Connect;

namespace Game.Logic
{
    // 能力提升
    public class CUpgradeAbilityManage
    {
        public string Data { get { return m_strData; } } private string m_strData;

        public void RevPacketFromGS(string strPacket, int iReadPos)
        {
            m_strData = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
        }
    }
}

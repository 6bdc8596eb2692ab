/*
 * MonoBehaviour that keeps the remainder of the latest command packet, read from the given
 * position to the end, replacing whatever was stored before.
 */
using UnityEngine;
using Game.Connect;

namespace Game.Logic
{
    public class CUI_BlessBallon : MonoBehaviour
    {
        public string LastData { get { return m_strLastData; } } private string m_strLastData;

        public void RevCommand(string strPacket, ref int iReadPos)
        {
            m_strLastData = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
        }
    }
}

/*
 * Holds the transport mode and the list of places, each replaced whole by its own packet, and
 * shows transport messages. The places packet gives a byte count followed by that many strings,
 * read in order and then logged together.
 */
using System.Collections.Generic;
using UnityEngine;
using Game.Connect;

namespace Game.Logic
{
    // 傳送視窗: 傳送方式與可傳送的地點
    public class CTransportForm
    {
        public byte Mode { get { return m_byMode; } } private byte m_byMode;
        public List<string> Places { get { return m_Places; } } private List<string> m_Places = new List<string>();

        public void RevDeliverInfo(string strPacket, ref int iReadPos)
        {
            // Cleared first so places from an earlier packet do not linger; one packet holds at
            // most 255.
            m_Places.Clear();
            byte byCount = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            for (int i = 0; i < byCount; i++)
                m_Places.Add(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos));
            Debug.Log("[传送] " + string.Join("、", m_Places));
        }

        public void RevDeliverMode(string strPacket, ref int iReadPos)
        {
            m_byMode = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
        }

        public void RevDeliverMsg(string strPacket, ref int iReadPos)
        {
            UIHandle.AC_shortMsgForm.showMsg(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos), 2.0f);
        }
    }
}

/*
 * Stores the firework item ID read from a packet and logs it; BomID returns the last value read.
 */
using UnityEngine;
using Game.Connect;

namespace Game.Logic
{
    public class CFireWorksManager : MonoBehaviour
    {
        public ushort BomID { get { return m_wBomID; } } private ushort m_wBomID;

        // 放出的煙火物品 ID
        public void RevSetBom(string strPacket, ref int iReadPos)
        {
            m_wBomID = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
            Debug.Log("[烟火] " + m_wBomID);
        }
    }
}

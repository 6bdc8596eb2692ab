/*
 * Tracks the IDs running stalls as a set, and the goods of the stall being viewed as item ID to
 * price. Set and unset packets add or remove one ID, and the look packet rebuilds the goods map
 * from the rest of the packet.
 */
using System.Collections.Generic;
using Game.Connect;

namespace Game.Logic
{
    // 擺攤的玩家與寵物, 及在看的攤位商品 (物品 -> 價格)
    public class CVenderManager
    {
        public HashSet<int> Venders { get { return m_Venders; } } private HashSet<int> m_Venders = new HashSet<int>();
        public Dictionary<ushort, int> LookGoods { get { return m_LookGoods; } } private Dictionary<ushort, int> m_LookGoods = new Dictionary<ushort, int>();

        public void RevLookOtherVenderInfo(string strPacket, ref int iReadPos)
        {
            m_LookGoods.Clear();
            // There is no count field: pairs are read until the cursor reaches the end of the
            // packet, and a repeated item ID keeps its last price.
            while (iReadPos < strPacket.Length)
            {
                ushort wItemID = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
                m_LookGoods[wItemID] = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
            }
        }

        public void RevMsg(string strPacket, ref int iReadPos)
        {
            // The game manager reads the message from the same cursor.
            WL.GameManager.AddSys2Msg(strPacket, ref iReadPos);
        }

        public void RevOtherSetVender(string strPacket, ref int iReadPos)
        {
            RevSetVender(strPacket, ref iReadPos);
        }

        public void RevSetVender(string strPacket, ref int iReadPos)
        {
            // Because this is a HashSet, adding an ID that is already present changes nothing.
            m_Venders.Add(CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos));
        }

        public void RevUnSetVender(string strPacket, ref int iReadPos)
        {
            // Removing an ID that is absent leaves the set unchanged.
            m_Venders.Remove(CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos));
        }
    }
}

/*
 * Tracks tents in the current scene by owner ID and style. Tents reported on entering a scene are
 * gathered in a separate buffer by RevOldCamp. They only appear in Camps once AddAllCamp runs.
 * New, changed and closed tents update Camps directly.
 */
using System.Collections.Generic;
using Game.Connect;

namespace Game.Logic
{
    public class CCampManager
    {
        // 場景中的帳篷: 屋主 ID -> 樣式
        public Dictionary<int, byte> Camps { get { return m_Camps; } } private Dictionary<int, byte> m_Camps = new Dictionary<int, byte>();
        /// <summary>
        /// Buffers tents already present on scene entry; AddAllCamp empties it.
        /// </summary>
        private Dictionary<int, byte> m_OldCamps = new Dictionary<int, byte>();

        public void AddAllCamp()
        {
            // A buffered entry overwrites any entry in Camps for the same owner. For example, a
            // buffered style 2 replaces a style 5 received meanwhile through RevNewCamp.
            foreach (KeyValuePair<int, byte> tCamp in m_OldCamps)
                m_Camps[tCamp.Key] = tCamp.Value;
            m_OldCamps.Clear();
        }

        // 同新帳篷: 換上新樣式
        public void RevChangCamp(string strPacket, ref int iReadPos)
        {
            RevNewCamp(strPacket, ref iReadPos);
        }

        // 屋主 ID, 樣式
        public void RevNewCamp(string strPacket, ref int iReadPos)
        {
            int iOwner = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
            // The owner ID is read before the style, and an existing owner's style is replaced.
            m_Camps[iOwner] = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
        }

        // 進場時已有的帳篷: 數量, 再逐一 屋主 ID, 樣式
        public void RevOldCamp(string strPacket, ref int iReadPos)
        {
            byte byCount = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            // A count of 0 reads nothing more. An owner repeated in the packet keeps the last
            // style read.
            for (int i = 0; i < byCount; i++)
            {
                int iOwner = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
                m_OldCamps[iOwner] = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            }
        }

        // 屋主 ID
        public void RevPlayersCloseCamp(string strPacket, ref int iReadPos)
        {
            // Removing an owner who has no tent does nothing.
            m_Camps.Remove(CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos));
        }
    }
}

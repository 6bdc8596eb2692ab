/*
 * Keeps a map from sky position to star number. It is filled one entry at a time or replaced by a
 * full list, and both paths read from the caller's packet cursor.
 */
using System.Collections.Generic;
using Game.Connect;

namespace Game.Logic
{
    // 天上的星星: 位置 → 星星編號
    public class CStarSystemManager
    {
        private Dictionary<byte, ushort> m_Stars = new Dictionary<byte, ushort>();

        public Dictionary<byte, ushort> Stars { get { return m_Stars; } }

        // 位置, 星星編號
        public void RecSetStar(string strPacket, ref int iReadPos)
        {
            byte byPos = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            // The indexer assigns, so a repeated position overwrites the earlier star instead of
            // throwing.
            m_Stars[byPos] = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
        }

        // 數量, 再每顆 位置, 星星編號
        public void SetStarinSky(string strPacket, ref int iReadPos)
        {
            // Clearing first makes the list packet a full replacement, so positions missing from
            // it disappear.
            m_Stars.Clear();
            byte byCount = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            // The byte count limits one list to 255 stars.
            for (int i = 0; i < byCount; i++)
                RecSetStar(strPacket, ref iReadPos);
        }
    }
}

/*
 * Keeps the client's list of pet numbers left at the inn and updates it from server packets. A
 * packet can reload the whole list, add one number, remove one number, or swap (one read of each).
 */
using System.Collections.Generic;
using Game.Connect;

namespace Game.Logic
{
    // 旅館寄放的寵物 (寵物編號 ushort); 玩家帶著的是 InGamePlayer.Npc
    public class CINNManager
    {
        public List<ushort> INNFNpcs { get { return m_INNFNpcs; } } private List<ushort> m_INNFNpcs = new List<ushort>();

        public void DelINNFNpc(string strPacket, ref int iReadPos)
        {
            // List.Remove drops only the first matching number and does nothing when the number is
            // absent.
            m_INNFNpcs.Remove(CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos));
        }

        // 筆數 (1 byte) 與各寵物編號
        public void RevInitINNFNpc(string strPacket, ref int iReadPos)
        {
            // Cleared first so the packet replaces the list; a one-byte count caps it at 255
            // entries.
            m_INNFNpcs.Clear();
            byte byCount = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            for (int i = 0; i < byCount; i++)
                m_INNFNpcs.Add(CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos));
        }

        // 玩家的寵物寄放到旅館
        public void SaveINNFNpc(string strPacket, ref int iReadPos)
        {
            m_INNFNpcs.Add(CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos));
        }

        // 旅館的寵物領回玩家身上
        public void SavePlayerFNpc(string strPacket, ref int iReadPos)
        {
            DelINNFNpc(strPacket, ref iReadPos);
        }

        // 交換: 玩家的寵物寄放, 旅館的寵物領回
        public void SavePlayerNpcWithBackUPInnFNpc(string strPacket, ref int iReadPos)
        {
            // Order follows the packet: the first ushort is the deposited pet, the second the one
            // taken back.
            SaveINNFNpc(strPacket, ref iReadPos);
            SavePlayerFNpc(strPacket, ref iReadPos);
        }
    }
}

using System.Collections.Generic;
using Game.Connect;

namespace Game.Logic
{
    // 旅館寄放的寵物與玩家帶著的寵物 (寵物編號 ushort)
    public class CINNManager
    {
        public List<ushort> INNFNpcs { get { return m_INNFNpcs; } } private List<ushort> m_INNFNpcs = new List<ushort>();
        private List<ushort> m_PlayerFNpcs = new List<ushort>();

        private void MoveFNpc(string strPacket, ref int iReadPos, List<ushort> from, List<ushort> to)
        {
            ushort wNpcId = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
            from.Remove(wNpcId);
            to.Add(wNpcId);
        }

        public void DelINNFNpc(string strPacket, ref int iReadPos)
        {
            m_INNFNpcs.Remove(CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos));
        }

        // 筆數 (1 byte) 與各寵物編號
        public void RevInitINNFNpc(string strPacket, ref int iReadPos)
        {
            m_INNFNpcs.Clear();
            byte byCount = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            for (int i = 0; i < byCount; i++)
                m_INNFNpcs.Add(CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos));
        }

        // 玩家的寵物寄放到旅館
        public void SaveINNFNpc(string strPacket, ref int iReadPos)
        {
            MoveFNpc(strPacket, ref iReadPos, m_PlayerFNpcs, m_INNFNpcs);
        }

        // 旅館的寵物領回玩家身上
        public void SavePlayerFNpc(string strPacket, ref int iReadPos)
        {
            MoveFNpc(strPacket, ref iReadPos, m_INNFNpcs, m_PlayerFNpcs);
        }

        // 交換: 玩家的寵物寄放, 旅館的寵物領回
        public void SavePlayerNpcWithBackUPInnFNpc(string strPacket, ref int iReadPos)
        {
            SaveINNFNpc(strPacket, ref iReadPos);
            SavePlayerFNpc(strPacket, ref iReadPos);
        }
    }
}

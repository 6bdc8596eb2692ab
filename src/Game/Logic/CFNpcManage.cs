using System.Collections.Generic;
using Game.Connect;

namespace Game.Logic
{
    public class CFNpcManage
    {
        // 出戰的寵物 (欄位)
        public List<byte> GoFightNpcs { get { return m_GoFightNpcs; } } private List<byte> m_GoFightNpcs = new List<byte>();

        public void RevCancelGoFightNpc(string strPacket, ref int iReadPos)
        {
            m_GoFightNpcs.Remove(CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos));
        }

        // 寵物數, 欄位...
        public void RevLoginInitGoFightFNpc(string strPacket, ref int iReadPos)
        {
            m_GoFightNpcs.Clear();
            byte byCount = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            for (int i = 0; i < byCount; i++)
                RevSetGoFightFNpc(strPacket, ref iReadPos);
        }

        public void RevSetGoFightFNpc(string strPacket, ref int iReadPos)
        {
            byte byIdx = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            if (!m_GoFightNpcs.Contains(byIdx))
                m_GoFightNpcs.Add(byIdx);
        }

        public void RevAddFollowNpc(string strPacket, ref int iReadPos)
        {
        }

        public void RevChangeName(string strPacket, ref int iReadPos)
        {
        }

        public void RevChangeNpcId(string strPacket, ref int iReadPos)
        {
        }

        public void RevChangePetPacket(string strPacket, ref int iReadPos, byte byKind)
        {
        }

        public void RevDelFollowNpc(string strPacket, ref int iReadPos)
        {
        }

        public void RevInitFNpc(string strPacket, ref int iReadPos)
        {
        }

        public void RevIntoSceneFNpc(string strPacket, ref int iReadPos)
        {
        }

        public void RevNotRidePet(string strPacket, ref int iReadPos)
        {
        }

        public void RevRidePet(string strPacket, ref int iReadPos)
        {
        }

        public void RevRidePetToMe(string strPacket, ref int iReadPos)
        {
        }

        public void RevSetFNpcAttr(string strPacket, ref int iReadPos)
        {
        }
    }
}

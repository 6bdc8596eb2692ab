using System.Collections.Generic;
using Game.Connect;
using Game.Type;

namespace Game.Logic
{
    // 擺攤: 場景上擺攤的玩家與寵物, 及正在看的攤位的商品 (物品 -> 價格)
    public class CVenderManager
    {
        public HashSet<int> Venders { get { return m_Venders; } } private HashSet<int> m_Venders = new HashSet<int>();
        public int LookVenderID { get { return m_iLookVenderID; } } private int m_iLookVenderID;
        public Dictionary<ushort, int> LookGoods { get { return m_LookGoods; } } private Dictionary<ushort, int> m_LookGoods = new Dictionary<ushort, int>();

        // 攤主 int, 再 (物品 ushort, 價格 int) 直到封包尾
        public void RevLookOtherVenderInfo(string strPacket, ref int iReadPos)
        {
            m_iLookVenderID = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
            m_LookGoods.Clear();
            while (iReadPos < strPacket.Length)
            {
                ushort wItemID = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
                m_LookGoods[wItemID] = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
            }
        }

        // 文字
        public void RevMsg(string strPacket, ref int iReadPos)
        {
            UIHandle.ChatMsgFormAdd((int)EStringShowInfoKind.ES_SYSTEM, CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos), 0);
        }

        // 寵物 int
        public void RevOtherSetVender(string strPacket, ref int iReadPos)
        {
            m_Venders.Add(CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos));
        }

        // 玩家 int
        public void RevSetVender(string strPacket, ref int iReadPos)
        {
            m_Venders.Add(CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos));
        }

        // 玩家或寵物 int
        public void RevUnSetVender(string strPacket, ref int iReadPos)
        {
            m_Venders.Remove(CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos));
        }
    }
}

/*
 * Tracks which sports furniture is open, by a furniture index read from the server, and shows the
 * cost of playing when money is short.
 */
using Game.Connect;

namespace Game.Logic
{
    public class CSportManage
    {
        // 打開的體育器材 (家具索引), 0 即沒有
        public int OpenFurIdx { get { return m_iOpenFurIdx; } } private int m_iOpenFurIdx;

        public void Close()
        {
            // Resetting to 0 puts the manager back in the none-open state.
            m_iOpenFurIdx = 0;
        }

        public void Open(string strPacket, ref int iReadPos)
        {
            m_iOpenFurIdx = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
        }

        // 遊玩所需金錢
        public void RevCostInfo(string strPacket, ref int iReadPos)
        {
            // The amount is read as an int and placed inside a fixed message.
            UIHandle.AC_shortMsgForm.showMsg("金钱不足，需要" + CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos) + "金币", 2.0f);
        }
    }
}

/*
 * Reads a GPS locate result byte, where 1 means success and any other value failure, stores it and
 * shows the matching short message.
 */
using Game.Connect;

namespace Game.Logic
{
    public class CGPSManager
    {
        private bool m_bLocated;

        // GPS 定位結果: 1 成功
        public void RevGPSLocateResult(string strPacket, ref int iReadPos)
        {
            m_bLocated = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos) == 1;
            UIHandle.AC_shortMsgForm.showMsg(m_bLocated ? "GPS定位成功" : "GPS定位失败", 2.0f);
        }
    }
}

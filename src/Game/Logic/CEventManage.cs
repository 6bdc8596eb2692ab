/*
 * Holds event flags and results, and turns event packets into state changes or short messages. A
 * server-controlled event raises DoingEvent and C_SSessioning. RevSerEndEvent clears those two,
 * together with C_Interacting and the scene-change flag. Message packets each read one string or
 * one answer byte.
 */
using Game.Connect;
using Game.Type;

namespace Game.Logic
{
    public class CEventManage
    {
        /// <summary>
        /// Within this class, RevSerControlEveProcess sets DoingEvent and C_SSessioning and
        /// RevSerEndEvent clears them. RevPlayerRestINN sets IsLiving. ESleepState and
        /// IsCanAskServerEvent are not touched here.
        /// </summary>
        public bool C_Interacting { get; set; }
        public bool C_SSessioning { get; set; }
        public bool DoingEvent { get; set; }
        public E_SleepState ESleepState { get; set; }
        public bool IsCanAskServerEvent { get; set; }
        public bool IsLiving { get; set; }

        public byte EventResult { get { return m_byEventResult; } } private byte m_byEventResult;
        public byte ExceptKind { get { return m_byExceptKind; } } private byte m_byExceptKind;
        public bool IsEveChangeScene { get { return m_bEveChangeScene; } } private bool m_bEveChangeScene;

        // 事件結果訊息
        public void ResultMsg(string strPacket, ref int iReadPos)
        {
            UIHandle.AC_shortMsgForm.showMsg(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos), 2.0f);
        }

        // 事件帶玩家換場景, 事件未結束
        public void RevEveChangeScene()
        {
            m_bEveChangeScene = true;
        }

        // 猜燈謎: 答案對錯
        public void RevLightGuessAns(string strPacket, ref int iReadPos)
        {
            // Only a byte of exactly 1 counts as correct; any other value shows the wrong-answer
            // message.
            if (CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos) == 1)
                UIHandle.AC_shortMsgForm.showMsg("恭喜答对了!", 2.0f);
            else
                UIHandle.AC_shortMsgForm.showMsg("答错了, 再猜猜看吧!", 2.0f);
        }

        // 猜燈謎: 題目
        public void RevLightGuessQuestion(string strPacket, ref int iReadPos)
        {
            UIHandle.AC_shortMsgForm.showMsg("灯谜: " + CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos), 5.0f);
        }

        // 一般事件結果: 封包種類即結果 (1-6)
        public void RevNormalEventResult(string strPacket)
        {
            // Reads the first character directly, without a read position. For example, a packet
            // starting with character 3 stores result 3.
            m_byEventResult = (byte)strPacket[0];
        }

        // 住宿: 1 開始休息, 0 休息結束
        public void RevPlayerRestINN(string strPacket, ref int iReadPos)
        {
            // Values other than 1, not only 0, are treated as the rest ending.
            IsLiving = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos) == 1;
        }

        // 由 Server 控制事件進行
        public void RevSerControlEveProcess()
        {
            DoingEvent = true;
            C_SSessioning = true;
        }

        public void RevSerEndEvent()
        {
            // Clears every flag an event may have set, including C_Interacting, which
            // RevSerControlEveProcess does not set.
            DoingEvent = false;
            C_SSessioning = false;
            C_Interacting = false;
            m_bEveChangeScene = false;
        }

        public void RevSetExceptKind(string strPacket, ref int iReadPos)
        {
            // The byte is stored as-is; this class does not interpret it.
            m_byExceptKind = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
        }

        public void RevShowActiveTipMsg()
        {
            UIHandle.AC_shortMsgForm.showMsg("活动进行中, 请查看日常活动接口", 2.0f);
        }
    }
}

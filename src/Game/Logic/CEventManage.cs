using Game.Type;

namespace Game.Logic
{
    public class CEventManage
    {
        public bool C_Interacting { get; set; }
        public bool C_SSessioning { get; set; }
        public bool DoingEvent { get; set; }
        public E_SleepState ESleepState { get; set; }
        public bool IsCanAskServerEvent { get; set; }
        public bool IsLiving { get; set; }

        public void ResultMsg(string strPacket, ref int iReadPos)
        {
        }

        public void RevEveChangeScene()
        {
        }

        public void RevLightGuessAns(string strPacket, ref int iReadPos)
        {
        }

        public void RevLightGuessQuestion(string strPacket, ref int iReadPos)
        {
        }

        public void RevNormalEventResult(string strPacket)
        {
        }

        public void RevPlayerRestINN(string strPacket, ref int iReadPos)
        {
        }

        public void RevSerControlEveProcess()
        {
        }

        public void RevSerEndEvent()
        {
        }

        public void RevSetExceptKind(string strPacket, ref int iReadPos)
        {
        }

        public void RevShowActiveTipMsg()
        {
        }
    }
}

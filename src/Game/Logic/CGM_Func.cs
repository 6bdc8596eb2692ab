using UnityEngine;

namespace Game.Logic
{
    public class CGM_Func : MonoBehaviour
    {
        public static CGM_Func Instance { get; set; }

        public void RevBanSpeakList(string strPacket, ref int iReadPos)
        {
        }

        public void RevCheckAidServerId(string strPacket, ref int iReadPos)
        {
        }

        public void RevFuncResult(string strPacket, ref int iReadPos)
        {
        }

        public void RevGmResult(string strPacket, ref int iReadPos)
        {
        }

        public void RevLikeName(string strPacket, ref int iReadPos)
        {
        }

        public void RevLockAccountList(string strPacket, ref int iReadPos)
        {
        }

        public void RevSystemMessage(string strPacket, ref int iReadPos)
        {
        }
    }
}

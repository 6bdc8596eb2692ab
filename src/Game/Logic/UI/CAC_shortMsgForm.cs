/*
 * Keeps only the most recent message, replacing the previous one, and writes it to the Unity log.
 */
using UnityEngine;

namespace Game.Logic
{
    // 短訊息: 在畫面上顯示一段時間
    public class CAC_shortMsgForm
    {
        public string Msg { get { return m_strMsg; } } private string m_strMsg = string.Empty;

        public void showMsg(string msg, float showTime)
        {
            m_strMsg = msg;
            Debug.Log("[讯息] " + msg);
        }
    }
}

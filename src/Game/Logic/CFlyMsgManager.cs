/*
 * Keeps only the most recent floating message, replacing the previous one, and logs each message
 * as it arrives.
 */
using UnityEngine;

namespace Game.Logic
{
    // 飄字訊息: 在畫面上飄過
    public class CFlyMsgManager
    {
        public string Msg { get { return m_strMsg; } } private string m_strMsg = string.Empty;

        public void AddMsg(string msg)
        {
            m_strMsg = msg;
            Debug.Log("[飘字] " + msg);
        }
    }
}

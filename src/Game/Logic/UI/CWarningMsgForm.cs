/*
 * A warning dialog that holds one message and one pair of callbacks until the user answers.
 * Calling showMsg again replaces a pending pair. The first click clears both callbacks before
 * running its own, so each dialog answers at most once and a second click does nothing.
 */
using System;
using UnityEngine;

namespace Game.Logic
{
    // 警告對話框: 按確定執行 okFunc, 按取消執行 cancelFunc
    public class CWarningMsgForm
    {
        public string Msg { get { return m_strMsg; } } private string m_strMsg = string.Empty;
        private Action m_OkFunc;
        private Action m_CancelFunc;

        public void showMsg(Action okFunc, Action cancelFunc, string msg)
        {
            m_OkFunc = okFunc;
            m_CancelFunc = cancelFunc;
            m_strMsg = msg;
            // With a null cancelFunc, only the OK button is logged.
            Debug.Log("[警告] " + msg + (cancelFunc != null ? " [确定] [取消]" : " [确定]"));
        }

        public void OnOkClick()
        {
            Action okFunc = m_OkFunc;
            // The fields are cleared before the callback runs so that a callback opening a new
            // warning keeps its new callbacks instead of having them wiped afterwards.
            m_OkFunc = null;
            m_CancelFunc = null;
            if (okFunc != null)
                okFunc();
        }

        public void OnCancelClick()
        {
            Action cancelFunc = m_CancelFunc;
            m_OkFunc = null;
            m_CancelFunc = null;
            if (cancelFunc != null)
                cancelFunc();
        }
    }
}

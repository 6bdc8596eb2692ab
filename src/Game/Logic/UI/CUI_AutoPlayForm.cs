using UnityEngine;

namespace Game.Logic
{
    // 放置介面 (開著時才有)
    public class CUI_AutoPlayForm
    {
        public bool IsStopWork { get { return m_bStopWork; } } private bool m_bStopWork;

        public void DoStopWork(bool bShowMsg)
        {
            m_bStopWork = true;
            Debug.Log("[放置] 停止工作");
            if (bShowMsg)
                UIHandle.AC_shortMsgForm.showMsg("放置已停止工作", 2.0f);
        }
    }
}

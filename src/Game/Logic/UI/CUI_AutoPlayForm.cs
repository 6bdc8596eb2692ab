/*
 * Marks auto-play as stopped and logs it; IsStopWork reports the mark, and nothing here resets it.
 */
using UnityEngine;

namespace Game.Logic
{
    public class CUI_AutoPlayForm
    {
        public bool IsStopWork { get { return m_bStopWork; } } private bool m_bStopWork;

        public void DoStopWork(bool bFlag)
        {
            m_bStopWork = true;
            Debug.Log("[放置] 停止工作");
        }
    }
}

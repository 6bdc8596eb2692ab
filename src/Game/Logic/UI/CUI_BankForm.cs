/*
 * Marks the storage window as shown and logs the opening; nothing here sets IsShow back to false.
 */
using UnityEngine;

namespace Game.Logic
{
    public class CUI_BankForm
    {
        public bool IsShow { get { return m_bShow; } } private bool m_bShow;

        public void Appear()
        {
            m_bShow = true;
            Debug.Log("[仓库] 打开");
        }
    }
}

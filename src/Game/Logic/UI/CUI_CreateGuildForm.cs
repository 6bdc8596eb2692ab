/*
 * Appear sets IsAppear to true, with nothing here to clear it, and prints a log line.
 */
using UnityEngine;

namespace Game.Logic
{
    // 建立組織視窗
    public class CUI_CreateGuildForm
    {
        public bool IsAppear { get { return m_bAppear; } } private bool m_bAppear;

        public void Appear()
        {
            m_bAppear = true;
            Debug.Log("[创建组织]");
        }
    }
}

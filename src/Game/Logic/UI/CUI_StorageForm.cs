/*
 * Copies the storage manager's experience-potion count into ExpBox when asked and logs it; ExpBox
 * changes only on this call.
 */
using UnityEngine;

namespace Game.Logic
{
    public class CUI_StorageForm
    {
        public int ExpBox { get { return m_iExpBox; } } private int m_iExpBox;

        public void DoReSetExpBox()
        {
            m_iExpBox = WL.GameManager.StorageManager.ExpP;
            Debug.Log("[储存箱] 经验药水 " + m_iExpBox);
        }
    }
}

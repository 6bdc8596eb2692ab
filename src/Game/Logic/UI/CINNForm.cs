/*
 * Appear marks the inn form shown and builds its message from the inn manager's pet list.
 */
using UnityEngine;

namespace Game.Logic
{
    // 旅館視窗: 顯示寄放在旅館的寵物
    public class CINNForm
    {
        public bool IsAppear { get { return m_bIsAppear; } } private bool m_bIsAppear;
        public string Msg { get { return m_strMsg; } } private string m_strMsg = string.Empty;

        public void Appear()
        {
            m_bIsAppear = true;
            OnShowStateChange();
        }

        public void OnShowStateChange()
        {
            // While the form is hidden, a state change leaves the message as it was.
            if (!m_bIsAppear)
                return;
            // An empty pet list leaves only the label in the message.
            m_strMsg = "寄放的宠物: " + string.Join(", ", WL.GameManager.INNManager.INNFNpcs);
            Debug.Log("[旅馆] " + m_strMsg);
        }
    }
}

/*
 * Marks the bank form shown and logs the player's bank gold at that moment.
 */
using UnityEngine;

namespace Game.Logic
{
    public class CMoneyBankForm
    {
        public bool IsShow { get { return m_bShow; } } private bool m_bShow;

        public void Appear()
        {
            m_bShow = true;
            Debug.Log("[钱庄] 存款 " + WL.InGamePlayer.BankGold);
        }
    }
}

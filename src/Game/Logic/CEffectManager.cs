/*
 * Marks that the sleep effect has played and logs it; nothing in this class clears the flag again.
 */
using UnityEngine;

namespace Game.Logic
{
    public class CEffectManager
    {
        public bool IsSleepEffect { get { return m_bSleepEffect; } } private bool m_bSleepEffect;

        public void PlaySleepEffect()
        {
            m_bSleepEffect = true;
            Debug.Log("[特效] 睡眠");
        }
    }
}

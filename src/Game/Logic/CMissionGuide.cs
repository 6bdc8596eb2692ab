/*
 * Unity component whose flag turns true once OnCompleteLoginInGame is called; nothing in this
 * class sets it back.
 */
using UnityEngine;

namespace Game.Logic
{
    public class CMissionGuide : MonoBehaviour
    {
        public bool IsLoginComplete { get { return m_bLoginComplete; } } private bool m_bLoginComplete;

        public void OnCompleteLoginInGame()
        {
            m_bLoginComplete = true;
        }
    }
}

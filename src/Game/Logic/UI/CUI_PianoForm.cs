/*
 * Remembers the last piano sound index passed in and logs it; no sound is played here.
 */
using UnityEngine;

namespace Game.Logic
{
    public class CUI_PianoForm
    {
        public byte LastSound { get { return m_byLastSound; } } private byte m_byLastSound;

        public void PlayPianoSound(byte soundIdx)
        {
            m_byLastSound = soundIdx;
            Debug.Log("[钢琴] " + soundIdx);
        }
    }
}

/*
 * Tracks whether the PK window is open; it starts open, and Disappear only ever closes it.
 */
namespace Game.Logic
{
    // PK 視窗: 開著時才存在
    public class CUI_PkForm
    {
        public bool IsAppear { get { return m_bAppear; } } private bool m_bAppear = true;

        public void Disappear()
        {
            m_bAppear = false;
        }
    }
}

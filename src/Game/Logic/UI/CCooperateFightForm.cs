/*
 * The form starts shown; Disappear hides it, and nothing here shows it again.
 */
namespace Game.Logic
{
    // 合作戰鬥視窗: 開著時才存在
    public class CCooperateFightForm
    {
        public bool IsAppear { get { return m_bAppear; } } private bool m_bAppear = true;

        public void Disappear()
        {
            m_bAppear = false;
        }
    }
}

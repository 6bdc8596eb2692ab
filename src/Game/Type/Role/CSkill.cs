/*
 * One skill's level; it starts at 0 and changes only through SetLv.
 */
namespace Game.Type.Role
{
    public class CSkill
    {
        public int Lv { get { return m_iLv; } } private int m_iLv;

        public void SetLv(int lv)
        {
            m_iLv = lv;
        }
    }
}

namespace Game.Type.Role
{
    public class CSkill
    {
        public void SetLv(int lv)
        {
        }
    }
}

namespace Game.Data
{
    public static class SkillData
    {
        public static COneSkillData FindOne(ushort skillId)
        {
            return null;
        }
    }
}

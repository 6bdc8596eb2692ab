/*
 * Holds one skill-table row: the skill's ID, its row position as Key, and its name.
 */
namespace Game.Data
{
    public class COneSkillData
    {
        public int ID;
        public int Key;
        public string Name;
    }
}

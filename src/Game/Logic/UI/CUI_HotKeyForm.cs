namespace Game.Logic
{
    public class CUI_HotKeyForm
    {
        public void ReceiveData(string strPacket)
        {
        }

        // 圖示變灰的技能
        public System.Collections.Generic.List<ushort> GraySkills { get { return m_GraySkills; } } private System.Collections.Generic.List<ushort> m_GraySkills = new System.Collections.Generic.List<ushort>();

        // 等級為 0 的技能圖示變灰, 否則恢復
        public void CheckSkillImgGray(ushort skillId)
        {
            Game.Data.COneSkillData data = Game.Data.SkillData.FindOne(skillId);
            if (data.ID <= 0)
                return;
            m_GraySkills.Remove(skillId);
            if (WL.InGamePlayer.Skill[data.Key].Lv == 0)
                m_GraySkills.Add(skillId);
        }
    }
}

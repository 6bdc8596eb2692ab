/*
 * Loads the skill table from a text file on first use and answers lookups by skill ID. Count and
 * FindOne both go through the Skills property. That property reads the file once and keeps the
 * list for the life of the process.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Game.Data
{
    // 技能表: Data/SkillData.txt 每行為 編號<Tab>名稱, 行序即 Key
    public static class SkillData
    {
        private static List<COneSkillData> ms_Skills;

        public static int Count { get { return Skills.Count; } }

        // 找不到時傳回編號為 0 的資料
        public static COneSkillData FindOne(ushort skillId)
        {
            // The search runs in file order, so if an ID appears on several lines the first one
            // wins.
            foreach (COneSkillData data in Skills)
            {
                if (data.ID == skillId)
                    return data;
            }
            return new COneSkillData();
        }

        private static List<COneSkillData> Skills
        {
            get
            {
                if (ms_Skills == null)
                {
                    ms_Skills = new List<COneSkillData>();
                    foreach (string strLine in File.ReadAllLines(AppContext.BaseDirectory + "Data/SkillData.txt"))
                    {
                        string[] strParts = strLine.Split('\t');
                        COneSkillData data = new COneSkillData();
                        // Every line needs an integer first field and a tab-separated second
                        // field, or parsing throws.
                        data.ID = int.Parse(strParts[0]);
                        // Key is the row index taken before the add, so the first line gets 0, the
                        // second 1, and so on.
                        data.Key = ms_Skills.Count;
                        data.Name = strParts[1];
                        ms_Skills.Add(data);
                    }
                }
                return ms_Skills;
            }
        }
    }
}

/*
 * Looks up dialogue text by ID from a tab-separated file. The file is read into a dictionary on
 * the first call and kept afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Game.Data
{
    // 對話表: Data/TalkData.txt 每行為 編號<Tab>內容
    public static class TalkData
    {
        private static Dictionary<int, string> ms_Talks;

        public static string GetTalkMemo(int id)
        {
            if (ms_Talks == null)
            {
                ms_Talks = new Dictionary<int, string>();
                foreach (string strLine in File.ReadAllLines(AppContext.BaseDirectory + "Data/TalkData.txt"))
                {
                    string[] strParts = strLine.Split('\t');
                    // A repeated ID overwrites the earlier line, so the last occurrence in the
                    // file wins.
                    ms_Talks[int.Parse(strParts[0])] = strParts[1];
                }
            }
            string strMemo;
            if (ms_Talks.TryGetValue(id, out strMemo))
                return strMemo;
            // An unknown ID gives an empty string rather than null.
            return string.Empty;
        }
    }
}

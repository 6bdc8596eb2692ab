/*
 * Holds hot-key bar state: key settings decoded from a packet, and the skill IDs whose icons show
 * grey. ReceiveData replaces the settings wholesale, and KeySettings starts as an empty array,
 * never null. CheckSkillImgGray looks a skill up in the skill table and re-evaluates its grey
 * state against the local player's level for it.
 */
using System.Collections.Generic;
using UnityEngine;
using Game.Connect;
using Game.Data;

namespace Game.Logic
{
    public class CUI_HotKeyForm
    {
        public byte[] KeySettings { get { return m_KeySettings; } } private byte[] m_KeySettings = new byte[0];

        // 其餘每個 byte 是一個鍵的設定值
        public void ReceiveData(string strPacket)
        {
            int iReadPos = 1;
            string strKeys = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
            m_KeySettings = new byte[strKeys.Length];
            for (int i = 0; i < strKeys.Length; i++)
                m_KeySettings[i] = (byte)strKeys[i];
            Debug.Log("[快捷键] " + string.Join(" ", m_KeySettings));
        }

        // 圖示變灰的技能
        public List<ushort> GraySkills { get { return m_GraySkills; } } private List<ushort> m_GraySkills = new List<ushort>();

        // 等級為 0 的技能圖示變灰, 否則恢復
        public void CheckSkillImgGray(ushort skillId)
        {
            COneSkillData data = SkillData.FindOne(skillId);
            // An ID of 0 or less from FindOne means the skill was not found, and the grey list is
            // left untouched.
            if (data.ID <= 0)
                return;
            // Removing first keeps each ID in the list at most once, however often the check
            // repeats.
            m_GraySkills.Remove(skillId);
            if (WL.InGamePlayer.Skill[data.Key].Lv == 0)
                m_GraySkills.Add(skillId);
        }
    }
}

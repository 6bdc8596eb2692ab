/*
 * Keeps login-screen state on a Unity component: the loading flag and name, the role list, the
 * last account check result and a timestamp. The role list is rebuilt from the select packet,
 * added to on create and shortened by position on delete, and ShowRoles logs each change. Handlers
 * without a cursor parameter start reading at index 1.
 */
using System.Collections.Generic;
using UnityEngine;
using Game.Connect;

namespace Game.Logic
{
    public class CUILogin : MonoBehaviour
    {
        public bool IsNowLoading { get { return m_bNowLoading; } } private bool m_bNowLoading;
        public string LoadingName { get { return m_strLoadingName; } } private string m_strLoadingName = string.Empty;

        public void SetLoginNowLoading(bool bShow, string loadingName)
        {
            m_bNowLoading = bShow;
            m_strLoadingName = loadingName;
        }

        // 可選的角色 (依位置排列)
        public List<string> Roles { get { return m_Roles; } } private List<string> m_Roles = new List<string>();
        public byte AccPassResult { get { return m_byAccPassResult; } } private byte m_byAccPassResult;
        public float BasicCountTime { get { return m_fBasicCountTime; } } private float m_fBasicCountTime;

        private void ShowRoles()
        {
            Debug.Log("[角色] " + string.Join(", ", m_Roles));
        }

        public void RevAccountNotExists()
        {
            UIHandle.AC_shortMsgForm.showMsg("此帐号不存在", 2.0f);
        }

        // 角色數, 各角色名字
        public void RevCharacterToSelect(string strPacket)
        {
            int iReadPos = 1;
            // The count is read before the list is cleared, but the clear still happens before any
            // name is added.
            byte byCount = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            m_Roles.Clear();
            for (int i = 0; i < byCount; i++)
                m_Roles.Add(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos));
            ShowRoles();
        }

        // 新角色的名字
        public void RevCreateRole(string strPacket)
        {
            int iReadPos = 1;
            // Appended at the end, so the new role takes the next position.
            m_Roles.Add(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos));
            ShowRoles();
        }

        public void RevCreateRole2()
        {
            UIHandle.AC_shortMsgForm.showMsg("角色创建成功", 2.0f);
        }

        // 被刪角色的位置
        public void RevDeleteRole(string strPacket, ref int iReadPos)
        {
            // The byte is a list index, and RemoveAt shifts later roles down; deleting 0 of three
            // roles moves the third to index 1. An index past the end throws
            // ArgumentOutOfRangeException.
            m_Roles.RemoveAt(CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos));
            ShowRoles();
        }

        // 0 帳密正確, 其餘不對
        public void RevRequestAccPassResult(string strPacket, ref int iReadPos)
        {
            m_byAccPassResult = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            UIHandle.AC_shortMsgForm.showMsg(m_byAccPassResult == 0 ? "帐号密码确认成功" : "帐号密码不对", 2.0f);
        }

        public void SetBasicCountTime()
        {
            // Stores the current Time.time, the seconds since the game started, and exposes it
            // through BasicCountTime.
            m_fBasicCountTime = Time.time;
        }
    }
}

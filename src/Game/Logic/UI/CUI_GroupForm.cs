/*
 * Each OnShowStateChange call rereads the event manager's IsLiving flag into Msg and logs it; Msg
 * is empty until the first call.
 */
using UnityEngine;

namespace Game.Logic
{
    // 隊伍視窗: 只在開啟時存在, 顯示玩家是否住宿中
    public class CUI_GroupForm
    {
        public string Msg { get { return m_strMsg; } } private string m_strMsg = string.Empty;

        public void OnShowStateChange()
        {
            m_strMsg = WL.GameManager.EventManage.IsLiving ? "住宿中" : "在线";
            Debug.Log("[队伍] " + m_strMsg);
        }
    }
}

/*
 * Static store of screen messages keyed by owner object, then by line number. Setting a line
 * creates the owner's table on demand and logs the text only when it differs from what that line
 * held. Getting a line returns null for an unknown owner or line, and leaving drops all of one
 * owner's lines.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Utility
{
    public static class CGame
    {
        // 畫面上常駐的訊息: 每個擁有者各有數行
        private static Dictionary<object, Dictionary<int, string>> ms_ScreenMsgs = new Dictionary<object, Dictionary<int, string>>();

        public static string GetScreenPermentMsg(object owner, int line)
        {
            string msg;
            if (ms_ScreenMsgs.ContainsKey(owner) && ms_ScreenMsgs[owner].TryGetValue(line, out msg))
                return msg;
            return null;
        }

        public static void LeaveScreenPermentMsg(object owner)
        {
            ms_ScreenMsgs.Remove(owner);
        }

        public static void SetScreenPermentMsg(object owner, int line, string msg)
        {
            if (!ms_ScreenMsgs.ContainsKey(owner))
                ms_ScreenMsgs[owner] = new Dictionary<int, string>();
            if (GetScreenPermentMsg(owner, line) != msg)
                Debug.Log(msg);
            ms_ScreenMsgs[owner][line] = msg;
        }
    }
}

/*
 * Thin helpers over Time.time and GameObject; with fLastTime 10 and fInterval 2, IsOnTime turns
 * true from time 12 onward.
 */
using UnityEngine;

namespace Game.Utility
{
    public static class g_Func
    {
        // 距離 fLastTime 是否已過 fInterval 秒
        public static bool IsOnTime(float fLastTime, float fInterval)
        {
            return Time.time - fLastTime >= fInterval;
        }

        public static void SetGOActive(GameObject go, bool bActive)
        {
            go.SetActive(bActive);
        }
    }
}

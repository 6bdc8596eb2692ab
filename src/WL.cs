/*
 * Global access point whose static properties hold the debug log, game manager, local player and
 * flags; each is null or false until assigned.
 */
using Game.Logic;
using Game.Type.Role;
using Game.Utility;

public static class WL
{
    public static CDebugLog DebugLog { get; set; }
    public static CGameManager GameManager { get; set; }
    public static Cplayer InGamePlayer { get; set; }
    public static bool IsDeveLogConnect { get; set; }

    // 播放音效屬引擎的工作, 這裡沒有聲音
    public static void PlaySEB(string seName)
    {
    }

    public static bool IsFighting { get; set; }
}

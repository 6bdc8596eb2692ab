/*
 * Shared setup for every test: the module initializer routes HttpClient traffic through a local
 * proxy port, NewGame builds a fresh CGameManager, and Rev turns a server-style text line into a
 * call on the client connection. Tests run one at a time because they share static game and UI
 * state.
 */
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;
using Game.Logic;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// 測試共用: 公開 IP 替身與代理設定 (在任何 CConnect 建立之前), 以及一局新的遊戲
public static class Kit
{
    /// <summary>
    /// Holds the current game object so the next NewGame can destroy it.
    /// </summary>
    private static GameObject ms_tGame;

    [ModuleInitializer]
    internal static void Init()
    {
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + new IpServer(0).Port);
    }

    // 如 Unity 載入第一個場景: 掛上 CGameManager; 前一局留下的靜態狀態歸零
    public static CGameManager NewGame()
    {
        if (ms_tGame != null)
            Object.Destroy(ms_tGame);
        // Statics outside the game object survive Destroy, so they are reset here by hand.
        WL.InGamePlayer = null;
        WL.IsFighting = false;
        WL.IsDeveLogConnect = false;
        Flags.AutoPlay = null;
        UIHandle.MaintainForm = null;
        ms_tGame = new GameObject("GameManager");
        return ms_tGame.AddComponent<CGameManager>();
    }

    // 伺服器送來一個封包 (寫法同伺服器替身的一行), 交給 CConnect
    public static void Rev(string strLine)
    {
        // Byte 0 is the main command, and each remaining byte becomes one char of the message
        // string.
        byte[] bys = GameServer.MakePacket(strLine);
        char[] chs = new char[bys.Length - 1];
        for (int i = 1; i < bys.Length; i++)
            chs[i - 1] = (char)bys[i];
        WL.GameManager.FConnect.RevMessage(bys[0], new string(chs));
    }
}

/*
 * Drives the client's connection object against a real loopback socket. xUnit makes a new instance
 * per test, so each test gets its own GameServer on a system-chosen port and a fresh game from
 * Kit.NewGame, and Dispose stops the server afterwards. Server-to-client traffic goes through
 * ServerSends, which waits briefly and then runs one frame so the client can read and dispatch.
 * Client-to-server packets are taken from the server's Received queue. The tests cover connecting,
 * framing, dispatch timing while a scene loads, heartbeats, lost links, kick reasons, and the
 * public IP and memory checks.
 */
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;
using Game.Connect;
using Game.Logic;
using Game.Type;
using Game.Utility;

// 連線本身的工作, 經由真的 socket 與伺服器替身
public class CoreTests : IDisposable
{
    /// <summary>
    /// Port 0 lets the system pick a free port, and Port then reads the one actually bound, so test
    /// classes running in parallel don't clash.
    /// </summary>
    private GameServer m_tServer = new GameServer(0);
    private CGameManager m_tGame = Kit.NewGame();

    public void Dispose()
    {
        m_tServer.Stop();
    }

    private CConnect Connect()
    {
        // DoConnect can return before the server's accept thread has stored the socket. This waits
        // up to 200 × 10 ms, about 2 s, for HasClient, because GameServer.Send on a null client
        // would throw.
        Assert.True(m_tGame.FConnect.DoConnect("127.0.0.1", m_tServer.Port));
        for (int i = 0; i < 200 && !m_tServer.HasClient; i++)
            Thread.Sleep(10);
        return m_tGame.FConnect;
    }

    // 伺服器送出一行, 跑幀直到客戶端處理完
    private void ServerSends(string strLine)
    {
        m_tServer.Send(strLine);
        // The 50 ms pause gives the bytes time to cross the socket; a frame run before they arrive
        // would have nothing to read.
        Thread.Sleep(50);
        MonoBehaviour.RunFrame(0.1f);
    }

    private byte[] ClientSent()
    {
        byte[] bys;
        // Waits up to 2 s for a packet. The queue is first-in first-out, so successive calls
        // return successive sends from the client.
        Assert.True(m_tServer.Received.TryTake(out bys, 2000));
        return bys;
    }

    private void SetScene(E_GameScene eScene, E_LoadingStatus eLoading = E_LoadingStatus.Complete)
    {
        // The status is read into a local, both fields are set and it is assigned back as one
        // value. Loading defaults to Complete, so most callers only choose a scene.
        RGameStatus tStatus = m_tGame.CurrGameStatus;
        tStatus.SceneStatus = eScene;
        tStatus.LoadingStatus = eLoading;
        m_tGame.CurrGameStatus = tStatus;
    }

    [Fact]
    public void ConnectAndDisconnect()
    {
        CConnect tConnect = Connect();
        Assert.True(tConnect.IsConnecting);
        // Right after connecting the state is GSAccept, not Connected;
        // ReceiveDispatchesAndConnects shows it moving to Connected once a server packet is
        // handled.
        Assert.Equal(CConnect.E_ConnectStatus.GSAccept, tConnect.FConnState);
        tConnect.DoDisconnect();
        Assert.Equal(CConnect.E_ConnectStatus.NotStart, tConnect.FConnState);

        // The port is read before Stop; connecting to it with nothing listening must fail and
        // leave IsConnecting false.
        int iClosedPort = m_tServer.Port;
        m_tServer.Stop();
        Assert.False(tConnect.DoConnect("127.0.0.1", iClosedPort));
        Assert.False(tConnect.IsConnecting);
    }

    [Fact]
    public void DestroyDisconnectsAndLeavesScreenLine()
    {
        // With the connection log on, the connection object keeps a permanent screen line in slot
        // 1 that shows its state.
        WL.IsDeveLogConnect = true;
        CConnect tConnect = Connect();
        // A frame runs first so the line has been written before it is read.
        MonoBehaviour.RunFrame(0.1f);
        Assert.Equal("連線狀態: GSAccept", CGame.GetScreenPermentMsg(tConnect, 1));
        GameSocket tSocket = tConnect.MySocket;
        // Destroying the component must both drop its screen line and disable the socket captured
        // just before.
        UnityEngine.Object.Destroy(tConnect);
        Assert.Null(CGame.GetScreenPermentMsg(tConnect, 1));
        Assert.False(tSocket.Enable());
    }

    [Fact]
    public void SendReachesServerAsOnePacket()
    {
        CConnect tConnect = Connect();
        // Each SedMessage call must reach the server as its own length-prefixed packet. The empty
        // string adds no bytes, so the payloads are exactly {63, 5} and {0}, in that order.
        tConnect.SedMessage(63, 5, "");
        tConnect.SedMessage(0, "");
        Assert.Equal(new byte[] { 63, 5 }, ClientSent());
        Assert.Equal(new byte[] { 0 }, ClientSent());
    }

    [Fact]
    public void ReceiveDispatchesAndConnects()
    {
        CConnect tConnect = Connect();
        // Loading is switched on first so the test can see the packet turn it off while
        // LoadingName is kept.
        m_tGame.UILogin.SetLoginNowLoading(true, "WaitingCharacterSelect");
        // Type 1, kind 6 yields the 帐号密码不对 warning and moves the link from GSAccept to Connected.
        ServerSends("1 6");
        Assert.Equal(CConnect.E_ConnectStatus.Connected, tConnect.FConnState);
        Assert.Equal("帐号密码不对", UIHandle.WarningMsgForm.Msg);
        Assert.False(m_tGame.UILogin.IsNowLoading);
        Assert.Equal("WaitingCharacterSelect", m_tGame.UILogin.LoadingName);
    }

    [Fact]
    public void PacketsWaitWhileSceneLoads()
    {
        Connect();
        // While the login scene is loading, the packet is held rather than dropped. The warning
        // stays empty until loading is Complete and one more frame runs.
        SetScene(E_GameScene.LoginScreen, E_LoadingStatus.Loading);
        ServerSends("1 6");
        Assert.Equal(string.Empty, UIHandle.WarningMsgForm.Msg);
        SetScene(E_GameScene.LoginScreen);
        MonoBehaviour.RunFrame(0.1f);
        Assert.Equal("帐号密码不对", UIHandle.WarningMsgForm.Msg);
    }

    [Fact]
    public void ShortPacketIsLoggedAndNextOneRuns()
    {
        Connect();
        // This packet is sent without a frame of its own, so it and the next one are handled in
        // the single frame ServerSends runs. The short one must add exactly one error log and must
        // not stop the wrong-password packet after it.
        m_tServer.Send("1 8 w:1");
        ServerSends("1 6");
        Assert.Single(WL.DebugLog.ErrLogs);
        Assert.Equal("帐号密码不对", UIHandle.WarningMsgForm.Msg);
    }

    [Fact]
    public void HeartbeatAfterSilence()
    {
        Connect();
        ServerSends("1 22");
        // Time.time only moves through RunFrame, so this is 284 s of silence after the packet: no
        // packet within the 200 ms wait. Two more seconds, 286 in all, bring a heartbeat, a lone 0
        // byte. The threshold therefore lies between 284 and 286 s.
        MonoBehaviour.RunFrame(284);
        Assert.False(m_tServer.Received.TryTake(out _, 200));
        MonoBehaviour.RunFrame(2);
        Assert.Equal(new byte[] { 0 }, ClientSent());
    }

    [Fact]
    public void LostConnectionInGameScene()
    {
        CConnect tConnect = Connect();
        ServerSends("1 22");
        // The scene is set to GameScene before the close, because in that scene the expected
        // result is the 与服务器连线中断 warning and Broken. Its OK click must go back to LoginScreen.
        SetScene(E_GameScene.GameScene);
        m_tServer.CloseClient();
        Thread.Sleep(50);
        // Two frames run after the close before the warning and the Broken state are checked.
        MonoBehaviour.RunFrame(0.1f);
        MonoBehaviour.RunFrame(0.1f);
        Assert.Equal("与服务器连线中断", UIHandle.WarningMsgForm.Msg);
        Assert.Equal(CConnect.E_ConnectStatus.Broken, tConnect.FConnState);
        UIHandle.WarningMsgForm.OnOkClick();
        Assert.Equal(E_GameScene.LoginScreen, m_tGame.CurrGameStatus.SceneStatus);
    }

    [Fact]
    public void SilenceOutsideLoginShowsLastKickText()
    {
        CConnect tConnect = Connect();
        // Kind 30 of type 0 does not break the link at once. After 299 s of silence in the game
        // scene it is still Connected; after 301 s it is Broken, and the warning shows the text
        // kind 30 carries.
        ServerSends("0 30");
        SetScene(E_GameScene.GameScene);
        MonoBehaviour.RunFrame(299);
        Assert.Equal(CConnect.E_ConnectStatus.Connected, tConnect.FConnState);
        MonoBehaviour.RunFrame(2);
        Assert.Equal(CConnect.E_ConnectStatus.Broken, tConnect.FConnState);
        Assert.Equal("锁帐号断线", UIHandle.WarningMsgForm.Msg);
    }

    [Fact]
    public void MaintainMessageGoesStraightToLogin()
    {
        CConnect tConnect = Connect();
        ServerSends("1 22");
        SetScene(E_GameScene.GameScene);
        UIHandle.MaintainForm = new CMaintainForm();
        // With the maintain form flagged to show its own message, a dropped link shows no warning
        // (Msg stays empty) and switches straight to LoginScreen.
        UIHandle.MaintainForm.mbShowMSMsg = true;
        m_tServer.CloseClient();
        Thread.Sleep(50);
        MonoBehaviour.RunFrame(0.1f);
        MonoBehaviour.RunFrame(0.1f);
        Assert.Equal(string.Empty, UIHandle.WarningMsgForm.Msg);
        Assert.Equal(E_GameScene.LoginScreen, m_tGame.CurrGameStatus.SceneStatus);
    }

    [Fact]
    public void KickReasons()
    {
        Connect();
        Flags.AutoPlay = new CAutoPlay();
        // Relogin is set first so kind 19 can be seen clearing it.
        Flags.AutoPlay.mbIsRelogin = true;
        ServerSends("0 19");
        Assert.False(Flags.AutoPlay.mbIsRelogin);
        // Kind 200 produces the 与Server连线中断 warning before any scene is set.
        ServerSends("0 200");
        Assert.Equal("与Server连线中断", UIHandle.WarningMsgForm.Msg);
        SetScene(E_GameScene.GameScene);
        // In the game scene, kind 4 shows the kick warning and raises the black mask. It also
        // makes the client send three lone 0-byte packets, all checked before OK returns to login.
        ServerSends("0 4");
        Assert.Equal("被Server踢下线", UIHandle.WarningMsgForm.Msg);
        Assert.True(UIHandle.BlackMask.IsAppear);
        for (int i = 0; i < 3; i++)
            Assert.Equal(new byte[] { 0 }, ClientSent());
        UIHandle.WarningMsgForm.OnOkClick();
        Assert.Equal(E_GameScene.LoginScreen, m_tGame.CurrGameStatus.SceneStatus);
    }

    [Fact]
    public void KickForUpgradeAndDataVersion()
    {
        CConnect tConnect = Connect();
        StringWriter tOut = new StringWriter();
        TextWriter tOldOut = Console.Out;
        // Console output is captured because the check below looks for the Application.OpenURL
        // line printed there. The finally block restores it even if an assert fails.
        Console.SetOut(tOut);
        try
        {
            // Kind 17's warning must open UpgradeAPKURL when OK is clicked.
            ServerSends("0 17");
            UIHandle.WarningMsgForm.OnOkClick();
            Assert.Contains("Application.OpenURL " + m_tGame.UpgradeAPKURL, tOut.ToString());

            // Kind 65 sets bStartTo0_Game. The next 1 6 packet then asks to redownload the data
            // file instead of giving the wrong-password text, and OK loads level 0_Game.
            ServerSends("0 65");
            Assert.True(tConnect.bStartTo0_Game);
            ServerSends("1 6");
            Assert.Equal("资料档版本不符，确定重新下载?", UIHandle.WarningMsgForm.Msg);
            UIHandle.WarningMsgForm.OnOkClick();
            Assert.Equal("0_Game", Application.loadedLevelName);
            // Here kind 65 goes in through Kit.Rev rather than the socket; Cancel on the warning
            // that follows must quit the application.
            Kit.Rev("0 65");
            UIHandle.WarningMsgForm.OnCancelClick();
            Assert.True(Application.IsQuit);
        }
        finally
        {
            Console.SetOut(tOldOut);
        }
    }

    [Fact]
    public void PublicIP()
    {
        // The public-IP lookup is answered over loopback, so the address reported back is
        // 127.0.0.1.
        Assert.Equal("127.0.0.1", m_tGame.FConnect.MyIP);
    }

    [Fact]
    public void MemoryGatesRoleAtlas()
    {
        CMemoryManager tMemory = m_tGame.gameObject.GetComponent<CMemoryManager>();
        // One frame lets the manager read free memory, which must lie within 200 MB of what
        // CAndroidPlugin reports.
        MonoBehaviour.RunFrame(0.1f);
        Assert.InRange(tMemory.FreeMemory, CAndroidPlugin.GetFreeRamSize() - 200, CAndroidPlugin.GetFreeRamSize() + 200);
        // With 50 MB free the role atlas is allowed outside the game scene but not inside it,
        // while 100 MB is enough even there. So the game-scene limit lies above 50 MB and at most
        // 100 MB.
        tMemory.FreeMemory = 50;
        Assert.True(tMemory.CanDownloadRoleAtlas());
        SetScene(E_GameScene.GameScene);
        Assert.False(tMemory.CanDownloadRoleAtlas());
        tMemory.FreeMemory = 100;
        Assert.True(tMemory.CanDownloadRoleAtlas());
    }
}

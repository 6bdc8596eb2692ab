/*
 * Feeds login, role, server rule, game entry, chat and serial packets through Kit.Rev and checks
 * UILogin, the game manager and the UI forms. AccountAndServerRules also connects to a local
 * GameServer to check the bytes the client sends back. Each test starts from Kit.NewGame.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using Game.Logic;
using Game.Type;
using Game.Type.Role;

// 登入回應, 角色, 帳號與伺服器規則, 進入遊戲, 聊天, 序號, 快捷鍵
public class LoginTests
{
    [Fact]
    public void LoginAnswers()
    {
        CGameManager tGame = Kit.NewGame();
        // The byte is stored as AccPassResult; 1 shows the wrong-password text and 0 the confirmed
        // text.
        Kit.Rev("1 12 b:1");
        Assert.Equal(1, tGame.UILogin.AccPassResult);
        Assert.Equal("帐号密码不对", UIHandle.AC_shortMsgForm.Msg);
        Kit.Rev("1 12 b:0");
        Assert.Equal("帐号密码确认成功", UIHandle.AC_shortMsgForm.Msg);
        Kit.Rev("1 13");
        Assert.Equal("此帐号不存在", UIHandle.AC_shortMsgForm.Msg);
        // The lock time 172800 shows as 3 days on the warning form rather than on the short
        // message form.
        Kit.Rev("1 8 i:172800");
        Assert.Equal("此角色被锁，尚有3天", UIHandle.WarningMsgForm.Msg);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void Roles()
    {
        CGameManager tGame = Kit.NewGame();
        // Command 63 lists two roles, 1 3 adds 丙, and 35 2 selector 1 deletes index 0, leaving 乙
        // and 丙.
        Kit.Rev("63 1 b:2 s:甲 s:乙");
        Kit.Rev("1 3 s:丙");
        Kit.Rev("35 2 1 b:0");
        Assert.Equal(new string[] { "乙", "丙" }, tGame.UILogin.Roles);
        Kit.Rev("9 3 0");
        Assert.Equal("角色创建成功", UIHandle.AC_shortMsgForm.Msg);
        Kit.Rev("9 3 2");
        Assert.Equal("名字不合法，请重新取名！", UIHandle.AC_shortMsgForm.Msg);
        Kit.Rev("35 2 4");
        Assert.Equal("角色删除失败", UIHandle.AC_shortMsgForm.Msg);
        Assert.Empty(WL.DebugLog.ErrLogs);

        // 沒有的位置: 記下錯誤, 名單不變
        Kit.Rev("35 2 1 b:2");
        Assert.Single(WL.DebugLog.ErrLogs);
        Assert.Equal(2, tGame.UILogin.Roles.Count);
    }

    [Fact]
    public void AccountAndServerRules()
    {
        CGameManager tGame = Kit.NewGame();
        // Command 1 sub 9 stores the server id 3.
        Kit.Rev("1 9 b:3");
        Assert.Equal(3, tGame.ServerID);
        // The clock is run forward first, so BasicCountTime is compared with a Time.time past its
        // start.
        MonoBehaviour.RunFrame(5);
        Kit.Rev("1 22");
        Assert.Equal(Time.time, tGame.UILogin.BasicCountTime);
        // Sub 24 takes an index and a flag: switch 2 on, switch 4 off.
        Kit.Rev("1 24 b:2 b:1");
        Kit.Rev("1 24 b:4 b:0");
        Assert.True(tGame.FunctionSwitch[2]);
        Assert.False(tGame.FunctionSwitch[4]);
        // Sub 25 sets all four trade rules, and subs 26 to 29 each overwrite one of them in order.
        Kit.Rev("1 25 b:1 b:2 b:3 b:4");
        Assert.Equal(new byte[] { 1, 2, 3, 4 }, tGame.TradeRules);
        Kit.Rev("1 26 b:5");
        Kit.Rev("1 27 b:6");
        Kit.Rev("1 28 b:7");
        Kit.Rev("1 29 b:8");
        Assert.Equal(new byte[] { 5, 6, 7, 8 }, tGame.TradeRules);

        GameServer tServer = new GameServer(0);
        // A real socket is used here because the next packets make the client send replies.
        tGame.FConnect.DoConnect("127.0.0.1", tServer.Port);
        byte[] bys;
        // Sub 4 sets the player id and the account and makes the client send a single 0 byte;
        // TryTake waits up to 2000 ms for it.
        Kit.Rev("1 4 i:7 s:acc");
        Assert.Equal(7, WL.InGamePlayer.ID);
        Assert.Equal("acc", tGame.HumManage.Account);
        Assert.True(tServer.Received.TryTake(out bys, 2000));
        Assert.Equal(new byte[] { 0 }, bys);
        // Sub 23 makes the client send command 63 sub 5.
        Kit.Rev("1 23");
        Assert.True(tServer.Received.TryTake(out bys, 2000));
        Assert.Equal(new byte[] { 63, 5 }, bys);
        tServer.Stop();
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void EnterGame()
    {
        CGameManager tGame = Kit.NewGame();
        tGame.HumManage.OtherPlayers = new Dictionary<int, CBasePlayer>();
        tGame.HumManage.OtherPlayers[5] = new CBasePlayer();
        tGame.HumManage.OtherPlayers[6] = new CBasePlayer();
        // Command 3 switches to the game scene and sets the player id to 42.
        Kit.Rev("3 i:42");
        Assert.Equal(E_GameScene.GameScene, tGame.CurrGameStatus.SceneStatus);
        Assert.Equal(42, WL.InGamePlayer.ID);
        Kit.Rev("1 11");
        Assert.True(tGame.MissionGuide.IsLoginComplete);
        // Removes other player 5, leaving 6.
        Kit.Rev("1 1 i:5");
        Assert.Equal(new int[] { 6 }, tGame.HumManage.OtherPlayers.Keys);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void Chat()
    {
        CGameManager tGame = Kit.NewGame();
        UIHandle.ChatMsgs.Clear();
        // The system message goes straight to ChatMsgs; the two normal messages wait in
        // ChatListBuff while IsGetChatPack is set.
        Kit.Rev("2 15 s:系统");
        Kit.Rev("2 1 s:你好");
        Kit.Rev("2 3 s:再见");
        Assert.Equal(new string[] { "系统" }, UIHandle.ChatMsgs);
        Assert.True(tGame.IsGetChatPack);
        // After a frame, the buffered messages are added in arrival order and the buffer is empty.
        MonoBehaviour.RunFrame(0.1f);
        Assert.Equal(new string[] { "系统", "你好", "再见" }, UIHandle.ChatMsgs);
        Assert.False(tGame.IsGetChatPack);
        Assert.Empty(tGame.ChatListBuff);
    }

    [Fact]
    public void SerialAndQuestionnaire()
    {
        CGameManager tGame = Kit.NewGame();
        Kit.Rev("35 5 2");
        Assert.Equal("已领取过该序号奖励", tGame.FlyMsgManager.Msg);
        UIHandle.UI_SystemForm = new CUI_SystemForm();
        UIHandle.UI_SystemForm.SerialInput = new GameObject("SerialInput").AddComponent<UIInput>();
        UIHandle.UI_SystemForm.SerialInput.value = "ABC123";
        // With a system form present, code 9 clears the serial input.
        Kit.Rev("35 5 9");
        Assert.Equal(string.Empty, UIHandle.UI_SystemForm.SerialInput.value);
        UIHandle.UI_SystemForm = null;
        // The flag is inverted: byte 1 gives isReview false and byte 0 gives true.
        Kit.Rev("35 13 b:1");
        Assert.False(tGame.isReview);
        Kit.Rev("35 13 b:0");
        Assert.True(tGame.isReview);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void HotKeys()
    {
        Kit.NewGame();
        // Command 40 stores the three key bytes in order.
        Kit.Rev("40 1 b:3 b:1 b:2");
        Assert.Equal(new byte[] { 3, 1, 2 }, UIHandle.UI_HotKeyForm.KeySettings);
    }
}

/*
 * Feeds packet lines straight into a fresh game with Kit.Rev and checks what the event manager,
 * inn, GM form, short-message form and other systems keep or show. Each line is type, kind, then
 * fields in GameServer.MakePacket's format: a bare number is a byte, w: a ushort, i: an int, s:
 * length-prefixed text. Every test ends by requiring an empty error log, so a misread or
 * unexpected field fails it even when the visible result looks right.
 */
using UnityEngine;
using Xunit;
using Game.Logic;
using Game.Type;

// 事件, 旅館, GM 功能, 活動與其他系統
public class EventsTests
{
    [Fact]
    public void EventFollowsServer()
    {
        CGameManager tGame = Kit.NewGame();
        CEventManage tEvent = tGame.EventManage;
        Kit.Rev("20 12");
        Kit.Rev("20 9");
        // After kinds 12 and 9 the event is running but no session has started yet.
        Assert.True(tEvent.DoingEvent);
        Assert.False(tEvent.C_SSessioning);
        Kit.Rev("20 15");
        Kit.Rev("20 7");
        Kit.Rev("20 4");
        // Kind 46 carries one byte, 3, which must come back as ExceptKind; EventResult must be 4
        // by this point.
        Kit.Rev("20 46 b:3");
        Assert.True(tEvent.C_SSessioning);
        Assert.True(tEvent.IsEveChangeScene);
        Assert.Equal(4, tEvent.EventResult);
        Assert.Equal(3, tEvent.ExceptKind);
        // Kind 8 must clear all three flags at once.
        Kit.Rev("20 8");
        Assert.False(tEvent.DoingEvent || tEvent.C_SSessioning || tEvent.IsEveChangeScene);
        // Kind 48, arriving after the event has ended, must not log an error.
        Kit.Rev("20 48");
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void EventMessages()
    {
        CGameManager tGame = Kit.NewGame();
        // Each row pairs a packet with the text the short-message form must show right after it.
        // Kind 22's byte 5 is formatted into its sentence, and type 16 kind 2 picks the right or
        // wrong reply by its byte, 1 or 0.
        string[,] strCases =
        {
            { "20 42 s:过关成功", "过关成功" },
            { "20 53", "本周活动已经结束, 请下周再来参加" },
            { "20 55 s:爬塔开始", "爬塔开始" },
            { "20 22 b:5", "获得能力点数5点" },
            { "16 1 s:千里相逢", "灯谜: 千里相逢" },
            { "16 2 b:1", "恭喜答对了!" },
            { "16 2 b:0", "答错了, 再猜猜看吧!" },
        };
        for (int i = 0; i < strCases.GetLength(0); i++)
        {
            Kit.Rev(strCases[i, 0]);
            Assert.Equal(strCases[i, 1], UIHandle.AC_shortMsgForm.Msg);
        }
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void InnKeepsPetsAndSleep()
    {
        CGameManager tGame = Kit.NewGame();
        Kit.Rev("31 1 b:2");
        // A byte of 1 sets IsLiving and IsCanAskServerEvent, and a byte of 0 clears IsLiving
        // again.
        Kit.Rev("31 2 b:1");
        Assert.True(tGame.EventManage.IsCanAskServerEvent);
        Assert.True(tGame.EventManage.IsLiving);
        Kit.Rev("31 2 b:0");
        Assert.False(tGame.EventManage.IsLiving);
        // Kind 6 starts with a count byte, 3, then that many ushort pet ids. After kinds 4, 5, 3
        // and 11 the form must list 20 then 11, so 10 and 12 are gone and 20 comes first.
        Kit.Rev("31 6 3 w:10 w:11 w:12");
        Kit.Rev("31 4 w:10");
        Kit.Rev("31 5 w:11");
        Kit.Rev("31 3 w:20");
        Kit.Rev("31 11 w:11 w:12");
        Kit.Rev("31 7");
        Assert.True(UIHandle.INNForm.IsAppear);
        Assert.Equal("寄放的宠物: 20, 11", UIHandle.INNForm.Msg);
        // Kind 10 must set living again, put the sleep state at Black and start the sleep effect.
        Kit.Rev("31 10");
        Assert.True(tGame.EventManage.IsLiving);
        Assert.Equal(E_SleepState.Black, tGame.EventManage.ESleepState);
        Assert.True(tGame.EffectManager.IsSleepEffect);
        // The first kind 12 arrives with no group form and must not fail. Once a form exists, the
        // same packet sets its text from IsLiving, still true from kind 10.
        Kit.Rev("31 12");
        UIHandle.UI_GroupForm = new CUI_GroupForm();
        Kit.Rev("31 12");
        Assert.Equal("住宿中", UIHandle.UI_GroupForm.Msg);
        // The form is set back to null so later tests start without it.
        UIHandle.UI_GroupForm = null;
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void GmFormOnlyWhileItExists()
    {
        CGameManager tGame = Kit.NewGame();
        // With no GM_Func object yet, kind 3 must be handled without an error.
        Kit.Rev("16 3 s:无");
        GameObject tGm = new GameObject("GM_Func");
        CGM_Func tFunc = tGm.AddComponent<CGM_Func>();
        // Count-prefixed lists are joined with ", ": 16 6 with a count of 2 gives abc, abd, and a
        // count of 0 in 16 12 leaves nothing after the colon. Kind 22 reads an int account and
        // then a byte server.
        string[,] strCases =
        {
            { "16 3 s:完成", "完成" },
            { "16 6 2 s:abc s:abd", "相似名称: abc, abd" },
            { "16 9 s:维护", "维护" },
            { "16 12 0", "禁言名单: " },
            { "16 21 1 s:acc", "锁定帐号: acc" },
            { "16 22 i:1234 b:3", "帐号 1234 所在服务器: 3" },
            { "16 23 s:成功", "成功" },
        };
        for (int i = 0; i < strCases.GetLength(0); i++)
        {
            Kit.Rev(strCases[i, 0]);
            Assert.Equal(strCases[i, 1], tFunc.Msg);
        }
        // Once the object is destroyed, another kind 3 must leave Msg at 成功, the last value set.
        Object.Destroy(tGm);
        Kit.Rev("16 3 s:无");
        Assert.Equal("成功", tFunc.Msg);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void SystemsKeepWhatTheyReceive()
    {
        CGameManager tGame = Kit.NewGame();
        Kit.Rev("33 1 7");
        Assert.Equal("该玩家目前在住宿中", UIHandle.AC_shortMsgForm.Msg);
        // The int 5 after kind 2 must end up as Flags.Systems.ServerFlag.
        Kit.Rev("33 2 i:5");
        Assert.Equal(5, Flags.Systems.ServerFlag);
        Kit.Rev("69 1 s:对抗赛开始");
        Assert.Equal("对抗赛开始", UIHandle.AC_shortMsgForm.Msg);
        // The three names after kind 2 are joined in order after a fixed prefix.
        Kit.Rev("69 2 s:甲 s:乙 s:丙");
        Assert.Equal("团队对抗赛前三名: 甲, 乙, 丙", UIHandle.AC_shortMsgForm.Msg);
        Kit.Rev("74 1 0");
        Assert.Equal("GPS定位失败", UIHandle.AC_shortMsgForm.Msg);
        Kit.Rev("85 4 i:7");
        Assert.Equal(4, tGame.DuplicationManager.Kind);
        Assert.Equal("\u0007\0\0\0", tGame.DuplicationManager.Data);
        Kit.Rev("105 1 2");
        Assert.Equal("\u0001\u0002", tGame.HangingNetManager.Data);
        Kit.Rev("184 1 2");
        Assert.Equal("\u0002", tGame.UpgradeAbilityManage.Data);
        // Each of these types receives the same three bytes and only has to be handled without an
        // error log.
        foreach (string strType in new string[] { "70", "86", "90", "91", "106", "122", "183", "185", "186", "187" })
            Kit.Rev(strType + " 1 2 3");
        Assert.Empty(WL.DebugLog.ErrLogs);
    }
}

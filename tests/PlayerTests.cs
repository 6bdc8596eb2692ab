/*
 * Sends player state, colour, fishing, money and mission packets through Kit.Rev and checks the
 * own player in WL.InGamePlayer and the other players in HumManage. EnterWithOther sets up the
 * scene several tests share: own player 5 and player 7 beside it. Each test starts from
 * Kit.NewGame.
 */
using Xunit;
using Game.Logic;
using Game.Type;
using Game.Type.Role;

// 自己與其他玩家的狀態、顏色與釣魚、金錢、任務
public class PlayerTests
{
    // 登入為 5 號, 場景中另有 7 號
    private static CBasePlayer EnterWithOther(CGameManager tGame)
    {
        Kit.Rev("3 i:5");
        // Command 5 sub 3 with the own id fills in the own player; with another id it adds that
        // player to OtherPlayers.
        Kit.Rev("5 3 i:5 s:me");
        Kit.Rev("5 3 i:7 s:他");
        return tGame.HumManage.OtherPlayers[7];
    }

    [Fact]
    public void OwnState()
    {
        CGameManager tGame = Kit.NewGame();
        Kit.Rev("3 i:5");
        // Sub 4 sets isSpringGround; the own-player packet clears it, and so does command 121.
        Kit.Rev("5 4");
        Assert.True(WL.InGamePlayer.isSpringGround);
        Kit.Rev("5 3 i:5 s:小明");
        Cplayer tPlayer = WL.InGamePlayer;
        Assert.Equal(5, tPlayer.ID);
        Assert.Equal("小明", tPlayer.Name);
        Assert.NotNull(tPlayer.Role);
        Assert.False(tPlayer.isSpringGround);
        Assert.Empty(tGame.HumManage.OtherPlayers);
        Kit.Rev("5 4");
        Kit.Rev("121");
        Assert.False(tPlayer.isSpringGround);
        // 8 3 sets attribute 2, 5 18 sets the level and 5 23 sets the job.
        Kit.Rev("8 3 b:2 i:40");
        Kit.Rev("5 18 i:5 b:11");
        Kit.Rev("5 23 i:5 b:3");
        Assert.Equal(40, tPlayer.Attrs[2]);
        Assert.Equal(11, tPlayer.Lv);
        Assert.Equal(3, tPlayer.Job);
        Kit.Rev("5 25 s:欢迎");
        Assert.Equal("欢迎", UIHandle.AC_shortMsgForm.Msg);
        // The exp amount is placed into the message.
        Kit.Rev("23 135 i:300");
        Assert.Equal("获得 300经验", UIHandle.AC_shortMsgForm.Msg);
        Kit.Rev("23 119 b:1");
        Assert.Equal("加点失败", UIHandle.AC_shortMsgForm.Msg);
        Kit.Rev("5 14 i:1");
        Kit.Rev("5 21 b:1");
        Kit.Rev("74 3 i:9");
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void OtherPlayers()
    {
        CGameManager tGame = Kit.NewGame();
        CBasePlayer tOther = EnterWithOther(tGame);
        Assert.Equal("他", tOther.Name);
        Assert.NotNull(tOther.Role);
        // Sub 0 lists player 7's equips; sub 29 changes position 2 to 201.
        Kit.Rev("5 0 i:7 b:1 w:100 b:2 w:200");
        Kit.Rev("5 29 i:7 b:2 w:201");
        Assert.Equal(new ushort[] { 100, 201 }, tOther.Equips.Values);
        // Sub 8 lists id and state pairs; id 99 is not in the scene and is passed over.
        Kit.Rev("5 8 i:5 b:1 i:7 b:2 i:99 b:3");
        Assert.Equal(1, WL.InGamePlayer.State);
        Assert.Equal(2, tOther.State);
        // Each of these packets sets one field checked below: player 7's state, position and map,
        // the own map, body off, book desk, title, emotion and pose.
        Kit.Rev("8 1 i:7 b:4");
        Kit.Rev("6 1 i:7 w:30 w:40");
        Kit.Rev("7 i:7 w:12");
        Kit.Rev("12 i:5 w:13");
        Kit.Rev("5 12 b:1");
        Kit.Rev("5 13 i:7 b:3 b:4");
        Kit.Rev("10 5 i:7 s:勇者");
        Kit.Rev("32 1 i:7 b:6");
        Kit.Rev("32 2 i:7 b:1");
        Assert.Equal(4, tOther.State);
        Assert.Equal(30, tOther.X);
        Assert.Equal(40, tOther.Y);
        Assert.Equal(12, tOther.MapID);
        Assert.Equal(13, WL.InGamePlayer.MapID);
        Assert.True(WL.InGamePlayer.isBodyOff);
        Assert.Equal(4, tOther.BookDesk);
        Assert.Equal("勇者", tOther.TitleName);
        Assert.Equal(6, tOther.Emotion);
        Assert.Equal(E_Pose.Sit, tOther.Pose_Kind);
        Assert.Equal(E_Pose.Sit, tOther.Role.Pose);
        // 不在場景的玩家: 不改任何人, 也不出錯
        Kit.Rev("6 1 i:99 w:1 w:1");
        Kit.Rev("5 0 i:99 b:1 w:5");
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void ColoursFishingAndSpa()
    {
        CGameManager tGame = Kit.NewGame();
        CBasePlayer tOther = EnterWithOther(tGame);
        Cplayer tPlayer = WL.InGamePlayer;
        // Trace: the int 0x04030201 fills pallet indexes 1 to 4 with 1, 2, 3, 4, low byte first;
        // sub 103 with -1 fills indexes 5 to 8 with 255; index 0 stays 0. The same nine bytes
        // reach the role colours and the head colour.
        Kit.Rev("23 53 i:5 i:" + 0x04030201);
        Kit.Rev("23 103 i:5 i:-1");
        byte[] byColors = new byte[] { 0, 1, 2, 3, 4, 255, 255, 255, 255 };
        Assert.Equal(byColors, tPlayer.PlayerPallet);
        Assert.Equal(byColors, tPlayer.Role.MaterialColor);
        Assert.Equal(byColors, tPlayer.Role.SpecEquipColor);
        Assert.Equal(byColors, UIHandle.MainForm.HeadColor);
        // Another player's colours leave the own head colour unchanged.
        Kit.Rev("23 53 i:7 i:9");
        Assert.Equal(9, tOther.PlayerPallet[1]);
        Assert.Equal(byColors, UIHandle.MainForm.HeadColor);

        // Sub 123 starts fishing kind 2, shows the rod and sits the player down; sub 122 ends it.
        Kit.Rev("23 123 i:5 b:2");
        Assert.Equal("开始钓鱼", UIHandle.AC_shortMsgForm.Msg);
        Assert.Equal(2, tPlayer.FishKind);
        Assert.True(tPlayer.Role.IsFishingRodActive);
        Assert.Equal(E_Pose.Sit, tPlayer.Role.Pose);
        Kit.Rev("23 122 i:5");
        Assert.Equal("结束钓鱼", UIHandle.AC_shortMsgForm.Msg);
        Assert.False(tPlayer.isDoFishing);
        Assert.False(tPlayer.Role.IsFishingRodActive);
        // 別的玩家釣魚不顯示自己的訊息
        Kit.Rev("23 123 i:7 b:1");
        Assert.True(tOther.isDoFishing);
        Assert.Equal("结束钓鱼", UIHandle.AC_shortMsgForm.Msg);

        // Sub 138 sets auto gather for player 7; sub 137 clears it for both ids given.
        Kit.Rev("23 138 i:7 i:5");
        Assert.True(tOther.isAutoGather);
        tPlayer.isAutoGather = true;
        Kit.Rev("23 137 i:7 i:5");
        Assert.False(tOther.isAutoGather);
        Assert.False(tPlayer.isAutoGather);

        // Sub 76 resets both sit fields to 0.
        tOther.SitHomeIdx = tOther.SitFurIdxPos = 3;
        Kit.Rev("23 76 i:7");
        Assert.Equal(0, tOther.SitHomeIdx + tOther.SitFurIdxPos);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void Money()
    {
        CGameManager tGame = Kit.NewGame();
        // Trace: a gain of 100 gives 100 and a loss of 30 gives 70; a loss of 71 is more than is
        // held, so gold stays 70 and the message is unchanged; sub 4 sets 500 outright.
        Kit.Rev("26 1 i:100");
        Assert.Equal("获得 100金", UIHandle.AC_shortMsgForm.Msg);
        Kit.Rev("26 2 i:30");
        Assert.Equal("减少 30金", UIHandle.AC_shortMsgForm.Msg);
        Kit.Rev("26 2 i:71");
        Assert.Equal(70, WL.InGamePlayer.Gold);
        Assert.Equal("减少 30金", UIHandle.AC_shortMsgForm.Msg);
        Kit.Rev("26 4 i:500");
        Assert.Equal(500, WL.InGamePlayer.Gold);

        // Sale gold of 50 minus 20 gives 30.
        Kit.Rev("26 5 i:50");
        Kit.Rev("26 6 i:20");
        Assert.Equal(30, WL.InGamePlayer.SaleGold);
        // 399999990 plus 100 would be 400000090, but ATM gold stops at 400000000; taking 400000001
        // leaves 0.
        Kit.Rev("26 10 i:399999990");
        Kit.Rev("26 8 i:100");
        Assert.Equal(400000000, WL.InGamePlayer.ATMGold);
        Kit.Rev("26 9 i:400000001");
        Assert.Equal(0, WL.InGamePlayer.ATMGold);
        // Bank gold: set to 1000, add 200, take 50, giving 1150.
        Kit.Rev("29 4 i:1000");
        Kit.Rev("29 1 i:200");
        Kit.Rev("29 2 i:50");
        Assert.Equal(1150, WL.InGamePlayer.BankGold);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void Missions()
    {
        CGameManager tGame = Kit.NewGame();
        // Sub 6 lists missions 1, 2 and 3 and sub 1 adds 4; after subs 2 and 4, only 4 is left.
        Kit.Rev("24 6 w:1 b:1 w:2 b:1 w:3 b:2");
        Kit.Rev("24 1 w:4 b:2");
        Kit.Rev("24 2 w:3 b:2");
        Kit.Rev("24 4 w:1");
        Assert.Equal(new ushort[] { 4 }, WL.InGamePlayer.Missions.Keys);
        Kit.Rev("24 7 w:8 b:1");
        Kit.Rev("24 5 w:9 b:0");
        Assert.Equal(2, WL.InGamePlayer.BitMissions.Count);
        // A new sub-7 packet replaces the bit mission list, leaving only 5.
        Kit.Rev("24 7 w:5 b:1");
        Assert.Equal(new ushort[] { 5 }, WL.InGamePlayer.BitMissions.Keys);
        // Sub 3 shows the mission-full text.
        Kit.Rev("24 3");
        Assert.Equal("任务容量已满..", UIHandle.AC_shortMsgForm.Msg);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }
}

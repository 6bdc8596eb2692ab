/*
 * Drives home-related packets through Kit.Rev into a fresh game and checks the state they leave on
 * CUtensilManage, the game manager's sub-managers and the UIHandle forms. Within a test the
 * packets build on one another, so their order matters, and every test ends by requiring an empty
 * error log.
 */
using UnityEngine;
using Xunit;
using Game.Logic;
using Game.Type.Role;

// 家園與家具, 訓練, 帳篷, 體育器材與小遊戲, 家園的小系統
public class HomeTests
{
    [Fact]
    public void HomeAndFurniture()
    {
        CGameManager tGame = Kit.NewGame();
        CUtensilManage tUtensil = CUtensilManage.Instance;
        // Command 23 sub 144: the int becomes the apron form's Exhibit and a nonzero byte turns
        // the traffic display on; the b:0 packet after it turns it off again.
        Kit.Rev("23 144 i:7 b:1 w:501");
        Assert.Equal(7, UIHandle.UI_ApronForm.Exhibit);
        Assert.True(tUtensil.IsShowApronTraffic);
        Kit.Rev("23 144 i:8 b:0 w:502");
        Assert.False(tUtensil.IsShowApronTraffic);
        Kit.Rev("62 1 s:家具已摆好");
        Assert.Equal("家具已摆好", UIHandle.AC_shortMsgForm.Msg);
        Kit.Rev("64 2 s:制作成功");
        Assert.Equal("制作成功", UIHandle.AC_shortMsgForm.Msg);
        // Command 65 sub 7 stores the byte as HomeOpenKind.
        Kit.Rev("65 7 b:2");
        Assert.Equal(2, tUtensil.HomeOpenKind);
        Kit.Rev("23 158 s:不能改建");
        Assert.Equal("不能改建", UIHandle.AC_shortMsgForm.Msg);
        Kit.Rev("23 159 w:3");
        Assert.Equal(3, UIHandle.UI_ChangeHouseForm.ClayID);
        // 不在場景中的玩家: 讀完封包, 不出錯
        Kit.Rev("23 73 i:99 i:5 b:2");
        Kit.Rev("23 75 i:99 i:5 b:1");
        Kit.Rev("23 74 i:99");
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void TrainingSetsAndResetsSportExp()
    {
        CGameManager tGame = Kit.NewGame();
        // Sub 162 has a third selector: 2 sets the own player's SportExp to 30, shows the ExpUP
        // text and turns on the exp bar.
        Kit.Rev("23 162 2 b:30 b:1");
        Assert.Equal(30, WL.InGamePlayer.SportExp);
        Assert.Equal("[FFFF37]ExpUP[FFFFFF]", UIHandle.AC_shortMsgForm.Msg);
        Assert.True(CUtensilManage.Instance.IsShowSportExpBar);
        // Puts a pet with id 101 in slot 1 so the selector-3 packet has a target; tPet is read
        // from that slot afterwards.
        Kit.Rev("15 1 b:1 w:101");
        CNpc tPet = WL.InGamePlayer.Npc[1];
        // Selector 3 sets pet slot 1's SportExp to 40, and the bar shows the same 40.
        Kit.Rev("23 162 3 b:40 b:1 b:0");
        Assert.Equal(40, tPet.SportExp);
        Assert.Equal(40, CUtensilManage.Instance.SportExpBar);
        Kit.Rev("23 162 4");
        Kit.Rev("23 162 5 b:1");
        // After selectors 4 and 5, both the player's and the pet's SportExp are back to 0.
        Assert.Equal(0, WL.InGamePlayer.SportExp);
        Assert.Equal(0, tPet.SportExp);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void CampsPillarsAndIdleNpcs()
    {
        CGameManager tGame = Kit.NewGame();
        CCampManager tCamps = tGame.CampManager;
        // Trace: sub 3 lists two camps, 10→1 and 11→2; sub 1 adds 12→3; sub 14 changes 10 to 5;
        // sub 4 removes 11, leaving 10→5 and 12→3.
        Kit.Rev("65 3 b:2 i:10 b:1 i:11 b:2");
        Kit.Rev("65 1 i:12 b:3");
        Kit.Rev("65 14 i:10 b:5");
        Kit.Rev("65 4 i:11");
        Assert.Equal(2, tCamps.Camps.Count);
        Assert.Equal(5, tCamps.Camps[10]);
        Assert.Equal(3, tCamps.Camps[12]);
        // Sub 11 sends a count of 3 and the values 1, 2, 3; sub 13 then sets index 1 to 9, giving
        // 1, 9, 3.
        Kit.Rev("65 11 b:3 b:1 b:2 b:3");
        Kit.Rev("65 13 b:1 b:9");
        Assert.Equal(new byte[] { 1, 9, 3 }, tGame.PillarManage.Pillars);
        Kit.Rev("65 15 b:4 w:7");
        // LastData keeps the raw packet body: byte 4, then the word 7 as two chars, low byte
        // first.
        Assert.Equal("\u0004\u0007\u0000", tGame.IdleNpcInHouseManager.LastData);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void SportAndMiniGames()
    {
        CGameManager tGame = Kit.NewGame();
        // Command 57 sub 1 stores the opened furniture index 4; sub 2 clears it to 0.
        Kit.Rev("57 1 i:4");
        Assert.Equal(4, tGame.SportManage.OpenFurIdx);
        Kit.Rev("57 2");
        Assert.Equal(0, tGame.SportManage.OpenFurIdx);
        // The int 50 is placed into the not-enough-money text.
        Kit.Rev("57 3 b:3 i:50");
        Assert.Equal("金钱不足，需要50金币", UIHandle.AC_shortMsgForm.Msg);
        Kit.Rev("57 8 b:1 b:2");
        // LastKind is the sub-command 8 and LastData the bytes that follow it.
        Assert.Equal(8, tGame.ConundrumGameMgr.LastKind);
        Assert.Equal("\u0001\u0002", tGame.ConundrumGameMgr.LastData);

        // Command 71 sub 16: selectors 1 and 2 fill LostPoints[1] and [2] and selector 4 sets the
        // reward id; index 0 stays 0.
        Kit.Rev("71 16 1 i:5");
        Kit.Rev("71 16 2 i:6");
        Kit.Rev("71 16 4 w:77");
        Assert.Equal(new int[] { 0, 5, 6 }, UIHandle.UI_PokeGame.LostPoints);
        Assert.Equal(77, UIHandle.UI_PokeGame.RewardID);

        // 如 Unity 打開視窗
        CCatchDollsForm tDolls = UIHandle.CatchDollsForm = new CCatchDollsForm();
        CRouteHappyForm tRoute = UIHandle.RouteHappyForm = new CRouteHappyForm();
        CSlotmachForm2 tSlot = UIHandle.SlotmachForm2 = new CSlotmachForm2();
        CMarioThirdFrom tMario = UIHandle.MarioThirdFrom = new CMarioThirdFrom();
        // Two selector-1 packets add up on the doll form: 2 + 3 gives LostPoints[1] = 5.
        Kit.Rev("71 7 1 i:2");
        Kit.Rev("71 7 1 i:3");
        Kit.Rev("71 7 3 w:9");
        Kit.Rev("71 21 2 i:4");
        Kit.Rev("71 10 2 i:1");
        Kit.Rev("71 10 3 w:20");
        // Both reward packets, 4 and 6, set RewardID; the later 31 is the value kept.
        Kit.Rev("71 14 1 i:7");
        Kit.Rev("71 14 4 w:30");
        Kit.Rev("71 14 6 w:31");
        // The forms leave UIHandle before the asserts, so later tests start without them; the
        // locals still hold them for checking.
        UIHandle.CatchDollsForm = null;
        UIHandle.RouteHappyForm = null;
        UIHandle.SlotmachForm2 = null;
        UIHandle.MarioThirdFrom = null;
        Assert.Equal(new int[] { 0, 5, 0 }, tDolls.LostPoints);
        Assert.Equal(9, tDolls.RewardID);
        Assert.Equal(4, tRoute.LostPoints[2]);
        Assert.Equal(new int[] { 0, 0, 1 }, tSlot.LostPoints);
        Assert.Equal(20, tSlot.RewardID);
        Assert.Equal(7, tMario.LostPoints[1]);
        Assert.Equal(31, tMario.RewardID);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void SmallSystemsAndPicnicBox()
    {
        CGameManager tGame = Kit.NewGame();
        Kit.Rev("23 148 w:301");
        Assert.Equal(301, tGame.FireWorksManager.BomID);
        Kit.Rev("23 161 b:5");
        Assert.Equal(5, UIHandle.UI_PianoForm.LastSound);
        // The balloon form is a component on the game object; its LastData can still be read after
        // Object.Destroy.
        CUI_BlessBallon tBallon = UIHandle.UI_BlessBallon = tGame.gameObject.AddComponent<CUI_BlessBallon>();
        Kit.Rev("23 220 b:1 b:2");
        Object.Destroy(tBallon);
        Assert.Equal("\u0001\u0002", tBallon.LastData);
        Kit.Rev("23 207 s:变身成功");
        Assert.Equal("变身成功", UIHandle.AC_shortMsgForm.Msg);
        // Subs 213 and 214 are checked only for not logging an error.
        Kit.Rev("23 213 b:1");
        Kit.Rev("23 214 b:2");

        // Picnic box: selector 1 adds 10 and 11, selector 3 removes 10 and leaves 11, and selector
        // 2 empties the box.
        Kit.Rev("23 217 1 w:10");
        Kit.Rev("23 217 1 w:11");
        Kit.Rev("23 217 3 w:10");
        Assert.Equal(new ushort[] { 11 }, WL.InGamePlayer.PicnicBox);
        Kit.Rev("23 217 2");
        Assert.Empty(WL.InGamePlayer.PicnicBox);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }
}

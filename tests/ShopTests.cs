/*
 * Sends mall packets on command 75 and point packets on command 35 through Kit.Rev, then checks
 * CShoppingManager, the short message form and the main form. Each test starts from Kit.NewGame.
 */
using UnityEngine;
using Xunit;
using Game.Logic;

// 商城的選單, 結果, 提示與點數
public class ShopTests
{
    [Fact]
    public void MallMenusAndLimits()
    {
        CGameManager tGame = Kit.NewGame();
        CShoppingManager tShop = tGame.ShoppingManager;
        // Sub 1 lists two menu items, then sub 2 replaces the menu with the single item 3, priced
        // 300.
        Kit.Rev("75 1 b:2 w:1 i:100 w:2 i:200");
        Kit.Rev("75 2 b:1 w:3 i:300");
        Kit.Rev("75 10 b:1 w:4 i:400");
        Kit.Rev("75 11 b:1 w:5 i:500");
        // Subs 12 and 19 fill the day float and purple shops by id.
        Kit.Rev("75 12 b:1 w:6 i:600");
        Kit.Rev("75 19 b:1 w:7 i:700");
        Assert.Equal(300, Assert.Single(tShop.Menu).Value);
        Assert.Equal(5, Assert.Single(tShop.Menu2).Key);
        Assert.Equal(600, tShop.DayFloatShop[6]);
        Assert.Equal(700, tShop.PurpleShop[7]);

        // Sub 15 lists limits 1→10 and 2→20 and sub 16 changes 2 to 19; subs 20 and 18 fill the DB
        // limits and the purple bought counts.
        Kit.Rev("75 15 b:2 w:1 w:10 w:2 w:20");
        Kit.Rev("75 16 w:2 w:19");
        Kit.Rev("75 20 w:3 w:5");
        Kit.Rev("75 18 b:1 w:7 w:2");
        Assert.Equal(10, tShop.Limits[1]);
        Assert.Equal(19, tShop.Limits[2]);
        Assert.Equal(5, tShop.DBLimits[3]);
        Assert.Equal(2, tShop.PurpleBought[7]);

        // Subs 7, 8 and 17 set the open set, the bonus and the purple diamonds.
        Kit.Rev("75 7 b:3");
        Kit.Rev("75 8 i:50");
        Kit.Rev("75 17 i:88");
        Assert.Equal(new int[] { 3, 50, 88 }, new int[] { tShop.OpenSet, tShop.Bonus, tShop.PurpleDiamond });
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void MallResultsAndMessages()
    {
        Kit.NewGame();
        Kit.Rev("75 3 b:1");
        Assert.Equal("购买成功", UIHandle.AC_shortMsgForm.Msg);
        Kit.Rev("75 9 b:2");
        Assert.Equal("购买失败", UIHandle.AC_shortMsgForm.Msg);
        Kit.Rev("75 6 b:1");
        Assert.Equal("竞标成功", UIHandle.AC_shortMsgForm.Msg);
        Kit.Rev("75 5 s:商城打折");
        Assert.Equal("商城打折", UIHandle.AC_shortMsgForm.Msg);
        Kit.Rev("75 21 s:已售完");
        Assert.Equal("已售完", UIHandle.AC_shortMsgForm.Msg);
        Kit.Rev("75 14");
        Assert.Equal("商城忙录中，请稍候", UIHandle.AC_shortMsgForm.Msg);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void ShopHintOnMainForm()
    {
        Kit.NewGame();
        // The hint starts hidden in a new game, and sub 13 shows it.
        Assert.False(UIHandle.MainForm.ShopHint.activeSelf);
        Kit.Rev("75 13");
        Assert.True(UIHandle.MainForm.ShopHint.activeSelf);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void Points()
    {
        CGameManager tGame = Kit.NewGame();
        // Byte 1 gives the success text and 0 the failure text; 35 4 sets the point balance.
        Kit.Rev("35 3 b:1");
        Assert.Equal("点数卡储值成功", UIHandle.AC_shortMsgForm.Msg);
        Kit.Rev("35 3 b:0");
        Assert.Equal("点数卡储值失败", UIHandle.AC_shortMsgForm.Msg);
        Kit.Rev("35 4 i:1234");
        Assert.Equal(1234, tGame.ShoppingManager.Point);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }
}

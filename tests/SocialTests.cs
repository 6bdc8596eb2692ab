/*
 * Feeds social packets through the game's receive path and checks the state or message each one
 * leaves. Each test starts a fresh game with Kit.NewGame and sends text packets through Kit.Rev.
 * Each packet is two leading numbers followed by fields. The LastData checks show how fields
 * become bytes: s: is a length byte followed by the text, i: is four bytes lowest first, w: is two
 * bytes and b: is one. Packet order matters, because later packets act on state that earlier ones
 * built.
 */
using System.Collections.Generic;
using Xunit;
using Game.Logic;

// 隊伍, 好友與黑名單, 組織, 情人與留言板, 交易與傳送
public class SocialTests
{
    /// <summary>
    /// Reads the short message form, so each assert sees the text set by the packet just before it.
    /// </summary>
    private static string ShownMsg()
    {
        return UIHandle.AC_shortMsgForm.Msg;
    }

    [Fact]
    public void TeamKeepsKindAndRest()
    {
        CGameManager tGame = Kit.NewGame();
        Kit.Rev("13 5 b:9 s:ab");
        Assert.Equal(5, tGame.TeamManager.LastKind);
        // Byte 9 comes first, then the string ab behind its length byte 2.
        Assert.Equal("\u0009\u0002ab", tGame.TeamManager.LastData);
    }

    [Fact]
    public void FriendsAndBlacklist()
    {
        CGameManager tGame = Kit.NewGame();
        Kit.Rev("14 5 1 s:Z 1");
        // Z is absent from the expected dictionary, so this list replaces the earlier one.
        Kit.Rev("14 5 2 s:A 1 s:B 0");
        Kit.Rev("14 9 s:B 1");
        // C is not already a friend and never appears in the result, so this kind only updates
        // existing names.
        Kit.Rev("14 9 s:C 1");
        Kit.Rev("14 8 s:D 0");
        Kit.Rev("14 11 s:A 0");
        // D is absent from the final dictionary, and A ends false after kind 11.
        Kit.Rev("14 4 s:D");
        Assert.Equal(new Dictionary<string, bool> { { "A", false }, { "B", true } }, tGame.FriendManager.Friends);
        Kit.Rev("14 3 s:E 0");
        Assert.Equal("[E]拒绝了您的好友邀请", ShownMsg());
        Assert.False(tGame.FriendManager.Friends.ContainsKey("E"));
        Kit.Rev("14 3 s:E 1");
        Assert.Equal("[E]已成为您的好友", ShownMsg());
        Assert.True(tGame.FriendManager.Friends["E"]);
        Kit.Rev("14 2 s:F");
        Assert.Equal("[F]想加您为好友", ShownMsg());
        Kit.Rev("14 13 i:7");
        Assert.Equal("\u0007\0\0\0", tGame.BlackNameListManager.LastData);
        Kit.Rev("14 12");
        Assert.Equal("对方好友已经满了", ShownMsg());
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void Guild()
    {
        CGameManager tGame = Kit.NewGame();
        COrganManager tOrgan = tGame.OrganManager;
        // The name comes first, then the member count, then for each member a name, the byte kept
        // in Members, and an online flag.
        Kit.Rev("39 2 s:龙门 2 s:A 1 1 s:B 2 0");
        Kit.Rev("39 62 1");
        Assert.Equal("欢迎加入[龙门]", ShownMsg());
        Kit.Rev("39 8 s:C 3 1");
        Kit.Rev("39 61 s:B 1");
        Kit.Rev("39 61 s:A 0");
        Kit.Rev("39 24 s:B 5");
        Kit.Rev("39 12 s:B");
        Kit.Rev("39 12 s:C");
        Kit.Rev("39 13 s:B");
        Kit.Rev("39 14 s:A");
        Kit.Rev("39 6 s:C");
        // B's byte is 5 from kind 24, C left after kind 6, and only B is online after the two kind
        // 61 updates.
        Assert.Equal(new Dictionary<string, byte> { { "A", 1 }, { "B", 5 } }, tOrgan.Members);
        Assert.Equal(new[] { "B" }, tOrgan.Onlines);
        Assert.Empty(tOrgan.Deputies);
        Assert.Equal("A", tOrgan.Chief);
        Kit.Rev("39 63 s:B");
        Assert.Equal("盟主已让位给[B]", ShownMsg());
        Assert.Equal("B", tOrgan.Chief);
        Kit.Rev("39 66 s:X");
        Kit.Rev("39 66 s:Y");
        Kit.Rev("39 67 s:X");
        // Both X and Y applied and only X was removed. Kind 68 then clears the rest.
        Assert.Equal(new[] { "Y" }, tOrgan.Applies);
        Kit.Rev("39 68");
        Assert.Empty(tOrgan.Applies);
        Kit.Rev("39 64 2 s:甲 s:乙");
        Kit.Rev("39 70 1 s:丙");
        // The kind 70 list replaces the kind 64 list instead of extending it.
        Assert.Equal(new[] { "丙" }, tOrgan.OrgList);
        Kit.Rev("39 3 s:乙");
        Assert.Equal("[乙]邀请您加入组织", ShownMsg());
        Kit.Rev("39 15 s:授旗失败");
        Assert.Equal("授旗失败", ShownMsg());
        Kit.Rev("39 40");
        Assert.True(UIHandle.UI_CreateGuildForm.IsAppear);
        Kit.Rev("39 10");
        Assert.Equal("组织已解散", ShownMsg());
        // Dissolving clears both the members and the name.
        Assert.Empty(tOrgan.Members);
        Assert.Equal(string.Empty, tOrgan.Name);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void GuildChestRounds()
    {
        CGameManager tGame = Kit.NewGame();
        COrganManager tOrgan = tGame.OrganManager;
        Kit.Rev("39 72 2 s:甲 i:3 s:乙 i:1");
        Kit.Rev("39 71 s:乙 i:2");
        // Kind 71 overwrites 乙's count from 1 to 2 instead of adding to it.
        Assert.Equal(new Dictionary<string, int> { { "甲", 3 }, { "乙", 2 } }, tOrgan.BoxWinNums);
        Kit.Rev("39 73 i:60");
        Assert.Equal(60, tOrgan.BoxTime);
        Kit.Rev("39 75");
        // Kind 75 zeroes the timer, and kind 74 then empties the win counts.
        Assert.Equal(0, tOrgan.BoxTime);
        Kit.Rev("39 74");
        Assert.Empty(tOrgan.BoxWinNums);
        Kit.Rev("39 76");
        Assert.Equal("得奖", ShownMsg());
    }

    [Fact]
    public void WeddingAndBoards()
    {
        CGameManager tGame = Kit.NewGame();
        Kit.Rev("45 3 w:1");
        Assert.Equal(3, tGame.WeddingManager.LastKind);
        // w:1 is stored as two bytes, lowest first.
        Assert.Equal("\u0001\0", tGame.WeddingManager.LastData);
        Kit.Rev("72 4");
        Assert.Equal(4, UIHandle.UI_BlackBoardForm.LastKind);
        Assert.Equal(string.Empty, UIHandle.UI_BlackBoardForm.LastData);
        Kit.Rev("82 6");
        Assert.Equal("留言版空间已满，无法新增讯息", ShownMsg());
    }

    [Fact]
    public void TradeAndTransport()
    {
        CGameManager tGame = Kit.NewGame();
        CTradeItemManager tTrade = tGame.TradeItemManager;
        Kit.Rev("25 1 s:A");
        Kit.Rev("25 3 i:500 2 w:10 w:11");
        Assert.Equal("A", tTrade.Partner);
        Assert.Equal(500, tTrade.Gold);
        // Gold comes from i:500, followed by an item count of 2 and two w: item ids.
        Assert.Equal(new ushort[] { 10, 11 }, tTrade.Items);
        Kit.Rev("25 2");
        Assert.Equal("交易失败", ShownMsg());
        Assert.Equal(string.Empty, tTrade.Partner);
        // A failed trade clears both the partner and the items.
        Assert.Empty(tTrade.Items);
        Kit.Rev("25 44 1");
        Assert.False(WL.InGamePlayer.isEnoughPlayTime);
        Kit.Rev("25 43 2");
        Assert.Equal("有一方玩家游戏时间不足，无法交易！", ShownMsg());
        Kit.Rev("25 20 2");
        Kit.Rev("25 23 2 s:京城 s:洛阳");
        Kit.Rev("25 21 3");
        Kit.Rev("25 22 s:传送中");
        // Mode comes from kind 20, Places from kind 23 and Deliver from kind 21.
        Assert.Equal(2, UIHandle.TransportForm.Mode);
        Assert.Equal(new[] { "京城", "洛阳" }, UIHandle.TransportForm.Places);
        Assert.Equal(3, WL.InGamePlayer.Deliver);
        Assert.Equal("传送中", ShownMsg());
        Assert.Empty(WL.DebugLog.ErrLogs);
    }
}

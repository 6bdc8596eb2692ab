/*
 * Sends pet, vehicle, star, map NPC and maid packets through Kit.Rev and checks the pet slots on
 * the player, CFNpcManage, the CTrafficManage statics and the scene NPCs. Within each test the
 * packets build on one another, so their order matters.
 */
using Xunit;
using Game.Logic;
using Game.Type.Role;

// 跟隨寵物, 交通工具, 星星, 地圖 NPC, 女僕與寵物成長
public class PetsTests
{
    [Fact]
    public void FollowPetsAndRiding()
    {
        CGameManager tGame = Kit.NewGame();
        CFNpcManage tFNpc = tGame.FNpcManage;
        // Sub 8 is a full list: a count of 2, then slot and id pairs, with 101 in slot 0 and 102
        // in slot 1.
        Kit.Rev("15 8 b:2 b:0 w:101 b:1 w:102");
        CNpc[] tPets = WL.InGamePlayer.Npc;
        // Sub 1 adds 103 in slot 2, sub 2 clears slot 0, sub 9 renames slot 1, sub 25 changes slot
        // 1's id to 202, and 8 2 sets its attribute 3 to 500.
        Kit.Rev("15 1 b:2 w:103");
        Kit.Rev("15 2 b:0");
        Kit.Rev("15 9 b:1 s:小白");
        Kit.Rev("15 25 b:1 w:202");
        Kit.Rev("8 2 b:1 b:3 i:500");
        Assert.Null(tPets[0]);
        Assert.Equal(103, tPets[2].NpcID);
        Assert.Equal("小白", tPets[1].Name);
        Assert.Equal(202, tPets[1].NpcID);
        Assert.Equal(500, tPets[1].Attrs[3]);
        // A new full list replaces the slots: slot 1 empties and slot 3 holds 104.
        Kit.Rev("15 8 b:1 b:3 w:104");
        Assert.Null(tPets[1]);
        Assert.Equal(104, tPets[3].NpcID);

        // Player 9's follow NPC, 105, is recorded in the scene.
        Kit.Rev("15 7 i:9 w:105");
        Assert.Equal(105, tFNpc.SceneFNpcs[9]);
        Kit.Rev("15 16 i:9 w:105");
        // Riding pet 104 is recorded under the own player's id and sets FHorse; 15 17 with that id
        // clears FHorse.
        Kit.Rev("23 116 w:104");
        Assert.Equal(104, tFNpc.RidePets[WL.InGamePlayer.ID]);
        Assert.NotNull(WL.InGamePlayer.FHorse);
        Kit.Rev("15 17 i:" + WL.InGamePlayer.ID);
        Assert.Null(WL.InGamePlayer.FHorse);
        // Player 9 has no riding entry after this.
        Kit.Rev("15 17 i:9");
        Assert.False(tFNpc.RidePets.ContainsKey(9));
        Assert.Empty(WL.DebugLog.ErrLogs);

        // 不存在的欄位: 記下錯誤
        Kit.Rev("15 9 b:7 s:x");
        Assert.Single(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void Vehicles()
    {
        CGameManager tGame = Kit.NewGame();
        // The id 48017 is kept as TrafficID.
        Kit.Rev("23 115 w:48017");
        Assert.Equal(48017, WL.InGamePlayer.TrafficID);
        Kit.Rev("15 14 w:80");
        Assert.Equal(80, CTrafficManage.Durable);
        // Sub 15 drops durability to 0 and shows the broken text.
        Kit.Rev("15 15");
        Assert.Equal(0, CTrafficManage.Durable);
        Assert.Equal("交通工具已损坏", UIHandle.AC_shortMsgForm.Msg);

        // Sub 12 adds thrown vehicles 5 and 6; subs 18 and 13 each remove one, leaving none.
        Kit.Rev("15 12 i:5 w:30001");
        Kit.Rev("15 12 i:6 w:30002");
        Assert.Equal(30001, CTrafficManage.Thrown[5]);
        Kit.Rev("15 18 i:5");
        Kit.Rev("15 13 i:6");
        Assert.Empty(CTrafficManage.Thrown);

        // The inviter's name is placed into the invite text.
        Kit.Rev("15 28 i:5 s:阿明");
        Assert.Equal(5, tGame.TrafficOrgManager.InviterID);
        Assert.Equal("阿明邀请你搭乘交通工具", UIHandle.AC_shortMsgForm.Msg);
        Kit.Rev("15 31 b:2 i:5 i:6");
        Assert.Equal(new int[] { 5, 6 }, tGame.TrafficOrgManager.Crew);
        // Sub 32 lists two members with their values; sub 33 changes member 6 to 3 without adding
        // an entry.
        Kit.Rev("15 32 b:2 i:5 w:1 i:6 w:2");
        Kit.Rev("15 33 i:6 w:3");
        Assert.Equal(3, tGame.TrafficOrgManager.TraOrgs[6]);
        Assert.Equal(2, tGame.TrafficOrgManager.TraOrgs.Count);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void StarsInSky()
    {
        CGameManager tGame = Kit.NewGame();
        // Sub 19 lists stars 1 and 2; sub 20 overwrites star 2 with 13.
        Kit.Rev("15 19 b:2 b:1 w:11 b:2 w:12");
        Kit.Rev("15 20 b:2 w:13");
        Assert.Equal(11, tGame.StarSystemManager.Stars[1]);
        Assert.Equal(13, tGame.StarSystemManager.Stars[2]);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void MapNpcs()
    {
        Kit.NewGame();
        // Sub 4 lists NPC 701 with status 1 and 702 with status 2; each following sub sets one
        // field on one NPC.
        Kit.Rev("22 4 b:2 w:701 b:1 w:702 b:2");
        Kit.Rev("22 1 w:701 b:3");
        Kit.Rev("22 2 w:701 w:10 w:20");
        Kit.Rev("22 5 w:702 w:30 w:40");
        Kit.Rev("22 3 w:701 i:60");
        Kit.Rev("22 11 w:701 i:90");
        Kit.Rev("22 6 w:702");
        Kit.Rev("22 7 w:702 b:4");
        Kit.Rev("22 8 w:702 b:5");
        Kit.Rev("22 9 w:702 b:6");
        Kit.Rev("22 12 w:702 b:7");
        NowScene.CMapNpc tNpc = NowScene.MapNpcs[701];
        Assert.Equal(new int[] { 1, 3, 10, 20, 60, 90 }, new int[] { tNpc.Status, tNpc.Step, tNpc.X, tNpc.Y, tNpc.HideTime, tNpc.VisibleTime });
        tNpc = NowScene.MapNpcs[702];
        Assert.True(tNpc.IsShow);
        Assert.Equal(new int[] { 2, 30, 40, 4, 5, 6, 7 }, new int[] { tNpc.Status, tNpc.X, tNpc.Y, tNpc.Emotion, tNpc.Pose, tNpc.PoseStep, tNpc.SignIcon });
        // A new sub-4 list replaces the whole map, leaving only 703.
        Kit.Rev("22 4 b:1 w:703 b:0");
        Assert.Equal(new ushort[] { 703 }, NowScene.MapNpcs.Keys);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void MaidAndPetGrowth()
    {
        CGameManager tGame = Kit.NewGame();
        // Kind is the sub-command 3; Data is the raw body, with the int 7 as four chars, low byte
        // first, then byte 1.
        Kit.Rev("76 3 i:7 b:1");
        Assert.Equal(3, CMaidManager.Instance.Kind);
        Assert.Equal("\u0007\0\0\0\u0001", CMaidManager.Instance.Data);
        Kit.Rev("83 2");
        Assert.Equal("身上已有相同的宠物", UIHandle.AC_shortMsgForm.Msg);
        Kit.Rev("66 4 b:9");
        Assert.Equal(4, tGame.PetRebornManager.Kind);
        Assert.Equal("\u0009", tGame.PetRebornManager.Data);
        Kit.Rev("23 211 b:1 b:2");
        Assert.Equal("\u0001\u0002", tGame.PetCareerManager.Data);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }
}

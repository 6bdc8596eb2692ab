/*
 * Checks fights, fighting pets, skill forgetting and the career form by feeding packet lines into
 * a new game with Kit.Rev. It then reads the fight manager, the player's skills and horse, and the
 * UI forms. Types 11 and 50 to 53 cover fight start and end, per-role values, effects, PK players,
 * the countdown and many stored values. Types 15 and 19 set fighting pets, 67 forgets skills, and
 * 8 and 79 drive the career form. Most tests end by requiring an empty error log.
 */
using UnityEngine;
using Xunit;
using Game.Logic;
using Game.Type;
using Game.Type.Role;

// 戰鬥, 出戰寵物, 技能, 轉生命格
public class FightTests
{
    [Fact]
    public void FightStartsAndEnds()
    {
        CGameManager tGame = Kit.NewGame();
        CMemoryManager tMemory = tGame.gameObject.GetComponent<CMemoryManager>();
        RGameStatus tStatus = tGame.CurrGameStatus;
        tStatus.SceneStatus = E_GameScene.GameScene;
        tGame.CurrGameStatus = tStatus;
        // 50 MB in the game scene blocks the role atlas, as CoreTests.MemoryGatesRoleAtlas shows.
        // The fight must lift that block, and 11 0 must restore it.
        tMemory.FreeMemory = 50;
        tGame.HumManage.LoginCallCreatePlayer();
        WL.InGamePlayer.Role = new CRole();
        Kit.Rev("23 116 w:104");
        // The horse is put in Sit so the fight start can be seen standing it up.
        WL.InGamePlayer.FHorse.Pose_Kind = E_Pose.Sit;
        // These forms are created only so their IsAppear can be checked after the start; both are
        // set back to null at the end.
        UIHandle.UI_PkForm = new CUI_PkForm();
        UIHandle.CooperateFightForm = new CCooperateFightForm();
        // Kind 250 starts the fight: a count byte, 2, then int pairs of role id and value, giving
        // Roles {1: 100, 2: 80}.
        Kit.Rev("11 250 2 i:1 i:100 i:2 i:80");
        Assert.True(WL.IsFighting);
        Assert.True(tMemory.CanDownloadRoleAtlas());
        Assert.Equal(E_Pose.Stand, WL.InGamePlayer.FHorse.Pose_Kind);
        Assert.False(UIHandle.UI_PkForm.IsAppear);
        Assert.False(UIHandle.CooperateFightForm.IsAppear);
        Assert.Equal(80, tGame.FightManage.Roles[2]);
        Kit.Rev("11 0");
        Assert.False(WL.IsFighting);
        Assert.False(tMemory.CanDownloadRoleAtlas());
        Assert.Empty(tGame.FightManage.Roles);
        // A start with a count of 0 still sets IsFighting, and kind 1 ends a fight just as kind 0
        // does.
        Kit.Rev("11 250 0");
        Assert.True(WL.IsFighting);
        Kit.Rev("11 1");
        Assert.False(WL.IsFighting);
        UIHandle.UI_PkForm = null;
        UIHandle.CooperateFightForm = null;
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void FightEventsKeepAndApply()
    {
        CGameManager tGame = Kit.NewGame();
        CFightManage tFight = tGame.FightManage;
        Kit.Rev("11 250 2 i:1 i:100 i:2 i:80");
        Kit.Rev("11 5 i:3 i:50");
        Kit.Rev("50 1 w:101 i:2 i:30");
        Kit.Rev("50 4 i:1 i:120");
        Kit.Rev("50 4 i:9 i:10");
        Kit.Rev("51 1 i:2 i:70");
        Kit.Rev("53 2 i:3");
        // Role 1 starts at 100 and must read 0 after 50 4 with 120. Role 2 must end at 70, the
        // value in 51 1. Role 3 must read 0 after 53 2 and vanish after 53 3. Role 9, unknown to
        // the fight, must not be added by 50 4.
        Assert.Equal(0, tFight.Roles[1]);
        Assert.Equal(70, tFight.Roles[2]);
        Assert.Equal(0, tFight.Roles[3]);
        Assert.False(tFight.Roles.ContainsKey(9));
        Assert.Equal(101, tFight.AttackSkill);
        Kit.Rev("53 3 i:3");
        Assert.False(tFight.Roles.ContainsKey(3));

        // 50 3 stores 5 for role 1, and 53 1 for that role must leave Effects empty.
        Kit.Rev("50 3 i:1 5");
        Assert.Equal(5, tFight.Effects[1]);
        Kit.Rev("53 1 i:1");
        Assert.Empty(tFight.Effects);
        // Kind 4 gives a count, 2, then the ids 7 and 8; kind 11 then removes 7, leaving {8}.
        Kit.Rev("11 4 2 i:7 i:8");
        Kit.Rev("11 11 i:7");
        Assert.Equal(new int[] { 8 }, tFight.PKPlayers);

        Kit.Rev("53 5 i:1");
        Kit.Rev("52 1");
        Assert.True(tFight.IsCountDown);
        // Time.time has advanced one second, and RoundTime must equal it as it stands when 51 2
        // arrives.
        MonoBehaviour.RunFrame(1);
        Kit.Rev("51 2");
        Assert.False(tFight.IsCountDown);
        Assert.Empty(tFight.ActOKRoles);
        Assert.Equal(Time.time, tFight.RoundTime);

        // Skill 103 sits at index 2, following 101 and 102 at indexes 0 and 1 as ForgetSkills
        // shows. The unknown id 999 must be ignored without an error.
        Kit.Rev("50 5 w:103 3");
        Kit.Rev("50 5 w:999 3");
        Assert.Equal(3, WL.InGamePlayer.Skill[2].Lv);
        Kit.Rev("5 11 2 w:101 w:102");
        Kit.Rev("11 6 i:2");
        Kit.Rev("11 10 4");
        Kit.Rev("11 13 w:900");
        Kit.Rev("11 251 w:300");
        Kit.Rev("50 2 w:20");
        Kit.Rev("50 6 2");
        Kit.Rev("53 4 w:77");
        // The row is keyed by the int 1 and holds the two bytes 1 and 2.
        Kit.Rev("53 7 i:1 1 2");
        Kit.Rev("53 8 w:5");
        Assert.Equal(new ushort[] { 101, 102 }, tFight.CommonSkills);
        Assert.Equal(2, tFight.SosRole);
        Assert.Equal(4, tFight.WarType);
        Assert.Equal(new ushort[] { 900 }, tFight.FightNpcs);
        Assert.Equal(300, tFight.DPKEquip);
        Assert.Equal(20, tFight.UseItem);
        Assert.Equal(2, tFight.Area);
        Assert.Equal(new ushort[] { 77 }, tFight.Treasures);
        Assert.Equal(new byte[] { 1, 2 }, tFight.ColmRows[1]);
        Assert.Equal(5, tFight.KillEmyNum);

        CAC_shortMsgForm tMsg = UIHandle.AC_shortMsgForm;
        Kit.Rev("11 3 s:对方已离线");
        Assert.Equal("对方已离线", tMsg.Msg);
        Kit.Rev("53 6 s:队友求援");
        Assert.Equal("队友求援", tMsg.Msg);
        Kit.Rev("11 12 1");
        Assert.Equal("战斗胜利", tMsg.Msg);
        Kit.Rev("11 12 0");
        Assert.Equal("战斗失败", tMsg.Msg);
        // Ending the fight must also empty Treasures.
        Kit.Rev("11 0");
        Assert.Empty(tFight.Treasures);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void FightingPets()
    {
        CGameManager tGame = Kit.NewGame();
        // After these packets the fighting list must hold 3 before 2; kind 19 2 then empties it.
        Kit.Rev("15 4 2 1 3");
        Kit.Rev("19 1 2");
        Kit.Rev("19 4 2");
        Kit.Rev("19 7 1");
        Assert.Equal(new byte[] { 3, 2 }, tGame.FNpcManage.GoFightNpcs);
        Kit.Rev("19 2");
        Assert.Empty(tGame.FNpcManage.GoFightNpcs);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void ForgetSkills()
    {
        CGameManager tGame = Kit.NewGame();
        Kit.Rev("23 106 s:学会了火球术");
        // The ushort count 1 names only the unknown id 999, so no message replaces the learned
        // text and no error is logged.
        Kit.Rev("67 5 w:1 w:999");
        Assert.Equal("学会了火球术", UIHandle.AC_shortMsgForm.Msg);
        CSkill[] tSkills = WL.InGamePlayer.Skill;
        tSkills[0].SetLv(2);
        tSkills[1].SetLv(5);
        // Count 3 names 101, 999 and 102. The known two drop to level 0 and are greyed on the
        // hotkey form, while 999 is skipped. The message lists 火球术 and 冰箭, each followed by a
        // newline.
        Kit.Rev("67 5 w:3 w:101 w:999 w:102");
        Assert.Equal(0, tSkills[0].Lv);
        Assert.Equal(0, tSkills[1].Lv);
        Assert.Equal(new ushort[] { 101, 102 }, UIHandle.UI_HotKeyForm.GraySkills);
        Assert.Equal("以下技能已经被遗忘: 火球术\n冰箭\n", UIHandle.AC_shortMsgForm.Msg);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void CareerFormType()
    {
        CGameManager tGame = Kit.NewGame();
        // The player must exist before the career values are set.
        tGame.HumManage.LoginCallCreatePlayer();
        // With both values at 5 the form is Balance. Raising the first to 6 gives Fight, and the
        // second at 7 against 6 gives Magic, so the larger value picks the type.
        Kit.Rev("8 3 1 i:5");
        Kit.Rev("8 3 2 i:5");
        Kit.Rev("79 1");
        Assert.Equal(E_CareerFormType.Balance, UIHandle.CareerForm.FormType);
        Assert.True(UIHandle.CareerForm.IsAppear);
        Kit.Rev("8 3 1 i:6");
        Kit.Rev("79 1");
        Assert.Equal(E_CareerFormType.Fight, UIHandle.CareerForm.FormType);
        Kit.Rev("8 3 2 i:7");
        Kit.Rev("79 1");
        Assert.Equal(E_CareerFormType.Magic, UIHandle.CareerForm.FormType);
        Kit.Rev("79 2 s:尚未满级");
        Assert.Equal("尚未满级", UIHandle.AC_shortMsgForm.Msg);
    }
}

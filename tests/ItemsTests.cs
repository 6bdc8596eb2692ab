/*
 * Runs item packets through Kit.Rev and checks the bag, equipment, ground goods, bank, vendor and
 * crafting state they leave. Bag and bank arrays are read once and then watched while packets move
 * items between slots, so each assertion reflects the whole sequence before it. Each test starts
 * from Kit.NewGame and ends by requiring an empty error log.
 */
using Xunit;
using Game.Logic;
using Game.Type;

// 物品欄, 裝備, 地上物品, 商店與銀行, 擺攤, 製作與維修
public class ItemsTests
{
    private const byte C_Player = CEquipManage.C_Player;

    /// <summary>
    /// Shortcut to the short message text that most replies end up in.
    /// </summary>
    private static string Msg { get { return UIHandle.AC_shortMsgForm.Msg; } }

    [Fact]
    public void InventorySlots()
    {
        CGameManager tGame = Kit.NewGame();
        // The test reads this same array after the packets, so they change the bag in place.
        ushort[] wItems = tGame.ThingManage.Bag.ItemID;
        // Trace: sub 5 puts 100 in slot 0 and 200 in slot 2; sub 68 puts 300 in the first free
        // slot, 1; sub 7 removes item 200 and ignores 999, which is not held; sub 8 puts 400 in
        // slot 5; sub 10 swaps slots 0 and 5; sub 9 empties slot 0.
        Kit.Rev("23 5 0 w:100 2 w:200");
        Kit.Rev("23 68 w:300");
        Kit.Rev("23 7 w:200");
        Kit.Rev("23 7 w:999");
        Kit.Rev("23 8 5 w:400");
        Kit.Rev("23 10 0 5");
        Kit.Rev("23 9 0");
        Assert.Equal(new ushort[] { 0, 300, 0, 0, 0, 100 }, wItems[0..6]);
        // A new sub-5 list replaces the whole bag, so slot 5 goes back to 0.
        Kit.Rev("23 5 7 w:7");
        Assert.Equal(0, wItems[5]);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void EquipmentOnAndOff()
    {
        CGameManager tGame = Kit.NewGame();
        ushort[] wItems = tGame.ThingManage.Bag.ItemID;
        // Sub 17 equips from a slot: 10 from slot 0 goes to position 3, then 11 from slot 1 takes
        // position 3 and 10 returns to slot 1. Sub 16 unequips 11 into slot 0, and the second
        // unequip of the now empty position 3 leaves 13 in slot 4.
        Kit.Rev("23 5 0 w:10 1 w:11 2 w:12 4 w:13");
        Kit.Rev("23 17 3 0");
        Kit.Rev("23 17 3 1");
        Assert.Equal(11, WL.InGamePlayer.Equips[3]);
        Kit.Rev("23 16 3 0");
        Kit.Rev("23 16 3 4");
        Assert.False(WL.InGamePlayer.Equips.ContainsKey(3));
        Assert.Equal(new ushort[] { 11, 10, 12, 0, 13 }, wItems[0..5]);
        Kit.Rev("23 11 4 w:20");
        // Sub 221 carries one equip's values in the order Durable, Color, LimitTime, MaxDurable,
        // Level, MagicID, Star, SparID, with d: for the fractional LimitTime; item 12 ends up at
        // player position 4.
        Kit.Rev("23 221 w:12 2 4 50 w:7 d:1.5 80 3 w:9 2 4");
        CEquipData tValues = tGame.EquipManage.Values(C_Player, 4);
        Assert.Equal(new double[] { 50, 7, 1.5, 80, 3, 9, 2, 4 }, new double[] { tValues.Durable, tValues.Color, tValues.LimitTime, tValues.MaxDurable, tValues.Level, tValues.MagicID, tValues.Star, tValues.SparID });
        Assert.Equal(12, WL.InGamePlayer.Equips[4]);

        Kit.Rev("23 23 1 3 0");
        Kit.Rev("23 22 1 3 6");
        // Sub 24 sets pet 1's equip at position 2 to 30 along with its values; after subs 69 and
        // 70, pet 2 has no equips.
        Kit.Rev("23 24 1 w:30 1 2 60 w:0 d:0 60 0 w:0 0 0");
        Kit.Rev("23 69 2 1 w:40");
        Kit.Rev("23 70 2 1");
        Assert.Equal(new ushort[] { 0, 0, 20, 0, 13, 0, 11 }, wItems[0..7]);
        Assert.Equal(30, tGame.EquipManage.Equips(1)[2]);
        Assert.Empty(tGame.EquipManage.Equips(2));
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void EquipmentWearsDown()
    {
        CGameManager tGame = Kit.NewGame();
        // Position 5 starts at 50 durability; sub 27, sub 35 and sub 140 selectors 1 and 2 each
        // overwrite it, ending at 10.
        Kit.Rev("23 221 w:12 0 5 50 w:0 d:0 80 0 w:0 0 0");
        Kit.Rev("23 24 1 w:30 1 2 60 w:0 d:0 60 0 w:0 0 0");
        Kit.Rev("23 27 5 40");
        Kit.Rev("23 35 5 30");
        Kit.Rev("23 140 1 5 20");
        Kit.Rev("23 140 2 5 10");
        // Position 9 has no values object, so this packet logs no error and Values stays null.
        Kit.Rev("23 27 9 1");
        // Sub 28 sets the durability of pet 1's position 2.
        Kit.Rev("23 28 1 2 5");
        Assert.Equal(10, tGame.EquipManage.Values(C_Player, 5).Durable);
        Assert.Equal(5, tGame.EquipManage.Values(1, 2).Durable);
        Assert.Null(tGame.EquipManage.Values(C_Player, 9));
        // Sub 11 for position 5 drops its values; the next durability packet creates new values
        // holding 33.
        Kit.Rev("23 11 5 w:13");
        Assert.Null(tGame.EquipManage.Values(C_Player, 5));
        Kit.Rev("23 27 5 33");
        Assert.Equal(33, tGame.EquipManage.Values(C_Player, 5).Durable);

        // Sub 212 with 0 shows the cannot-drop text.
        Kit.Rev("23 212 0");
        Assert.Equal("此物品无法丢弃", Msg);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void GroundGoods()
    {
        CGameManager tGame = Kit.NewGame();
        CGoodManager tGoods = tGame.GoodManager;
        // Sub 4 lists goods 1 and 2, sub 3 adds 3 and sub 2 removes 1, leaving keys 2 and 3.
        Kit.Rev("23 4 w:1 w:100 w:2 w:200");
        Kit.Rev("23 3 w:3 w:300");
        Kit.Rev("23 2 w:1");
        Assert.Equal(new ushort[] { 2, 3 }, tGoods.SceneGoods.Keys);
        // Sub 160 selector 13 changes good 3 to item 301.
        Kit.Rev("23 160 13 w:3 b:1 w:301");
        Assert.Equal(301, tGoods.SceneGoods[3]);

        // Command 81: entries sent with id 0 go to SpecDoorItems and those with id 9 to
        // OtherSpecDoorItems; sub 2 removes by that id, and sub 4 empties SpecDoorItems.
        Kit.Rev("81 1 i:0 w:1 w:50");
        Kit.Rev("81 1 i:9 w:3 w:60");
        Kit.Rev("81 2 i:9");
        Assert.Single(tGoods.SpecDoorItems);
        Assert.Empty(tGoods.OtherSpecDoorItems);
        Kit.Rev("81 1 i:9 w:3 w:60");
        Kit.Rev("81 2 i:0");
        Assert.Empty(tGoods.SpecDoorItems);
        Assert.Single(tGoods.OtherSpecDoorItems);
        Kit.Rev("81 1 i:0 w:1 w:50");
        Kit.Rev("81 4");
        Assert.Empty(tGoods.SpecDoorItems);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void NpcStoreAndBank()
    {
        CGameManager tGame = Kit.NewGame();
        // Command 27 sub 4 opens the sell form in Equip mode.
        Kit.Rev("27 4");
        Assert.Equal(E_NpcStoreKind.Equip, UIHandle.SaleToNpcForm.Kind);
        Kit.Rev("27 6 s:卖出成功");
        Assert.Equal("卖出成功", Msg);
        Kit.Rev("29 5");
        Assert.True(UIHandle.MoneyBankForm.IsShow);
        UIHandle.UI_ItemForm.mbyPortableWarehouseIdx = 3;
        // Opening the bank resets the portable warehouse index, set just before, to 0.
        Kit.Rev("29 6");
        Assert.Equal(0, UIHandle.UI_ItemForm.mbyPortableWarehouseIdx);
        Assert.True(UIHandle.UI_BankForm.IsShow);

        ushort[] wBank = CBankThingManage.Bag.ItemID;
        // Bank trace: 100 in slot 0 and 200 in slot 1; 300 into the first free slot, 2; 200
        // removed; 400 in slot 4; slot 0 emptied; slot 4 moved to slot 1.
        Kit.Rev("30 1 0 w:100 1 w:200");
        Kit.Rev("30 2 w:300");
        Kit.Rev("30 3 w:200");
        Kit.Rev("30 4 4 w:400");
        Kit.Rev("30 5 0");
        Kit.Rev("30 10 4 1");
        Assert.Equal(new ushort[] { 0, 400, 300, 0, 0 }, wBank[0..5]);
        // Subs 6 and 7 turn both animation flags off.
        CBankThingManage.mbDrawAnimated = CBankThingManage.mbSaveAnimated = true;
        Kit.Rev("30 6");
        Kit.Rev("30 7");
        Assert.False(CBankThingManage.mbDrawAnimated || CBankThingManage.mbSaveAnimated);
        // Sub 11 sets the bank grid count to 40.
        Kit.Rev("30 11 40");
        Assert.Equal(40, CBankThingManage.Grids);
        Kit.Rev("30 8");
        Assert.Equal(0, wBank[1]);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void Vendors()
    {
        CGameManager tGame = Kit.NewGame();
        CVenderManager tVender = tGame.VenderManager;
        // Sub 30 adds vendor 7, sub 31 adds 8 and sub 32 removes 7.
        Kit.Rev("23 30 i:7");
        Kit.Rev("23 31 i:8");
        Kit.Rev("23 32 i:7");
        Assert.Equal(new int[] { 8 }, tVender.Venders);
        // Sub 33 is a list of item and price pairs, so 101 costs 20.
        Kit.Rev("23 33 w:100 i:500 w:101 i:20");
        Assert.Equal(20, tVender.LookGoods[101]);
        Kit.Rev("23 34 s:收摊了");
        // The close-stall text goes to chat, not to the short message form.
        Assert.Equal("收摊了", UIHandle.ChatMsgs[UIHandle.ChatMsgs.Count - 1]);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void CraftingAndUpkeep()
    {
        CGameManager tGame = Kit.NewGame();
        // Pairs of packet and expected short message; the loop steps by two.
        string[] strMsgs = { "23 13 0", "合成失败", "23 77 1 i:300", "镶嵌成功，花费300金", "23 105 1", "缝纫成功", "23 143", "拆卸成功",
            "23 210 1", "强化成功", "23 210 2", "强化失败", "23 216 1", "精炼成功", "23 57 1", "赠品领取成功" };
        for (int i = 0; i < strMsgs.Length; i += 2)
        {
            Kit.Rev(strMsgs[i]);
            Assert.Equal(strMsgs[i + 1], Msg);
        }
        // The repair reply is sent while an AutoPlay object is present; NewGame also nulls it for
        // the next test.
        Flags.AutoPlay = new CAutoPlay();
        Kit.Rev("23 140 4 1");
        Assert.Equal("装备修理完成", Msg);

        UIHandle.UI_StorageForm = new CUI_StorageForm();
        UIHandle.UI_AutoPlayForm = new CUI_AutoPlayForm();
        // Exp box: selector 1 sets 100, selector 3 takes away 30 to give 70, and selector 2
        // empties it.
        Kit.Rev("23 218 1 i:100");
        Kit.Rev("23 218 3 i:30");
        Assert.Equal(70, UIHandle.UI_StorageForm.ExpBox);
        Kit.Rev("23 218 2");
        Assert.Equal(0, UIHandle.UI_StorageForm.ExpBox);
        Kit.Rev("23 79");
        Assert.True(UIHandle.UI_AutoPlayForm.IsStopWork);
        Kit.Rev("23 81 1 2");
        Kit.Rev("23 108 3");
        // Both managers keep the raw bytes that follow the sub-command.
        Assert.Equal("\u0001\u0002", tGame.RepairVehicleManager.LastData);
        Assert.Equal("\u0003", tGame.ExchangeCardManager.LastData);
        Flags.AutoPlay = null;
        UIHandle.UI_StorageForm = null;
        UIHandle.UI_AutoPlayForm = null;
        Assert.Empty(WL.DebugLog.ErrLogs);
    }
}

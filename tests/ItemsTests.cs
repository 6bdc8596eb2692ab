using Xunit;
using Game.Logic;
using Game.Type;

// [items]: 物品欄, 裝備, 地上物品, NPC 商店與銀行, 擺攤, 製作與維修
public class ItemsTests
{
    private static string Msg { get { return UIHandle.AC_shortMsgForm.Msg; } }

    [Fact]
    public void InventoryKeepsWhatEarlierPacketsPut()
    {
        CGameManager tGame = Kit.NewGame();
        CItemBag tBag = tGame.ThingManage.Bag;
        Kit.Rev("23 5 0 w:100 3 2 w:200 1");
        Kit.Rev("23 6 w:100 2");
        Kit.Rev("23 68 w:300 1");
        Kit.Rev("23 7 w:200 1");
        Kit.Rev("23 7 w:999 1");
        Kit.Rev("23 8 5 w:400 9");
        Kit.Rev("23 10 0 5");
        Kit.Rev("23 9 1");
        Assert.Equal(new ushort[] { 400, 0, 0, 0, 0, 100 }, tBag.ItemID[0..6]);
        Assert.Equal(new byte[] { 9, 0, 0, 0, 0, 5 }, tBag.Count[0..6]);
        Kit.Rev("23 5 3 w:7 1");
        Assert.Equal(0, tBag.ItemID[5]);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void EquipmentMovesBetweenBagAndParts()
    {
        CGameManager tGame = Kit.NewGame();
        CItemBag tBag = tGame.ThingManage.Bag;
        Kit.Rev("23 5 0 w:10 1 1 w:11 1 2 w:12 1");
        Kit.Rev("23 17 0 3");
        Kit.Rev("23 17 1 3");
        Assert.Equal(11, tGame.EquipManage.Equips[3].ID);
        Assert.Equal(10, tBag.ItemID[1]);
        Kit.Rev("23 16 3 0");
        Kit.Rev("23 16 3 4");
        Assert.False(tGame.EquipManage.Equips.ContainsKey(3));
        Assert.Equal(11, tBag.ItemID[0]);
        Assert.Equal(0, tBag.ItemID[4]);
        Kit.Rev("23 11 4 w:20");
        Kit.Rev("23 221 w:12 2 5 50 w:7 d:1.5 80 3 w:9 2 4");
        CEquipData tEquip = tGame.EquipManage.Equips[5];
        Assert.Equal(new double[] { 12, 50, 7, 1.5, 80, 3, 9, 2, 4 }, new double[] { tEquip.ID, tEquip.Durable, tEquip.Color, tEquip.LimitTime, tEquip.MaxDurable, tEquip.Level, tEquip.MagicID, tEquip.Star, tEquip.SparID });
        Assert.Equal(0, tBag.ItemID[2]);
        Assert.Equal(20, tGame.EquipManage.Equips[4].ID);

        Kit.Rev("23 23 1 0 3");
        Kit.Rev("23 22 1 3 6");
        Kit.Rev("23 24 1 w:30 1 2 60 w:0 d:0 60 0 w:0 0 0");
        Kit.Rev("23 69 2 1 w:40");
        Kit.Rev("23 69 2 2 w:41");
        Kit.Rev("23 70 2 1");
        Assert.Equal(11, tBag.ItemID[6]);
        Assert.Equal(0, tBag.ItemID[1]);
        Assert.Equal(new byte[] { 2 }, tGame.EquipManage.NpcEquips(1).Keys);
        Assert.Equal(30, tGame.EquipManage.NpcEquips(1)[2].ID);
        Assert.Equal(new byte[] { 2 }, tGame.EquipManage.NpcEquips(2).Keys);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void EquipmentWearsDownAndSpecItemThrowIsChecked()
    {
        CGameManager tGame = Kit.NewGame();
        Kit.Rev("23 11 5 w:12");
        Kit.Rev("23 24 1 w:30 1 2 60 w:0 d:0 60 0 w:0 0 0");
        Kit.Rev("23 27 5 40");
        Assert.Equal(40, tGame.EquipManage.Equips[5].Durable);
        Kit.Rev("23 35 5 30");
        Kit.Rev("23 140 1 5 20");
        Kit.Rev("23 140 2 5 10");
        Kit.Rev("23 27 9 1");
        Kit.Rev("23 28 1 2 5");
        Assert.Equal(10, tGame.EquipManage.Equips[5].Durable);
        Assert.Equal(5, tGame.EquipManage.NpcEquips(1)[2].Durable);

        Kit.Rev("23 5 6 w:77 1");
        Kit.Rev("23 212 6 0");
        Assert.Equal("此物品无法丢弃", Msg);
        Assert.Equal(77, tGame.ThingManage.Bag.ItemID[6]);
        Kit.Rev("23 212 6 1");
        Assert.Equal(0, tGame.ThingManage.Bag.ItemID[6]);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void GoodsOnTheGroundAndSpecialFloor()
    {
        CGameManager tGame = Kit.NewGame();
        CGoodManager tGoods = tGame.GoodManager;
        Kit.Rev("23 4 w:1 w:100 w:2 w:200");
        Kit.Rev("23 3 w:3 w:300");
        Kit.Rev("23 2 w:1");
        Assert.Equal(new ushort[] { 2, 3 }, tGoods.SceneGoods.Keys);
        Assert.Equal(300, tGoods.SceneGoods[3]);

        Kit.Rev("81 1 i:0 w:1 w:50 w:2 w:51");
        Kit.Rev("81 1 i:9 w:3 w:60");
        Kit.Rev("81 2 i:9");
        Assert.Equal(2, tGoods.SpecDoorItems.Count);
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
        Kit.NewGame();
        Kit.Rev("27 4");
        Assert.Equal(E_NpcStoreKind.Equip, UIHandle.SaleToNpcForm.Kind);
        Kit.Rev("27 6 s:卖出成功");
        Assert.Equal("卖出成功", Msg);
        Kit.Rev("29 5");
        Assert.True(UIHandle.MoneyBankForm.IsShow);
        UIHandle.UI_ItemForm.mbyPortableWarehouseIdx = 3;
        Kit.Rev("29 6");
        Assert.Equal(0, UIHandle.UI_ItemForm.mbyPortableWarehouseIdx);
        Assert.True(UIHandle.UI_BankForm.IsShow);

        CItemBag tBank = CBankThingManage.Bag;
        Kit.Rev("30 1 0 w:100 2 1 w:200 1");
        Kit.Rev("30 2 w:100 3");
        Kit.Rev("30 3 w:200 1");
        Kit.Rev("30 4 4 w:300 1");
        Kit.Rev("30 5 0");
        Kit.Rev("30 10 4 1");
        Assert.Equal(new ushort[] { 0, 300, 0, 0, 0 }, tBank.ItemID[0..5]);
        CBankThingManage.mbDrawAnimated = CBankThingManage.mbSaveAnimated = true;
        Kit.Rev("30 6");
        Kit.Rev("30 7");
        Assert.False(CBankThingManage.mbDrawAnimated || CBankThingManage.mbSaveAnimated);
        Kit.Rev("30 11 40");
        Assert.Equal(40, CBankThingManage.Grids);
        Kit.Rev("30 8");
        Assert.Equal(0, tBank.ItemID[1]);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void VenderStalls()
    {
        CGameManager tGame = Kit.NewGame();
        Kit.Rev("23 30 i:7");
        Kit.Rev("23 31 i:8");
        Kit.Rev("23 32 i:7");
        Assert.Equal(new int[] { 8 }, tGame.VenderManager.Venders);
        Kit.Rev("23 33 i:8 w:100 i:500 w:101 i:20");
        Assert.Equal(8, tGame.VenderManager.LookVenderID);
        Assert.Equal(20, tGame.VenderManager.LookGoods[101]);
        Kit.Rev("23 34 s:收摊了");
        Assert.Equal("收摊了", UIHandle.ChatMsgs[UIHandle.ChatMsgs.Count - 1]);
        Assert.Empty(WL.DebugLog.ErrLogs);
    }

    [Fact]
    public void CraftingAndUpkeep()
    {
        CGameManager tGame = Kit.NewGame();
        Kit.Rev("23 13 0");
        Assert.Equal("合成失败", Msg);
        Kit.Rev("23 77 1 i:300");
        Assert.Equal("镶嵌成功，花费300金", Msg);
        Kit.Rev("23 105 1");
        Assert.Equal("缝纫成功", Msg);
        Kit.Rev("23 143");
        Assert.Equal("拆卸成功", Msg);
        Kit.Rev("23 57 1");
        Assert.Equal("赠品领取成功", Msg);

        Kit.Rev("23 221 w:12 0 5 10 w:0 d:0 80 0 w:0 0 0");
        Kit.Rev("23 210 1 5 4");
        Kit.Rev("23 216 1 5 3");
        Kit.Rev("23 210 1 9 4");
        Assert.Equal("强化成功", Msg);
        Assert.Equal(4, tGame.EquipManage.Equips[5].Level);
        Assert.Equal(3, tGame.EquipManage.Equips[5].Star);
        Flags.AutoPlay = new CAutoPlay();
        Kit.Rev("23 140 4 1");
        Assert.Equal(80, tGame.EquipManage.Equips[5].Durable);

        UIHandle.UI_StorageForm = new CUI_StorageForm();
        UIHandle.UI_AutoPlayForm = new CUI_AutoPlayForm();
        Kit.Rev("23 218 1 i:100");
        Kit.Rev("23 218 3 i:30");
        Assert.Equal(70, UIHandle.UI_StorageForm.ExpBox);
        Kit.Rev("23 218 2");
        Assert.Equal(0, UIHandle.UI_StorageForm.ExpBox);
        Kit.Rev("23 79");
        Assert.True(UIHandle.UI_AutoPlayForm.IsStopWork);
        Kit.Rev("23 81 1 2");
        Kit.Rev("23 108 3");
        Assert.Equal("\u0001\u0002", tGame.RepairVehicleManager.LastData);
        Assert.Equal("\u0003", tGame.ExchangeCardManager.LastData);
        Flags.AutoPlay = null;
        UIHandle.UI_StorageForm = null;
        UIHandle.UI_AutoPlayForm = null;
        Assert.Empty(WL.DebugLog.ErrLogs);
    }
}

using System.Collections.Generic;
using NetSocket.Request;
using UnityEngine;
using Xunit;

/// <summary>
/// The screens job: GUIManager hands out a screen loaded from its UI bundle; ShowPad shows it as
/// PadBase does (closing the others, setting the layer), the game's data shows in its labels, a
/// click on its button runs the handler its code wired up, and hiding it brings back the screen
/// it replaced. The game runs as ModelTests starts it.
/// </summary>
[Collection("Engine")]
public class ScreenTests : IClassFixture<ModelTests.GameWorld>
{
    private static void Receive(Protocol_base msg)
    {
        new MsgProcesser().ProceedMsg(msg.msg_type_, msg);
    }

    /// <summary>
    /// The tips' layer (its prefab) under the screens' camera, awake.
    /// </summary>
    private static UIToolTipManager Tips()
    {
        UIToolTipManager tips = Object.Instantiate(Resources.Load<UIToolTipManager>("ToolTipsManager").gameObject, GameObject.Find("UI Root/Camera").transform).GetComponent<UIToolTipManager>();
        // The invite tip's tabs (a tip hidden with the others) carry their label as their second child.
        foreach (UIToggle tab in new[] { tips.ToolInvitePanelTip.togFriend, tips.ToolInvitePanelTip.togNearby })
            new GameObject("Label").AddComponent<UILabel>().transform.parent = tab.transform;
        EngineHost.RunFrame();
        return tips;
    }

    [Fact]
    public void TheCornerNoticeSkipsANullNoticeAndUsesItsStackWithTheCountFieldCleared()
    {
        UIToolRightBottonTip tip = Tips().ToolRightBottonTip;
        // The app's timers, which the notice counts down with.
        new GameObject("APP").AddComponent<APP>();
        SisterNoticeData notice = new SisterNoticeData { type = "batchuse", label = "btn_use" };
        notice.data.data = new EquipInfo { id = 11, tpid = 1001, cnt = 5 };
        // A null notice ahead of a new stack's (5 Healing Potions to use): the stack's shows.
        tip.Sisterdata.Add(null);
        tip.Sisterdata.Add(notice);
        tip.SetShowData();
        EngineHost.RunFrame();
        EngineHost.RunFrame();
        Assert.Same(notice, tip._SisterNoticeData);
        Assert.Equal("5", tip.Num.value);
        // Its count field cleared, its button uses the stack and closes the notice.
        tip.Num.value = "";
        tip.OnClickBtn();
        Assert.False(tip.gameObject.activeSelf);
    }

    [Fact]
    public void TheConfirmTipShownWithoutACancelRunsNoCancelOfAnEarlierTip()
    {
        UIToolTipManager tips = Tips();
        int cancelled = 0;
        tips.ShowSystemTip("Delete all mail?", () => { }, () => cancelled++);
        tips.ToolSystemTip.OnClickSure();
        tips.ShowSystemTip("Change the frame rate?", () => { });
        tips.ToolSystemTip.OnClickCancel();
        Assert.Equal(0, cancelled);
    }

    [Fact]
    public void TheBagListsTheRolesItemsAClickPutsOneUpForSaleAndHidingItBringsBackTheScreenBefore()
    {
        // The scene's parts that the screens draw on: the item cells' maker with its cell prefab,
        // the tooltip layer (a slot's click asks it first) and GUIManager's title bar.
        Transform camera = GameObject.Find("UI Root/Camera").transform;
        GuiBagItemTools tools = Object.Instantiate(Resources.Load<GuiBagItemTools>("GuiBagItemTools").gameObject, camera).GetComponent<GuiBagItemTools>();
        tools.templateBg = Resources.Load<GuiBagItem>("GuiBagItem");
        Object.Instantiate(Resources.Load<UIToolTipManager>("ToolTipsManager").gameObject, camera);
        GUIManager.Instance.titleShow = new GameObject("TitleShow").AddComponent<TitleShow>();
        EngineHost.RunFrame();

        Receive(new s2c_join_world_res { cid = 77, iid = 5001, name = "hero", level = 2, carr = 1, map_id = 1001, hp = 900, max_hp = 1000 });
        Receive(new s2c_ply_msg { tp = 14, subtp = 1, offline_robot_start_data = new msg_offline_robot_start_data() });
        BagPad bag = GUIManager.BagPanel;
        Assert.Equal("Pad_Bag", bag.gameObject.name);
        Assert.Equal("Camera", bag.transform.parent.name);
        // The bag's grid, as the prefab carries it (built by the editor's "creatBag" menu).
        bag.creatBag();
        s2c_get_items_res res = new s2c_get_items_res();
        res.info = new itemInfo { maxi = 30 };
        res.info.itm = new List<ItemInfo> { new ItemInfo { id = 11, tpid = 1001, cnt = 5 }, new ItemInfo { id = 12, tpid = 1002, cnt = 3 } };
        Receive(res);

        Assert.True(GUIManager.OpenWindow(open_window_type.CloakPanel, true));
        Pad_Cloak cloak = GUIManager.PadCloak;
        Assert.True(cloak.IsShow());

        // The bag opens from a screen that asks to come back when the bag closes (as the mail's
        // bag link does): PadBase closes that screen and keeps it.
        PadBase.needCallBack = true;
        Assert.True(GUIManager.OpenWindow(open_window_type.BagPanel, true));
        Assert.True(bag.IsShow());
        Assert.False(cloak.IsShow());
        Assert.Equal(23, bag.labRoleName.gameObject.layer);
        Assert.Equal("hero", bag.labRoleName.text);
        Assert.Equal("2/30", bag.labCapCount.text);
        GuiBagItem slot = bag.gbisBagItem[0];
        Assert.Equal("Healing Potion", slot.name);
        Assert.Equal("5", slot.transform.Find("LabelCount").GetComponent<UILabel>().text);

        // On its sale page (the tab's handler) a click on a slot (its UIEventListener, to the
        // handler the bag gave it) puts the item up for sale.
        bag.OnClickSale();
        slot.gameObject.SendMessage("OnClick");
        Assert.True(slot.isSelected);
        Assert.Equal("Healing Potion", bag.tfSaleTtems.GetChild(0).GetComponent<GuiBagItem>().name);

        // Hidden, the bag gives the screen back.
        bag.ShowPad(false);
        Assert.False(bag.IsShow());
        Assert.True(cloak.IsShow());
    }
}

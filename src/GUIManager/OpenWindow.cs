/*
 * Maps each window type to the name of a kept screen, then shows or hides that screen through the
 * PadBase on its game object. The lookup goes through GetPanelObj. Asking for a listed screen that
 * is not loaded yet starts its load and returns false rather than waiting, so a later call can
 * show it. ForgePanel and ForgePanelInlay both open the forge; only the inlay type passes a page.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class GUIManager
{
	// The screen that each window type opens (the forge's inlay page is the forge on page 1).
	private static readonly Dictionary<open_window_type, string> windowScreens = new Dictionary<open_window_type, string>
	{
		{ open_window_type.MainGUIPanel, "Pad_MainGUI" },
		{ open_window_type.chattingroomPanel, "ChatRoom" },
		{ open_window_type.BagPanel, "Pad_Bag" },
		{ open_window_type.SkillPanel, "Pad_Skills" },
		{ open_window_type.ForgePanel, "Pad_Forge" },
		{ open_window_type.WuxunPanel, "Pad_wuxun" },
		{ open_window_type.NPCPanel, "Pad_Npc" },
		{ open_window_type.ActivityHallPanel, "Pad_ActivityHall" },
		{ open_window_type.ComposePanel, "Pad_Compose" },
		{ open_window_type.ShopPanel, "Pad_OnlineShop" },
		{ open_window_type.PlayerShopPanel, "Pad_PlayerShop" },
		{ open_window_type.ClanPanel, "Pad_Clan" },
		{ open_window_type.RoleInfoPanel, "RoleInfoScript" },
		{ open_window_type.SystemPanel, "Pad_System" },
		{ open_window_type.Teampanel, "Pad_Team" },
		{ open_window_type.ForgePanelInlay, "Pad_Forge" },
		{ open_window_type.XunshouPanel, "Pad_Xunshou" },
		{ open_window_type.LotteryPanel, "Pad_Lottery" },
		{ open_window_type.FirstRechargePanel, "FirstRecharge" },
		{ open_window_type.CopyEnd, "pad_CopyEnd" },
		{ open_window_type.CopyGuide, "Pad_CopyGuide" },
		{ open_window_type.FriendPanel, "FriendPanel" },
		{ open_window_type.MailPanel, "Pad_mail" },
		{ open_window_type.TaskPanel, "TaskPanel" },
		{ open_window_type.MapPanel, "mapPanel" },
		{ open_window_type.CloakPanel, "Pad_Cloak" },
		{ open_window_type.TransferPanel, "Pad_Transfer" },
		{ open_window_type.CopyMapPanel, "Pad_CopyMap" },
		{ open_window_type.RankPanel, "Pad_Rank" },
		{ open_window_type.Treasure, "Pad_GetTreasure" },
		{ open_window_type.GiftPanel, "Pad_GiftPad" },
		{ open_window_type.NewServerActivePanel, "Pad_NewServerActive" },
		{ open_window_type.VipPanel, "Pad_Vip" },
		{ open_window_type.TutorialPanel, "Pad_Tutorial" },
		{ open_window_type.CloakConvertPanel, "Pad_CloakConvert" },
		{ open_window_type.ExperiencePanel, "UIExperienceTip" },
		{ open_window_type.GetItemSuessPanel, "Pad_GetItmSuccess" },
		{ open_window_type.SheildPanel, "Pad_Sheild" },
		{ open_window_type.MarryPanel, "Pad_Marry" },
		{ open_window_type.DestinyPanel, "Pad_Destiny" },
		{ open_window_type.Pad_DestinyExchange, "Pad_DestinyExchange" },
		{ open_window_type.e_dlg_taiji, "Pad_TaijiPan" }
	};

	/// <summary>
	/// Shows or hides the screen of a window type; false when it has none or it is not loaded yet.
	/// </summary>
	public static bool OpenWindow(open_window_type wt, bool isShow)
	{
		string name;
		// A null Instance means GUIManager has not woken or is gone; a type missing from
		// windowScreens returns false and loads nothing.
		if (Instance == null || !windowScreens.TryGetValue(wt, out name))
		{
			return false;
		}
		// For a listed screen that is not kept yet, this returns null and starts its load, so the
		// first call can fail while a later one succeeds.
		GameObject go = Instance.GetPanelObj(name);
		// Any script that derives from PadBase is found here; a loaded screen without one still
		// yields false.
		PadBase pad = go != null ? go.GetComponent<PadBase>() : null;
		if (pad == null)
		{
			return false;
		}
		// ForgePanelInlay shares "Pad_Forge" with ForgePanel, and only this type passes page 1, so
		// the forge opens on its inlay page.
		if (wt == open_window_type.ForgePanelInlay)
		{
			pad.ShowPad(isShow, 1);
		}
		else
		{
			pad.ShowPad(isShow);
		}
		// True once ShowPad has been called, whether it showed or hid the screen.
		return true;
	}
}

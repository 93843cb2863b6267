using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The registry through which every screen is reached. Each screen is loaded once from its UI
/// bundle (named after the script that the screen's prefab carries), copied hidden under
/// "UI Root/Camera" with its game object named as the game names it, and kept. The static getters
/// (one per screen, in the partial files under GUIManager/) hand out the kept screen, or null while
/// it still loads; ShowPad shows and hides it.
/// </summary>
public partial class GUIManager : MonoBehaviour
{
	public static bool OPENO_ACTIVITY = true;

	public TitleShow titleShow;

	// The screens: the name of each screen's game object, and the script of its prefab.
	private static readonly Dictionary<string, string> screenScripts = new Dictionary<string, string>
	{
		{ "Pad_MainGUI", "Pad_MainGUI" },
		{ "Pad_CopyGuide", "CopyGuidePanel" },
		{ "Pad_OnlineShop", "OnlineShop" },
		{ "Pad_Skills", "PlayerSkills" },
		{ "Pad_CopyMap", "Pad_CopyMap" },
		{ "Pad_GetTreasure", "Pad_GetTreasure" },
		{ "Panel_HeadsDisplay", "HeadsDisplay" },
		{ "Pad_Marry", "Pad_Marry" },
		{ "Pad_Bag", "BagPad" },
		{ "Pad_ActivityHall", "ActivityHall" },
		{ "TaskPanel", "TaskPanel" },
		{ "Pad_Compose", "ComposePanel" },
		{ "Pad_Clan", "ClanPanel" },
		{ "ChatRoom", "ChatRoom" },
		{ "Pad_Cloak", "Pad_Cloak" },
		{ "Pad_CutScene", "Pad_cutscene" },
		{ "Pad_mail", "mailPanel" },
		{ "Pad_Rank", "pad_rank" },
		{ "Pad_GiftPad", "Pad_GiftBag" },
		{ "Pad_Sheild", "Pad_Sheild" },
		{ "Pad_Forge", "ForgePanel" },
		{ "Pad_wuxun", "pad_Wuxun" },
		{ "Pad_CrossServiceHall", "Pad_CrossServiceHall" },
		{ "Pad_NewServerActive", "Pad_NewServerActive" },
		{ "Pad_PlayerShop", "PlayerShopPanel" },
		{ "Pad_System", "pad_system" },
		{ "Pad_FestivalActive", "Pad_FestivalActive" },
		{ "Pad_Team", "TeamScript" },
		{ "Pad_GodFeather", "GodFeatherPanel" },
		{ "pad_CopyEnd", "CopyEndPanel" },
		{ "Pad_ChargeBack", "Pad_ChargeBack" },
		{ "mapPanel", "mapPanel" },
		{ "PlayCrapsPanel", "PlayCrapsPanel" },
		{ "FriendPanel", "FriendPanel" },
		{ "Pad_Transfer", "Pad_Transfer" },
		{ "Pad_Lottery", "LotteryPanel" },
		{ "Pad_Trade", "Pad_Trade" },
		{ "Pad_SevenTarget", "Pad_SevenTarget" },
		{ "Pad_TaijiPan", "Pad_TaijiPan" },
		{ "Pad_ScriptEnter", "GUIScriptEnter" },
		{ "Pad_Npc", "pad_npc" },
		{ "RoleInfoScript", "RoleInfoScript" },
		{ "Pad_QA", "Pad_QA" },
		{ "EffectManager", "EffectManager" },
		{ "UIExperienceTip", "UIExperienceTip" },
		{ "Pad_CbActive", "Pad_CbAcitve" },
		{ "Pad_BossInfo", "Pad_BossInfo" },
		{ "Pad_Tutorial", "Pad_Tutorial" },
		{ "Pad_GetItmSuccess", "GetItmSuccess" },
		{ "Pad_CloakConvert", "CloakConvert" },
		{ "Pad_SceneName", "PadSceneName" },
		{ "Pad_Xunshou", "XunshouScript" },
		{ "Pad_SuperForge", "Pad_SuperForge" },
		{ "FirstRecharge", "FirstRecharge" },
		{ "Pad_changeName", "Pad_changeName" },
		{ "Pad_BlackTalk", "Pad_BlackTalk" },
		{ "pad_SkillBook", "pad_SkillBook" },
		{ "Pad_DestinyExchange", "Pad_DestinyExchange" },
		{ "Pad_TeamConfirm", "Pad_TeamConfirm" },
		{ "Pad_ActiveConvert", "Pad_ActiveConvert" },
		{ "Pad_GetStronger", "Pad_GetStronger" },
		{ "Pad_Destiny", "Pad_Destiny" },
		{ "Pad_Vip", "Pad_Vip" },
		{ "Pad_ChoseCamp", "Pad_ChoseCamp" }
	};

	private readonly Dictionary<string, GameObject> screens = new Dictionary<string, GameObject>();

	private readonly List<string> loading = new List<string>();

	public static GUIManager Instance { get; private set; }

	private void Awake()
	{
		Instance = this;
	}

	private void Start()
	{
		foreach (string name in screenScripts.Keys)
		{
			LoadScreen(name);
		}
	}

	private void OnDestroy()
	{
		if (Instance == this)
		{
			Instance = null;
		}
	}

	/// <summary>
	/// The kept screen of that name as its script T; null before GUIManager starts or while the
	/// screen loads (its load is started if it is not under way).
	/// </summary>
	private static T Screen<T>(string name) where T : Component
	{
		if (Instance == null)
		{
			return null;
		}
		GameObject go = Instance.GetPanelObj(name);
		return go != null ? go.GetComponent<T>() : null;
	}

	/// <summary>
	/// The game object of the screen of that name, or of another panel by that name under
	/// "UI Root/Camera".
	/// </summary>
	public GameObject GetPanelObj(string name)
	{
		GameObject go;
		if (screens.TryGetValue(name, out go) && go != null)
		{
			return go;
		}
		if (LoadScreen(name))
		{
			return null;
		}
		return GameObject.Find("UI Root/Camera/" + name);
	}

	/// <summary>
	/// Starts loading a screen of the list unless it is kept or under way; false for a name that
	/// is no screen of the list.
	/// </summary>
	private bool LoadScreen(string name)
	{
		if (!screenScripts.ContainsKey(name))
		{
			return false;
		}
		if (!loading.Contains(name) && !screens.ContainsKey(name))
		{
			loading.Add(name);
			StartCreating(name);
		}
		return true;
	}

	// Starts a screen's load (GUIManager/CreateScreen.cs).
	partial void StartCreating(string name);
}

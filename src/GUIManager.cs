using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The registry through which every screen is reached. Each screen is loaded once from its UI
/// bundle (named as the game names its UI bundles: the screen's name in lower case, e.g.
/// "pad_bag"), its prefab carrying the screen's script, copied hidden under
/// "UI Root/Camera" with its game object named as the game names it, and kept. The static getters
/// (one per screen, in the partial files under GUIManager/) hand out the kept screen, or null while
/// it still loads; ShowPad shows and hides it.
/// </summary>
public partial class GUIManager : MonoBehaviour
{
	public static bool OPENO_ACTIVITY = true;

	public TitleShow titleShow;

	// The screens: the name of each screen's game object, and the script of its prefab.
	private static readonly Dictionary<string, System.Type> screenScripts = new Dictionary<string, System.Type>
	{
		{ "Pad_MainGUI", typeof(Pad_MainGUI) },
		{ "Pad_CopyGuide", typeof(CopyGuidePanel) },
		{ "Pad_OnlineShop", typeof(OnlineShop) },
		{ "Pad_Skills", typeof(PlayerSkills) },
		{ "Pad_CopyMap", typeof(Pad_CopyMap) },
		{ "Pad_GetTreasure", typeof(Pad_GetTreasure) },
		{ "Panel_HeadsDisplay", typeof(HeadsDisplay) },
		{ "Pad_Marry", typeof(Pad_Marry) },
		{ "Pad_Bag", typeof(BagPad) },
		{ "Pad_ActivityHall", typeof(ActivityHall) },
		{ "TaskPanel", typeof(TaskPanel) },
		{ "Pad_Compose", typeof(ComposePanel) },
		{ "Pad_Clan", typeof(ClanPanel) },
		{ "ChatRoom", typeof(ChatRoom) },
		{ "Pad_Cloak", typeof(Pad_Cloak) },
		{ "Pad_CutScene", typeof(Pad_cutscene) },
		{ "Pad_mail", typeof(mailPanel) },
		{ "Pad_Rank", typeof(pad_rank) },
		{ "Pad_GiftPad", typeof(Pad_GiftBag) },
		{ "Pad_Sheild", typeof(Pad_Sheild) },
		{ "Pad_Forge", typeof(ForgePanel) },
		{ "Pad_wuxun", typeof(pad_Wuxun) },
		{ "Pad_CrossServiceHall", typeof(Pad_CrossServiceHall) },
		{ "Pad_NewServerActive", typeof(Pad_NewServerActive) },
		{ "Pad_PlayerShop", typeof(PlayerShopPanel) },
		{ "Pad_System", typeof(pad_system) },
		{ "Pad_FestivalActive", typeof(Pad_FestivalActive) },
		{ "Pad_Team", typeof(TeamScript) },
		{ "Pad_GodFeather", typeof(GodFeatherPanel) },
		{ "pad_CopyEnd", typeof(CopyEndPanel) },
		{ "Pad_ChargeBack", typeof(Pad_ChargeBack) },
		{ "mapPanel", typeof(mapPanel) },
		{ "FriendPanel", typeof(FriendPanel) },
		{ "Pad_Transfer", typeof(Pad_Transfer) },
		{ "Pad_Lottery", typeof(LotteryPanel) },
		{ "Pad_Trade", typeof(Pad_Trade) },
		{ "Pad_SevenTarget", typeof(Pad_SevenTarget) },
		{ "Pad_TaijiPan", typeof(Pad_TaijiPan) },
		{ "Pad_ScriptEnter", typeof(GUIScriptEnter) },
		{ "Pad_Npc", typeof(pad_npc) },
		{ "RoleInfoScript", typeof(RoleInfoScript) },
		{ "Pad_QA", typeof(Pad_QA) },
		{ "EffectManager", typeof(EffectManager) },
		{ "UIExperienceTip", typeof(UIExperienceTip) },
		{ "Pad_CbActive", typeof(Pad_CbAcitve) },
		{ "Pad_BossInfo", typeof(Pad_BossInfo) },
		{ "Pad_Tutorial", typeof(Pad_Tutorial) },
		{ "Pad_GetItmSuccess", typeof(GetItmSuccess) },
		{ "Pad_CloakConvert", typeof(CloakConvert) },
		{ "Pad_SceneName", typeof(PadSceneName) },
		{ "Pad_Xunshou", typeof(XunshouScript) },
		{ "Pad_SuperForge", typeof(Pad_SuperForge) },
		{ "FirstRecharge", typeof(FirstRecharge) },
		{ "Pad_changeName", typeof(Pad_changeName) },
		{ "Pad_BlackTalk", typeof(Pad_BlackTalk) },
		{ "pad_SkillBook", typeof(pad_SkillBook) },
		{ "Pad_DestinyExchange", typeof(Pad_DestinyExchange) },
		{ "Pad_TeamConfirm", typeof(Pad_TeamConfirm) },
		{ "Pad_ActiveConvert", typeof(Pad_ActiveConvert) },
		{ "Pad_GetStronger", typeof(Pad_GetStronger) },
		{ "Pad_Destiny", typeof(Pad_Destiny) },
		{ "Pad_Vip", typeof(Pad_Vip) },
		{ "Pad_ChoseCamp", typeof(Pad_ChoseCamp) }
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

	/// <summary>
	/// The screens that it loaded go with it (a role change destroys it and reloads the screens): at
	/// once, the main screen last, while it still hands them out (their OnDisable and Update read
	/// the main screen).
	/// </summary>
	private void OnDestroy()
	{
		List<GameObject> gone = new List<GameObject>(screens.Values);
		GameObject main;
		if (screens.TryGetValue("Pad_MainGUI", out main))
		{
			gone.Remove(main);
			gone.Add(main);
		}
		foreach (GameObject go in gone)
		{
			if (go != null)
			{
				DestroyImmediate(go);
			}
		}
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

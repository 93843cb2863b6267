/*
 * Shows, hides and orders NGUI pads, and makes sure each pad's atlases and fonts are loaded before
 * it appears. ShowPad is the main entry point. Showing a pad runs CheckAtlasAndFonts, which hides
 * the other tracked pads and then either loads missing assets in the CheckAtlas coroutine,
 * activating the pad from its callback, or hands the check to LuaPanelManager. Hiding deactivates
 * the GameObject, which runs OnDisable to release atlas and font entries and restore any pad held
 * in cachePb. All pads share static state: activePadBaseList, the depth order in ListPads used by
 * DoDepth and LinkFace, and the cachePb/callback pair armed by needCallBack.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using XLua;

public class PadBase : MonoBehaviour
{
	/// <summary>
	/// Pad that HideActivePad leaves visible; LinkFace also uses it as the fallback pick when no
	/// other pad qualifies.
	/// </summary>
	public static PadBase mainGUI;
	/// <summary>
	/// Runs once, in OnDisable, when a different pad closes while cachePb is set; OnDisable then
	/// clears it.
	/// </summary>
	public static System.Action callback;
	/// <summary>
	/// Set by ShowPad to the first pad shown after needCallBack was raised. When another pad is
	/// later disabled, this pad is shown again.
	/// </summary>
	public static PadBase cachePb;
	public static bool needCallBack;
	[DoNotToLua]
	public static List<PadBase> activePadBaseList = new List<PadBase>();
	/// <summary>
	/// Assigned the same list instance as activePadBaseList, so both names see the same entries.
	/// ShowPad reads it when deciding whether to restore the joystick.
	/// </summary>
	public static List<PadBase> activePadBaseListClone = new List<PadBase>();
	[SerializeField]
	private GameObject[] ReusePrefabs;
	[SerializeField]
	private TextAsset assertScript;
	[DoNotToLua]
	public string luaModelName;
	[DoNotToLua]
	public bool initedLuaScript;
	[HideInInspector]
	public UnityObjectDictionary unityObjects = new UnityObjectDictionary();
	[DoNotToLua]
	public UIAtlas[] allAtlas = new UIAtlas[0];
	[DoNotToLua]
	public UIFont[] allFonts = new UIFont[0];
	[DoNotToLua]
	public PopListFont[] allPopFont = new PopListFont[0];
	public bool isOne = true;
	/// <summary>
	/// Pads that show the shared title bar while open. Names with "(Clone)" match copies made by
	/// Instantiate, which adds that suffix.
	/// </summary>
	private string[] showTitleObjName = new string[30]
	{
		"Pad_CloakConvert",
		"Pad_Lottery",
		"Pad_Cloak",
		"Pad_ActivityHall",
		"Pad_Bag",
		"Pad_Skills",
		"Pad_Forge",
		"Pad_wuxun",
		"Pad_Compose",
		"Pad_OnlineShop",
		"Pad_PlayerShop",
		"Pad_Transfer",
		"Pad_Clan",
		"Pad_Team",
		"Pad_CopyMap",
		"Pad_Rank",
		"Pad_Xunshou",
		"Pad_GetTreasure",
		"Pad_GiftPad",
		"Pad_NewServerActive(Clone)",
		"Pad_NewServerActive",
		"Pad_FestivalActive",
		"Pad_FestivalActive(Clone)",
		"Pad_Sheild",
		"Pad_CrossServiceHall",
		"Pad_ChargeBack",
		"Pad_CbActive",
		"Pad_SuperForge",
		"Pad_Marry",
		"Pad_GodFeather"
	};
	/// <summary>
	/// Pads whose showing does not close the other tracked pads in CheckAtlasAndFonts.
	/// </summary>
	private string[] noHidePanel = new string[12]
	{
		"Pad_MainGUI",
		"ToolTipsManager",
		"Panel_HeadTextDisplay",
		"Panel_HeadsDisplay",
		"Pad_ScriptEnter",
		"Pad_Tutorial",
		"EffectManager",
		"MobileInfo",
		"Pad_CopyGuide",
		"Pad_GetItmSuccess",
		"Pad_SceneName",
		"pad_CopyEnd"
	};
	/// <summary>
	/// Pads left open when another pad clears the active list.
	/// </summary>
	private string[] persistPanel = new string[1] { "Pad_CutScene" };
	[DoNotToLua]
	public static PadBase FocusPad;
	[SerializeField]
	private bool _isFixationDepth;
	[SerializeField]
	private int _depth;
	private Rect _rootRect = new Rect(0f, 0f, 0f, 0f);
	private Dictionary<PadBase, int> allFace = new Dictionary<PadBase, int>();
	[DoNotToLua]
	private static readonly List<PadBase> ListPads = new List<PadBase>();
	/// <summary>
	/// Pads that play no close sound when hidden.
	/// </summary>
	private string[] noSoundPanel = new string[9] { "Pad_MainGUI", "Panel_HeadTextDisplay", "Panel_HeadsDisplay", "Pad_CutScene", "Pad_Tutorial", "Pad_SceneName", "Pad_CopyGuide", "ToolTipsManager", "pad_CopyEnd" };

    /// <summary>
    /// The index is 1-based: index 1 returns element 0. Zero, negative or out-of-range indices
    /// return null, as does an empty array.
    /// </summary>
    public GameObject GetPrefabs(int index)
	{
		if (ReusePrefabs.Length == 0)
		{
			return null;
		}
		if (index < 1 || index > ReusePrefabs.Length)
		{
			return null;
		}
		return ReusePrefabs[index - 1];
	}

	public virtual void InitScript()
	{
	}

	public void UpdateValue()
	{
	}

	public void OnUnload()
	{
		// Clears the init flag only for pads bound to a Lua module name.
		if (!string.IsNullOrEmpty(luaModelName))
		{
			initedLuaScript = false;
		}
	}

    protected virtual void Awake()
    {

    }

    protected virtual void Start()
	{
	}

	protected virtual void OnEnable()
	{
		if (gameObject.name == "Pad_MainGUI")
		{
			try
			{
				// The coroutine runs on SystemManager, so it keeps loading even if this pad is
				// deactivated before it finishes.
				SystemManager.instance.StartCoroutine(CheckAtlas());
                if (Array.IndexOf(noHidePanel, gameObject.name) == -1 && gameObject.name != "Pad_Npc")
				{
					for (int i = 0; i < activePadBaseList.Count; i++)
					{
						
                        if (Array.IndexOf(persistPanel, activePadBaseList[i].gameObject.name) == -1)
						{
                            activePadBaseList[i].ShowPad(false);
						}
					}
					activePadBaseList.Clear();
					if (!activePadBaseList.Contains(this))
					{
						activePadBaseList.Add(this);
					}
					activePadBaseListClone = activePadBaseList;
				}
			}
			catch (Exception e)
			{
				Debug.Log(luaModelName + ".OnEnable error " + e.ToString());
				throw;
			}
		}
	}

	protected virtual void CheckAtlasAndFonts(Action act = null)
	{
		// The main GUI checks its assets in OnEnable instead.
		if (gameObject.name == "Pad_MainGUI")
		{
			return;
		}
		try
		{
            // Unless this pad is exempt, every other tracked pad is hidden except persistent ones,
            // and this pad becomes the only tracked pad.
            if (Array.IndexOf(noHidePanel, gameObject.name) == -1 && gameObject.name != "Pad_Npc")
            {
                for (int i = 0; i < activePadBaseList.Count; i++)
                {
                    if (Array.IndexOf(persistPanel, activePadBaseList[i].gameObject.name) == -1)
                    {
                        activePadBaseList[i].ShowPad(false);
                    }
                }
                activePadBaseList.Clear();
                if (!activePadBaseList.Contains(this))
                {
                    activePadBaseList.Add(this);
                }
                activePadBaseListClone = activePadBaseList;
            }
            // Only the coroutine branch receives act. On the LuaPanelManager branch, act is never
            // called from here.
            if (luaModelName == string.Empty || luaModelName == "Pad_MainGUI")
			{
				SystemManager.instance.StartCoroutine(CheckAtlas(act));
            }
			else
			{

				LuaPanelManager.CheckAtlas(luaModelName);
			}
		}
		catch (Exception e)
		{
			Debug.Log(luaModelName + ".OnEnable error " + e.ToString());
			throw;
		}
	}

	/// <summary>
	/// Registers with the cache, flagged true, each atlas that already has a textured material or a
	/// replacement. It does the same for each font that is either backed by a dynamic font or is a
	/// bitmap font with a textured material. Entries that fail these checks are skipped.
	/// </summary>
	public void InitialCacheLoadAtlasInfo()
	{
		for (int i = 0; i < allAtlas.Length; i++)
		{
			if (allAtlas[i] != null && ((allAtlas[i].spriteMaterial != null && allAtlas[i].spriteMaterial.mainTexture != null) || allAtlas[i].replacement != null))
			{
				LuaPanelManager.Instance.SetLoadedAtlasAndFontToCache(allAtlas[i].name.ToLower(), allAtlas[i], true);
			}
		}
		for (int j = 0; j < allFonts.Length; j++)
		{
			if (allFonts[j] != null && (allFonts[j].dynamicFont != null || (allFonts[j].bmFont != null && allFonts[j].material != null && allFonts[j].material.mainTexture != null)))
			{
				LuaPanelManager.Instance.SetLoadedAtlasAndFontToCache(allFonts[j].name.ToLower(), allFonts[j], true);
			}
		}
	}

	protected virtual void OnDisable()
	{
		// Does nothing outside play mode or before LuaPanelManager exists.
		if (LuaPanelManager.Instance == null || !Application.isPlaying)
		{
			return;
		}
		try
		{
			activePadBaseList.Remove(this);
			if (LuaPanelManager.Instance != null)
			{
				for (int i = 0; i < allAtlas.Length; i++)
				{
					if (allAtlas[i] != null)
					{
						// Asset entries are looked up by lowercase name, the same key used when
						// they were loaded and cached.
						LuaPanelManager.AtlasDownloadInfo atlas = LuaPanelManager.Instance.GetAtlas(allAtlas[i].name.ToLower());
						if (atlas != null && atlas.IsUnLoad)
						{
							atlas.Unload(false);
							atlas.CanDestroySelf = true;
						}
					}
				}
				for (int j = 0; j < allFonts.Length; j++)
				{
					if (allFonts[j] != null)
					{
						LuaPanelManager.AtlasDownloadInfo atlas2 = LuaPanelManager.Instance.GetAtlas(allFonts[j].name.ToLower());
						if (atlas2 != null && atlas2.IsUnLoad)
						{
							// A reference count of 1 or less is logged as an error, but the entry
							// is still unloaded.
							if (atlas2.referenceCount <= 1)
							{
								Debug.LogError(allFonts[j].name.ToLower() + "  ===ref is null");
							}
							atlas2.Unload(false);
							atlas2.CanDestroySelf = true;
						}
					}
				}
			}
		}
		catch (Exception e)
		{
			Debug.LogError(luaModelName + ".OnDisable error " + e.ToString());
			throw;
		}
		if (NeedCheckSelfRedPoint())
		{
			GUIManager.MainGUIPanel.CheckSelfRedPoint();
		}
		if (showTitleObjName.Contains(gameObject.name))
		{
			GUIManager.Instance.titleShow.ShowTitle(isShow: false);
		}
		// Cached-pad handoff: if another pad was cached, this pad closes, the cached pad reopens
		// and the callback fires once. If the cached pad is this pad, both fields are cleared
		// without firing the callback. Pad_SceneName never takes part.
		if (cachePb != null && gameObject.name != "Pad_SceneName")
		{
			ShowPad(isShow: false);
			if (cachePb != this)
			{
				cachePb.ShowPad(isShow: true);
				cachePb = null;
				if (callback != null)
				{
					callback();
					callback = null;
				}
			}
			else
			{
				cachePb = null;
				callback = null;
			}
		}
	}

	/// <summary>
	/// Returns false for three named pads, when MapManager is missing, and on a cut-scene map.
	/// Otherwise it returns true.
	/// </summary>
	private bool NeedCheckSelfRedPoint()
	{
		if (gameObject.name.Equals("Pad_CutScene") || gameObject.name.Equals("Pad_mail") || gameObject.name.Equals("Pad_System"))
		{
			return false;
		}
		if (MapManager.Instance == null)
		{
			return false;
		}
		if (MapManager.Instance.IsCurmapCutSceneMap(false))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// When dynamic loading is enabled, each atlas or font without a usable texture is loaded one
	/// at a time. Each yield waits for its load to finish, and the result, possibly null, becomes
	/// the asset's replacement. Assets that are already usable are cached with flag false. Every
	/// loadCount increment is matched by a loadedCount increment after its wait, so act runs once
	/// all loads finish. When dynamic loading is disabled, act runs at once.
	/// </summary>
	private IEnumerator CheckAtlas(Action act = null)
	{
		if (SystemManager.instance != null && !SystemManager.instance.disableDynamicLoadAtlas)
		{
			int loadCount = 0;
			int loadedCount = 0;
			for (int i = 0; i < allAtlas.Length; i++)
			{
				UIAtlas atlas = allAtlas[i];
				if (atlas == null)
				{
					continue;
				}
				if (atlas.spriteMaterial == null || atlas.spriteMaterial.mainTexture == null)
				{
					UIAtlas loadedAtlas = null;
					if (LuaPanelManager.Instance != null)
					{
						loadCount++;
						yield return LuaPanelManager.Instance.StartCoroutine(LuaPanelManager.Instance.LoadAtlas<UIAtlas>(atlas.name.ToLower(), delegate (UIAtlas obj)
						{
							if (obj == null)
							{
								Debug.LogError("xiazai shibai===" + atlas.name.ToLower());
							}
							loadedAtlas = obj;
						}));
						atlas.replacement = loadedAtlas;
						loadedCount++;
					}
				}
				else
				{
					LuaPanelManager.Instance.SetLoadedAtlasAndFontToCache(atlas.name.ToLower(), atlas, false);
				}
			}
			for (int j = 0; j < allFonts.Length; j++)
			{
				UIFont font = allFonts[j];
				if (font == null)
				{
					continue;
				}
				// A dynamic font needs a dynamic font source; a bitmap font needs bmFont plus a
				// material with a texture.
				if ((font.isDynamic && font.dynamicFont == null) || (!font.isDynamic && (font.bmFont == null || font.material == null || font.material.mainTexture == null)))
				{
					UIFont loadedFont = null;
					loadCount++;
					yield return LuaPanelManager.Instance.StartCoroutine(LuaPanelManager.Instance.LoadAtlas<UIFont>(font.name.ToLower(), delegate (UIFont obj)
					{
						loadedFont = obj;
					}));
					font.replacement = loadedFont;
					loadedCount++;
				}
				else
				{
					LuaPanelManager.Instance.SetLoadedAtlasAndFontToCache(font.name.ToLower(), font, false);
				}
			}
			if (loadedCount == loadCount && act != null)
			{
				act();
				act = null;
			}
		}
		else
		{
			if (act != null)
			{
				act();
			}
			act = null;
		}
	}

	[DoNotToLua]
    public static PadBase HoverPad
    {
        // Always null.
        get
        {
            return null;
        }
    }

    private bool IsFixationDepth()
	{
		return _isFixationDepth;
	}

	public int Depth
	{
		get
		{
			return _depth;
		}
		set
		{
			_depth = value;
		}
	}

	[DoNotToLua]
	public void BringForward(GameObject go)
	{
		if (Application.isPlaying)
		{
			DoDepth(this);
		}
	}

	[DoNotToLua]
	public static void DoDepth(PadBase pad)
	{
		FocusPad = pad;
		ListPads.Remove(pad);
		ListPads.Add(pad);
		int depth = 10;
		for (int i = ListPads.Count - 1; i >= 0; i--)
		{
			if (ListPads[i] == null)
			{
				ListPads.Remove(ListPads[i]);
				continue;
			}
			if (!ListPads[i].IsFixationDepth())
			{
				ListPads[i].Depth = depth--;
			}
		}
	}

	/// <summary>
	/// With a root UIPanel, every panel is shifted so the root lands on adjustment and relative
	/// offsets are kept. Example: root 5, child 7, adjustment 20 gives 20 and 22; returns 1.
	/// Without one, adjustment is added to every widget; returns 2. A null go returns 0.
	/// </summary>
	private static int AdjustDepth(GameObject go, int adjustment)
	{
		if (go != null)
		{
			UIPanel rootPanel = go.GetComponent<UIPanel>();
			if (rootPanel != null)
			{
				int depth = rootPanel.depth;
				UIPanel[] panels = go.GetComponentsInChildren<UIPanel>(includeInactive: true);
				foreach (UIPanel panel in panels)
				{
					panel.depth = panel.depth - depth + adjustment;
				}
				return 1;
			}
			UIWidget[] widgets = go.GetComponentsInChildren<UIWidget>(includeInactive: true);
			int i = 0;
			for (int count = widgets.Length; i < count; i++)
			{
				UIWidget widget = widgets[i];
				widget.depth += adjustment;
			}
			return 2;
		}
		return 0;
	}

	protected static void SetFalsToolTip()
	{
	}

	public void DelayAction(YieldInstruction yieldDelay, Action inTimeAction, Action onTimeAction)
	{
		StartCoroutine(DoAction(yieldDelay, inTimeAction, onTimeAction));
	}

	/// <summary>
	/// Starts a second coroutine that flips isEnd when yieldDelay completes. Until then
	/// inTimeAction runs once per frame, and onTimeAction runs after. Both coroutines run on this
	/// pad, so deactivating it stops them.
	/// </summary>
	private IEnumerator DoAction(YieldInstruction yieldDelay, Action inTimeAction, Action onTimeAction)
	{
		bool isEnd = false;
		DelayAction(yieldDelay, delegate
		{
			isEnd = true;
		});
		while (!isEnd)
		{
			if (inTimeAction != null)
			{
				inTimeAction();
			}
			yield return null;
		}
		if (onTimeAction != null)
		{
			onTimeAction();
		}
	}

	public void DelayAction(YieldInstruction yieldDelay, Action action)
	{
		StartCoroutine(DoAction(yieldDelay, action));
	}

	private IEnumerator DoAction(YieldInstruction yieldDelay, Action action)
	{
		yield return yieldDelay;
		action();
	}

	public void DelayAction(Func<bool> funcBool, Action action)
	{
		StartCoroutine(DoAction(funcBool, action));
	}

	private IEnumerator DoAction(Func<bool> funcBool, Action action)
	{
		while (!funcBool())
		{
			yield return null;
		}
		action();
	}

	public void DelayAction(GameObject go, Func<bool> funcBool, Action action)
	{
		StartCoroutine(DoAction(go, funcBool, action));
	}

	/// <summary>
	/// Stops waiting, and skips action, once go is destroyed.
	/// </summary>
	private IEnumerator DoAction(GameObject go, Func<bool> funcBool, Action action)
	{
		while (go != null && !funcBool())
		{
			yield return null;
		}
		if (go != null)
		{
			action();
		}
	}

	public void DelayAction(int framTimes, Action action)
	{
		// Runs on GUIManager, so it survives this pad being deactivated. Example: framTimes 2 runs
		// action two frames later; zero or less runs it immediately.
		GUIManager.Instance.StartCoroutine(DoAction(framTimes, action));
	}

	private IEnumerator DoAction(int framTimes, Action action)
	{
		while (framTimes > 0)
		{
			yield return null;
			framTimes--;
		}
		action();
	}

	private void HideActivePad()
	{
		HideAllPadBut(mainGUI);
	}

	public void HideActivePadButTutorial()
	{
	}

	public void HidePadButTaskTalk()
	{
	}

	/// <summary>
	/// Walks ListPads and hides every shown pad that is not in pads.
	/// </summary>
	private void HideAllPadBut(params PadBase[] pads)
	{
		for (int i = 0; i < ListPads.Count; i++)
		{
			PadBase pad = ListPads[i];
			if (Array.Exists(pads, delegate (PadBase padTemp)
			{
				return padTemp == pad;
			}))
			{
				continue;
			}
			if (pad.IsShow())
			{
				pad.ShowPad(isShow: false);
			}
		}
	}

	/// <summary>
	/// Reuses the GameObject's tweener of type T or adds one, lets the caller set its from/to
	/// values, then restarts it from the beginning.
	/// </summary>
	public void PlayUiTweener<T>(GameObject go, Action<T> actionSetFromTo) where T : UITweener
	{
		T val = go.GetComponent<T>();
		if (val == null)
		{
			val = go.AddComponent<T>();
		}
		actionSetFromTo(val);
		val.ResetToBeginning();
		val.PlayForward();
	}

	public GameObject AddUiTweener<T>(GameObject prefab, Action<T> actionSetFromTo) where T : UITweener
	{
		// The prefab is wrapped in a new object named after T. Both go on layer 23, the same layer
		// ShowPad moves pad children onto, under the camera that renders that layer. The tweener
		// is added to the wrapper and configured but not played.
		GameObject wrapper = new GameObject($"{typeof(T)}");
		wrapper.layer = 23;
		prefab.layer = 23;
		prefab.transform.parent = wrapper.transform;
		wrapper.transform.parent = NGUITools.FindCameraForLayer(23).transform;
		prefab.transform.localPosition = Vector3.zero;
		prefab.transform.localScale = Vector3.one;
		wrapper.transform.localPosition = Vector3.zero;
		wrapper.transform.localScale = Vector3.one;
		T tweener = wrapper.AddComponent<T>();
		actionSetFromTo(tweener);
		return wrapper;
	}

	[DoNotToLua]
	public Rect RootRect
	{
		// The value is worked out once from widget bounds and cached. An all-zero rect means "not
		// yet measured", so resetting _rootRect to default(Rect) forces a fresh measure. The setter changes
		// only the position and keeps the cached size.
		get
		{
			if (_rootRect != new Rect(0f, 0f, 0f, 0f))
			{
				return _rootRect;
			}
			Rect rootRect = _rootRect;
			Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(base.transform, base.transform);
			rootRect.width = bounds.size.x;
			rootRect.height = bounds.size.y;
			rootRect.x = base.transform.localPosition.x;
			rootRect.y = base.transform.localPosition.y;
			_rootRect = rootRect;
			return rootRect;
		}
		set
		{
			_rootRect = new Rect(value.x, value.y, _rootRect.width, _rootRect.height);
		}
	}

	/// <summary>
	/// Lays pads out side by side by group value from allFace. It returns unless this pad has a
	/// non-negative group, and only considers active pads in ListPads with a non-negative group.
	/// </summary>
	protected void LinkFace(bool isChange)
	{
		if (!allFace.ContainsKey(this))
		{
			return;
		}
		if (allFace[this] < 0)
		{
			return;
		}
		Dictionary<PadBase, int> dictionary = new Dictionary<PadBase, int>();
		for (int i = 0; i < ListPads.Count; i++)
		{
			PadBase padBase = ListPads[i];
			if (!(padBase != null) || !padBase.gameObject.activeSelf)
			{
				continue;
			}
			int value = -1;
			if (allFace.TryGetValue(padBase, out value))
			{
				if (value >= 0)
				{
					dictionary.Remove(padBase);
					dictionary.Add(padBase, value);
				}
			}
		}
		float totalWidth = 0f;
		if (base.gameObject.activeSelf)
		{
			// Group 0 takes the screen alone: all other grouped pads are hidden and this pad's
			// cached rect is reset.
			if (allFace[this] == 0)
			{
				foreach (KeyValuePair<PadBase, int> item in dictionary)
				{
					PadBase key = item.Key;
					if (key != this && key.gameObject.activeSelf)
					{
						key.ShowPad(isShow: false);
					}
				}
				_rootRect = default(Rect);
				return;
			}
			foreach (KeyValuePair<PadBase, int> item in dictionary)
			{
				PadBase key = item.Key;
				int value = item.Value;
				// Other pads in the same group, or in group 0, are hidden. Group 2 pads are never
				// hidden by this step.
				if (key != this && (value == allFace[this] || value == 0) && value != 2 && key.gameObject.activeSelf)
				{
					key.ShowPad(isShow: false);
				}
			}
			int lowestDepth = 10;
			PadBase lowestPad = mainGUI;
			totalWidth = (from formInstance in dictionary
				where formInstance.Key.gameObject.activeSelf
				select formInstance.Key.RootRect.width).Sum();
			int passes;
			// While the summed width exceeds the screen, the lowest-Depth pad is dropped and
			// hidden only if its depth is below 10, the top depth DoDepth assigns. Example: on a
			// 1280-wide screen, widths 600, 500 and 400 at depths 10, 9 and 8 sum to 1500, so the
			// depth-8 pad goes and the total becomes 1100.
			for (passes = 0; totalWidth > Screen.width && passes < 300; passes++)
			{
				if (passes > 300)
				{
					Debug.LogError(" padBase linkFace wrong!!");
				}
				lowestDepth = 10;
				lowestPad = mainGUI;
				foreach (KeyValuePair<PadBase, int> item in dictionary)
				{
					PadBase key = item.Key;
					if (key.Depth <= lowestDepth)
					{
						lowestPad = key;
						lowestDepth = key.Depth;
					}
				}
				dictionary.Remove(lowestPad);
				if (lowestPad.gameObject.activeSelf && lowestDepth < 10)
				{
					lowestPad.ShowPad(isShow: false);
				}
				totalWidth -= lowestPad.RootRect.width;
			}
		}
		else
		{
			totalWidth = (from formInstance in dictionary
				where formInstance.Key.gameObject.activeSelf
				select formInstance.Key.RootRect.width).Sum();
		}
		List<PadBase> rowPads = new List<PadBase>();
		Dictionary<PadBase, int> remaining = dictionary.ToDictionary((KeyValuePair<PadBase, int> dic) => dic.Key, (KeyValuePair<PadBase, int> dic) => dic.Value);
		float maxHeight = 0f;
		int picks = 0;
		// Makes up to 10 picks, each the active remaining pad with the lowest group value. A pick
		// joins the row unless it is mainGUI or a pad of the same runtime type is already in it,
		// so rowPads ends up in ascending group order.
		while (remaining.Count > 0 && picks < 10)
		{
			PadBase candidate = mainGUI;
			int lowestGroup = 99;
			foreach (KeyValuePair<PadBase, int> item in remaining)
			{
				PadBase key = item.Key;
				int value = item.Value;
				if (key.gameObject.activeSelf && value < lowestGroup)
				{
					lowestGroup = value;
					candidate = key;
				}
			}
			PadBase orderForm = candidate;
			if (!Array.Exists(rowPads.ToArray(), (PadBase formbase) => formbase.GetType() == orderForm.GetType()) && candidate != mainGUI)
			{
				rowPads.Add(candidate);
			}
			if (remaining.ContainsKey(candidate))
			{
				remaining.Remove(candidate);
			}
			picks++;
		}
		foreach (KeyValuePair<PadBase, int> item in dictionary)
		{
			PadBase key = item.Key;
			if (key.gameObject.activeSelf && key.RootRect.height > maxHeight)
			{
				maxHeight = key.RootRect.height;
			}
		}
		Rect rect = default(Rect);
		// The row is centred on x 0 and tops are aligned at maxHeight/2. Example: widths 600 and
		// 400 give centres -200 and 300; heights 400 and 200 give y 0 and 100. Only the cached
		// RootRect positions change here.
		rect.x = (0f - totalWidth) / 2f;
		rect.y = maxHeight / 2f;
		for (int k = 0; k < rowPads.Count; k++)
		{
			PadBase pad = rowPads[k];
			if (pad.gameObject.activeSelf)
			{
				pad.RootRect = new Rect(rect.x + pad.RootRect.width / 2f, maxHeight / 2f - pad.RootRect.height / 2f, pad.RootRect.width, pad.RootRect.height);
				rect.x += pad.RootRect.width;
			}
		}
	}

	/// <summary>
	/// The type argument is ignored.
	/// </summary>
	public virtual void ShowPad(bool isShow, int type)
	{
		ShowPad(isShow);
	}

	public virtual void ShowPad(bool isShow)
	{
		
		if (!isShow && Array.IndexOf(noSoundPanel, gameObject.name) == -1)
		{
			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
		}
		if (isShow)
		{
			// These three pads activate immediately. Every other pad activates inside the
			// CheckAtlasAndFonts callback, after its assets are loaded.
			if (gameObject.name == "Pad_MainGUI" || gameObject.name == "Pad_Bag" || gameObject.name == "Pad_mail")
			{
				CheckAtlasAndFonts();
				if (base.gameObject.activeSelf != isShow)
				{
					base.gameObject.SetActive(isShow);
				}
			}
			else
			{
				CheckAtlasAndFonts(delegate
				{
					if (this.gameObject.activeSelf != isShow)
					{
                        this.gameObject.SetActive(isShow);
						if (isShow && showTitleObjName.Contains(gameObject.name))
						{
							GUIManager.Instance.titleShow.ShowTitle(isShow: true);
						}
					}
				});
			}
		}
		if (base.gameObject.activeSelf != isShow && !isShow)
		{
            base.gameObject.SetActive(isShow);
			if (showTitleObjName.Contains(gameObject.name))
			{
				GUIManager.Instance.titleShow.ShowTitle(isShow);
			}
		}
		if (isShow)
		{
			// Records an analytics event named after the pad, then hides the joystick except for
			// the main GUI, cut-scene and scene-name pads.
			PlatformSdkManager.Instance.SDKEventPoint("Click_" + base.name + "_ShowPad", 1);
			if (gameObject.name != "Pad_MainGUI" && gameObject.name != "Pad_CutScene" && gameObject.name != "Pad_SceneName" && WorldManager.Instance != null)
			{
				WorldManager.Instance.ShowJoyStick(false, true);
			}
			// GetComponentsInChildren skips inactive children by default. Children already on
			// layer 23 or 24 keep their layer.
			Transform[] children = GetComponentsInChildren<Transform>();
			foreach (Transform child in children)
			{
				if (child.gameObject.layer != 23 && child.gameObject.layer != 24)
				{
                    child.gameObject.layer = 23;
				}
			}
		}
		else if (gameObject.name != "Pad_MainGUI" && gameObject.name != "Pad_CutScene" && gameObject.name != "Pad_SceneName")
		{
			
			// The joystick comes back when no pads are tracked or when this pad is one of them.
			if (activePadBaseListClone == null || activePadBaseListClone.Count == 0)
			{
				if (WorldManager.Instance != null)
				{
					WorldManager.Instance.ShowJoyStick(true, true);
				}
			}
			else if (activePadBaseListClone.Contains(this) && WorldManager.Instance != null)
			{
				WorldManager.Instance.ShowJoyStick(true, true);
			}
		}
		// The first pad shown or hidden after needCallBack is raised becomes cachePb, for
		// OnDisable to restore later.
		if (needCallBack && cachePb == null)
		{
			cachePb = this;
			needCallBack = false;
		}
	}

	public virtual void TogglePad()
	{
		ShowPad(!base.gameObject.activeSelf);
	}

	public bool IsShow()
	{
		return base.gameObject.activeSelf;
	}

	protected virtual void OnDestroy()
	{
		activePadBaseList.Remove(this);
	}

	

	public void showLUaGc()
	{
	}

	public virtual bool CheckRedPoint()
	{
		return false;
	}

	protected virtual void AdjustForIpx(UIAnchor anchorFit = null, UIWidget widgetFit = null)
	{
		// On device models containing "iPhone10", applies fixed offsets to the given anchor and
		// widget, if they are supplied.
		if (SystemInfo.deviceModel.Contains("iPhone10"))
		{
			if (anchorFit != null)
			{
				anchorFit.relativeOffset = new Vector2(0.03f, 0f);
			}
			if (widgetFit != null)
			{
				widgetFit.leftAnchor.absolute = 70;
			}
		}
	}
}

/*
 * Keeps one pooled head-display object per participant id and turns damage, healing, experience
 * and status events into markup strings that the participant's hud text component shows over its
 * target. Awake publishes the scene instance through the static Instance. InitialHudtext fills a
 * pool that FindEmptyHudtext takes from and hudbacktoCahe refills. AddHeadTextByTargetID picks a
 * usage and curve, builds the string from cached per-digit tokens through GetHeadTypeString and
 * ConcatString, and hands it to AddHudtext. For the local player, some events that arrive within
 * 0.1 seconds of each other are queued with staggered show times and released later by Update.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Mogo.Util;
using UnityEngine;

public class HeadTextEffectManager : MonoBehaviour
{
	/// <summary>
	/// Number of pooled objects InitialHudtext creates up front.
	/// </summary>
	public const int initialhudtextGonum = 60;
	/// <summary>
	/// hudbacktoCahe checks this before adding, so the pool tops out at 101 entries: a returning
	/// object is pooled while the count is 100 or less and destroyed once it exceeds 100.
	/// </summary>
	public const int maxHudTextCacheNum = 100;

	private static HeadTextEffectManager _instance;

	/// <summary>
	/// Maps a participant id to the display that AddParticipant gave it; events for ids missing
	/// here are ignored.
	/// </summary>
	private Dictionary<uint, HeadTextDisplay> _hudTextDic = new Dictionary<uint, HeadTextDisplay>();
    public Dictionary<uint, HeadTextDisplay> HudTextDic
    {
        get
        {
            return _hudTextDic;
        }
    }

	/// <summary>
	/// Must be assigned before InitialHudtext runs, and must carry a HeadTextDisplay component
	/// because AddParticipant fetches it with GetComponent.
	/// </summary>
	public GameObject HudTextPrefab;	
	/// <summary>
	/// Inactive pooled objects; FindEmptyHudtext takes from the front and hudbacktoCahe appends at
	/// the back.
	/// </summary>
	public List<GameObject> hudTextGos;	
    public ComboHudText comboHud;

	bool _canShowHeadtext = true;

    /// <summary>
    /// Scratch result for one event: reset to null at the start of each AddHeadTextByTargetID call,
    /// then set either directly to a fixed token or from strbuilder.
    /// </summary>
    string HeadTextStr;
    
    /// <summary>
    /// Merge queues keyed by merge key. Entry 0 is an anchor whose ShowTime is the time of the last
    /// immediate show for that key; later entries are queued events with future ShowTime values.
    /// </summary>
    private Dictionary<string, List<HudTextInfo>> majorCharacterHeadword = new Dictionary<string, List<HudTextInfo>>();
    /// <summary>
    /// Shared builder, emptied at the start of each event and appended to by ConcatString, so
    /// building one string must finish before the next starts.
    /// </summary>
    private StringBuilder strbuilder = new StringBuilder(10);
    /// <summary>
    /// Token pieces are joined as prefix + digit or sign + suffix, e.g. "[l" + 7 + "]" gives
    /// "[l7]".
    /// </summary>
    private string positiveChar = "+";
    private string negativeChar = "-";
    private string expPrefix = "[ex";
    private string lifePrefix = "[l";
    private string mondropbloodPrefix = "[m";
    private string playerdropbloodPrefix = "[pl";
    private string shellreducePrefix = "[s";
    private string suffix = "]";
    /// <summary>
    /// Set by the switch in GetHeadTypeString, and only while a usage's cache is built for the
    /// first time.
    /// </summary>
    private string prefix;

    /// <summary>
    /// Per usage, ten digit tokens indexed by the digit 0-9.
    /// </summary>
    private Dictionary<HeadWordsUsage, string[]> cachedHeadWords = new Dictionary<HeadWordsUsage, string[]>();
    /// <summary>
    /// Per usage, two sign tokens: index 0 holds the plus token and index 1 the minus token, read
    /// as signal - 1.
    /// </summary>
    private Dictionary<HeadWordsUsage, string[]> cachedHeadWordstives = new Dictionary<HeadWordsUsage, string[]>();

	void Awake()
	{
        // Whichever instance awakes last becomes the one returned by Instance.
        _instance = this;
	}

	/// <summary>
	/// The ContextMenu attribute also lets this run from the component's inspector menu. It
	/// replaces the list, so any objects in the old list are no longer in the pool.
	/// </summary>
	[ContextMenu("InitialHudtext")]
	public void InitialHudtext()
	{
		if (HudTextPrefab == null)
		{
			Debug.LogError("hudtextprtefab =  null initial hudtexts failed");
			return;
		}
		
		hudTextGos = new List<GameObject>();
		for (int i = 0; i < initialhudtextGonum; i++)
		{
			GameObject go = NGUITools.AddChild(gameObject, HudTextPrefab);
			// Parked at a far-away position and deactivated until a participant claims it.
			go.transform.position = new Vector3(0, 1000, 0);
			// Named by pool index; objects created later by FindEmptyHudtext keep the prefab's
			// clone name.
			go.name = i.ToString();
			go.SetActive(false);
			hudTextGos.Add(go);
		}
	}

	// 找出空闲的hudtext
	GameObject FindEmptyHudtext()
	{
		GameObject go;
		// Reuses the oldest pooled object first; when the pool is empty a new one is created with
		// the same placement but is not deactivated here.
		if (hudTextGos.Count > 0)
		{
			go = hudTextGos[0];
			hudTextGos.RemoveAt(0);
		}
		else
		{
			go = NGUITools.AddChild(gameObject, HudTextPrefab);
			go.transform.position = new Vector3(0, 1000, 0);
		}

		return go;
	}

	/// <summary>
	/// delaytime is in seconds and the timer takes milliseconds, so 1.5 becomes 1500. Zero or
	/// negative returns the object at once.
	/// </summary>
	void DestroyHudText(GameObject hudtext, float delaytime = 0)
	{
		if (delaytime > 0)
		{
            FrameTimerHeap.AddTimer((uint)(delaytime*1000), 0, () =>
            {
				hudbacktoCahe(hudtext);
			});
		}
		else
		{
			hudbacktoCahe(hudtext);
		}
	}

	void hudbacktoCahe(GameObject go)
	{
		// The check also covers a delayed return whose object was destroyed in the meantime, since
		// Unity objects compare equal to null once destroyed.
		if (go != null)
		{
			go.SetActive(false);
			// Example: with 100 pooled the object is added (101); with 101 pooled it is destroyed.
			if (hudTextGos.Count > maxHudTextCacheNum)
			{
				Destroy(go);
			}
			else
			{
				hudTextGos.Add(go);
			}

		}
	}

	// 销毁管理器时需要清理hudtext的缓存以及dic中的数据
	void OnDestroy()
	{
        // Clears both lookups when the manager goes away.
        _hudTextDic.Clear();
        hudTextGos.Clear();
        _instance = null;
	}

    //连击
    public void ShowCombo(int num)
    {
        // comboHud must be assigned; the combo count is handed over unchanged.
        comboHud.ShowAttackCombo(num);
    }

    public static HeadTextEffectManager Instance
	{
		get
		{
			return _instance;
		}
	}

	/// <summary>
	/// Claims a pooled object, hides its sprite, registers it under playerid and activates it. If
	/// the id already has a display, that old object is returned to the pool at once and the new
	/// one replaces it.
	/// </summary>
	public void AddParticipant(uint playerid)
	{
		GameObject hudText = FindEmptyHudtext();
		if (hudText == null)
		{
			Debug.LogError("AddParticipant hudtext = null error");
			return;
		}

		HeadTextDisplay hudtextDisplay;
		// 假设新添加一个playerid时，该playerid已经存在，则销毁前一个hudtext，替换为新的实体
		if (_hudTextDic.TryGetValue(playerid, out hudtextDisplay))
		{
			// The old object is returned with no delay, before the new display is written under
			// the same id.
			DestroyHudText(hudtextDisplay.gameObject);
			var hudtextdisplay = hudText.GetComponent<HeadTextDisplay>();
			hudtextdisplay.ShowHideSprite(false);

			_hudTextDic[playerid] = hudtextdisplay;
			
		}
		else
		{
			var hudtextdisplay = hudText.GetComponent<HeadTextDisplay>();
			hudtextdisplay.ShowHideSprite(false);
			_hudTextDic.Add(playerid, hudtextdisplay);
		}
		
		hudText.SetActive(true);
	}

	/// <summary>
	/// The delay is handed to DestroyHudText, which multiplies it by 1000 for the timer.
	/// </summary>
	public void RemoveParticipant(uint playerid, float delayMinute = 0)
	{
		if (_hudTextDic.ContainsKey(playerid))
		{
			if (_hudTextDic[playerid] != null && _hudTextDic[playerid].gameObject!=null)
			{
				_hudTextDic[playerid].ShowHideSprite(false);
				// The follow component is turned off before the object waits out the delay and
				// goes back to the pool.
				if (_hudTextDic[playerid].gameObject.GetComponent<UIFollowTarget>() != null)
					_hudTextDic[playerid].gameObject.GetComponent<UIFollowTarget>().enabled = false;
				DestroyHudText(_hudTextDic[playerid].gameObject, delayMinute);

			}
			// The id is removed right away even if the object's return is delayed, so later events
			// for this id are ignored from now on.
			_hudTextDic.Remove(playerid);
		}
	}

	public void UpdateHpShow(uint playerid, int hp, int maxhp)
	{
		HeadTextDisplay hudtext;
		if (_hudTextDic.TryGetValue(playerid, out hudtext))
		{
			hudtext.UpdateHp(hp, maxhp);
		}
	}

	public void SetHpShowState(uint playerid, bool flag)
	{
		HeadTextDisplay hudtext;
		if (_hudTextDic.TryGetValue(playerid, out hudtext))
		{
			// Assigns only on change, so the HpEnable setter is not run again with the value it
			// already holds.
			if(flag != hudtext.HpEnable)
				hudtext.HpEnable = flag;
		}
	}

	public bool GetHpShowState(uint playerid)
	{
		HeadTextDisplay hudtext;
		// False both when the id is unknown and when its hp display is off.
		return _hudTextDic.TryGetValue(playerid, out hudtext) && hudtext.HpEnable;		
	}

	/// <summary>
	/// Reads through Instance, so a live manager is required; null is returned for an unknown id.
	/// </summary>
	public static HeadTextDisplay GetHeadTextDisplayByPlayerId(uint playerid)
	{		
		HeadTextDisplay hudtext;
		if (Instance._hudTextDic.TryGetValue(playerid, out hudtext))
		{
			return hudtext;
		}

		return null;
	}

    private string TranslateHeadText(int type, int num)
	{
        string finalTestr = string.Empty;
		int _len = num.ToString().Length;
		for (int i = 0; i < _len; i++)
		{
			if (type == 1)
			{
                finalTestr += "[m" + num.ToString()[i] + "]";
			}
		}

        return finalTestr;
	}

	public bool CanShowHeadText
	{
		get { return _canShowHeadtext; }
		set { _canShowHeadtext = value; }
	}

	// 添加Hudtext显示伤害数字
	public void AddHeadTextByTargetID(uint target_id, ObjectType target_type, int numberHp, int numberMp, bool miss, HeadsDisplay.eNumType numType)
	{		
		// Global switch: when false, every event is dropped before any work.
		if (!_canShowHeadtext)
			return;

        // Events for targets without a registered display produce nothing.
        if (HudTextDic.ContainsKey(target_id))
        {
            // Every text created here stays for one second.
            float hudtextstaytime = 1.0f;
            int curveflag = 0;
            HeadWordsUsage usage = HeadWordsUsage.MosnterDropBlooad;
            HeadTextStr = null;
            strbuilder.Remove(0, strbuilder.Length);
            // Chooses usage and curve. Numeric usages may seed strbuilder with a leading token
            // such as "[exp]"; bitmap usages set HeadTextStr directly to a fixed token and pick a
            // random curve.
            switch (numType)
            {
                case HeadsDisplay.eNumType.experience:
                    usage = HeadWordsUsage.Experience;
                    strbuilder.Append("[exp]");
                    curveflag = 0;
                    break;
                // These value kinds reuse the Experience digit tokens without any leading token.
                case HeadsDisplay.eNumType.bindCoin:
                    usage = HeadWordsUsage.Experience;
                    curveflag = 0;
                    break;
                case HeadsDisplay.eNumType.bindGoldCoin:
                    usage = HeadWordsUsage.Experience;
                    curveflag = 0;
                    break;
                case HeadsDisplay.eNumType.magic:
                    usage = HeadWordsUsage.Experience;
                    curveflag = 0;
                    break;
                case HeadsDisplay.eNumType.normal:
                    switch (target_type)
                    {
                        case ObjectType.MajorCharacter:
                            // For the major character a negative hp value is shown as
                            // PlayerDropBlood on curve 0; zero or positive is shown as Life with a
                            // "[life]" lead token on curve 2.
                            if (numberHp < 0)
                            {
                                usage = HeadWordsUsage.PlayerDropBlood;
                                curveflag = 0;
                            }
                            else
                            {
                                usage = HeadWordsUsage.Life;
                                strbuilder.Append("[life]");
                                curveflag = 2;
                            }
                            break;
                        case ObjectType.Monster:
                        // Monsters, remote characters and bosses share one rule: negative is
                        // MosnterDropBlooad on curve 0, otherwise Life on curve 2 without a lead
                        // token.
                        case ObjectType.RemoteCharacter:
                        case ObjectType.Boss:
                            if (numberHp < 0)
                            {
                                usage = HeadWordsUsage.MosnterDropBlooad;
                                curveflag = 0;
                            }
                            else
                            {
                                usage = HeadWordsUsage.Life;
                                curveflag = 2;
                            }
                            break;
                    }
                    break;
                case HeadsDisplay.eNumType.absorb_blood:
                    usage = HeadWordsUsage.BitMapWords;
                    HeadTextStr = "[name_9]";
                    // The int overload of Random.Range excludes its maximum, so the curve is 1 to
                    // 6.
                    curveflag = UnityEngine.Random.Range(1, 7);
                    break;
                case HeadsDisplay.eNumType.mianyi:
                    usage = HeadWordsUsage.BitMapWords;
                    HeadTextStr = "[name_18]";
                    curveflag = UnityEngine.Random.Range(1, 7);
                    break;
                case HeadsDisplay.eNumType.shanbi:
                    usage = HeadWordsUsage.BitMapWords;
                    HeadTextStr = "[name_18]";
                    curveflag = UnityEngine.Random.Range(1, 7);
                    break;
                case HeadsDisplay.eNumType.wugongmianyi:
                    usage = HeadWordsUsage.BitMapWords;
                    HeadTextStr = "[name_18]";
                    curveflag = UnityEngine.Random.Range(1, 7);
                    break;
                case HeadsDisplay.eNumType.wudimianyi:
                    usage = HeadWordsUsage.BitMapWords;
                    HeadTextStr = "[name_18]";
                    curveflag = UnityEngine.Random.Range(1, 7);
                    break;
                case HeadsDisplay.eNumType.zhimingyiji:
                    usage = HeadWordsUsage.BitMapWords;
                    HeadTextStr = "[name_11]";
                    curveflag = UnityEngine.Random.Range(1, 7);
                    break;
                case HeadsDisplay.eNumType.lianji:
                    usage = HeadWordsUsage.BitMapWords;
                    curveflag = UnityEngine.Random.Range(1, 7);
                    break;
                case HeadsDisplay.eNumType.wugongzhiming:
                    usage = HeadWordsUsage.BitMapWords;
                    HeadTextStr = "[name_8]";
                    curveflag = UnityEngine.Random.Range(1, 7);
                    break;
                case HeadsDisplay.eNumType.yihuajiemu:
                    usage = HeadWordsUsage.BitMapWords;
                    HeadTextStr = "[name_9]";
                    curveflag = UnityEngine.Random.Range(1, 7);
                    break;
                case HeadsDisplay.eNumType.siliangqianjin:
                    usage = HeadWordsUsage.BitMapWords;
                    HeadTextStr = "[name_5]";
                    curveflag = UnityEngine.Random.Range(1, 7);
                    break;
                case HeadsDisplay.eNumType.zhenwujueji:
                    usage = HeadWordsUsage.BitMapWords;
                    HeadTextStr = "[name_10]";
                    curveflag = UnityEngine.Random.Range(1, 7);
                    break;
                case HeadsDisplay.eNumType.anyingjuesha:
                    usage = HeadWordsUsage.BitMapWords;
                    HeadTextStr = "[name_1]";
                    curveflag = UnityEngine.Random.Range(1, 7);
                    break;
                case HeadsDisplay.eNumType.baqihujia:
                    usage = HeadWordsUsage.BitMapWords;
                    HeadTextStr = "[name_2]";
                    curveflag = UnityEngine.Random.Range(1, 7);
                    break;
                case HeadsDisplay.eNumType.hushengangqi:
                    usage = HeadWordsUsage.BitMapWords;
                    HeadTextStr = "[name_3]";
                    curveflag = UnityEngine.Random.Range(1, 7);
                    break;
                case HeadsDisplay.eNumType.wujianbucui:
                    usage = HeadWordsUsage.BitMapWords;
                    HeadTextStr = "[name_6]";
                    curveflag = UnityEngine.Random.Range(1, 7);
                    break;
                case HeadsDisplay.eNumType.wuzhongshengyou:
                    usage = HeadWordsUsage.BitMapWords;
                    HeadTextStr = "[name_7]";
                    curveflag = UnityEngine.Random.Range(1, 7);
                    break;
                case HeadsDisplay.eNumType.zhuanshouweigong:
                    usage = HeadWordsUsage.BitMapWords;
                    HeadTextStr = "[name_12]";
                    curveflag = UnityEngine.Random.Range(1, 7);
                    break;
                case HeadsDisplay.eNumType.nuhaikuanglan:
                    usage = HeadWordsUsage.BitMapWords;
                    HeadTextStr = "[name_13]";
                    curveflag = UnityEngine.Random.Range(1, 7);
                    break;
                case HeadsDisplay.eNumType.dunchunijing:
                    usage = HeadWordsUsage.BitMapWords;
                    HeadTextStr = "[name_15]";
                    curveflag = UnityEngine.Random.Range(1, 7);
                    break;
                case HeadsDisplay.eNumType.pojiacihun:
                    usage = HeadWordsUsage.BitMapWords;
                    HeadTextStr = "[name_16]";
                    curveflag = UnityEngine.Random.Range(1, 7);
                    break;
                // Shell-reduced damage always uses curve 7, which is outside the random 1-6 range
                // of the bitmap words.
                case HeadsDisplay.eNumType.shellReduceDamage:
                    usage = HeadWordsUsage.ShellReduceDamage;
                    strbuilder.Append("[shel]");
                    curveflag = 7;
                    break;
                case HeadsDisplay.eNumType.Life:
                    usage = HeadWordsUsage.Life;
                    strbuilder.Append("[life]");
                    curveflag = 0;
                    break;
                default:
                    usage = HeadWordsUsage.Experience;
                    break;
            }

            // A miss overrides the chosen usage and ignores both numbers; the token depends only
            // on whether the target is the major character.
            if (miss)
            {
                usage = HeadWordsUsage.BitMapWords;
                if (target_type == ObjectType.MajorCharacter)
                {
                    HeadTextStr = "[mmiss]";
                }
                else
                {
                    HeadTextStr = "[pmiss]";
                }
                curveflag = UnityEngine.Random.Range(1, 7);
            }
            else if (usage != HeadWordsUsage.BitMapWords)
            {
                // numberHp above zero gets the plus token (signal 1); zero or negative gets the
                // minus token (signal 2). Example: -345 as MosnterDropBlooad builds
                // "[m-][m3][m4][m5]", and 0 builds "[m-][m0]".
                if (numberHp > 0)
                {
                    strbuilder.Append(GetHeadTypeString(usage, 0, 1));
                }
                else
                {
                    strbuilder.Append(GetHeadTypeString(usage, 0, 2));
                }

                // ConcatString expects a non-negative value, so the magnitude is passed and the
                // sign comes only from the token above.
                ConcatString(usage, Mathf.Abs(numberHp));
                HeadTextStr = strbuilder.ToString();
            }

            //添加合并飘字逻辑,目前已知对于角色的飘字而言如果有多段伤害是重叠在一起的,这里将相应的飘字压制到同一层
            if (usage == HeadWordsUsage.BitMapWords || usage == HeadWordsUsage.ShellReduceDamage || usage == HeadWordsUsage.PlayerDropBlood)
            {
                // Merging applies only to texts on the local player's own id and only when there
                // is a string to show.
                if (PlayController.Instance != null && target_id == PlayController.Instance.GUID && !string.IsNullOrEmpty(HeadTextStr))
                {
                    // Bitmap texts are keyed by their own string, so different words queue
                    // separately; shell and player-drop texts each share one fixed key.
                    string keystr = null;
                    if (usage == HeadWordsUsage.BitMapWords)
                    {
                        keystr = HeadTextStr;
                    }
                    else if (usage == HeadWordsUsage.ShellReduceDamage)
                    {
                        keystr = "shel";
                    }
                    else if (usage == HeadWordsUsage.PlayerDropBlood)
                    {
                        keystr = "playerdrop";
                    }

                    if (majorCharacterHeadword.ContainsKey(keystr))
                    {
                        // Within 0.1 s of the anchor's last show the event is queued 0.4 s after
                        // the newest entry. Example: anchor at 10.00, event at 10.05 goes to
                        // 10.40, another at 10.08 goes to 10.80. The anchor time is not moved
                        // while queuing.
                        if ((Time.time - majorCharacterHeadword[keystr][0].ShowTime) < 0.1f)
                        {
                            int nums = majorCharacterHeadword[keystr].Count;
                            HudTextInfo hudtextinfo = new HudTextInfo()
                            {
                                targetId = target_id,
                                ShowTime = majorCharacterHeadword[keystr][nums - 1].ShowTime + 0.4f,
                                HeadTextStr = HeadTextStr,
                                usage = usage,
                                delay = 0,
                                hudtextstaytime = hudtextstaytime,
                                curveflag = curveflag,
                                IsShowed = false,
                            };

                            majorCharacterHeadword[keystr].Add(hudtextinfo);
                            return;
                        }
                        else
                        {
                            // Outside the window the anchor time is refreshed and the text is
                            // shown immediately below.
                            majorCharacterHeadword[keystr][0].ShowTime = Time.time;
                        }
                    }
                    else
                    {
                        // The first event for a key creates the anchor, marked as shown so Update
                        // never replays it, and is itself shown immediately below.
                        var hudtextinfo = new HudTextInfo()
                        {
                            targetId = target_id,
                            ShowTime = Time.time,
                            IsShowed = true,
                        };

                        majorCharacterHeadword[keystr] = new List<HudTextInfo>();
                        majorCharacterHeadword[keystr].Add(hudtextinfo);
                    }
                }
            }

            // Immediate path, reached by every event that was not queued above.
            AddHudtext(target_id, usage, HeadTextStr, 0, hudtextstaytime, curveflag);
        }
	}

    /// <summary>
    /// The while loop counts digits minus one, then digits are emitted from highest to lowest.
    /// Example 345: 10 and 100 are at most 345, 1000 is not, so count is 2. Then 345/100=3 leaves
    /// 45, 45/10=4 leaves 5, and 5/1=5. A value of 0 emits a single 0.
    /// </summary>
    public void ConcatString(HeadWordsUsage usage, int num)
    {
        int count = 0;

        while (Mathf.Pow(10, count+1) <= num)
        {
            count++;
        }

        for (; count >= 0; count--)
        {
            int value = num / (int)Mathf.Pow(10, count);
            strbuilder.Append(GetHeadTypeString(usage, value));
            num -= value * (int)Mathf.Pow(10, count);
        }
    }

    /// <summary>
    /// signal 0 returns the digit token for num, 1 the plus token and 2 the minus token. A usage's
    /// whole cache is built on its first request and reused afterwards.
    /// </summary>
    public string GetHeadTypeString(HeadWordsUsage usage, int num, int signal = 0)
    {
        // An out-of-range digit is only logged; the lookup below still runs.
        if (num < 0 || num > 9)
        {
            Debug.LogError("GetHeadTypeString num is out of range" + num);
        }

        if (!cachedHeadWords.ContainsKey(usage))
        {
            cachedHeadWords[usage] = new string[10];
            cachedHeadWordstives[usage] = new string[2];

            switch (usage)
            {
                case HeadWordsUsage.Experience:
                    prefix = expPrefix;
                    break;
                case HeadWordsUsage.Life:
                    prefix = lifePrefix;
                    break;
                case HeadWordsUsage.MosnterDropBlooad:
                    prefix = mondropbloodPrefix;
                    break;
                case HeadWordsUsage.PlayerDropBlood:
                    prefix = playerdropbloodPrefix;
                    break;
                case HeadWordsUsage.ShellReduceDamage:
                    prefix = shellreducePrefix;
                    break;
            }

            for (int i = 0; i < 10; i++)
            {
                cachedHeadWords[usage][i] = string.Format("{0}{1}{2}", prefix, i, suffix); 
            }
            cachedHeadWordstives[usage][0] = string.Format("{0}{1}{2}", prefix, positiveChar, suffix);
            cachedHeadWordstives[usage][1] = string.Format("{0}{1}{2}", prefix, negativeChar, suffix);
        }
        if (signal == 0)
        {
            return cachedHeadWords[usage][num];
        }
        else
        {
            return cachedHeadWordstives[usage][signal - 1];
        }
    }


    /// <summary>
    /// Shows nothing unless the display, its target and its object exist, the hud text object is
    /// active and the string is non-empty. The cameras are found from the layers of the target and
    /// the hud object, and the target's axes and position are passed so the text can be placed
    /// relative to it.
    /// </summary>
    private void AddHudtext(uint target_id, HeadWordsUsage usage, string HeadTextStr, float delay, float hudtextstaytime, int curveflag)
    {
        if (HudTextDic.ContainsKey(target_id))
        {
            if (HudTextDic[target_id] != null && HudTextDic[target_id].target != null && HudTextDic[target_id].gameObject != null)
            {
                Camera mcamera = NGUITools.FindCameraForLayer(HudTextDic[target_id].target.gameObject.layer);
                Camera hudcamera = NGUITools.FindCameraForLayer(HudTextDic[target_id].gameObject.layer);
                var right = HudTextDic[target_id].target.right;
                var up = HudTextDic[target_id].target.up;
                var forward = HudTextDic[target_id].target.forward;
                if (HudTextDic[target_id].hudText.gameObject.activeSelf == true)
                {
                    if (!string.IsNullOrEmpty(HeadTextStr))
                    {
                        HudTextDic[target_id].hudText.Add(usage, HeadTextStr, 0, hudtextstaytime, right, up, forward, mcamera, hudcamera, HudTextDic[target_id].target.position, curveflag);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Each frame, queued merge entries whose ShowTime has passed are shown through AddHudtext,
    /// marked as shown and taken off their list.
    /// </summary>
    void Update()
    {
        if (majorCharacterHeadword != null)
        {
            foreach (var item in majorCharacterHeadword)
            {
                if (item.Value != null)
                {
                    for (int i = 0; i < majorCharacterHeadword[item.Key].Count; i++)
                    {
                        var info = majorCharacterHeadword[item.Key][i];
                        // Anchors are created with IsShowed true, so only queued entries pass this
                        // test.
                        if (info.IsShowed == false && info.ShowTime < Time.time)
                        {
                            AddHudtext(info.targetId, info.usage, info.HeadTextStr, info.delay, info.hudtextstaytime, info.curveflag);
                            info.IsShowed = true;
                            majorCharacterHeadword[item.Key][0] = info;
                            majorCharacterHeadword[item.Key].RemoveAt(i);
                        }
                    }
                }
            }
        }
    }

    void OnDistroy()
    {
        majorCharacterHeadword.Clear();
        _instance = null;
    }
}

/// <summary>
/// One merge-queue entry: either an anchor holding only a time, or a queued event carrying the
/// arguments AddHudtext needs later.
/// </summary>
public class HudTextInfo
{
    public uint targetId;
    public bool IsShowed = false;
    /// <summary>
    /// Compared against Time.time, so it is in seconds since the game started.
    /// </summary>
    public float ShowTime;

    public string HeadTextStr;
    public HeadWordsUsage usage;
    public float delay;
    public float hudtextstaytime = 1f;
    public int curveflag;
}

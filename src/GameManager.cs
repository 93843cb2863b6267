/*
 * Acts as a persistent singleton that gathers manager components from its own GameObject in Awake
 * and exposes them through static accessors, while a repeating Tick drives the timer heaps. It
 * starts map changes through MapManager and passes a callback that reports the end of the change
 * to the server. Update drives a two-phase frame-rate monitor that can offer lower graphics
 * settings, and a throttled pass that shields monsters and remote characters beyond the configured
 * player cap. The level-band section parses a colon-separated config into lvlResCfgList, then uses
 * client and server levels stored in PlayerPrefs to pick the current resource bundle name and to
 * schedule background predownloads; InitLvlResCfg must run before those lookups return anything.
 */
using System;
using UnityEngine;
using AssetBundles;
using Mogo.Util;
using System.Collections.Generic;
using System.IO;
using XLua;
public class GameManager : MonoBehaviour
{
    //单例
    private static GameManager _instance;

    [SerializeField]
    private AssetBundleManagerNew _assetNew;

    [SerializeField]
    private Audio.AudioManager _audio;

    [SerializeField]
    private ParticleManager _particle;

    /// <summary>
    /// These static fields are rebound only by the Awake of the GameManager that becomes
    /// _instance; a duplicate returns from Awake before rebinding them.
    /// </summary>
    [SerializeField]
    private static ObjectCacheManager _objectCacheMgr;

    [SerializeField]
    private static CutSceneManager _cutscenemgr;

    private LuaBindingManager _luaBindMgr;

    private static LuaMapMgr _luaMapMgr;

    [SerializeField]
    private TerrainWorldManager _terrainWorldManager;

    [SerializeField]
    private MovieUgui _movieUgui;

    // 策划配置数据库
    [SerializeField]
    private static CfgDatabase _cfgDB = null;

    //是否从streaming资源目录加载租
    public bool LoadABFormStreamingAssets = false;

    /// <summary>
    /// Read by randomTip; integer Random.Range excludes its upper bound, so with three entries the
    /// index is only 0 or 1 and the trailing empty entry is not returned there.
    /// </summary>
    public static string[] Tips = new string[]
    {
        "如更新遇到问题，请及时联系客服处理哦",
        "您可以在玩家群、官方网站等查看本次更新内容",
        string.Empty
    };

    /// Gc Gap
    /// </summary>
    float gctimer;

    float gcGap = 300;

    //fps检查初始化值 
    bool FpsInitialed = false;
    bool isoncecheck = true;

    //检测fps检测装置
    float updateInterval = 0.5f;
    float previousTime;
    int framecount;
    int fps;
    int triggerSingleFpsNum = 10;
    public Action<int> OnFpsChanged;

    //检测平均fps
    bool checkaverage = false;
    float beginchecktime;
    int previosCheckcount;
    float checkInterval = 5f;//10f;
    int triggerAverageFpsNum = 13;

    //存储设置状态
    int preSettingLvl;
    int preMaxNum;
    bool AutoSwitched = false;

    //刷新玩家数据
    float RefreshPlayerNumtimer;

    public static bool AssetbundleNewInitialized = false;
    public static int ReleaseVersion = 0;
    public static int ResourceVersion = 0;

    public static string randomTip
    {
        get
        {
            int index = UnityEngine.Random.Range(0, Tips.Length - 1);
            if (index < 0 || index >= Tips.Length)
            {
                Debug.LogError("err index: " + index);
                return string.Empty;
            }
            // Wraps the tip in [00ff00] ... [-] colour markup for text labels that parse that
            // bracket syntax.
            return "[00ff00]" + Tips[index] + "[-]";
        }
    }

    public static GameManager Instance
    {
        get { return _instance; }
    }

    /// <summary>
    /// Like the other instance-backed accessors, returns null until an Awake has set the singleton;
    /// the static-backed ones (objectCacheMgr, Cutscenemgr, CfgDB) return whatever the winning
    /// Awake stored, which is null if that component was missing.
    /// </summary>
    public static AssetBundleManagerNew assetBundleNew
    {
        get
        {
            if (_instance == null)
            {
                return null;
            }
            return _instance._assetNew;
        }
    }

    public static Audio.AudioManager audioManager
    {
        get
        {
            GameManager mgr = Instance;
            return mgr != null ? mgr._audio : null;
        }
    }

    public static ParticleManager particle
    {
        get
        {
            GameManager mgr = Instance;
            return mgr != null ? mgr._particle : null;
        }
    }

    public static ObjectCacheManager objectCacheMgr
    {
        get { return _objectCacheMgr; }
    }

    public static CutSceneManager Cutscenemgr
    {
        get { return _cutscenemgr; }
    }

    public static LuaBindingManager luaBindMgr
    {
        get
        {
            if (_instance == null)
            {
                return null;
            }
            return _instance._luaBindMgr;
        }
    }

    /// <summary>
    /// Created lazily as a component on the singleton's GameObject on first access, so Instance
    /// must already exist then; later calls reuse the cached static.
    /// </summary>
    public static LuaMapMgr luaMapMgr
    {
        get
        {
            if (_luaMapMgr == null)
            {
                _luaMapMgr = Instance.gameObject.AddComponent<LuaMapMgr>();
            }
            return _luaMapMgr;
        }
    }

    public static TerrainWorldManager terrainWorldManager
    {
        get
        {
            GameManager mgr = Instance;
            return mgr != null ? mgr._terrainWorldManager : null;
        }
    }

    public static MovieUgui MovieUgui
    {
        get
        {
            GameManager mgr = Instance;
            return mgr != null ? mgr._movieUgui : null;
        }
    }

    public static CfgDatabase CfgDB
    {
        get { return _cfgDB; }
    }

    // Use this for initialization
    void Awake()
    {
        // First instance wins and persists across scene loads; later copies destroy themselves
        // and skip the rest of Awake.
        if (_instance == null)
        {
            // Keeps the object alive across scene loads, so the managers gathered below, the
            // repeating Tick and coroutines started on this object survive a map change.
            DontDestroyOnLoad(gameObject);

            _instance = this;
        }
        else
        {
            // A second copy destroys its whole GameObject and returns, so it neither rebinds the
            // statics nor starts another Tick.
            Destroy(gameObject);
            return;
        }

        // Managers are looked up on this same GameObject; AssetBundleManagerNew and
        // ObjectCacheManager are added when absent, MovieUgui is looked up only if not assigned in
        // the inspector, and the audio, particle, cutscene and config lookups stay null when the
        // component is missing.
        _audio = GetComponent<Audio.AudioManager>();
        _particle = GetComponent<ParticleManager>();

        if (_movieUgui == null)
        {
            _movieUgui = GetComponent<MovieUgui>();
        }

        if (PreloadObjectManager.Instance != null)
        {
            _assetNew = PreloadObjectManager.Instance.Assetbundmenew;
        }
        else
        {
            _assetNew = GetComponent<AssetBundleManagerNew>();
        }

        _assetNew = GetComponent<AssetBundleManagerNew>();
        if (_assetNew == null)
        {
            _assetNew = gameObject.AddComponent<AssetBundleManagerNew>();
        }

        _objectCacheMgr = GetComponent<ObjectCacheManager>();
        if (_objectCacheMgr == null)
        {
            _objectCacheMgr = gameObject.AddComponent<ObjectCacheManager>();
        }
        // Init runs once, on the surviving instance only, after the cache manager is guaranteed to
        // exist.
        _objectCacheMgr.Init();

        _cutscenemgr = GetComponent<CutSceneManager>();
        _cfgDB = GetComponent<CfgDatabase>();

        // Calls Tick every 0.02 s starting one second after Awake, independently of Update and the
        // frame rate.
        InvokeRepeating("Tick", 1f, 0.02f);
        // On mobile the voice folder under persistentDataPath is deleted recursively and recreated
        // empty on each launch, so its files do not carry over between runs.
        if (Application.isMobilePlatform)
        {
            if (Directory.Exists(Application.persistentDataPath + "/" + "voice/"))
            {
                Directory.Delete(Application.persistentDataPath + "/" + "voice/", true);
            }
            Directory.CreateDirectory(Application.persistentDataPath + "/" + "voice/");
        }
    }
    public void CacheShadow()
    {
        if (_objectCacheMgr != null)
        {
            _objectCacheMgr.CachePesistPrefabs();
        }
    }

    /// <summary>
    /// Invoked by name through InvokeRepeating, so renaming it stops the timer heaps without a
    /// compile error.
    /// </summary>
    void Tick()
    {
        TimerHeap.Tick();
        FrameTimerHeap.Tick();
    }//-----

    /// <summary>
    /// Uses MapManager's pending map id with instance id 0 and hands end_change_map to
    /// MapManager.onMapChangeBegin as its completion callback.
    /// </summary>
    public void onBeginChangeMap()
    {
        _beginChangeMap((uint)MapManager.Instance._change_map_id, 0, new Action(end_change_map));
    }

    /// <summary>
    /// Notifies the local player's AI manager first when a player exists, then runs MapManager's
    /// coroutine on this persistent object so it is not stopped by the scene load.
    /// </summary>
    protected void _beginChangeMap(uint mpid, uint iid, Action onFin)
    {
        if (PlayController.Instance != null)
        {
            PlayController.Instance.components.aiMgr.reqChangeMap();
        }

        StartCoroutine(MapManager.Instance.onMapChangeBegin(mpid, iid, onFin));
    }
    public void end_change_map()
    {
        var msg = new NetSocket.Request.c2s_end_change_map();
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// 清除跟地图相关的缓存
    /// </summary>
    public void ClearMapReliedCaches()
    {
        if (objectCacheMgr != null)
        {
            objectCacheMgr.ClearMapReliedCaches();
        }
    }

    /// <summary>
    /// 清除跟地图相关的缓存
    /// </summary>
    public void ClearAllCache()
    {
        if (objectCacheMgr != null)
        {
            objectCacheMgr.ClearAllCaches();
        }
    }

    /// <summary>
    ///  画质改变
    /// </summary>
    /// <param name="level"></param>
    public void OnQualitySettingChange(int level)
    {
    }

	/// <summary>
	/// Once InitialFpsCheck has enabled monitoring, frames go either to short sampling in UpdateFps
	/// or to the longer window in CheckAverageFps. RefreshPlayerNum is called every frame but
	/// throttles itself to one pass per 10 seconds.
	/// </summary>
	void Update()
	{
        if (FpsInitialed)
        {
            if (!checkaverage)
                UpdateFps();
            else
                CheckAverageFps();
        }

        RefreshPlayerNum();
	}

    #region Auto swtich qulity function
    /// <summary>
    /// use for now 2016-12-3
    /// </summary>
    public void AutoCheckSwicthFps()
    {
        // Arms a one-shot check (isoncecheck defaults to true): a 0.5 s sample below 5 fps starts
        // a 30 s window, and an average below 10 fps runs this callback once, after which
        // monitoring stops.
        InitialFpsCheck((_fps) =>
        {
            // Current graphic level and player cap are saved before asking so SwitchSettingBack
            // can restore them; int.Parse throws if the cached ShowPlayerNum is not numeric. Level
            // 0 with cap 2 already equals the setting applied below, so no tip is shown.
            preSettingLvl = Singleton<SystemSettingData>.Instance.GraphicLevel;
            preMaxNum = int.Parse(GameDataManager.systemData.get_cache_data("ShowPlayerNum"));
            if (preSettingLvl == 0 && preMaxNum == 2)
            {
                return;
            }
            if (UIToolTipManager.Instance != null)
            {
                UIToolTipManager.Instance.ShowSystemTip(SystemManager.database.GetLanguagePark("fps", "change"), () =>
                {
                    // AutoSwitched is set only when the player confirms the tip, which is the only
                    // case SwitchSettingBack undoes.
                    AutoSwitched = true;
                    setSettingLevel(0,2);
                });
            }
        }, _triggerAverageFpsNum: 10, _checkInterval : 30, _triggerSingleFpsNum : 5);
    }

    public void SwitchSettingBack()
    {
        if (AutoSwitched)
        {
            setSettingLevel(preSettingLvl, preMaxNum);
            AutoSwitched = false;
        }
    }

    /// <summary>
    /// Applies the graphic config, persists ShowLevel, applies and persists the player cap, and
    /// syncs the settings panel when the GUI exists; the slider maps the cap over 50, e.g. cap 2
    /// gives 0.04 and cap 25 gives 0.5.
    /// </summary>
    public void setSettingLevel(int level, int maxNum)
    {
        UpdateSettingInfo(level);
        GameDataManager.systemData.set_cache_data("ShowLevel", level.ToString());

        if (GUIManager.Instance != null)
        {
            GUIManager.SystemPanel.UpdateSettingLevelToggle();
        }

        OnMaxSettingShowChange(maxNum);

        GameDataManager.systemData.set_cache_data("ShowPlayerNum", maxNum.ToString());
        if (GUIManager.Instance != null)
        {
            GUIManager.SystemPanel.showPlayerNum.value = maxNum * 1f / (50f);
            GUIManager.SystemPanel.showPlayerLabel.text = maxNum.ToString();
        }
    }

    #region FPS自动调节画质
    /// <summary>
    /// Stores thresholds and the callback and restarts the sampling clock; framecount and
    /// checkaverage keep their current values.
    /// </summary>
    public void InitialFpsCheck(Action<int> TriggerEvent,float _checkInterval = 10f, int _triggerSingleFpsNum = 5, int _triggerAverageFpsNum = 10, bool _isoncecheck = true)
    {
        isoncecheck = _isoncecheck;
        checkInterval = _checkInterval;
        triggerSingleFpsNum = _triggerSingleFpsNum;
        FpsInitialed = true;
        OnFpsChanged = TriggerEvent;
        triggerAverageFpsNum = _triggerAverageFpsNum;

        previousTime = Time.realtimeSinceStartup;
    }
    public void StopFpsCheck()
    {
        FpsInitialed = false;
    }

    /// <summary>
    /// Counts frames and, once more than updateInterval (0.5 s) of real time has passed, converts
    /// them to an integer rate: 4 frames over 0.55 s gives 7.27, truncated to 7.
    /// realtimeSinceStartup keeps time scale out of the measurement.
    /// </summary>
    public void UpdateFps()
    {
        ++framecount;
        if (Time.realtimeSinceStartup > previousTime + updateInterval)
        {
            //fps  
            fps = (int)(framecount / (Time.realtimeSinceStartup - previousTime));

            previousTime = Time.realtimeSinceStartup;
            framecount = 0;
            // A single low sample switches Update to CheckAverageFps, recording the start time and
            // Unity's global frame counter as the window baseline.
            if (fps < triggerSingleFpsNum && !checkaverage)
            {
                beginchecktime = Time.realtimeSinceStartup;
                checkaverage = true;
                previosCheckcount = Time.frameCount;
            }
        }
    }

    /// <summary>
    /// Waits until checkInterval seconds have elapsed, then divides the frames rendered since the
    /// baseline by the configured interval rather than the measured time; e.g. 240 frames with a 30
    /// s interval gives 8.
    /// </summary>
    public void CheckAverageFps()
    {
        if (Time.realtimeSinceStartup > beginchecktime + checkInterval)
        {
            int averageFps = (int)((Time.frameCount - previosCheckcount) / checkInterval);
            // The baseline restarts every window, so while the average stays at or above the
            // threshold, checking continues in averaging mode with a fresh window instead of
            // returning to sampling.
            beginchecktime = Time.realtimeSinceStartup;
            previosCheckcount = Time.frameCount;
            // Falling below triggerAverageFpsNum invokes OnFpsChanged with the average without a
            // null check, so InitialFpsCheck must have been given a callback; in the example 8 is
            // below 10 and fires it.
            if (averageFps < triggerAverageFpsNum)
            {
                //如果低于设定值则触发事件 设置设置参数
                OnFpsChanged(averageFps);
                // Leaving averaging mode returns Update to UpdateFps; with isoncecheck,
                // FpsInitialed is also cleared, which stops all FPS work until InitialFpsCheck
                // runs again.
                checkaverage = false; //检测完了进入检测fps模式

                //如果开启了一次性检测那么直接结束检测
                if (isoncecheck)
                {
                    FpsInitialed = false;
                    checkaverage = false;
                }
                else
                    checkaverage = false;
            }
            else
            {
                //否则继续检测

            }
        }
    }
    #endregion

    #region 设定界面设置设定
    public void UpdateSettingInfo(int level)
    {
        // Levels outside 0..3 are clamped, so 5 applies level 3; the table is scanned from the
        // end, so among rows sharing a GraphicLevel the last one wins, and with no match the
        // method returns without changing any setting.
        level = Mathf.Clamp(level, 0, 3);

        SystemSettingConfig SystemSettingConfig = null;

        for (int i = SystemManager.database.SystemSettingConfigs.Length - 1; i >= 0; i--)
        {
            if (SystemManager.database.SystemSettingConfigs[i].GraphicLevel == level)
            {
                SystemSettingConfig = SystemManager.database.SystemSettingConfigs[i];
                break;
            }
        }

        if (SystemSettingConfig == null)
        {
            return;
        }

        // Particle level and particle cap are read back after SetGraphicLevel has applied the row,
        // then pushed to ParticleManager's static setters.
        Singleton<SystemSettingData>.Instance.SetGraphicLevel(SystemSettingConfig);

        int newQualityLevel = Singleton<SystemSettingData>.Instance.QualityLevel;

        ///粒子特效显示设置
        int particleLevel = Singleton<SystemSettingData>.Instance.ShowParticleLevel;
        ParticleManager.SetParticleLevel(particleLevel);

        
        //粒子数目最大值
        int maxParticle = Singleton<SystemSettingData>.Instance.MaxParticleShowNum;
        ParticleManager.SetMaxParticleNum(maxParticle);
    }

    public bool MapEnableShield()
    {
        return true;
    }

    /// <summary>
    /// Stores the new cap and forces RefreshPlayerNum past its 10 s throttle so the change takes
    /// effect at once.
    /// </summary>
    public void OnMaxSettingShowChange(int maxNum)
    {
        Singleton<SystemSettingData>.Instance.ShowPlayerNumArround = maxNum;
        RefreshPlayerNum(true);
    }


    /// <summary>
    /// Without SetChange, returns until Time.time passes the stored deadline; every pass that
    /// proceeds, forced or not, pushes the deadline 10 s ahead, so a forced refresh also delays the
    /// next periodic one.
    /// </summary>
    public void RefreshPlayerNum(bool SetChange =false)
    {
        if (!SetChange && RefreshPlayerNumtimer >= Time.time)
        {
            return;
        }
        else
        {
            RefreshPlayerNumtimer = Time.time + 10; ;
        }

        if (!MapEnableShield())
        {
            return;
        }
        // Needs PlayerManager, the local PlayController and its cached transform; without them
        // nothing changes this pass, though the deadline has already moved.
        if (PlayerManager.Instance == null || PlayController.Instance == null ||  PlayController.Instance.CacheTrans ==null)
        {
            return;
        }
        int maxNum = Singleton<SystemSettingData>.Instance.ShowPlayerNumArround;
        List<uint> sortedEntities = PlayerManager.Instance.SortBcsByToDisUp(PlayController.Instance.CacheTrans);
        // Num counts how many entries exceed the cap over the whole list, including types skipped
        // below: 12 entries with a cap of 10 give 2.
        int Num = sortedEntities.Count - maxNum;
        bool isshield = false;
        // Walks from the last entry toward the first. While Num is positive, each Monster or
        // RemoteCharacter that enters the shield state lowers Num; a failed entry does not, so
        // shielding reaches further toward the front. Once Num hits 0, isshield stays true and
        // every remaining shielded entry exits. In the example the last two qualifying entries are
        // shielded and earlier ones unshielded; if Num starts at 0 or below, everything is
        // unshielded.
        for (int i = sortedEntities.Count - 1; i >= 0; i--)
        {
            BaseController bc = null;
            if (PlayerManager.Instance != null)
            {
                PlayerManager.Instance.Recipients.TryGetValue(sortedEntities[i], out bc);
            }

            if (bc == null)
            {
                continue;
            }
            
            if (bc.ObType != ObjectType.Monster && bc.ObType != ObjectType.RemoteCharacter)
            {
                continue;
            }
            
            if (Num <= 0)
            {
                isshield = true;
            }

            if (!isshield)
            {
                if (bc.IsValid() && bc.OnShiedStateEnter())
                {
                    Num--;
                }
            }
            else
            {
                if (bc.IsValid() && bc.IsShield())
                {
                    bc.OnShieldStateExit();
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// 释放地图缓存内存
    /// </summary>
    public void ReleaseMapCacheMemory()
    {
        // Drops dynamic map-related caches, then has AssetBundleManagerNew check its dynamically
        // retained bundles; _objectCacheMgr is used unguarded, so Awake must have run.
        LoggerHelper.Info("ReleaseMapCacheMemory");
        _objectCacheMgr.ClearDyMapReliedCaches();
        // 清除强制保留的ab资源
        AssetBundleManagerNew.CheckDyUnloadAbInfos();
    }
    #endregion

    /// <summary>
    /// Only the live singleton clears the reference, so a duplicate destroyed in Awake leaves the
    /// active instance reachable.
    /// </summary>
    public void OnDestroy()
    {
        if (_instance == this)
        {
            _instance = null;
        }
    }

    /// <summary>
    /// 当前活跃的资源范围
    /// </summary>
    private LvlResInfo _curLvlResInfo;

    public LvlResInfo CurLvlResInfo
    {
        get { return _curLvlResInfo; }
    }

    /// <summary>
    /// 所有预下载的资源范围
    /// </summary>
    private List<LvlResInfo> _curAllPreDownLoadLvlResInfoList;
    public List<LvlResInfo> CurPreDownLoadLvlResInfo
    {
        get { return _curAllPreDownLoadLvlResInfoList; }
    }

    /// <summary>
    /// 当前预下载的资源范围
    /// </summary>
    private LvlResInfo _curPreDownLoadLvlRes;

    public LvlResInfo CurPreDownLoadLvlRes
    {
        get { return _curPreDownLoadLvlRes; }
    }

    /// <summary>
    /// Depends on lvlResCfgList; with an empty list the current band becomes null and GetCurRRName
    /// falls back to rr0.unity3d.
    /// </summary>
    public void SetCurLvlResInfo()
    {
        _curLvlResInfo = GetCurLvlResInfo();
        LoggerHelper.Info("SetCurLvlResInfo" + GetCurRRName());
    }

    /// <summary>
    /// Stores every band whose MinLvl is above the stored client level; the helper builds a new
    /// list each call, so Count is safe to log.
    /// </summary>
    public void SetAllPreDownLoadInfo()
    {
        _curAllPreDownLoadLvlResInfoList = GetAllPreDownloadLvlResInfo();        
        LoggerHelper.Info("SetCurLvlResInfo" + _curAllPreDownLoadLvlResInfoList.Count);
    }

    /// <summary>
    /// Appends .unity3d to the band's name, e.g. the band with MinLvl 18 yields rr18.unity3d.
    /// </summary>
    public string GetCurRRName()
    {
        if (_curLvlResInfo != null)
        {
            return string.Format("{0}{1}", _curLvlResInfo.SvrRRAssetbundleName, ".unity3d");
        }
        return "rr0.unity3d";
    }

    /// <summary>
    /// versionAdd is the band's entry index in the config string, so the first band gives 0; 0 is
    /// also returned when no band is current.
    /// </summary>
    public int GetCurVersionAdd()
    {
        if (_curLvlResInfo != null)
        {
            return _curLvlResInfo.versionAdd;
        }
        return 0;
    }

    /// <summary>
    /// Same naming as GetCurRRName, but a null band yields null instead of the rr0 default.
    /// </summary>
    public string GetRRName(LvlResInfo info)
    {
        if (info != null)
        {
            return string.Format("{0}{1}", info.SvrRRAssetbundleName, ".unity3d");
        }

        return null;
    }

    /// <summary>
    /// Reads the client level and server-forced level from PlayerPrefs, writing 0 for any missing
    /// key, then takes the first band in list order holding either level in its half-open [MinLvl,
    /// MaxLvl) range; a server level of 0 means none is forced.
    /// </summary>
    private LvlResInfo GetCurLvlResInfo()
    {
        int clientLvl = 0;
        if (PlayerPrefs.HasKey("CurClientLvl"))
        {
            clientLvl = PlayerPrefs.GetInt("CurClientLvl");
        }
        else
        {
            PlayerPrefs.SetInt("CurClientLvl", 0);
        }

        // 服务器强制指定等级，逻辑上走服务器下行的
        int svrLvl = 0;
        if (PlayerPrefs.HasKey("CurSvrResLvl"))
        {
            svrLvl = PlayerPrefs.GetInt("CurSvrResLvl");
        }
        else
        {
            PlayerPrefs.SetInt("CurSvrResLvl", 0);
        }

        LvlResInfo info = null;
        for (int i = 0; i < lvlResCfgList.Count; i++)
        {
            LvlResInfo infoCfg = lvlResCfgList[i];
            //服务器强制等级大于配置等级下限， 但服务器等级小于配置等级上限
            if (svrLvl != 0 && svrLvl >= infoCfg.MinLvl && svrLvl < infoCfg.MaxLvl)
            {
                info = infoCfg;
                break;
            }

            if (clientLvl >= infoCfg.MinLvl && clientLvl < infoCfg.MaxLvl)
            {
                info = infoCfg;
                break;
            }
        }

        //配置表比策划写的级别小
        if (info == null && lvlResCfgList.Count > 0)
        {
            // A level outside every band, e.g. client level 10 with bands starting at 18, falls
            // back to the first band; only an empty list returns null.
            info = lvlResCfgList[0];
        }

        return info;
    }

    /// <summary>
    /// With bands 18-25 and 25-35 and client level 20, only 25-35 is returned; at level 40 the list
    /// is empty.
    /// </summary>
    private List<LvlResInfo> GetAllPreDownloadLvlResInfo()
    {
        int clientLvl = GetCurClientLevel();
        List<LvlResInfo> list = new List<LvlResInfo>();
        for (int i = 0; i < lvlResCfgList.Count; i++)
        {
            LvlResInfo infoCfg = lvlResCfgList[i];
            if (clientLvl < infoCfg.MinLvl)
            {
                list.Add(infoCfg);
            }
        }

        return list;
    }

    //获取当前等级
    private int GetCurClientLevel()
    {
        // A missing key is written as 0 and 0 is returned.
        int clientLvl = 0;
        if (PlayerPrefs.HasKey("CurClientLvl"))
        {
            clientLvl = PlayerPrefs.GetInt("CurClientLvl");
        }
        else
        {
            PlayerPrefs.SetInt("CurClientLvl", 0);
        }
        return clientLvl;
    }

    //公布新内容，是否还需要下载？
    private LvlResInfo GetCurPreDownLoadLvlResInfo()
    {
        // Refreshes the shared predownload list as a side effect, then keeps the band with the
        // smallest MinLvl above the client level; the strict comparison keeps the earlier band on
        // equal MinLvl, and null means no band starts above the client level.
        _curAllPreDownLoadLvlResInfoList = GetAllPreDownloadLvlResInfo();
        LvlResInfo info = null;
        int clientLvl = GetCurClientLevel();

        //Min级别的越小优先级越高，有高优先级的难道不应该先下载么？
        //选出还未下载的最小级的，像下载一次，
        int PriorityT = int.MaxValue;
        foreach (LvlResInfo infoT in _curAllPreDownLoadLvlResInfoList)
        {
            if (clientLvl < infoT.MinLvl && infoT.MinLvl < PriorityT)
            {
                info = infoT;
                PriorityT = infoT.MinLvl;
            }
        }
        return info;
    }

    /// <summary>
    /// Filled by InitLvlResCfg and read by every level-band lookup; it stays empty until then.
    /// </summary>
    public List<LvlResInfo> lvlResCfgList = new List<LvlResInfo>();

    //格式:以18,25,35为例:  18,19,25:25,32,35

    // 开始下载范围级别，这个范围中，02是真是的下载范围，互相不重合。
    // 打包时一次指定一个清单，是增量更新的。如果不按照范围打包，那么第二次打包需要清除第一次的结果再打包，合并在一起。
    // 0:	 1-18级,        打全量包时，旧的清单直接删除就行了，本来的资源也可以都删除了重新打。
    // 1:	 2-19级	，将2.0下载	

    // 2:	19-25级，将2.0下载，将1.0删除，不过1.0占用内存不多，
    //                     增量更新时旧的清单中的资源不需要删除，
    //                     新分区域包含了旧分区域的清单资源，但可能配置改动，
    //                     增量更新只需要包含

    // 3:	26-32级，将2.0下载，将1.0删除，不过1.0占用内存不多，
    //                     增量更新时旧的清单中的资源不需要删除，
    //                     新分区域包含了旧分区域的清单资源，但可能配置改动，
    //                     增量更新只需要包含

    // 4:	33-35级，将2.0下载，将1.0删除，不过1.0占用内存不多，
    //                     增量更新时旧的清单中的资源不需要删除，
    //                     新分区域包含了旧分区域的清单资源，但可能配置改动，
    //                     增量更新只需要包含

    // 5:	36-55级下载，将2.0下载，将1.0删除，不过1.0占用内存不多，
    //                     增量更新时旧的清单中的资源不需要删除，
    //                     新分区域包含了旧分区域的清单资源，但可能配置改动，
    //                     增量更新只需要包含
    public void InitLvlResCfg(string info)
    {
        if (string.IsNullOrEmpty(info))
        {
            return;
        }
        // Entries are colon-separated; the list is cleared only after this, so a null or empty
        // string leaves the previous bands in place.
        string[] infoList = info.split(":");
        if (infoList.Length == 0)
        {
            return;
        }
        lvlResCfgList.Clear();
        for (int i = 0; i < infoList.Length; i++)
        {
            String[] infoPairT = infoList[i].split(",");
            // An entry without exactly three comma-separated parts is logged and skipped; a
            // non-numeric part makes int.Parse throw, leaving the list partly rebuilt.
            if (infoPairT.Length != 3)
            {
                Debug.LogError("svrResLvlCfg  error info ==" + infoList[i]);
                continue;
            }
            LvlResInfo infoT = new LvlResInfo();
            infoT.MinLvl = int.Parse(infoPairT[0]);
            infoT.StartDownLoadLevel = int.Parse(infoPairT[1]);
            infoT.MaxLvl = int.Parse(infoPairT[2]);
            // Example: "18,19,25:25,32,35" gives {MinLvl 18, start 19, MaxLvl 25, rr18, versionAdd
            // 0} and {25, 32, 35, rr25, 1}. versionAdd is the raw entry index, so a skipped entry
            // leaves a gap.
            infoT.SvrRRAssetbundleName = string.Format("{0}{1}", "rr", infoT.MinLvl);
            infoT.versionAdd = i;
            if (!lvlResCfgList.Contains(infoT))
            {            
                lvlResCfgList.Add(infoT);
            }
        }
    }


    /// <summary>
    /// 检查并且设置等级资源包，在升级的时候自动检查，检查出来立刻热更新
    /// </summary>
    /// <param name="curlvl"></param>
    public void CheckAndSetLvlRes(uint curlvl)
    {
        // Unlike GetCurClientLevel, no default is written, but a missing key still counts as 0.
        int clientLvlOld = 0;
        if (PlayerPrefs.HasKey("CurClientLvl"))
        {
            clientLvlOld = PlayerPrefs.GetInt("CurClientLvl");
        }

        int forceUpdateLvl;

        // Only a higher level is persisted; the stored value is reloaded below, so curlvl never
        // moves backwards.
        if (curlvl > clientLvlOld)
        {
            PlayerPrefs.SetInt("CurClientLvl", (int)curlvl);

            // With no level recorded before and a positive EnterGameForceUpdateLevel below the new
            // level, e.g. 30 and curlvl 35, the UpdateStep coroutine is started and predownload
            // scheduling is skipped.
            if (clientLvlOld == 0 && PlayerPrefs.HasKey("EnterGameForceUpdateLevel"))
            {
                forceUpdateLvl = PlayerPrefs.GetInt("EnterGameForceUpdateLevel");
                if (forceUpdateLvl > 0 && curlvl > forceUpdateLvl)
                {
                   PlatformSdkManager.Instance.StartCoroutine(SystemManager.instance.OnClickChangeRole("UpdateStep", false));

                    return;
                }
            }
        }

        // From here curlvl is the stored maximum: a call with 15 after 20 was stored continues
        // with 20.
        curlvl = (uint)PlayerPrefs.GetInt("CurClientLvl");

        LvlResInfo info = GetCurPreDownLoadLvlResInfo();


        if (info == null)
        {
            return;
        }
        // A band different from the one last scheduled makes BackGroundDownLoad reprocess its list
        // for that band's MinLvl before the band is stored.
        if (info != CurPreDownLoadLvlRes)
        {
            BackGroundDownLoad.Instance.ReProcessPredownLoadInfo(info.MinLvl);
            _curPreDownLoadLvlRes = info;
        }

        //资源需要预下载 预下载资源变化
        if (_curPreDownLoadLvlRes != null &&
                curlvl >= _curPreDownLoadLvlRes.StartDownLoadLevel &&
                !BackGroundDownLoad.Instance.IsDownLoading &&
                !BackGroundDownLoad.Instance.IsPaused &&
                !BackGroundDownLoad.Instance.UpdateCompleted() &&
                !BackGroundDownLoad.Instance.RefuseDownLoad)
        {
            // Runs only once curlvl reaches the band's StartDownLoadLevel and the downloader is
            // idle, unpaused, incomplete and not refused; with band 25-35 starting at 32, level 20
            // schedules the band but downloading waits until level 32.
            BackGroundDownLoad.Instance.StartDownload();
        }
    }

    /// <summary>
    /// Both the confirm and the cancel callback start the same UpdateStep coroutine, so either
    /// choice leads to the update step.
    /// </summary>
    private void ShowBackToUpdate()
    {
        UIToolTipManager.Instance.ShowDialogTip(
            SystemManager.database.GetLanguagePark("updateres", "tip"), ()=>
            {
                PlatformSdkManager.Instance.StartCoroutine(SystemManager.instance.OnClickChangeRole("UpdateStep", false));
            }, () =>
            {
                PlatformSdkManager.Instance.StartCoroutine(SystemManager.instance.OnClickChangeRole("UpdateStep", false));
            });
    }
}

using Mogo.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using SimpleJSON;
using Object = UnityEngine.Object;
using AssetBundles;
using XLua;

/// <summary>
/// Central login, server-list and map-change coordinator. The static fields carry login and server
/// state across scene loads, and the single component instance is reached through instance.
/// </summary>
public class SystemManager : MonoBehaviour
{
    /// <summary>
    /// Server list from the last successful login response. It is indexed by position, and each
    /// entry carries at least sid, url, country, lanname and optionally bs.
    /// </summary>
    public static JSONClass serverData = new JSONClass();

    /// <summary>
    /// Region buckets filled from serverData on every login. They are cleared first, so a repeated
    /// login never duplicates entries.
    /// </summary>
    public static List<JSONNode> serverDataMS = new List<JSONNode>();

    public static List<JSONNode> serverDataDH = new List<JSONNode>();
    public static List<JSONNode> serverDataTL = new List<JSONNode>();

    /// <summary>
    /// The bucket chosen by GetServerLan for the country of the first server in the list. It is a
    /// reference to one of the bucket lists, not a copy.
    /// </summary>
    public static List<JSONNode> currSvrList = new List<JSONNode>();
    public static string AssetIp = "203.0.113.10/assets";

    /// <summary>
    /// Currently selected server id. It is used by DoEnter, GetServerData and the role report in
    /// SelectedCharacter.
    /// </summary>
    public static int sid = 0;
    public static string server_config_url = string.Empty;
    public static string PlatId = "1";
    public string Login_url;
    public string Reg_url;
    public string Sdk_login_url;
    public static string Key = "YOUR_KEY_HERE";

    /// <summary>
    /// 联系客服账号
    /// </summary>
    public static string[] CheckUserName = new String[0];

    /// <summary>
    /// 显示登录滑出
    /// </summary>
    public bool ShowGuideLogin;

    /// <summary>
    /// bundle后缀名
    /// </summary>
    public static string assetEnd = ".unity3d";

    public static string assetEndClean = ".unity3d";

    public int ConfigType;

    public bool loadLuaScriptFromStreamingAsset = true;
    public static bool loadConfigLocal = true;
    /// <summary>
    /// True while _DoEnterGame is running. Map-change messages that arrive meanwhile wait in
    /// waitChangeMap and are started one at a time.
    /// </summary>
    public static bool IsChangingMap = false;
    public string BuildTarget = string.Empty;
    [HideInInspector]
    public string VerHead = "filename,md5text,fileSize\n";
    public string Securitykey;
    public int Securitytype;

    /// <summary>
    /// 是否需要读长连接
    /// </summary>
    [HideInInspector]
    public bool isLogin;

    [HideInInspector]
    public uint selChaCamp;

    private static SystemManager _instance;

    public bool isLoginSDK;

    public UIAtlas CharBuilderatlas;
    public Material chatbuilderM;

    public static bool fromSDK;
    public static bool fromUpdate;
    public static string ServerName;
    public static string ServerIp;
    public static int ServerPort;
    public static string svrCountry;
    public static string serStatus;
    public static string server_name;
    public static string PlatUid;
    public static string Tm;
    public static string Username;
    public static string Password;
    public static string timeStamp;
    public static string SDKCID;
    public static string CheckServerIP;
    public static string CheckServerPort;
    public static string SnAddress;
    public static string HintContent;

    public bool disableDynamicLoadAtlas = true;
    public bool disableCsvImporter = false;
    public bool loadDataBaseFromStreamingAsset = true;

    [HideInInspector]
    public uint cid;
    public List<CharInfo> mCharList = new List<CharInfo>();
    public uint selectIndex;
    /// <summary>
    /// 是否屏蔽充值
    /// </summary>
    [HideInInspector]
    private bool _shieldCharge = false;

    public bool shieldCharge
    {
        get { return _shieldCharge; }
        set { _shieldCharge = value; }
    }

    /// <summary>
    /// 用来保存loading的变量
    /// </summary>
    [DoNotToLua]
    public Loading _loading = null;
    [DoNotToLua]
    public DataBase m_database = null;
    [SerializeField]
    private string m_charCreateLevel = null;
    [SerializeField]
    private string m_charChoseLevel = null;
    [SerializeField]
    private string m_mapLevel = null;
    [SerializeField]
    private string m_siginLevel = null;

    public static SystemManager instance
    {
        get
        {
            return _instance;
        }
    }

    /// <summary>
    /// The getter returns null before Awake has run, so callers that use the result directly need
    /// the instance to exist.
    /// </summary>
    public static Loading Loading
    {
        get
        {
            return _instance != null ? _instance._loading : null;
        }
        set
        {
            if (_instance != null)
            {
                _instance._loading = null;
            }
        }
    }


    public static DataBase database
    {
        get
        {
            return _instance != null ? _instance.m_database : null;
        }
        set
        {
            if (_instance != null)
            {
                _instance.m_database = null;
            }
        }
    }

    /// <summary>
    /// 设置资料片内容
    /// </summary>
    /// <param name="db"></param>
    public void SetDatabase(DataBase db)
    {
        if (db == null)
            return;
        if (m_database != null && m_database.name.IndexOf("_copy") >= 0)
        {
            GameObject.Destroy(m_database.gameObject);
        }
        m_database = db;
    }
    [DoNotToLua]
    public void setDatabaseStatus()
    {
        if (m_database != null)
        {
            m_database.disableCsvImporter = disableCsvImporter;
            m_database.loadDataBaseFromStreamingAsset = loadDataBaseFromStreamingAsset;
        }
    }

    /// <summary>
    /// 是否使用的拷贝覆盖
    /// </summary>
    /// <returns></returns>
    public bool HasDatabaseCopy()
    {
        return (m_database != null && m_database.name.IndexOf("_copy") >= 0);
    }

    /// <summary>
    /// Registers the singleton and caps the frame rate at 30. NeverSleep keeps mobile screens awake
    /// during long loads and idle play.
    /// </summary>
    private void Awake()
    {
        _instance = GetComponent<SystemManager>();

        // 降低PC性能需求
        Application.targetFrameRate = 30;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    /// <summary>
    /// Must run after m_database or PreloadObjectManager is available. Otherwise database stays
    /// null and Initial is skipped.
    /// </summary>
    public void BindDB()
    {
        InitialDatebase();
        if (SystemManager.database != null)
        {
            database.Initial(false);
        }
    }
    /// <summary>
    /// An inspector-assigned database is instantiated and parented here, so runtime changes touch
    /// the copy and not the referenced object. Only when none is assigned is the preloaded DataObj
    /// used.
    /// </summary>
    private void InitialDatebase()
    {
        if (this.m_database != null)
        {
            this.m_database = Instantiate<DataBase>(this.m_database);
            this.m_database.transform.parent = base.transform;
            this.setDatabaseStatus();
            return;
        }

        if (PreloadObjectManager.Instance != null)
        {
            GameObject obj = PreloadObjectManager.Instance.DataObj;
            if (obj != null && m_database == null)
            {
                SetDatabase(obj.GetComponent<DataBase>());
                setDatabaseStatus();
            }
        }
    }

    /// <summary>
    /// These level-name accessors dereference instance directly and fail if called before Awake.
    /// </summary>
    public static string charCreateLevel
    {
        get { return instance.m_charCreateLevel; }
    }

    public static string charChoseLevel
    {
        get { return instance.m_charChoseLevel; }
    }

    public static string mapLevel
    {
        get { return instance.m_mapLevel; }
    }

    public static string siginLevel
    {
        get { return instance.m_siginLevel; }
    }

    /// <summary>
    /// Every map-change message is queued. A new coroutine starts only when no change is in
    /// progress, so messages are processed strictly in arrival order.
    /// </summary>
    public void DoEnterGame(NetSocket.Request.s2c_ret_map_change msg)
    {
        waitChangeMap.Enqueue(msg);
        if (!IsChangingMap && waitChangeMap.Count > 0)
        {
            StartCoroutine("_DoEnterGame", waitChangeMap.Dequeue());
        }
    }

    private Queue<NetSocket.Request.s2c_ret_map_change> waitChangeMap = new Queue<NetSocket.Request.s2c_ret_map_change>();


    public bool isFirst;
    private uint premapId = 0;

    private List<Action> ComplateDo = new List<Action>();
    /// <summary>
    /// Called at the end of _DoEnterGame to drain the next queued map change, if any.
    /// </summary>
    void CheckWaitChangeMap()
    {
        if (!IsChangingMap && waitChangeMap.Count > 0)
        {
            StartCoroutine("_DoEnterGame", waitChangeMap.Dequeue());
        }
    }

    public void DoJoinGame()
    {
        SelectedCharacter();
    }

    /// <summary>
    /// Reports role info to the platform SDK at most once per cid for the lifetime of this
    /// component, tracked in sendList. The voice SDK login runs on every selection on mobile. The
    /// select request is always sent, even if cid is not found in mCharList.
    /// </summary>
    void SelectedCharacter()
    {
        CharInfo charInfo;
        for (int i = 0; i < mCharList.Count; i++)
        {
            charInfo = mCharList[i];
            if (charInfo.cid == this.cid)
            {
                if (!sendList.ContainsKey(charInfo.cid))
                {
                    Dictionary<string, string> paramWM = new Dictionary<string, string>();
                    paramWM["sendtype"] = "1";
                    paramWM["playerid"] = charInfo.cid.ToString();
                    paramWM["roleid"] = this.cid.ToString();
                    paramWM["rolename"] = charInfo.name;
                    paramWM["rolelevel"] = charInfo.lvl.ToString();
                    paramWM["viplevel"] = "0";
                    paramWM["serverid"] = sid.ToString();
                    paramWM["laborunion"] = "0";
                    paramWM["servername"] = server_name;
                    paramWM["roleCreateTime"] = charInfo.crtm.ToString();
                    // When no level-change time is recorded (letm is 0), the current time is
                    // reported instead.
                    if (charInfo.letm > 0)
                    {
                        paramWM["roleLevelMTime"] = charInfo.letm.ToString();
                    }else
                    {
                        paramWM["roleLevelMTime"] = ((uint)TimerManager.ConvertDateTimeInt(System.DateTime.Now)).ToString();
                    }

                    string strJson = UIUtility.ConvertToJSON(paramWM);
                PlatformSdkManager.Instance.Connector.UpdateRoleInfo(strJson);
                    sendList.Add(charInfo.cid, true);
                }
                if (Application.isMobilePlatform)
                {
                    YunVaSDK_YuYin.Instance.YunVaOnLogin(cid.ToString(), charInfo.name, sid.ToString());
                }
            }
        }
        NetSocket.Request.c2s_select_char msgCharEnter = new NetSocket.Request.c2s_select_char();
        msgCharEnter.cid = this.cid;
        NetworkManager.ClientHandle.Send(msgCharEnter);

    }

    /// <summary>
    /// Keyed by character cid. A cid present here has already had its role info reported.
    /// </summary>
    private Dictionary<int, bool> sendList = new Dictionary<int, bool>();

    public bool isPremapCutSceneMap()
    {
        return MapManager.Instance != null && MapManager.Instance.isCurmapIDCutSceneMap(this.premapId);
    }

    public uint PreMapID
    {
        get { return premapId; }
    }

    /// <summary>
    /// Hides UI that must not survive a map switch. The copy guide panel is kept when the target
    /// map is a clan-war map.
    /// </summary>
    private void MapChangeCLear(uint nextmapid)
    {
        if (PadBase.activePadBaseList.Count > 0)
        {
            // The count is checked on activePadBaseList, but the loop walks
            // activePadBaseListClone, since ShowPad(false) may change the original list while
            // iterating.
            for (int i = 0; i < PadBase.activePadBaseListClone.Count; i++)
            {
                PadBase.activePadBaseListClone[i].ShowPad(false);
            }
        }
        if (UIToolTipManager.Instance != null)
        {
            UIToolTipManager.Instance.SetToolTipsHide();
        }
        if (GUIManager.CutscenePad.gameObject.activeInHierarchy)
        {
            GUIManager.CutscenePad.ShowPad(false);
        }
        if (GUIManager.TutorialPad.IsShow())
        {
            GUIManager.TutorialPad.ShowPad(false);
        }
        if (!CheckClanWar(nextmapid) && GUIManager.CopyGuidePanel.IsShow())
        {
            GUIManager.CopyGuidePanel.ShowPad(false);
        }

        if (GUIManager.Instance != null)
        {
            WorldManager.Instance.ShowJoyStick(true, true);
        }

        if (GUIManager.PadSceneName != null)
        {
            GUIManager.PadSceneName.ShowPad(false);
        }
    }

    public bool CheckClanWar(uint nextmapid)
    {
        return MapManager.Instance != null && MapManager.Instance.isClanWarid(nextmapid);
    }

    /// <summary>
    /// 进入新地图
    /// </summary>
    /// <param name="msg"></param>
    /// <returns></returns>
    IEnumerator _DoEnterGame(NetSocket.Request.s2c_ret_map_change msg)
    {
        IsChangingMap = true;
        if (MapManager.Instance != null)
        {
            MapManager.Instance._clearCurMap();
        }
        LoggerHelper.Debug(Time.realtimeSinceStartup + "Mapchange: from_id:" + MapManager.Instance.currentId + "  to_id:" + msg.mapid);
        // Captured before OnChangeMap changes currentId. The later same-map checks compare against
        // currentId again, which still holds the old map until OnChangeMap runs.
        bool isSameMap = (msg.mapid == MapManager.Instance.currentId);
        Loading.UpadteStep(26, 30, isSameMap);
        // Remembered so that fps-setting and cutscene checks can look at the map being left. A
        // value of 0 means there was no previous map, as after returning to login.
        premapId = MapManager.Instance.currentId;

        if (msg.mapid == MapManager.Instance.currentId)
        {
            MapManager.Instance.RemoveMapObject(MapManager.Instance.currentId, false);
        }
        else
        {
            MapChangeCLear(msg.mapid);
            MapManager.Instance.RemoveMapObject(MapManager.Instance.currentId, true);
            GameDataManager.achivesData.changToMyOldAchive();
            Loading.SetLoadingHideAction(ShowSceneName);
        }
        // The player's instance id changes on every map change, so the major character is
        // re-registered in Recipients under msg.iid and its old key is dropped.
        if (PlayController.Instance != null && PlayController.Instance.characterGene != null)
        {
            PlayController.Instance.StopAllStateEff(PlayController.Instance.IID);
            if (PlayerManager.Instance.Recipients.ContainsKey(PlayController.Instance.IID))
            {
                if (PlayerManager.Instance.Recipients[PlayController.Instance.IID].ObType == ObjectType.MajorCharacter)
                {
                    PlayerManager.Instance.Recipients.Remove(PlayController.Instance.IID);
                }
            }
            PlayController.Instance.IID = msg.iid;
            PlayerManager.characterInfo.iid = msg.iid;
            if (!PlayerManager.Instance.Recipients.ContainsKey(msg.iid))
            {
                PlayerManager.Instance.Recipients.Add(msg.iid, PlayController.Instance);
            }
        }
        PlatformSdkManager.Instance.SDKEventPoint("Game_Map_Load_Step_1");
        LoggerHelper.Info("_DoEnterGame  wait for cache " + GameManager.objectCacheMgr.cachingObjNum + "==time ==" + Time.realtimeSinceStartup);
        // Pending object caching must finish before old resources are released, or cached objects
        // could reference freed bundles.
        while (GameManager.objectCacheMgr.cachingObjNum > 0)
        {
            yield return null;
        }

        PlatformSdkManager.Instance.SDKEventPoint("Game_Map_Load_Step_2");
        // Bundle downloads are only waited for when a previous map existed. On the first entry,
        // none are in flight from an old map.
        if (premapId > 0)
        {
            while (GameManager.assetBundleNew.IsDownloading())
            {
                yield return null;
            }
        }

        LoggerHelper.Info("wait for caching over ==time ==" + Time.realtimeSinceStartup);



        PlatformSdkManager.Instance.SDKEventPoint("Game_Map_Load_Step_3");
        StartCoroutines(LoadConfigManager.svrMapConfig.LoadMapConfig(msg.mapid));
        PlatformSdkManager.Instance.SDKEventPoint("Game_Map_Load_Step_4");
        if (GameManager.Cutscenemgr != null)
        {
            GameManager.Cutscenemgr.JumpCutscene();
        }


        if (msg.mapid == MapManager.Instance.currentId)
        {
            MapManager.Instance.CleanMapRelRes(false);
            MapManager.Instance.RemoveMapObject(MapManager.Instance.currentId, false);
        }

        // A playing CG movie must end before the old map is torn down.
        while ((GameManager.MovieUgui != null) && (!(GameManager.MovieUgui.cgEnd)))
        {
            yield return null;
        }

        if (msg.mapid != MapManager.Instance.currentId)
        {
            if (GameManager.audioManager != null)
            {
                GameManager.audioManager.DestroyMusic();
            }
            GameManager.Cutscenemgr.CheckCutSceneEndOp();
            MapManager.Instance.CleanMapRelRes(true);
            MapManager.Instance.RemoveMapObject(MapManager.Instance.currentId, true);

            //地图加载
            bool unloadScene = true;
            MapInfoConfig mapInfo = SystemManager.database.GetMapInfo((int)msg.mapid);
            MapInfoConfig premapInfo = SystemManager.database.GetMapInfo((int)MapManager.Instance.currentId);
            // When both maps share a scene file, the terrain scene is kept loaded and LoadMap is
            // skipped further down.
            if (mapInfo != null && premapInfo != null)
            {
                if (mapInfo.fileName.Equals(premapInfo.fileName))
                {
                    unloadScene = false;
                }
            }
            yield return StartCoroutine(GameManager.terrainWorldManager.ReleaseTerrianRes(unloadScene));

            LoggerHelper.Info("RemoveMapObject over " + Time.realtimeSinceStartup);
            PlatformSdkManager.Instance.SDKEventPoint("Game_Map_Load_Step_5");
            // From this point currentId refers to the new map.
            MapManager.Instance.OnChangeMap(msg);
            PlatformSdkManager.Instance.SDKEventPoint("Game_Map_Load_Step_6");
            yield return null;

            // Pre-caches monsters and skill resources listed for the new map, then waits until
            // caching finishes, before the player is spawned.
            CheckMapCache(msg.mapid);
            LoggerHelper.Info("CheckMapCache start num = " + GameManager.objectCacheMgr.cachingObjNum + "Time ==" + Time.realtimeSinceStartup);
            while (GameManager.objectCacheMgr.cachingObjNum > 0)
            {
                yield return null;
            }
            LoggerHelper.Info("CheckMapCache over " + Time.realtimeSinceStartup);

            PlatformSdkManager.Instance.SDKEventPoint("Game_Map_Load_Step_7");
            // A null characterGene means the player has no model yet, as on first entry, so it is
            // spawned. Otherwise the existing player is repositioned.
            if (PlayController.Instance.characterGene == null)
            {
                PlayController.Instance.IID = msg.iid;
                PlayerManager.characterInfo.iid = msg.iid;
                yield return StartCoroutine(PlayController.Instance._Spawn(PlayerManager.characterInfo));
            }
            else
            {
                PlayerReEnterGame(msg.iid, msg.x, msg.y);
            }
            LoggerHelper.Info("PlayController initial over " + Time.realtimeSinceStartup);
            if (unloadScene)
            {
             yield return StartCoroutine(GameManager.terrainWorldManager.LoadMap(msg.mapid));
            }
            GameManager.terrainWorldManager.MapChangeInitPanel();
            PlatformSdkManager.Instance.SDKEventPoint("Game_Map_Load_Step_8");
            //主角设置
            MapInfoConfig info = SystemManager.database.GetMapInfo((int)msg.mapid);
            BaseController bc = PlayController.Instance.GetReadyBc();
            // roleNR is in 45-degree steps. For example, roleNR 3 gives a yaw of 135 degrees.
            bc.CacheTrans.rotation = Quaternion.Euler(0, 45 * info.roleNR, 0);
            // The position is taken from server x and y at height 20, then projected onto the
            // terrain by raycast.
            bc.CacheTrans.position = TerrainWorldManager.RaycastPos(APP.GetGamePos(new Vector3(msg.x, 20f, msg.y)));

            // 如果敌对阵营在本地图存在建筑物，那么设置主角的朝向
            if (MapManager.Instance != null && PlayerManager.characterInfo.camp > 0)
            {
                // GetCurMapDir returns -1 when no direction applies. Any other value overrides the
                // map default facing in 45-degree steps.
                int dir = MapManager.Instance.GetCurMapDir((int)PlayerManager.characterInfo.camp);
                if (dir != -1)
                {
                    bc.CacheTrans.rotation = Quaternion.Euler(0, 45 * dir, 0);
                }
            }

            // Waits until the main GUI and its skill controller exist, because later steps such as
            // AutoGame use them.
            while (GUIManager.MainGUIPanel == null || GUIManager.MainGUIPanel.playerskillusec == null)
            {
                Mogo.Util.LoggerHelper.Info("!!!!!!!!!!!!!!!!!!!!!!!!! wait maingui and PlayerSkillUseController " + GUIManager.MainGUIPanel + ", " + (GUIManager.MainGUIPanel != null ? GUIManager.MainGUIPanel.playerskillusec : null));
                yield return null;
            }

            Loading.UpadteStep(30, 30, isSameMap);
            yield return new WaitForFixedUpdate();

            if (MapManager.Instance._mapInfo != null)
            {
                for (int i = 0; i < MapManager.Instance._mapInfo.Npc.Count; i++)
                {
                    NpcManager.Instance.AddNPC(MapManager.Instance._mapInfo.Npc[i]);
                }
            }
            LoggerHelper.Info("NPC initial over " + Time.realtimeSinceStartup);

            if (MapManager.Instance._mapInfo != null)
            {
                string deliveryEffect = CfgDatabase.clientGeneralConfig.GetCommonConf("delivery");
                List<Vector2> linkPoints = new List<Vector2>();
                List<int> linkTargets = new List<int>();
                // Each link point is paired by index with its goto_pos target, so the two lists
                // must stay the same length.
                for (int i = 0; i < MapManager.Instance._mapInfo.Link.Count; i++)
                {
                    Vector2 linkPoint = new Vector2(MapManager.Instance._mapInfo.Link[i].x, MapManager.Instance._mapInfo.Link[i].y);
                    linkPoints.Add(linkPoint);
                    linkTargets.Add(MapManager.Instance._mapInfo.Link[i].goto_pos);
                }
                if (linkPoints.Count > 0)
                {
                    StartCoroutine(GameManager.terrainWorldManager.AddSceneParticle(deliveryEffect, linkPoints, linkTargets, false));
                }
            }

            List<Vector2> crossPoints = MapManager.Instance.GetCrossPointsPos();
            if (crossPoints != null)
            {
                string jumpEffect = CfgDatabase.clientGeneralConfig.GetCommonConf("jump_point");
                StartCoroutine(GameManager.terrainWorldManager.AddSceneParticle(jumpEffect, crossPoints, null, false));
            }

            List<Vector2> safetyZones = SystemManager.database.GetMapSafetyZoneConfig((int)msg.mapid);
            if (safetyZones != null)
            {
                string safetyEffect = CfgDatabase.clientGeneralConfig.GetCommonConf("safety_zone");
                StartCoroutine(GameManager.terrainWorldManager.AddSceneParticle(safetyEffect, safetyZones, null, false));
            }

            // A null drop list clears the drops left over from the previous map.
            if (msg.dpitms != null)
            {
                GameDataManager.itemData.InitDropItems(msg.dpitms);
            }
            else
            {
                GameDataManager.itemData.ClearDropItems();
            }
        }
        else
        {
            PlayerReEnterGame(msg.iid, msg.x, msg.y);
        }

        PlatformSdkManager.Instance.SDKEventPoint("Game_Map_Load_Step_9");
        yield return new WaitForFixedUpdate();

        MiniMap.instance.OnChangeMap(msg.mapid);
        if (PlayController.Instance != null)
        {
            PlayerManager.Instance.AddWaitingState(PlayController.Instance);
        }
        BaseController readyBc = PlayController.Instance.GetReadyBc();
        readyBc.CacheTrans.position = TerrainWorldManager.RaycastPos(APP.GetGamePos(new Vector3(msg.x, 20f, msg.y)));
        // Registers the cutscene to start when loading hides, but only if the condition for this
        // map holds.
        if (GameManager.Cutscenemgr.CheckCutsceneCondition(msg.mapid) && GameManager.Cutscenemgr != null)
        {
            Loading.SetLoadingAction(GameManager.Cutscenemgr.startcutscene);
        }

        // The cutscene manager's condition check must finish before startcutscene is called.
        while (!GameManager.Cutscenemgr.IsCheckDone)
        {
            yield return null;
        }

        // 开始剧情
        GameManager.Cutscenemgr.startcutscene();
        
        Loading.UpadteStep(30, 30, isSameMap);


        //地图切换后，设置其他玩家状态
        RemotePlayerManager.Instance.OnChangeMapFin();
        MonsterManager.Instance.OnChangeMapFin();
        PlayController.Instance.components.aiMgr.onMapChangeFin();
        PlatformSdkManager.Instance.SDKEventPoint("Game_Map_Load_Step_10");

        Mogo.Util.LoggerHelper.Info("------end changemap ----10 10" + Time.realtimeSinceStartup);

        // Runs the tutorial check once on the first city entry, then clears the flag.
        if (isFirstInCity)
        {
            GUIManager.TutorialPad.CheckTutorial(true);
            isFirstInCity = false;
        }


        GameManager.audioManager.LoadMapMusics((int)msg.mapid);

        MapManager.Instance._onPrepareMapConfFin(msg);

        if (PlayController.Instance != null && PlayController.Instance.CoreModel != null)
        {
            if (!PlayController.Instance.CoreModel.activeSelf)
            {
                PlayController.Instance.CoreModel.SetActive(true);
            }

            if (!PlayController.Instance.MainObject.activeSelf)
            {
                PlayController.Instance.MainObject.SetActive(true);
            }
        }

        if (PlayController.Instance != null && PlayController.Instance.components != null && PlayController.Instance.components.aiMgr != null)
        {
            PlayController.Instance.components.aiMgr._fast_to_map_arrive();
        }

        // needAutoGame applies to one map change only and is always cleared after use.
        if (needAutoGame)
        {
            GUIManager.MainGUIPanel.AutoGame();
        }

        needAutoGame = false;


        // 自动切换PC性能等级
        if (MapManager.Instance.AutoCheckFps(msg.mapid) && GameManager.Instance != null)
        {
            GameManager.Instance.AutoCheckSwicthFps();
        }

        // 离开自动切换性能等图，而且进入的图没有性能设置
        if (MapManager.Instance.AutoCheckFps(premapId) && !MapManager.Instance.AutoCheckFps(msg.mapid))
        {
            GameManager.Instance.SwitchSettingBack();
            GameManager.Instance.StopFpsCheck();
        }

        StartCoroutine(MapManager.Instance.AddTempLinkEffect());

        // LoadingComplate runs before IsChangingMap is cleared. A change queued by its callbacks
        // still waits until CheckWaitChangeMap.
        LoadingComplate();
        IsChangingMap = false;
        Mogo.Util.LoggerHelper.Info("------end _DoEnterGame , " + Time.realtimeSinceStartup);

        // 在后台切换，比较需要重新缓存技能特效
        if (PlayController.Instance != null)
        {
            PlayController.Instance.CachePlayerSkills();
        }

        CheckWaitChangeMap();
    }



    private bool isInit = false;


    /// <summary>
    /// Registers an action to run at the next LoadingComplate. Each non-null action runs once and
    /// is then removed.
    /// </summary>
    public void AddComplate(Action act)
    {
        ComplateDo.Add(act);
    }
    /// <summary>
    /// Mission, territory, boss and card data are requested only on the first completion after
    /// login. isInit is reset by OnClickChangeRole. Boss grave data is fetched every time.
    /// </summary>
    public void LoadingComplate()
    {
        if (!isInit)
        {
            GameDataManager.missionData.set_accepted_mis(PlayerManager.characterInfo.misacept);
            GameDataManager.missionData.read_current_map_mis_line(0);
            GameDataManager.missionData.CogradientMissTarData();
            GameDataManager.levelData.GetTerritory();
            GameDataManager.newActivityData.get_firstracttm();
            GameDataManager.worldboss.GetAllBossInfo();
            GameDataManager.cardData.initCardData();
            GameDataManager.levelData.get_ply_lvlinfo();
        }

        // 墓碑需要每次重新拉取
        if (BossGraveManager.Instance != null)
        {
            BossGraveManager.Instance.GetCurMapBossGraveData();
        }

        if (ComplateDo.Count > 0)
        {
            // After a removal, i is stepped back so the next entry is not skipped. Null entries
            // are not run and stay in the list.
            for (int i = 0; i < ComplateDo.Count; i++)
            {
                if (ComplateDo[i] != null)
                {
                    ComplateDo[i]();
                    ComplateDo.RemoveAt(i);
                    i--;
                }
            }
        }
        isInit = true;
    }

    /// <summary>
    /// Returns the server whose sid is stored in PlayerPrefs under type, when that value is
    /// positive and present in the list. Otherwise it returns the server with the highest sid,
    /// where ties keep the earlier entry, and saves that sid as lastLogin. For example, sids 3, 7
    /// and 5 give 7.
    /// </summary>
    public JSONNode GetServerByType(string type)
    {
        if (PlayerPrefs.HasKey(type) && PlayerPrefs.GetInt(type) > 0)
        {
            for (int i = 0; i < serverData.Count; i++)
            {
                if (serverData[i]["sid"].AsInt == PlayerPrefs.GetInt(type))
                {
                    return serverData[i];
                }
            }
        }
        int sid = 0;
        int index = 0;
        for (int i = 0; i < serverData.Count; i++)
        {
            JSONNode tempNode = serverData[i];
            if (tempNode["sid"].AsInt > sid)
            {
                sid = tempNode["sid"].AsInt;
                index = i;
            }
        }
        PlayerPrefs.SetInt("lastLogin", sid);
        return serverData[index];
    }

    private void ShowSceneName()
    {
        //显示场景名
        if (GUIManager.PadSceneName == null)
        {
            return;
        }

        if (GUIManager.PadSceneName == null)
        {
            return;
        }
        GUIManager.PadSceneName.ShowPad(false);
        int mapId = (int)(MapManager.Instance.currentId);
        MapInfoConfig mapInfo = SystemManager.database.GetMapInfo(mapId);
        if (mapInfo != null)
        {
            if (!string.IsNullOrEmpty(mapInfo.showSceneName))
            {
                GUIManager.PadSceneName.ShowSceneName(mapInfo.showSceneName, 4.0f);
            }

        }
    }

    /// <summary>
    /// Exposes StartCoroutine for callers that hold the instance, such as loading map config from
    /// _DoEnterGame.
    /// </summary>
    public void StartCoroutines(IEnumerator Enumerator)
    {
        StartCoroutine(Enumerator);
    }

    /// <summary>
    /// 玩家重新进入地图，reset重新设定位置,状态
    /// </summary>
    private void PlayerReEnterGame(UInt32 iid, float x, float y)
    {
        // 位置重置
        PlayController.Instance.ChangeMapState();
        PlayController.Instance.BaseRelive();
        PlayController.Instance.RecreateAllStateEff();

        if (PlayController.Instance.readyState == eReadyState.Mount)
        {
            PlayController.Instance.HideMount();
        }

        if (PlayController.Instance.MainObject != null)
        {
            BaseController bc = PlayController.Instance.GetReadyBc();
            bc.CacheTrans.position = TerrainWorldManager.RaycastPos(APP.GetGamePos(new Vector3(x, 20f, y)));

            // 如果敌对阵营在本地图存在建筑物，那么设置主角的朝向
            if (MapManager.Instance != null && PlayerManager.characterInfo.camp > 0)
            {
                int dir = MapManager.Instance.GetCurMapDir((int)PlayerManager.characterInfo.camp);
                if (dir != -1)
                {
                    bc.CacheTrans.rotation = Quaternion.Euler(0, 45 * dir, 0);
                }
            }
        }

        // 如果不显示宠物
        if (MapManager.Instance.IsCurMapHidePets())
        {
            if (PlayController.Instance.readyState == eReadyState.Mount)
            {
                PlayController.Instance.HideMount();
                PlayController.Instance.AnimState.RemoveIdleStateTimer();
            }
            PlayController.Instance.ShowHidePets(false);
        }
        else
        {
            PlayController.Instance.ShowHidePets(true);
            if (PlayController.Instance.readyState == eReadyState.HideMount)
            {
                PlayController.Instance.ShowMount();
               
            }
            if (PlayController.Instance.HasElf())
            {
                PlayController.Instance.components.petMgr.elfcontroller.SetEntityPosition(PlayController.Instance.CacheTrans.position);
            }
            if (PlayController.Instance.HasBaoBao())
            {
                PlayController.Instance.components.petMgr.baobaocontroller.SetEntityPosition(PlayController.Instance.CacheTrans.position);
            }

            if (CameraController.Instance != null)
            {
                CameraController.Instance.ChangeLockSightBackInnoTime();
            }
        }
    }

    /// <summary>
    /// cacheType 1 caches monsters, where IsForIns entries cache exactly one. Type 2 caches monster
    /// skill resources and type 3 caches player skill resources. Other types are ignored. Nothing
    /// is cached if the map has no list or a cache manager is missing.
    /// </summary>
    private void CheckMapCache(uint mapid)
    {
        List<MapCacheConfig> mapCacheList = database.GetMapCacheConfig((int)mapid);
        if (mapCacheList == null)
        {
            return;
        }

        if (GameManager.objectCacheMgr == null || GameManager.assetBundleNew == null)
        {
            return;
        }
        for (int i = 0; i < mapCacheList.Count; i++)
        {
            MapCacheConfig itemCache = mapCacheList[i];
            switch (itemCache.cacheType)
            {
                case 1:
                    if (itemCache.IsForIns)
                    {
                        GameManager.objectCacheMgr.CacheMonster(itemCache.resId, 1, false, true);
                    }
                    else
                    {
                        GameManager.objectCacheMgr.CacheMonster(itemCache.resId, itemCache.cacheNum, false, false);
                    }

                    break;
                case 2:
                    GameManager.objectCacheMgr.CacheMonsterSkillRes(itemCache.resId, itemCache.cacheNum, false, true);
                    break;
                case 3:
                    GameManager.objectCacheMgr.CachePlayerSkillRes(itemCache.resId, itemCache.cacheNum, false, true);
                    break;
            }
        }
    }

    /// <summary>
    /// Tears the session down and loads the sence scene. Loading steps go 1, 2 and 3 of 8. It does
    /// nothing unless connected or isChangeLin is set. With "UpdateStep", server config, character
    /// list and the preload and manager objects are also destroyed, returning to the update flow.
    /// Otherwise the map scene is preloaded again.
    /// </summary>
    public IEnumerator OnClickChangeRole(string sence, bool isChangeLin = false)
    {
        if (NetworkManager.ClientHandle.IsConnected || isChangeLin)
        {
            //保存下item的数量。
            GameManager.terrainWorldManager.setItemInfo();
            // premapId is reset so the next first map entry is treated as having no previous map.
            premapId = 0;
            NetworkManager.ClientHandle.Disconnect();
            // Stops an in-progress map change so it cannot run against the objects destroyed
            // below.
            StopCoroutine("_DoEnterGame");
            IsChangingMap = false;
            waitChangeMap.Clear();
            SwitchLogin();
            yield return new WaitForSeconds(1f);
            UpdateCharInfo();
            yield return null;
        }
        else
        {
            Mogo.Util.LoggerHelper.Info("On Click Change Role");
            yield break;
        }

        Loading.UpadteStep(1, 8);
        yield return null;

        if (GUIManager.MainGUIPanel != null)
        {
            GUIManager.MainGUIPanel.StopCollect();
        }

        if (PlayController.Instance != null && PlayController.Instance.components != null && PlayController.Instance.components.aiMgr != null)
        {
            PlayController.Instance.components.aiMgr.stop();
        }

        if (MapManager.Instance != null)
        {
            MapManager.Instance.CleanMapRelRes(true);
            MapManager.Instance.RemoveMapObject(MapManager.Instance.currentId, true);
        }

        if (WorldManager.Instance != null)
        {
            if (WorldManager.Instance.controlmanager != null)
            {
                GameObject.Destroy(WorldManager.Instance.controlmanager);
            }
        }

        // Lets LoadingComplate request its one-time data again after the next login.
        isInit = false;
        GameManager.Instance.ClearAllCache();
        GameManager.particle.RemoveAllStateParticle();
        GameManager.terrainWorldManager.ClearObjects();
        GameManager.Cutscenemgr.ClearRef();
        GameManager.audioManager.ClearAllPersistSound();
        yield return null;

        GameDataManager.Dispos();
        //讲stat数据清空
        if (sence != "UpdateStep")
            LoadConfigManager.InitSvrNetData();
        LuaPanelManager.Instance.UnloadResources();
        yield return null;

        PadBase.activePadBaseList.Clear();
        Loading.UpadteStep(2, 8);

        AssetBundleManagerNew.ReleaseAllUIAssetbundle();
        AssetBundleManagerNew.ReleaseMapRelevantBundle();
        

        AssetBundleManagerNew.ReleaseAllAssetbundles();
        yield return null;

        if (GUIManager.Instance != null)
        {
            GameObject.Destroy(GUIManager.Instance.gameObject);
        }

        PlayerManager.bagPacks = null;
        PlayerManager.bagPacks = new BagPacks();

        APP.Instance.timer.ClearAll();

        if (WorldManager.Instance != null)
        {
            GameObject.Destroy(WorldManager.Instance.gameObject);

            // 增加一个默认的listener，防止切换时候或者回登录界面的时候听不到声音。配合对listener的暂停
            GameObject listener = new GameObject("tempaudioListener");
            listener.AddComponent<AudioListener>();
        }

        if (sence != "UpdateStep")
        {
            yield return StartCoroutine(PreloadObjectManager.Instance.LoadMapScene());
        }
        yield return null;

        Loading.UpadteStep(3, 8);

        if (sence == "UpdateStep")
        {
            NetworkManager.ClientHandle.Disconnect();
            LoadConfigManager.DisposSvrConfig();
            LoadConfigManager.resInfo = null;
            // The loading object is detached before the manager objects are destroyed, so the
            // loading screen survives the teardown.
            GameObject LoadingGame = Loading.Instance.gameObject;
            LoadingGame.transform.parent = null;
            SystemManager.instance.mCharList.Clear();
            LuaPanelManager.Instance.UnLoadAllcachedAtlas();

            GameObject.DestroyImmediate(PreloadObjectManager.Instance.gameObject);

            GameObject.DestroyImmediate(GameObject.Find("ManagerControl"));
        }
        SceneManager.LoadSceneAsync(sence);
        Mogo.Util.LoggerHelper.Info("On Click Change Role");
    }

    public bool isFirstInCity;
    public bool needAutoGame;

    /// <summary>
    /// When the SDK has no login result yet, the SDK login runs first and its callback logs in
    /// without autologin. Otherwise the stored result is used directly.
    /// </summary>
    public void DoJoinGameEx(bool autologin = false)
    {
        if (ExtensionMethods.IsNullOrEmpty(PlatformSdkManager.Instance.Connector.ParamLogin))
        {
            if (PlatformSdkManager.Instance != null)
            {
                PlatformSdkManager.Instance.Connector.Login(() => { SDKDoLogin(); }, SDKLoginCancel);
            }
        }
        else
        {
            SDKDoLogin(autologin);
        }
    }

    public void SDKLoginCancel()
    {

    }

    /// <summary>
    /// Repeats the login that was used, SDK or account, after a role change.
    /// </summary>
    public void SwitchLogin()
    {
        if (isLoginSDK)
        {
            SDKDoLogin();
        }
        else
        {
            StartCoroutine(_DoLogin());
        }
    }

    private float checkTime = 0f;
    /// <summary>
    /// Fetches login credentials from the server's url, then connects the socket and loads local
    /// config. After 3 seconds it shows a slow-network tip every frame but keeps waiting, with no
    /// timeout. Codes -22 and -1 to -11 show tip 2, and -23, -24 and -25 show tips 3, 41 and 42.
    /// Any other non-JSON reply retries after 2 seconds.
    /// </summary>
    public IEnumerator DoEnter(string url)
    {
        checkTime = Time.realtimeSinceStartup;
        if (LoginPanel.Instance != null)
        {
            LoginPanel.Instance.ShowTips(database.GetLanguagePark("systemprompt", "0"));
        }
        if (CharacterBuilder.instance != null)
        {
            CharacterBuilder.instance.SetTips(database.GetLanguagePark("systemprompt", "0"));
        }
        NetworkManager.ClientHandle.Disconnect();
        WWW www = new WWW(url);
        while (!www.isDone)
        {

            if (Time.realtimeSinceStartup - checkTime > 3f)
            {
                if (LoginPanel.Instance != null)
                {
                    LoginPanel.Instance.ShowTips(database.GetLanguagePark("systemprompt", "1"));
                }
                if (CharacterBuilder.instance != null)
                {
                    CharacterBuilder.instance.SetTips(database.GetLanguagePark("systemprompt", "1"));
                }
                PlatformSdkManager.Instance.SDKEventPoint("Game_Login_Weberror");
                yield return null;
            }
            yield return null;
        }

        if (www.error == null)
        {
            JSONNode jsondata = JSONNode.Parse(www.text);
            if (jsondata != null)
            {
                // The socket was disconnected at the start, so this check only skips the
                // connection if something reconnected while the request ran.
                if (NetworkManager.ClientHandle.IsConnected == false)
                {
                    DebugTrace.Log("Connect:{ip:" + jsondata["server_ip"].Value + ",port:" + jsondata["server_port"].AsInt + ",uid:" + jsondata["uid"].AsInt + "}");
                    JSONNode data = GetServerData(SystemManager.sid);
                    string bs = string.Empty;
                    if (data != null && data["bs"] != null)
                    {                        
                        bs = data["bs"].Value;
                    }
                    // The config URL is built from the returned server_ip plus the server entry's
                    // optional bs path, followed by /do.php.
                    server_config_url = "http://" + jsondata["server_ip"].Value + bs + "/do.php";
                    NetworkManager.ClientHandle.Connect(jsondata["server_ip"].Value, jsondata["server_port"].AsInt, jsondata["token"].Value, (uint)jsondata["uid"].AsInt, 0);
                    PlatformSdkManager.Instance.SDKEventPoint("Game_Login_Connect");
                        // On non-mobile platforms config is always read, as
                        // LoadConfigManager.alwaysRead is set.
                        if (!Application.isMobilePlatform)
                        {
                            LoadConfigManager.alwaysRead = true;
                        }
                        yield return StartCoroutine(LoadConfigManager.Instance.LoadFromLocal());
                }
            }
            else
            {
                string texttt = www.text.Trim();

                if (texttt == "-22")
                {

                    if (LoginPanel.Instance != null)
                    {
                        LoginPanel.Instance.ShowTips(database.GetLanguagePark("systemprompt", "2"));
                    }
                    if (CharacterBuilder.instance != null)
                    {
                        CharacterBuilder.instance.SetTips(database.GetLanguagePark("systemprompt", "2"));
                    }
                    www.Dispose();
                    yield break;
                }
                else if (texttt == "-23")
                {
                    if (LoginPanel.Instance != null)
                    {
                        LoginPanel.Instance.ShowTips(database.GetLanguagePark("systemprompt", "3"));
                    }
                    if (CharacterBuilder.instance != null)
                    {
                        CharacterBuilder.instance.SetTips(database.GetLanguagePark("systemprompt", "3"));
                    }
                    www.Dispose();
                    yield break;
                }
                else if (texttt == "-24")
                {
                    if (LoginPanel.Instance != null)
                    {
                        LoginPanel.Instance.ShowTips(database.GetLanguagePark("systemprompt", "41"));
                    }
                    if (CharacterBuilder.instance != null)
                    {
                        CharacterBuilder.instance.SetTips(database.GetLanguagePark("systemprompt", "41"));
                    }
                    Mogo.Util.LoggerHelper.Info("text ==  - 24");
                    www.Dispose();
                    yield break;
                }

                else if (texttt == "-25")
                {
                    if (LoginPanel.Instance != null)
                    {
                        LoginPanel.Instance.ShowTips(database.GetLanguagePark("systemprompt", "42"));
                    }
                    if (CharacterBuilder.instance != null)
                    {
                        CharacterBuilder.instance.SetTips(database.GetLanguagePark("systemprompt", "42"));
                    }
                    Mogo.Util.LoggerHelper.Info("text ==  - 25");
                    www.Dispose();
                    yield break;
                }
                else if (texttt.Equals("-1") || texttt.Equals("-2") || texttt.Equals("-3") || texttt.Equals("-4") ||
                    texttt.Equals("-5") || texttt.Equals("-6") || texttt.Equals("-7") || texttt.Equals("-8") ||
                    texttt.Equals("-9") || texttt.Equals("-10") || texttt.Equals("-11"))
                {
                    if (LoginPanel.Instance != null)
                    {
                        LoginPanel.Instance.ShowTips(database.GetLanguagePark("systemprompt", "2"));
                    }
                    if (CharacterBuilder.instance != null)
                    {
                        CharacterBuilder.instance.SetTips(database.GetLanguagePark("systemprompt", "2"));
                    }
                    Mogo.Util.LoggerHelper.Info("text == " + texttt);
                    www.Dispose();
                    yield break;
                }
                else
                {
                    Mogo.Util.LoggerHelper.Info("Game_Login_JSONError " + texttt);
                    PlatformSdkManager.Instance.SDKEventPoint("Game_Login_JSONError");
                    yield return new WaitForSeconds(2f);
                    // The retry starts a new DoEnter, and this coroutine ends, so the WWW cleanup
                    // below is skipped on this path.
                    StartCoroutine(DoEnter((string)GetServerData(SystemManager.sid)["url"]));
                }
            }
        }
        else
        {

            if (LoginPanel.Instance != null)
            {
                LoginPanel.Instance.ShowTips(database.GetLanguagePark("systemprompt", "4"));
            }
            if (CharacterBuilder.instance != null)
            {
                CharacterBuilder.instance.SetTips(database.GetLanguagePark("systemprompt", "4"));
            }

            DebugTrace.Log("LoginWWW:" + www.error);
            PlatformSdkManager.Instance.SDKEventPoint("Game_Login_WWWerror");
            www.Dispose();
            yield break;
        }

        if (www.assetBundle != null)
        {
            www.assetBundle.Unload(false);
        }
        www.Dispose();
        www = null;
    }

    public void SDKDoLogin(bool autologin = false)
    {
        string resultStr = PlatformSdkManager.Instance.Connector.ParamLogin;
        StartCoroutine(_SDKDoLogin(resultStr, autologin));
    }

    /// <summary>
    /// Exchanges the SDK login result for the server list. If a different SDK uid arrives while a
    /// real account is logged in ("getlist" marks a logged-out state), it stores the new
    /// credentials and returns to the update flow instead. With autologin, DoEnter follows for the
    /// current sid.
    /// </summary>
    public IEnumerator _SDKDoLogin(string result, bool autologin = false)
    {
        JSONNode jsonweb = JSONNode.Parse(result);
        if (jsonweb != null)
        {
            if (!ExtensionMethods.IsNullOrEmpty(SystemManager.Username) && SystemManager.Username != "getlist" && jsonweb["uid"].Value != SystemManager.Username)
            {
                //重建新链接。
                SystemManager.Username = (string)jsonweb["uid"];
                SystemManager.Password = (string)jsonweb["token"];
                SystemManager.SDKCID = (string)jsonweb["channelid"];
                if (jsonweb["timeStamp"] != null)
                {
                    SystemManager.timeStamp = (string)jsonweb["timeStamp"];
                }
                StartCoroutine(OnClickChangeRole("UpdateStep"));
                yield break;
            }
            SystemManager.Username = (string)jsonweb["uid"];
            SystemManager.Password = (string)jsonweb["token"];
            SystemManager.SDKCID = (string)jsonweb["channelid"];
            WWWForm form = new WWWForm();
            form.AddField("unm", SystemManager.Username);
            form.AddField("pwd", SystemManager.Password);
            form.AddField("cid", SystemManager.SDKCID);
            if (jsonweb["timeStamp"] != null)
            {
                form.AddField("timeStamp", (string)jsonweb["timeStamp"]);
            }
            if (jsonweb["channel"] != null)
            {
                form.AddField("channel", (string)jsonweb["channel"]);
            }
            WWW www = new WWW(Sdk_login_url, form);
            Debug.Log("url:" + Sdk_login_url + "formdata:" + form.ToString());
            while (!www.isDone)
            {
                yield return null;
            }
            Debug.Log("www.isDone");
            if (www.error == null)
            {
                Debug.Log("www.text:" + www.text);
                jsonweb = JSONNode.Parse(www.text);
                if (jsonweb != null)
                {
                    if (jsonweb["r"] == null)
                    {
                        serverData = jsonweb.AsObject;
                        svrCountry = serverData[0]["country"].Value;
                        if (serverDataMS.Count > 0)
                        {
                            serverDataMS.Clear();
                        }
                        if (serverDataDH.Count > 0)
                        {
                            serverDataDH.Clear();
                        }
                        if (serverDataTL.Count > 0)
                        {
                            serverDataTL.Clear();
                        }
                        // In this SDK path, servers with any other lanname are grouped into
                        // serverDataDH.
                        for (int i = 0; i < serverData.Count; i++)
                        {
                            if (serverData[i]["lanname"].Value == "MS")
                            {
                                serverDataMS.Add(serverData[i]);
                            }
                            else if (serverData[i]["lanname"].Value == "DH")
                            {
                                serverDataDH.Add(serverData[i]);
                            }
                            else if (serverData[i]["lanname"].Value == "TL")
                            {
                                serverDataTL.Add(serverData[i]);
                            }
                            else
                            {
                                serverDataDH.Add(serverData[i]);
                            }
                        }

                        currSvrList = GetServerLan(svrCountry);

                        if (LoginPanel.Instance != null)
                        {
                            LoginPanel.Instance.ShowWait();
                        }
                    }
                    else
                    {
                        DebugTrace.Log("jsonweb[r]:" + (string)jsonweb["r"]);
                        if (LoginPanel.Instance != null)
                        {
                            LoginPanel.Instance.ShowTips(database.GetLanguagePark("systemprompt", "5"));
                        }
                        www.Dispose();
                        yield break;
                    }
                }
                else
                {
                    if (LoginPanel.Instance != null)
                    {
                        LoginPanel.Instance.ShowTips(database.GetLanguagePark("systemprompt", "5"));
                    }
                }
            }

            if (www.assetBundle != null)
            {
                www.assetBundle.Unload(false);
            }
            www.Dispose();
            www = null;
            if (autologin)
            {
                StartCoroutine(DoEnter((string)GetServerData(SystemManager.sid)["url"]));
            }
        }
    }


    /// <summary>
    /// Account login with the login panel's fields, or with the stored Username and Password when
    /// no panel exists. A reply containing an "r" field is treated as a login failure.
    /// </summary>
    public IEnumerator _DoLogin()
    {
        if (LoginPanel.Instance != null)
        {
            SystemManager.Username = LoginPanel.Instance._username.value;
            SystemManager.Password = LoginPanel.Instance._password.value;
        }

        WWWForm form = new WWWForm();
        form.AddField("unm", SystemManager.Username);
        form.AddField("pwd", SystemManager.Password);
        WWW www = new WWW(Login_url, form);
        while (!www.isDone)
        {
            yield return null;
        }
        if (www.error == null)
        {
            JSONNode jsondata = JSONNode.Parse(www.text);
            if (jsondata != null)
            {
                if (jsondata["r"] == null)
                {
                    serverData = jsondata.AsObject;
                    svrCountry = serverData[0]["country"].Value;
                    if (serverDataMS.Count > 0)
                    {
                        serverDataMS.Clear();
                    }
                    if (serverDataDH.Count > 0)
                    {
                        serverDataDH.Clear();
                    }
                    if (serverDataTL.Count > 0)
                    {
                        serverDataTL.Clear();
                    }
                    // In this path, servers whose lanname is not MS, DH or TL are left out of
                    // every bucket.
                    for (int i = 0; i < serverData.Count; i++)
                    {
                        if (serverData[i]["lanname"].Value == "MS")
                        {
                            serverDataMS.Add(serverData[i]);
                        }
                        else if (serverData[i]["lanname"].Value == "DH")
                        {
                            serverDataDH.Add(serverData[i]);
                        }
                        else if (serverData[i]["lanname"].Value == "TL")
                        {
                            serverDataTL.Add(serverData[i]);
                        }
                    }

                    currSvrList = GetServerLan(svrCountry);

                    if (LoginPanel.Instance != null)
                    {
                        LoginPanel.Instance.ShowWait();
                    }
                }
                else
                {
                    if (LoginPanel.Instance != null)
                    {
                        LoginPanel.Instance.ShowTips(database.GetLanguagePark("systemprompt", "5"));
                    }
                    www.Dispose();
                    yield break;
                }
            }
            else
            {
                if (LoginPanel.Instance != null)
                {
                    LoginPanel.Instance.ShowTips(database.GetLanguagePark("systemprompt", "5"));
                }
            }
        }
        www.Dispose();
    }

    /// <summary>
    /// Copies the current character's camp, class, level, class level and last-online time into the
    /// cached list entry. The time is in seconds, taken from server time divided by 1000, so the
    /// character screen shows fresh values after a role change.
    /// </summary>
    public void UpdateCharInfo()
    {
        for (int i = 0; i < mCharList.Count; i++)
        {
            if (mCharList[i].cid == PlayerManager.characterInfo.cid)
            {
                mCharList[i].camp = PlayerManager.characterInfo.camp;
                mCharList[i].carr = (ushort)PlayerManager.characterInfo.carr;
                mCharList[i].lvl = (ushort)PlayerManager.characterInfo.level;
                mCharList[i].clvl = (ushort)PlayerManager.characterInfo.carrlvl;
                mCharList[i].last = (uint)(NetSocket.Connection.cur_server_tm / 1000);
            }
        }
    }

    /// <summary>
    /// Linear lookup by sid. It returns null when the list is empty or has no match, and callers
    /// that index the result need a matching sid.
    /// </summary>
    public static JSONNode GetServerData(int sid)
    {
        if (serverData != null && serverData.Count > 0)
        {
            for (int i = 0; i < serverData.Count; i++)
            {
                JSONNode node = serverData[i];
                if (node["sid"].AsInt == sid)
                {
                    return node;
                }
            }
        }
        return null;
    }

    private void Update()
    {
#if UNITY_EDITOR
        if (Input.GetKeyDown(KeyCode.X))
        {
            StartCoroutine(OnClickChangeRole("UpdateStep"));
        }
#endif
    }

    /// <summary>
    /// "getlist" marks the stored account as logged out, so the next SDK login is not treated as an
    /// account switch.
    /// </summary>
    public void switchAccount(bool needLogout = true)
    {
        PlatformSdkManager.Instance.LogOutCallBack();
        Username = "getlist";
        Password = "getlist";
        if (needLogout)
        {
            PlatformSdkManager.Instance.OnClickLogout();
        }
    }

    public void ChangetoLogin()
    {
        PlatformSdkManager.Instance.StartCoroutine(OnClickChangeRole("UpdateStep"));
    }

    [ContextMenu("changeaccount")]
    public void SdkChangeAccount()
    {
        switchAccount(false);
        ChangetoLogin();
    }

    /// <summary>
    /// Maps a server country to its region bucket. Unlisted countries fall back to serverDataDH.
    /// </summary>
    public List<JSONNode> GetServerLan(string lan)
    {
        switch (lan)
        {
            case "新加坡":
            case "马来西亚":
                return serverDataMS;
            case "印度":
            case "菲律宾":
                return serverDataDH;
            case "泰国":
                return serverDataTL;
        }
        return serverDataDH;
    }
}

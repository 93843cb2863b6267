/*
 * Runs the staged startup preload for a Unity manager that survives scene loads.
 * StartPreloadObject starts a coroutine that loads the localized database bundle, the config
 * tables, the asset bundle manifests, any missing UI atlases, fonts and loading textures, and the
 * additive Map scene, then starts shader warm-up. The suffix from
 * LocalizationManager.GetDatabasePath picks the bundle, asset and texture names. Update polls the
 * shared flags and the cache manager's pending count, and fires the stored completion callback
 * once. DownLoadImportFile separately loads the font and headword atlas bundle, from persistent
 * storage or else from the server.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using AssetBundles;
using Mogo.Util;
using UnityEngine;
using UnityEngine.SceneManagement;
using XLua;


/// <summary>
/// xLua's Hotfix attribute marks this type so its methods can be replaced from Lua.
/// </summary>
[Hotfix]
public class PreloadObjectManager : MonoBehaviour
{

    /// <summary>
    /// Only the newest instance is kept; Awake tears down any earlier one before taking this slot.
    /// </summary>
    public static PreloadObjectManager Instance;

    /// <summary>
    /// Set only by DownLoadDatabase; while it stays null, Update never reports the preload as
    /// finished.
    /// </summary>
    public GameObject DataObj;
    public List<string> WarmUpShaderVariantNames = new List<string>();

    /// <summary>
    /// One of the three gates in Update; InitialLuaScripts sets it true one frame after clearing
    /// it.
    /// </summary>
    public bool LuaInitialed;

    public bool ShaderWarmUpOver = false;

    /// <summary>
    /// Static, so it outlives instances; Awake and OnDestroy both reset it to false.
    /// </summary>
    public static bool preloadOver;

    private static string headworldName = "HeadWords_Atlas";

    /// <summary>
    /// Empty in code. CheckAtlas and ClearAllAtlas walk whatever entries are assigned, and null
    /// entries are skipped.
    /// </summary>
    public UIAtlas[] allAtlas = new UIAtlas[]{
    };

    public UIFont[] allFonts = new UIFont[]{
    };

    /// <summary>
    /// Filled by index from LoadingTex2dNames in CheckAtlas, so it needs at least as many slots as
    /// that array has names (three each here).
    /// </summary>
    public Texture2D[] AllTexture2d = new Texture2D[3];

    /// <summary>
    /// Base names only. CheckAtlas appends the lowercased localization suffix, so "loading1" with
    /// "_en" becomes "loading1_en".
    /// </summary>
    private string[] LoadingTex2dNames = new string[] {              
                                                    "loading1",
                                                    "loading0",
                                                    "loading2"
};

    
    public Texture2D loginbg;

    public UIFont MarryFont;
    public UIFont HeadWords;

    public UIAtlas HeadWords_Atlas;
    public UIAtlas HeadWords_Atlas_EN;
    public UIAtlas HeadWords_Atlas_TAI;

    /// <summary>
    /// Becomes true only after a successful bundle load in loading, so a failed attempt is retried
    /// on the next DownLoadImportFile call.
    /// </summary>
    private bool isLoaded = false;

    /// <summary>
    /// Copied from GameManager in Awake. The ObjectCacheManager property below reads GameManager
    /// directly instead.
    /// </summary>
    private ObjectCacheManager objectCacheMgr;

    private System.Action _cacheDoneAction = null;

    private float preloadTimeTick = 0f;

    public ObjectCacheManager ObjectCacheManager
    {
        get
        {
            return GameManager.objectCacheMgr;
        }
    }

    public AssetBundleManagerNew Assetbundmenew
    {
        get
        {
            return GameManager.assetBundleNew;
        }
    }

    /// <summary>
    /// Skips the bundle load once a previous call has succeeded, but still runs Callback every
    /// time, whether or not loading worked.
    /// </summary>
    public IEnumerator DownLoadImportFile(System.Action Callback=null)
    {
        if (!isLoaded)
        {          
            yield return StartCoroutine(loading("allfont"));
        }

        if (Callback!=null)
        {
            Callback();
        }
    }



    IEnumerator loading(string loadname)
    {
        // For loadname "allfont" this gives "languageui/allfont.unity3d". The local URL lowercases
        // it; the server URL below does not.
        string loadFilePath = "languageui/" + loadname + ".unity3d";

        string downloadUrl = "file:///" + Application.persistentDataPath + AssetBundleManagerNew.AssetBundleDir + loadFilePath.ToLower();

        // Strips the URL scheme so File.Exists tests the plain filesystem path under
        // persistentDataPath.
        if (File.Exists(downloadUrl.Replace("file:///", string.Empty)))
        {
            LoggerHelper.Info("Load important file from persistentDataPath ~~~~~~~~~~~");
            WWW download = new WWW(downloadUrl);
            // WWW is polled once per frame rather than yielded directly.
            while (!download.isDone) { yield return null; }
            if (download.error == null && download.assetBundle != null)
            {

                Font font = download.assetBundle.LoadAsset<Font>("pop2w9gb");
                if (font != null)
                {
                    MarryFont.dynamicFont = font;
                }
                // The headword atlas is only swapped when a localization manager exists to supply
                // the suffix.
                if (LocalizationManager.Instance != null)
                {
                    string str = headworldName + LocalizationManager.Instance.GetDatabasePath();
                    SetHeadworldAtlas(download, str, LocalizationManager.Instance.GetDatabasePath().ToLower());
                }
                isLoaded = true;
            }

            // Unload(false) frees the bundle but keeps the font and texture already taken from it,
            // which the UI objects now reference.
            if (download.assetBundle != null)
                download.assetBundle.Unload(false);
            download.Dispose();
            download = null;
        }
        else
        {
            LoggerHelper.Info("Load important file from ServerPath!!!!!!!!!!");
            downloadUrl = UpdateManager.Instance.ServerPath + "languageui/" + loadname + ".unity3d";
            LoggerHelper.Info("Load important file from ServerPath!!!!!!!!!! " + downloadUrl);
            WWW download = new WWW(downloadUrl);
            while (!download.isDone) { yield return null; }
            if (download.error == null && download.assetBundle != null)
            {
                Font font = download.assetBundle.LoadAsset<Font>("pop2w9gb");
                if (font != null)
                {
                    MarryFont.dynamicFont = font;
                }
                if (LocalizationManager.Instance != null)
                {
                    string str = headworldName + LocalizationManager.Instance.GetDatabasePath();
                    SetHeadworldAtlas(download, str, LocalizationManager.Instance.GetDatabasePath().ToLower());
                }
                isLoaded = true;
            }
            else
            {
                LoggerHelper.Info("Load important file from ServerPath  error ######################");
            }
            if (download.assetBundle != null)
                download.assetBundle.Unload(false);
            download.Dispose();
            download = null;
        }
    }

    /// <summary>
    /// Looks up the texture named by str, then picks the atlas from the lowercased suffix str1. For
    /// suffix "_en" it loads "HeadWords_Atlas_en" and attaches it to HeadWords_Atlas_EN. A suffix
    /// other than the three listed leaves every atlas and HeadWords unchanged.
    /// </summary>
    void SetHeadworldAtlas(WWW download,string str,string str1)
    {

        Texture2D texture = download.assetBundle.LoadAsset<Texture2D>(str);

        if (texture != null)
        {
            switch (str1)
            {
                case "_cn":
                    HeadWords_Atlas.spriteMaterial.mainTexture = texture;
                    this.HeadWords.atlas = HeadWords_Atlas;
                    break;
                case "_en":
                    HeadWords_Atlas_EN.spriteMaterial.mainTexture = texture;

                    this.HeadWords.atlas = HeadWords_Atlas_EN;
                    break;
                case "_tai":
                    HeadWords_Atlas_TAI.spriteMaterial.mainTexture = texture;
                    this.HeadWords.atlas = HeadWords_Atlas_TAI;
                    break;
            }
        }
    }
    void Awake()
    {
        // A second instance clears the older one's caches and destroys its GameObject before
        // registering itself.
        if (Instance != null)
        {
            Instance.objectCacheMgr.ClearAllCaches();
            Instance.objectCacheMgr = null;
            Instance._cacheDoneAction = null;
            DataObj = null;
            GameObject.Destroy(Instance.gameObject);
        }

        Instance = this;

        LuaInitialed = false;
        preloadOver = false;

        objectCacheMgr = GameManager.objectCacheMgr;
        Debug.Log("objectCacheMgr " + objectCacheMgr);

        // Keeps the manager, and the database object parented under it, alive across the additive
        // and later scene loads.
        DontDestroyOnLoad(gameObject);
    }

    void OnDestroy()
    {
        // Cleared so that a replacement instance starts with the preload marked unfinished.
        PreloadObjectManager.preloadOver = false;

        if (objectCacheMgr != null)
        {
            objectCacheMgr.ClearAllCaches();
        }

        objectCacheMgr = null;
        _cacheDoneAction = null;

        DataObj = null;
    }

    /// <summary>
    /// Finishes only when the database object exists, Lua is marked ready, shader warm-up has ended
    /// and no cached objects are still loading.
    /// </summary>
    void Update()
    {
        if(DataObj == null)
            return;

        if (!LuaInitialed) 
            return;

        if (!ShaderWarmUpOver)
            return;

        if (!PreloadObjectManager.preloadOver && ObjectCacheManager.cachingObjNum <= 0)
        {
            // Set before the callback runs, so the callback fires at most once per instance even
            // if Update runs again.
            PreloadObjectManager.preloadOver = true;

            LoggerHelper.Info("PreloadObjects end: " + (Time.realtimeSinceStartup - preloadTimeTick));

            if(_cacheDoneAction != null)
                _cacheDoneAction();
        }
    }

    public void StartPreloadObject(System.Action doneAction)
    {
        StartCoroutine(_StartPreloadObject(doneAction));
    }

    //处理所有缓存预加载,动态加载
    IEnumerator _StartPreloadObject(System.Action doneAction)
    {
        // The callback is stored only when a cache manager exists. Otherwise Update still sets
        // preloadOver but has nothing to call.
        if (objectCacheMgr != null && doneAction != null)
            _cacheDoneAction = doneAction;

        preloadTimeTick = Time.realtimeSinceStartup;
       
        // The database comes first: it instantiates DataObj and calls SystemManager.BindDB before
        // the config tables load.
        yield return StartCoroutine(DownLoadDatabase());

        //初始化CFG缓存表
        yield return StartCoroutine(GameManager.CfgDB.LoadAll(true, true));
        if (UpdateManager.Instance != null)
            UpdateManager.Instance.UpdateLoadResStep(0.2f, "CfgDB");

        //初始化lua脚本
        yield return StartCoroutine(InitialLuaScripts());

        // Yields the nested routine, then also waits on GameManager's flag, which
        // InitializeAssetbundleNew sets as its last step.
        yield return InitializeAssetbundleNew();
        while (!GameManager.AssetbundleNewInitialized)
        {
            yield return null;
        }

        // Atlases and fonts are checked only after the asset bundle manifests are ready, since
        // they are loaded from those bundles.
        yield return StartCoroutine(CheckAtlas());

#pragma warning disable 0219
        CfgProperty keys = PlayerManager.characterInfo;
        bool useless = keys.hasOwnProperty(string.Empty);
#pragma warning restore 0219

        //得到游戏UI显示脚本
        if (PreLoadUIManager.Instance != null)
            PreLoadUIManager.Instance.StartPreloadUI();
        else
            UnityEngine.Debug.Log("PreLoadUIManager.Instance is null");

        yield return StartCoroutine(LoadMapScene() );       
        LoggerHelper.Info("!!!end create map " + Time.realtimeSinceStartup);

        // Starts warm-up without waiting for it. Completion is observed through ShaderWarmUpOver
        // in Update.
        WarmUpShader();

        if (UpdateManager.Instance != null)
            UpdateManager.Instance.UpdateLoadResStep(0.1f, "LoadMapScene");

    }

    public IEnumerator LoadMapScene()
    {
        // Additive, so the current scene and this manager stay loaded alongside Map.
        AsyncOperation asyncOperation = SceneManager.LoadSceneAsync("Map", LoadSceneMode.Additive);
        yield return asyncOperation;
    }

    public IEnumerator CheckAtlas()
    {
        // The atlas and font pass runs only when dynamic atlas loading is enabled. The loading
        // textures and login background below are loaded either way.
        if (SystemManager.instance != null && !SystemManager.instance.disableDynamicLoadAtlas)
        {
            for (int index = 0; index < allAtlas.Length; ++index)
            {
                var toCheckAtlas = allAtlas[index];
                if (toCheckAtlas != null)
                {
                    // An atlas with no material or no main texture is fetched by its lowercased
                    // name and set as the replacement. If the load fails, the replacement becomes
                    // null.
                    if (toCheckAtlas.spriteMaterial == null || toCheckAtlas.spriteMaterial.mainTexture == null)
                    {
                        UIAtlas toAtlased = null;
                       
                        if (LuaPanelManager.Instance != null)
                        {
                          yield return  LuaPanelManager.Instance.StartCoroutine(LuaPanelManager.Instance.LoadAtlas<UIAtlas>(toCheckAtlas.name.ToLower(), delegate(UIAtlas obj){            
                                if (obj == null)
                                {
                                    UnityEngine.Debug.LogError("xiazai shibai==="+toCheckAtlas.name.ToLower());
                                }
                                toAtlased = obj;
                            }));
                            // Runs after the yield, so the delegate has already stored the loaded
                            // atlas or null.
                            toCheckAtlas.replacement = toAtlased;
                        }
                       
                    }
                    else
                    {
                        // An atlas that already has its texture is registered in the panel
                        // manager's cache instead of being loaded.
                        LuaPanelManager.Instance.SetLoadedAtlasAndFontToCache<UIAtlas>(toCheckAtlas.name.ToLower(), toCheckAtlas);
                    }
                }
            }

            for (int index = 0; index < allFonts.Length; ++index)
            {
                var toCheckFont = allFonts[index];
                if (toCheckFont == null)
                    continue;
                // Dynamic fonts need a dynamicFont. Bitmap fonts need bmFont, a material and its
                // main texture. Missing any of these triggers a load by name.
                if ((toCheckFont.isDynamic && toCheckFont.dynamicFont == null) || (!toCheckFont.isDynamic && (toCheckFont.bmFont == null || toCheckFont.material == null || toCheckFont.material.mainTexture == null)))
                {
                    UIFont toAtlased = null;
                    yield return LuaPanelManager.Instance.StartCoroutine(LuaPanelManager.Instance.LoadAtlas<UIFont>(toCheckFont.name.ToLower(), delegate(UIFont obj)
                    {
                        toAtlased = obj;
                    }));

                    toCheckFont.replacement = toAtlased;//设置字体替身
                }else{
                    LuaPanelManager.Instance.SetLoadedAtlasAndFontToCache<UIFont>(toCheckFont.name.ToLower(), toCheckFont);
                }
            }
            if (UpdateManager.Instance != null)
                UpdateManager.Instance.UpdateLoadResStep(0.1f, "CheckAtlas 1");
        }
        if (LoadingTex2dNames != null && LoadingTex2dNames.Length > 0)
        {
            for (int index = 0; index < LoadingTex2dNames.Length; ++index)
            {
                string localization = string.Empty;
                if(LocalizationManager.Instance != null)
                   localization =  LocalizationManager.Instance.GetDatabasePath().ToLower();
                // For index 0 with suffix "_en" this is "loading1_en". A successful load lands in
                // AllTexture2d[0]; a failed one leaves that slot unchanged.
                var toCheckTex2d = LoadingTex2dNames[index] + localization;
                if(string.IsNullOrEmpty(toCheckTex2d))
                    continue;
                Texture2D toAtlased = null;
                yield return LuaPanelManager.Instance.StartCoroutine(LuaPanelManager.Instance.LoadLangueUI(toCheckTex2d, delegate(UnityEngine.Texture2D tex) { toAtlased = tex; }));
                
                if(toAtlased != null)
                    AllTexture2d[index] = toAtlased;
            }
        }
        // The login background is loaded only when none is assigned. It uses the same suffix rule,
        // for example "loginbg_en".
        if(loginbg == null)
        {
            string localization = string.Empty;
            if (LocalizationManager.Instance != null)
                localization = LocalizationManager.Instance.GetDatabasePath().ToLower();
            var toCheckTex2d = "loginbg" + localization;
            if(string.IsNullOrEmpty(toCheckTex2d))
                yield break;
            Texture2D toAtlased = null;
            yield return LuaPanelManager.Instance.StartCoroutine(LuaPanelManager.Instance.LoadLangueUI(toCheckTex2d, delegate(UnityEngine.Texture2D tex) { toAtlased = tex; }));     
            if(toAtlased != null)
                loginbg = toAtlased;
        }
    }


    /// <summary>
    /// 下载数据库
    /// </summary>
    public IEnumerator DownLoadDatabase()
    {
        // With suffix "_en" the bundle path is "texture/database_en.unity3d". Unlike loading, the
        // suffix here does not come from a null check on LocalizationManager.Instance.
        string downfile = string.Format("texture/database{0}.unity3d", LocalizationManager.Instance.GetDatabasePath().ToLower());
       


        string downloadUrl = "file:///" + Application.persistentDataPath + AssetBundleManagerNew.AssetBundleDir + downfile;



        // Prefers a copy in persistentDataPath and falls back to the streaming assets directory.
        if (!File.Exists(downloadUrl.Replace("file:///", string.Empty)))
        {
            downloadUrl = AssetBundleManagerNew.GetStreamingAssetsPath() + AssetBundleManagerNew.AssetBundleDir + downfile;



        }


        WWW download = new WWW(downloadUrl);


        while (!download.isDone)
        {
            yield return null;
        }

        // On a download error DataObj stays null, so Update will never mark the preload finished.
        if (download.error != null)
        {
            UnityEngine.Debug.LogError("can not download database url =" + downloadUrl);
            download.Dispose();
            download = null;
        }
        else
        {
            //ab 包中的对象名是不包括后缀的，如果加上后缀名，则返回值是null
            if (download.assetBundle == null)
            {
                UnityEngine.Debug.LogError(downfile + " asset is not exist");
                download.Dispose();
                download = null;
            }
            else
            {
                // Asks for the asset named after the suffix first, such as "database_en", and
                // falls back to the bundle's mainAsset below.
                UnityEngine.Object obj = download.assetBundle.LoadAsset<UnityEngine.Object>("database" + LocalizationManager.Instance.GetDatabasePath().ToLower());

                //obj为myprefab是预设对象
                DataObj = obj != null ? GameObject.Instantiate(obj) as GameObject : null;
                if (DataObj == null)
                {
                    obj = download.assetBundle.mainAsset;
                    DataObj = obj != null ? GameObject.Instantiate(obj) as GameObject : null;
                }
                if (DataObj != null)
                {
                    DataObj.name = "Database" + LocalizationManager.Instance.GetDatabasePath().ToLower();
                    // Parented under this manager so it shares its lifetime across scene loads.
                    DataObj.transform.parent = transform;

                    // because the database is not csv
                    DataBase db = DataObj.GetComponent<DataBase>();
                    db.disableCsvImporter = true;
                }
                else
                {
                    UnityEngine.Debug.LogError("data base is load failed...");
                }

                // The bundle is unloaded only after instantiating, and Unload(false) keeps the
                // instantiated object.
                download.assetBundle.Unload(false);
                download.Dispose();
                download = null;
                if (UpdateManager.Instance != null)
                    UpdateManager.Instance.UpdateLoadResStep(0.1f, "DownLoadDatabase");
                
                // Called whenever the bundle itself loaded, even if instantiating the database
                // failed.
                SystemManager.instance.BindDB();
            }
        }
    }

    /// <summary>
    /// 初始化Lua脚本
    /// </summary>
    IEnumerator InitialLuaScripts()
    {
        LuaInitialed = false;
        yield return null;
        LuaInitialed = true;
    }

    /// <summary>
    /// 下载Lua资源
    /// </summary>
    IEnumerator DownLoadLuaScripts()
    {
        yield return null;
        LoggerHelper.Debug("Load Lua Script AssetBundle End");
    }

    IEnumerator InitializeAssetbundleNew()
    {
        // Switches the manager to read bundles from the persistent path instead of streaming
        // assets before it builds its directory.
        AssetBundleManagerNew.LoadAssetbundleFromStreamAssets = false;
        AssetBundleManagerNew.LoadAssetbundleFromPersistPath = true;
        AssetBundleManagerNew.SetSourceAssetBundleDirectory();
        // The Normal and UI manifests are initialized one after the other. A null request is
        // logged and skipped, and the flag at the end is still set.
        var request = AssetBundleManagerNew.Initialize(AssetType.Normal);
        if (request != null)
            yield return StartCoroutine(request);
        else
            Debug.LogError("Initial assetbundlenew failed");
        
        var request1 = AssetBundleManagerNew.Initialize(AssetType.UI);
        if (request1 != null)
            yield return StartCoroutine(request1);
        else
            Debug.LogError("Initial ui assetbundlenew failed");
        
        //不执行这两行，动态加载状态下asset检查会有问题
        AssetBundleManagerNew.UnloadAssetBundle(AssetBundleManagerNew.GetManifestName(AssetType.Normal),false);
        AssetBundleManagerNew.UnloadAssetBundle(AssetBundleManagerNew.GetManifestName(AssetType.UI),false);
       
        GameManager.AssetbundleNewInitialized = true;
    }

    #region WarmUpShader
    /// <summary>
    /// Starts warm-up only while the flag is still false.
    /// </summary>
    public void WarmUpShader() {
        if (!ShaderWarmUpOver)
        {
            ShaderWarmUpOver = false;
            StartCoroutine(InitialShader());
        }

    }
    IEnumerator InitialShader()
    {
        if(UpdateManager.Instance != null)
           UpdateManager.Instance.UpdateLoadResStep(0.1f,  "InitialShader");
        var timeTick = Time.realtimeSinceStartup;
        // Each named collection is requested in turn and polled every frame until its request
        // reports done.
        for (int i = 0; i < WarmUpShaderVariantNames.Count; ++i)
        {
            string temp = WarmUpShaderVariantNames[i];
            var request = Assetbundmenew.CreatShaderV(temp,true,false,true);
            while (!request.IsDone)
            {
                yield return null;
            }
            // If a variant collection fails to load, it is skipped and warm-up goes on with the
            // rest, so ShaderWarmUpOver is still set.
            if(request.objInst == null)
                continue;
            ShaderVariantCollection shotVariantShostVarint = request.objInst as ShaderVariantCollection;
            // WarmUp is skipped for collections already warmed, so a repeated run does not compile
            // their variants again.
            if (!shotVariantShostVarint.isWarmedUp) shotVariantShostVarint.WarmUp();
        }
        ShaderWarmUpOver = true;
        if (UpdateManager.Instance != null)
            UpdateManager.Instance.UpdateLoadResStep(0.1f, "InitialShader 1");
        LoggerHelper.Info(WarmUpShaderVariantNames.Count + " shader warm end " + (Time.realtimeSinceStartup - timeTick));
    }

    #endregion

    /// <summary>
    /// Random.Range with integers excludes the upper bound, so with three slots it returns index 0,
    /// 1 or 2. A slot whose texture failed to load yields null.
    /// </summary>
    public Texture2D GetRandomTexture2D()
    {
        if (AllTexture2d != null && AllTexture2d.Length > 0)
        {
            return AllTexture2d[UnityEngine.Random.Range(0, AllTexture2d.Length)];
        }
        return null;
    }

    /// <summary>
    /// General atlases lose both texture and material. The three headword atlases keep their
    /// materials and lose only the texture, because SetHeadworldAtlas writes a new texture into the
    /// existing material.
    /// </summary>
    public void ClearAllAtlas()
    {
        for (int i = 0; i < allAtlas.Length; ++i)
        {
            var atlas = allAtlas[i];
            if (atlas != null)
            {
                if (atlas.spriteMaterial != null)
                {
                    atlas.spriteMaterial.mainTexture = null;
                }
                atlas.spriteMaterial = null;
            }
        }
        if (this.HeadWords_Atlas.spriteMaterial != null)
        {
            this.HeadWords_Atlas.spriteMaterial.mainTexture = null;
        }
        if (this.HeadWords_Atlas_EN.spriteMaterial != null)
        {
            this.HeadWords_Atlas_EN.spriteMaterial.mainTexture = null;
        }
        if (this.HeadWords_Atlas_TAI.spriteMaterial != null)
        {
            this.HeadWords_Atlas_TAI.spriteMaterial.mainTexture = null;
        }
    }
}

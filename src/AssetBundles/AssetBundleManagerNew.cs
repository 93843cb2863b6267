/*
 * Loads Unity asset bundles with reference counting and limited concurrency, hands out their
 * assets or scenes, and frees them again. The Creat* helpers go through CreatAB, which either
 * starts a load operation at once or queues a PrepareInfo when five operations are already
 * running. LoadAssetAsync and LoadLevelAsync reference the bundle and its manifest-listed
 * dependencies through LoadAssetBundleInternal, which starts a WWW or queues the name once thirty
 * downloads are active. Each frame, Update drains one entry from each queue, moves finished
 * downloads into the loaded table with their reference counts, records failures and ticks the
 * operations. Coroutines wait on each operation, instantiate or hand back the asset and mark the
 * ABLoadInfo done, while the map, UI and dynamic-release lists decide which bundles are released
 * together. A manifest for the asset type must be loaded with Initialize before other loads of
 * that type.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Mogo.Util;

namespace AssetBundles
{
    public class AssetBundleManagerNew : MonoBehaviour
    {

        /// <summary>
        /// Cap on entries in m_DownloadingWWWs; once it is reached, further Normal, non-manifest
        /// bundle downloads wait in m_PrepareDownloadWWWs.
        /// </summary>
        private const int max_dowdnloadingwww_num = 30;   //同时加载AssetBundle的数量
        /// <summary>
        /// Cap on m_InProgressOperations; once it is reached, CreatAB queues non-UI requests in
        /// m_PrepareProgressInfos, while UI requests ignore the cap.
        /// </summary>
        private const int max_downloadingprogress_num = 5;   //同时解压AssetBundle的数量

        public static bool LoadAssetbundleFromStreamAssets = false; //是否从Streamming assets加载
        /// <summary>
        /// Read only by SetSourceAssetBundleDirectory, which picks the persistent data folder when
        /// true and streaming assets otherwise; the AssetbundleBaseURL getter uses the separate
        /// pair of flags further down.
        /// </summary>
        public static bool LoadAssetbundleFromPersistPath = true; //是否从持久化目录加载

        /// <summary>
        /// Suffix for scene, audio, cutscene, shader and plain texture bundles; character, particle
        /// and UI panel bundles use PrefabSuffix instead.
        /// </summary>
        public static string ABSuffix = ".unity3d";
        public static string PrefabSuffix = ".prefab.unity3d";//角色类型专用
        public static string DirScene = "scene/";
        public static string DirCutscene = "cutsce/";
        public static string DirTexture = "texture/";
        public static string DirParticle = "particle/";
        public static string DirAudio = "audio/";
        public static string DirCharacter = "character/";
        public static string DirShader = "shader/";//不会被动态释放的Shaderv

        public static string PrefixMonster = DirCharacter + "Monster";
        public static string PrefixDropitem = DirCharacter + "Dropitem";
        public static string PrefixNPC = DirCharacter + "NPC";

        public static string PrefixAudio = DirAudio;

        public enum LogMode { All, JustErrors };
        public enum LogType { Info, Warning, Error };
        static LogMode m_LogMode = LogMode.All;
        static string m_BaseDownloadingURL = string.Empty;
        static string[] m_ActiveVariants = new string[] {  };
        /// <summary>
        /// One manifest per asset type, set by SetManifest and read through GetManifest;
        /// LoadAssetBundle, LoadDependencies and the cache hash lookup in LoadAssetBundleInternal
        /// all need it set for the requested type.
        /// </summary>
        static AssetBundleManifest m_AssetBundleManifest = null;
        static AssetBundleManifest m_UIAssetbundleManifest = null;
        static AssetBundleManifest m_SceneAssetbundleManifest = null;


        // LoadedAssetBundles contains the references count which can be used to
        // unload dependent assets when the reference count is 0.
        //加载成功的
        static Dictionary<string, LoadedAssetBundle> m_LoadedAssetBundles = new Dictionary<string, LoadedAssetBundle>();

        //记录正在下载但未加载完成的
        static Dictionary<string, LoadingWWW> m_DownloadingWWWs = new Dictionary<string, LoadingWWW>();

        //下载出错的
        static Dictionary<string, string> m_DownloadingErrors = new Dictionary<string, string>();
        /// <summary>
        /// Operations created by Initialize, LoadAssetAsync and LoadLevelAsync; Update ticks each
        /// one and drops it once its Update returns false, and the list's size also gates CreatAB
        /// and UpdatePrepares.
        /// </summary>
        static List<AssetBundleLoadOperation> m_InProgressOperations = new List<AssetBundleLoadOperation>();

        //依赖关系
        static Dictionary<string, string[]> m_Dependencies = new Dictionary<string, string[]>();
        //当前获取的ab列表
        static List<string> m_curABLoadInfoList = new List<string>();
        //bundles released by every request while downloading, freed by Update after they land
        static List<string> m_UnreferencedBundles = new List<string>();
        //动态加载释放资源相关
        static List<LoadedGoInfo> curMapRelDyUnloadAbInfos = new List<LoadedGoInfo>();
        //已经动态释放的东西个数
        static int curDyUnloadCount = 0;
        //动态释放数量达到该值就释放一次
        static readonly int WhenUnloadUnusedAsset = 20;
        //动态释放白名单
        public static List<string> ReleaseWhiteList = new List<string>()
        {
            "uishader/welrovo/transparent-colored.shader.unity3d",
            "uishader/unlit/transparent-colored.shader.unity3d",
            "shader/legacy-shaders/self-illumin/diffuse.shader.unity3d",
            "shader/standard.shader.unity3d",
            "shader/t4mshaders/shadermodel2/diffuse/t4m-4-textures.shader.unity3d",
            "shader/legacy-shaders/vertexlit.shader.unity3d"
        };

        /// <summary>
        /// 和动态面板和场景图集面板共用的图集
        /// </summary>
        public static List<string> UseInDyAndStcPanelAtlases = new List<string>()
        {
            "texture/common_atlas.prefab.unity3d",
            "texture/headicon_atlas.prefab.unity3d",
            "texture/itemicon_atlas.prefab.unity3d",
            "texture/effectclips_atlas.prefab.unity3d",
            "texture/itemframeeffect_atlas.prefab.unity3d"
        };

        /// <summary>
        /// These two flags, not the pair near the top of the class, choose the root that
        /// AssetbundleBaseURL returns.
        /// </summary>
        public static bool loadAssetBundleFromStreamingAsset = false;
        public static bool usePersistentDataPath = true;

        /// <summary>
        /// Names of finished or failed downloads gathered while Update enumerates
        /// m_DownloadingWWWs, because the dictionary cannot change during enumeration; cleared
        /// after each removal pass.
        /// </summary>
        private List<string> keysToRemove = new List<string>();

        /// <summary>
        /// Folder under the chosen root where bundles sit; it has a slash on both ends so it can go
        /// straight between a root and a bundle name.
        /// </summary>
        public static string AssetBundleDir
        {
            get
            {
                return "/assetbundles_android/" ;
            }
        }
        public static string ManifestName
        {
            get
            {
                return "assetbundles_android";
            }
        }
        /// <summary>
        /// Normal and Scene map to the same manifest bundle name, and UI appends "ui", giving
        /// "assetbundles_androidui"; any other value yields null.
        /// </summary>
        public static string GetManifestName(AssetType assettype)
        {
            switch (assettype)
            {
                case AssetType.Normal:
                    return ManifestName; 
                case AssetType.UI:
                    return ManifestName + "ui";
                case AssetType.Scene:
                {
                    return ManifestName;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns null for a type whose manifest has not been set yet, which LoadAssetBundle and
        /// LoadDependencies treat as not initialized.
        /// </summary>
        public static AssetBundleManifest GetManifest(AssetType assettype)
        {
            switch (assettype)
            {
                case AssetType.Normal:
                    return m_AssetBundleManifest;
                case AssetType.UI:
                    return m_UIAssetbundleManifest;
                case AssetType.Scene:
                    return m_AssetBundleManifest;
            }
            return null;
        }
        /// <summary>
        /// Stores the manifest for one asset type, replacing any earlier one; a value outside the
        /// three cases only logs an error.
        /// </summary>
        public static void SetManifest(AssetBundleManifest amf, AssetType assettype)
        {
            switch (assettype)
            {
                case AssetType.Normal:
                    m_AssetBundleManifest = amf;
                    break;
                case AssetType.UI:
                    m_UIAssetbundleManifest = amf;
                    break;
                case AssetType.Scene:
                    m_SceneAssetbundleManifest = amf;
                    break;
                default:
                    Debug.LogError("没有类型的manifest");
                    break;
            }
        }
        /// <summary>
        /// Writes the size of each internal table and queue through the error log channel, to check
        /// whether loads and releases balance out.
        /// </summary>
        public static void CheckStaticRefCount(bool needPrintOut = false)
        {
            LoggerHelper.Error("m_LoadedAssetBundles num" + m_LoadedAssetBundles.Count, true);
            LoggerHelper.Error("m_DownloadingWWWs num" + m_DownloadingWWWs.Count, true);
            LoggerHelper.Error("m_InProgressOperations num" + m_InProgressOperations.Count, true);
            LoggerHelper.Error("m_curABLoadInfoDict num" + m_curABLoadInfoList.Count, true);
            LoggerHelper.Error("m_PrepareInfos num" + m_PrepareProgressInfos.Count, true);
            LoggerHelper.Error("m_PrepareDownloadInfos num" + m_PrepareDownloadWWWs.Count, true);
            LoggerHelper.Error("curMapRelDyUnloadAbInfos num" + curMapRelDyUnloadAbInfos.Count, true);
        }

        /// <summary>
        /// Exact, case-sensitive match against the shared atlas list; UnloadAssetBundleInternal
        /// refuses to release these without force.
        /// </summary>
        public static bool CommonUseInDyAndStcpanel(string name)
        {
            return UseInDyAndStcPanelAtlases.Contains(name);
        }

        public static string AssetbundleBaseURL
        {
            get
            {
                if (loadAssetBundleFromStreamingAsset) 
                {
                    return Application.streamingAssetsPath + AssetBundleDir;
                }
                else if (usePersistentDataPath)
                {
                    return "file:///" + Application.persistentDataPath + AssetBundleDir;
                }
                else
                {
                    return "http://" + SystemManager.AssetIp + AssetBundleDir;
                }
            }
        }
        public static WWW GetWWW(string resourceName)
        {
            WWW www = null;
            string path = AssetbundleBaseURL + resourceName + AssetBundleManagerNew.ABSuffix;
            if (!System.IO.File.Exists(path.Replace("file:///", string.Empty)))
            {
                path = AssetBundleManagerNew.GetStreamingAssetsPath() + AssetBundleManagerNew.AssetBundleDir + resourceName + AssetBundleManagerNew.ABSuffix;
            }
            www = new WWW(path);
            return www;
        }

        /// <summary>
        /// Starts at most one queued request per frame, and only while fewer than five operations
        /// run. An entry marked IsUnlaoded by ReleaseMapRelevantBundle is completed with SetDone
        /// and never loaded, so its ABLoadInfo finishes with no object. Otherwise this repeats the
        /// immediate branch of CreatAB and fills the opration that was left null when the request
        /// was queued.
        /// </summary>
        private void UpdatePrepares()
        {
            if (m_PrepareProgressInfos.Count > 0 && m_InProgressOperations.Count < max_downloadingprogress_num)
            {
                PrepareInfo info = m_PrepareProgressInfos.Dequeue();
                if (info.IsUnlaoded)
                {
                    info.abInfo.SetDone();
                    return;
                }
                if (info.abInfo.assettype == AssetType.Scene)
                {
                    info.abInfo.opration = LoadLevelAsync(info.path, info.assetname, info.abInfo.isAdditiveScene, info.abInfo.sceneneedLoad);
                }
                else
                {
                    info.abInfo.opration = LoadAssetAsync(info.path, info.assetname, typeof(UnityEngine.Object), info.assettype);
                }

                if (info.IsMapRelevant)
                {
                    // Added once per request, duplicates included, matching the single reference
                    // the load call just took, so ReleaseMapRelevantBundle unloads once per entry.
                    mapRelevantAssetbundles.Add(info.path);
                }
                if (!m_curABLoadInfoList.Contains(info.path))
                {
                    m_curABLoadInfoList.Add(info.path);
                }

                if (info.abInfo.assettype == AssetType.Scene)
                {
                    StartCoroutine(CreatLevel(info.abInfo));
                }
                else
                {
                    StartCoroutine(CreatABObject(info.abInfo));
                }

            }
        }
        /// <summary>
        /// Decides whether a bundle download must wait. Manifest loads and UI or Scene bundles
        /// never wait; a Normal bundle is queued only while 30 or more downloads are active.
        /// Returns true when queued, and in that case neither a reference nor a download exists yet
        /// for the name.
        /// </summary>
        private static bool AddDownloadPrepareInfo(string assetBundleName, bool isLoadingAssetBundleManifest, AssetType assettype)
        {
            if (isLoadingAssetBundleManifest ||
                assettype != AssetType.Normal)
            {
                return false;
            }
            if (m_DownloadingWWWs.Count < max_dowdnloadingwww_num)
            {
                return false;
            }
            m_PrepareDownloadWWWs.Enqueue(assetBundleName);
            return true;
        }
        /// <summary>
        /// Starts one queued download per frame once a slot frees up. ignorePrepare stops the name
        /// from being queued again, and if the bundle started loading by another route in the
        /// meantime, it simply gains a reference, the first one this queued request holds.
        /// </summary>
        private void UpdateDownloadPrepares()
        {
            if (m_PrepareDownloadWWWs.Count > 0 && m_DownloadingWWWs.Count < max_dowdnloadingwww_num)
            {
                string path = m_PrepareDownloadWWWs.Dequeue();
                LoadAssetBundleInternal(path, false, AssetType.Normal, true);
            }
        }
        /// <summary>
        /// Requests waiting for an operation slot, taken in order by UpdatePrepares.
        /// </summary>
        private static Queue<PrepareInfo> m_PrepareProgressInfos = new Queue<PrepareInfo>();
        /// <summary>
        /// Normal bundle names waiting for a download slot, taken in order by
        /// UpdateDownloadPrepares.
        /// </summary>
        private static Queue<string> m_PrepareDownloadWWWs = new Queue<string>();
        /// <summary>
        /// Holds everything CreatAB needs to start a deferred request; abInfo is the object already
        /// returned to the caller, so filling its opration later completes that caller's handle.
        /// </summary>
        public class PrepareInfo
        {
            public string path;
            public string assetname;
            public bool disableins;
            public bool ispub;
            public AssetType assettype;
            public ABLoadInfo abInfo;
            public bool IsMapRelevant;
            public bool IsUnlaoded;
        }
        /// <summary>
        /// Central request path for every Creat* helper except CreateUIModelAB. An empty asset name
        /// returns null. A non-UI request made while five or more operations run is queued, and its
        /// ABLoadInfo has a null opration until UpdatePrepares starts it; otherwise the load and
        /// its operation start now and a coroutine waits on them. Either way the caller polls the
        /// returned ABLoadInfo's IsDone and then reads objInst.
        /// </summary>
        public ABLoadInfo CreatAB(string path, string assetname, bool disableins = false, bool ispub = true, AssetType assettype = AssetType.Normal, bool isMapRelevant = false, bool isAdditive = false, bool sceneNeedLoad = true)
        {
            if (string.IsNullOrEmpty(assetname))
            {
                UnityEngine.Debug.LogError("assetname can not be empty");
                return null;
            }
            if (assettype != AssetType.UI && m_InProgressOperations.Count >= max_downloadingprogress_num)
            {
                PrepareInfo info = new PrepareInfo();
                info.path = path;
                info.assetname = assetname;
                info.disableins = disableins;
                info.ispub = ispub;
                info.assettype = assettype;
                info.IsMapRelevant = isMapRelevant;
                info.abInfo = new ABLoadInfo();
                info.abInfo.AssetbundleName = path;
                info.abInfo.opration = null;
                info.abInfo.isAdditiveScene = isAdditive;
                info.abInfo.sceneneedLoad = sceneNeedLoad;
                info.abInfo.DisableInstantiate = disableins;
                info.abInfo.IsPublic = ispub;
                info.abInfo.assettype = assettype;
                m_PrepareProgressInfos.Enqueue(info);
                // The queued entry and the caller share this ABLoadInfo, which already carries the
                // request's flags but no operation yet.
                return info.abInfo;
            }
            else
            {
                ABLoadInfo info = new ABLoadInfo();
                info.AssetbundleName = path;
                info.assettype = assettype;
                if (assettype == AssetType.Scene)
                {
                    info.opration = LoadLevelAsync(info.AssetbundleName, assetname, isAdditive, sceneNeedLoad);
                }
                else
                {
                    info.opration = LoadAssetAsync(info.AssetbundleName, assetname, typeof(UnityEngine.Object), assettype);
                }
                info.DisableInstantiate = disableins;
                info.IsPublic = ispub;
                // Each name is kept once; CreatABObject checks this list after its wait to see
                // whether the bundle was freed during the load.
                if (!m_curABLoadInfoList.Contains(path))
                {
                    m_curABLoadInfoList.Add(path);
                }

                if (isMapRelevant)
                {
                    mapRelevantAssetbundles.Add(path);
                }

                // Scenes only need their operation to finish; other assets go through
                // CreatABObject to be fetched and possibly instantiated.
                if (assettype == AssetType.Scene)
                {
                    StartCoroutine(CreatLevel(info));
                }
                else
                {
                    StartCoroutine(CreatABObject(info));
                }
                return info;
            }
        }
        /// <summary>
        /// Resolves a model id to its bundle through the database template, e.g. a bundlelName of
        /// "hero" gives "character/hero.prefab.unity3d" with asset "hero"; an unknown id logs a
        /// warning and returns null.
        /// </summary>
        public ABLoadInfo CreateModelAB(int modelId, bool disableins = false, bool ispub = true, bool isMapRelevant = false, bool isNgui = false)
        {
            BaseModelTemplate template = SystemManager.database.GetModle(modelId);
            if (template == null)
            {
                UnityEngine.Debug.LogWarning(modelId + " modelid is not exist in CreateAB");
                return null;
            }
            string ABName = null;
            string assetName = null;
            ABName = DirCharacter + template.bundlelName + PrefabSuffix;
            assetName = template.bundlelName;
            return this.CreatAB(ABName, assetName, disableins, ispub, AssetType.Normal, isMapRelevant);
        }
        public ABLoadInfo CreateModelABWithName(string modelname, bool disableins = false, bool ispub = true, bool isMapRelevant = false)
        {
            string ABName = null;
            string assetName = null;
            ABName = DirCharacter + modelname + PrefabSuffix;
            assetName = modelname;
            return this.CreatAB(ABName, assetName, disableins, ispub, AssetType.Normal, isMapRelevant);
        }
        /// <summary>
        /// Audio bundles use the plain suffix and, unlike models, default to returning the raw
        /// asset and to being map-relevant.
        /// </summary>
        public ABLoadInfo CreateAudio(string audioName, bool disableins = true, bool ispub = true, bool isMapRelevant = true)
        {
            string ABName = null;
            string assetName = null;
            ABName = DirAudio + audioName + ABSuffix;
            assetName = audioName;
            return this.CreatAB(ABName, assetName, disableins, ispub, AssetType.Normal, isMapRelevant);
        }
        /// <summary>
        /// Loads a character model to show under a UI transform. It bypasses CreatAB, so it never
        /// waits behind the operation cap, and it always marks the bundle as map-relevant whatever
        /// the arguments say. The coroutine parents, scales and layers the instance, then calls
        /// doneAction.
        /// </summary>
        public ABLoadInfo CreateUIModelAB(int modelId, Transform transform, bool disableins = false, bool ispub = true, int _scale = 0, System.Action doneAction = null)
        {
            BaseModelTemplate template = SystemManager.database.GetModle(modelId);
            if (template == null)
            {
                UnityEngine.Debug.Log(modelId + " modelid is not exist in CreateAB");
                return null;
            }
            ABLoadInfo info = new ABLoadInfo();
            info.AssetbundleName = DirCharacter + template.bundlelName + PrefabSuffix;
            info.opration = LoadAssetAsync(info.AssetbundleName, template.bundlelName, typeof(UnityEngine.Object));
            info.DisableInstantiate = disableins;
            info.IsPublic = ispub;
            if (!m_curABLoadInfoList.Contains(info.AssetbundleName))
            {
                m_curABLoadInfoList.Add(info.AssetbundleName);
            }
            mapRelevantAssetbundles.Add(info.AssetbundleName);
            StartCoroutine(CreatABObject(info, transform, _scale, doneAction));
            return info;
        }
        public ABLoadInfo CreatParticleAB(string particleName, bool disableins = false, bool ispub = true, bool isMapRelevant = false)
        {
            string ABName = null;
            string assetName = null;
            ABName = DirParticle + particleName + PrefabSuffix;
            assetName = particleName;
            return this.CreatAB(ABName, assetName, disableins, ispub, AssetType.Normal, isMapRelevant);
        }
        /// <summary>
        /// Panel bundles are recorded in uiRelevantAssetbundle under the panel name so
        /// ReleaseUIAssetbundle can free them by that name; AssetType.UI also lets them skip the
        /// operation queue.
        /// </summary>
        public ABLoadInfo CreatUIAB(string panelname, bool disableins = false, bool ispub = true)
        {
            string ABName = null;
            string assetName = null;
            ABName = DirTexture + panelname + PrefabSuffix;
            AddToUIDic(panelname, ABName);
            assetName = panelname;
            return this.CreatAB(ABName, assetName, disableins, ispub, AssetType.UI);
        }
        public ABLoadInfo CreatTexture(string texturename, bool disableins = false, bool ispub = true)
        {
            string ABName = null;
            string assetName = null;
            ABName = DirTexture + texturename + ABSuffix;
            AddToUIDic(texturename, ABName);
            assetName = texturename;
            return this.CreatAB(ABName, assetName, disableins, ispub, AssetType.UI);
        }
        public static string DirLanguageUI = "languageui/";
        public ABLoadInfo CreateLanUI(string texturename, bool disableins = false, bool ispub = true)
        {
            string ABName = null;
            string assetName = null;
            ABName = DirLanguageUI + texturename + ABSuffix;
            AddToUIDic(texturename, ABName);
            assetName = texturename;
            return this.CreatAB(ABName, assetName, disableins, ispub, AssetType.UI);
        }
        /// <summary>
        /// Maps a panel or texture name to its bundle name; the UI helpers fill it and the UI
        /// release methods empty it.
        /// </summary>
        public static Dictionary<string, string> uiRelevantAssetbundle = new Dictionary<string, string>();
        /// <summary>
        /// Bundles that ReleaseMapRelevantBundle unloads, one entry per map-relevant request with
        /// duplicates included.
        /// </summary>
        public static List<string> mapRelevantAssetbundles = new List<string>();
        /// <summary>
        /// Keeps the first bundle recorded for a key; a later request under the same key with
        /// another bundle name is not recorded.
        /// </summary>
        private static void AddToUIDic(string key, string value)
        {
            if (!uiRelevantAssetbundle.ContainsKey(key))
            {
                uiRelevantAssetbundle[key] = value;
            }
        }
        /// <summary>
        /// Scene bundles default to non-public and are never map-relevant; isAdditive and needLoad
        /// go straight to the level operation.
        /// </summary>
        public ABLoadInfo CreatScene(string sceneName, bool isAdditive, bool disableins = true, bool ispub = false, bool needLoad = true)
        {
            string ABName = null;
            string assetName = null;
            ABName = DirScene + sceneName + ABSuffix;
            assetName = sceneName;
            return this.CreatAB(ABName, assetName, disableins, ispub, AssetType.Scene, false, isAdditive, needLoad);
        }
        /// <summary>
        /// Cutscenes load as Normal assets rather than scenes, so they go through CreatABObject and
        /// by default hand back the raw asset.
        /// </summary>
        public ABLoadInfo CreatCutscene(string sceneName, bool disableins = true, bool ispub = false, bool isMapRelevant = true)
        {
            string ABName = null;
            string assetName = null;
            ABName = DirCutscene + sceneName + ABSuffix;
            assetName = sceneName;
            return this.CreatAB(ABName, assetName, disableins, ispub, AssetType.Normal, isMapRelevant);
        }
        public ABLoadInfo CreatShaderV(string shaderVName, bool disableins = true, bool ispub = false, bool isMapRelevant = true)
        {
            string ABName = null;
            string assetName = null;
            ABName = DirShader + shaderVName + ABSuffix;
            assetName = shaderVName;
            return this.CreatAB(ABName, assetName, disableins, ispub, AssetType.Normal, isMapRelevant);
        }


        /// <summary>
        /// Only waits for the level operation; the ABLoadInfo is then marked done without any
        /// object.
        /// </summary>
        private IEnumerator CreatLevel(ABLoadInfo info)
        {
            yield return StartCoroutine(info.opration);
            info.SetDone();
        }
        /// <summary>
        /// Waits for the asset operation and fills info.objInst. The result is null when the bundle
        /// was freed during the wait, so its name left m_curABLoadInfoList, or when the operation
        /// is not an asset load. With DisableInstantiate the loaded asset itself is handed back;
        /// otherwise a copy is instantiated. Non-public bundles are unloaded afterwards: at once
        /// when nothing was produced, one frame later otherwise.
        /// </summary>
        private IEnumerator CreatABObject(ABLoadInfo info, Transform parent = null, int _scale = 0, System.Action doneAction = null)
        {
            yield return StartCoroutine(info.opration);
            if (!m_curABLoadInfoList.Contains(info.AssetbundleName))
            {
                info.SetDone();
                info.objInst = null;
                yield break;
            }

            AssetBundleLoadAssetOperation operation = info.opration as AssetBundleLoadAssetOperation;
            if (operation == null)
            {
                info.SetDone();
                info.objInst = null;
                yield break;
            }

            UnityEngine.Object _obj = operation.GetAsset<UnityEngine.Object>();

            if (info.DisableInstantiate)
            {
                info.objInst = _obj;
            }
            else if (_obj != null)
            {
                info.objInst = Instantiate(_obj);
            }
            // Done is signalled before the parent setup below, so a caller polling IsDone can see
            // the instance before it is placed under the UI transform.
            info.SetDone();
            if (info.objInst == null)
            {
                if (!info.IsPublic)
                {
                    UnloadAssetBundle(info.AssetbundleName);
                }
                yield break;
            }

            // Only CreateUIModelAB passes a parent. A scale of 0 means the default of 250, e.g.
            // _scale 2 gives localScale (2,2,2). The model is turned 180 degrees about Y and put
            // on layer 23 together with all its children.
            if (parent != null)
            {
                GameObject insObj = info.objInst as GameObject;
                insObj.transform.parent = parent;
                insObj.transform.localPosition = Vector3.zero;
                insObj.SetActive(false);
                if (_scale != 0)
                {
                    insObj.transform.localScale = Vector3.one * _scale;
                }
                else
                {
                    insObj.transform.localScale = Vector3.one * 250;
                }
                insObj.SetActive(true);
                insObj.transform.localRotation = Quaternion.Euler(0, 180, 0);
                NGUITools.SetLayer(insObj, 23);
                NGUITools.SetChildLayer(insObj.transform, 23);
                // When a child named NGUI exists, only the direct children with that name stay
                // active and every other direct child is switched off.
                if (insObj.transform.Find("NGUI"))
                {
                    for (int j = 0; j < insObj.transform.childCount; j++)
                    {
                        if (insObj.transform.GetChild(j).name == "NGUI")
                        {
                            NGUITools.SetActive(insObj.transform.GetChild(j).gameObject, true);
                        }
                        else
                        {
                            NGUITools.SetActive(insObj.transform.GetChild(j).gameObject, false);
                        }
                    }
                }

                // doneAction runs only on this parented path.
                if (doneAction != null)
                {
                    doneAction();
                }
            }

            // The release waits one frame; Unload(false) in UnloadAssetBundleInternal leaves
            // objects already loaded from the bundle in place.
            if (!info.IsPublic)
            {
                yield return null;
                UnloadAssetBundle(info.AssetbundleName);
            }
        }

        /// <summary>
        /// Collects the distinct shared materials of all MeshRenderers under go, keyed by name with
        /// "(Instance)" removed and trimmed, so "Rock (Instance)" and "Rock" count once and the
        /// first renderer's material is kept. Renderers without a material are skipped, and a null
        /// object returns null.
        /// </summary>
        public Material[] GetAllMats(GameObject go)
        {
            if (go == null) { return null; }

            Dictionary<string, Material> mats = new Dictionary<string, Material>();

            MeshRenderer[] mrs = go.GetComponentsInChildren<MeshRenderer>();
            foreach (MeshRenderer mr in mrs)
            {
                if (mr.sharedMaterial == null) { continue; }
                string mn = mr.sharedMaterial.name;
                mn = mn.Replace("(Instance)", string.Empty);
                mn = mn.Trim();

                if (!mats.ContainsKey(mn))
                {
                    mats.Add(mn, mr.sharedMaterial);
                }
            }

            Material[] matArray = new Material[mats.Values.Count];
            mats.Values.CopyTo(matArray, 0);
            return matArray;
        }
        /// <summary>
        /// Coroutine that gives each material a main texture from the database art entry with the
        /// same name, loading one texture at a time. pi runs once per material before its lookup,
        /// even for materials without an entry, which are skipped. Textures are requested raw and
        /// public, so CreatABObject neither instantiates them nor unloads their bundle. A failed
        /// load only logs.
        /// </summary>
        public IEnumerator _SetAllMaterialTexture(Material[] mats, System.Action pi = null)
        {
            if (mats == null) { yield break; }
            DataBase db = SystemManager.database;
            if (db == null) { yield break; }

            foreach (Material mat in mats)
            {
                if (pi != null)
                {
                    pi();
                }
                ArtRes ar = db.GetArtRes(mat.name);
                if (ar == null)
                {
                    continue;
                }
                ABLoadInfo info = CreatAB(DirTexture + ar.texName + ABSuffix, ar.texName, true);
                while (!info.IsDone)
                {
                    yield return null;
                }
                if (info.objInst == null)
                {
                    Debug.LogError("!!!!! _SetAllMaterialTexture error " + mat.name);
                }
                else
                {
                    Texture2D tex = info.objInst as Texture2D;
                    mat.mainTexture = tex;
                }
            }
        }

        public static LogMode logMode
        {
            get { return m_LogMode; }
            set { m_LogMode = value; }
        }
        // The base URL of the AssetBundles delivery content.
        public static string BaseDownloadingURL
        {
            get { return m_BaseDownloadingURL; }
            set { m_BaseDownloadingURL = value; }
        }

        // Variants which is used to define the active AssetBundle variants for Game Under Test.
        public static string[] ActiveVariants
        {
            get { return m_ActiveVariants; }
            set { m_ActiveVariants = value; }
        }

        static void Log(LogType logType, string text)
        {
        }

        public static string GetStreamingAssetsPath()
        {
            if (Application.isMobilePlatform || Application.isConsolePlatform)
                return Application.streamingAssetsPath;
            else // For standalone player.
                return "file:///" + Application.streamingAssetsPath;
        }
        /// <summary>
        /// Sets the root that LoadAssetBundleInternal prefixes to each bundle name as it is
        /// requested, so it must run before any bundle loads.
        /// </summary>
        public static void SetSourceAssetBundleDirectory()
        {
            if (LoadAssetbundleFromPersistPath)
            {
                BaseDownloadingURL = "file:///" + Application.persistentDataPath + AssetBundleDir;
            }
            else
            {
                BaseDownloadingURL = GetStreamingAssetsPath() + AssetBundleDir;
            }
        }

        //供更新中设置资源来源
        public static void SetSourceAssetBundleURL(string absolutePath)
        {
            BaseDownloadingURL = absolutePath + AssetBundleDir;
        }

        /// <summary>
        /// Returns the bundle only once it is usable: null if its download failed, with error set,
        /// or if it has not landed yet. Unless forUnload is set, it also returns null while any
        /// recorded dependency is missing, e.g. with dependencies "a" loaded and "b" still
        /// downloading. A failed dependency ends the check early, and the bundle is returned with
        /// that dependency's error in error.
        /// </summary>
        public static LoadedAssetBundle GetLoadedAssetBundle(string assetBundleName, bool forUnload, out string error)
        {
            if (m_DownloadingErrors.TryGetValue(assetBundleName, out error))
                return null;

            LoadedAssetBundle bundle = null;
            m_LoadedAssetBundles.TryGetValue(assetBundleName, out bundle);
            if (bundle == null)
                return null;

            string[] dependencies = null;
            if (!m_Dependencies.TryGetValue(assetBundleName, out dependencies) || forUnload)
                return bundle;

            // Make sure all dependencies are loaded
            for (int i = 0; i < dependencies.Length; i++)
            {
                string dependency = dependencies[i];

                if (m_DownloadingErrors.TryGetValue(dependency, out error))
                    return bundle;

                // Wait all the dependent assetBundles being loaded.
                LoadedAssetBundle dependentBundle;
                m_LoadedAssetBundles.TryGetValue(dependency, out dependentBundle);
                if (dependentBundle == null)
                    return null;
            }

            return bundle;
        }

        /// <summary>
        /// 返回正在加载的进度 该函数主要用于层叠加载
        /// </summary>
        /// <param name="assetBundleName"></param>
        /// <returns></returns>
        public static float GetCurLoadingProgress(string assetBundleName)
        {
            // Counts the bundle and each recorded dependency as one unit, and treats failed ones
            // as finished so the value can reach 1. E.g. three dependencies, with the bundle
            // loaded, one dependency loaded and one failed, give 3 of 4, 0.75. A bundle with no
            // recorded dependencies reads 1 when loaded and 0 otherwise, and a failed bundle reads
            // 1.
            if (m_DownloadingErrors.ContainsKey(assetBundleName))
            {
                return 1.0f;
            }
            int totalCount = 0;
            int finishCount = 0;
            string[] dependencies = null;
            if (!m_Dependencies.TryGetValue(assetBundleName, out dependencies))
                return m_LoadedAssetBundles.ContainsKey(assetBundleName) ? 1.0f : 0.0f;
            totalCount = dependencies.Length + 1;
            if (m_LoadedAssetBundles.ContainsKey(assetBundleName))
            {
                finishCount++;
            }
            for (int i = 0; i < dependencies.Length; i++)
            {
                string dependency = dependencies[i];
                if (m_DownloadingErrors.ContainsKey(dependency))
                {
                    finishCount++;
                    continue;
                }
                if (m_LoadedAssetBundles.ContainsKey(dependency))
                {
                    finishCount++;
                }
            }
            return (finishCount * 1.0f) / totalCount;
        }

        /// <summary>
        /// Loads the manifest for one asset type under the name GetManifestName gives it.
        /// </summary>
        public static AssetBundleLoadManifestOperation Initialize(AssetType assettype)
        {
            return Initialize(GetManifestName(assettype), assettype);
        }
        // Load AssetBundleManifest.
        public static AssetBundleLoadManifestOperation Initialize(string manifestAssetBundleName, AssetType type)
        {
            // The manifest bundle is fetched with isLoadingAssetBundleManifest set, so there is no
            // manifest check, hash or dependency lookup for it; Update ticks the returned
            // operation like any other.
            LoadAssetBundle(manifestAssetBundleName, true);
            var operation = new AssetBundleLoadManifestOperation(manifestAssetBundleName, "AssetBundleManifest", typeof(AssetBundleManifest), type);
            m_InProgressOperations.Add(operation);
            return operation;
        }

        // Load AssetBundle and its dependencies.
        protected static void LoadAssetBundle(string assetBundleName, bool isLoadingAssetBundleManifest = false, AssetType assettype = AssetType.Normal)
        {
            // Each call adds one reference to the bundle and one to each dependency, which one
            // UnloadAssetBundle call later gives back. Without a manifest for the type, it logs
            // and loads nothing.
            if (!isLoadingAssetBundleManifest)
            {
                var amf = GetManifest(assettype);
                if (amf == null)
                {
                    Debug.LogError("Please initialize AssetBundleManifest by calling AssetBundleManagerNew.Initialize()");
                    return;
                }
            }
            LoadAssetBundleInternal(assetBundleName, isLoadingAssetBundleManifest, assettype);

            // Load dependencies.
            if (!isLoadingAssetBundleManifest)
                LoadDependencies(assetBundleName, assettype);
        }

        // Remaps the asset bundle name to the best fitting asset bundle variant.
        protected static string RemapVariantName(string assetBundleName, AssetType assettype = AssetType.Normal)
        {
            // Among manifest bundles named "base.variant" that share the requested base, picks the
            // one whose variant comes earliest in m_ActiveVariants. E.g. for "hero.sd", with
            // bundles "hero.sd" and "hero.hd" and active variants {"hd"}, "hero.hd" wins at index
            // 0. If no bundle shares the base, the name is returned unchanged. The manifest for
            // the type must be set.
            string[] bundlesWithVariant;
            AssetBundleManifest amf = GetManifest(assettype);
            bundlesWithVariant = amf.GetAllAssetBundlesWithVariant();

            string[] split = assetBundleName.Split('.');

            int bestFit = int.MaxValue;
            int bestFitIndex = -1;
            // Loop all the assetBundles with variant to find the best fit variant assetBundle.
            for (int i = 0; i < bundlesWithVariant.Length; i++)
            {
                string[] curSplit = bundlesWithVariant[i].Split('.');
                if (curSplit[0] != split[0])
                    continue;

                // curSplit[1] is the variant part after the dot.
                int found = System.Array.IndexOf(m_ActiveVariants, curSplit[1]);

                // If there is no active variant found. We still want to use the first
                if (found == -1)
                    found = int.MaxValue - 1;

                if (found < bestFit)
                {
                    bestFit = found;
                    bestFitIndex = i;
                }
            }

            // int.MaxValue - 1 marks a base match with no active variant; the first such match is
            // kept because later ones are not strictly smaller, and a warning is logged.
            if (bestFit == int.MaxValue - 1)
            {
                Debug.LogWarning("Ambigious asset bundle variant chosen because there was no matching active variant: " + bundlesWithVariant[bestFitIndex]);
            }


            if (bestFitIndex != -1)
                return bundlesWithVariant[bestFitIndex];
            else
                return assetBundleName;
        }

        // Where we actuall call WWW to download the assetBundle.
        protected static bool LoadAssetBundleInternal(string assetBundleName, bool isLoadingAssetBundleManifest, AssetType assettype = AssetType.Normal, bool ignorePrepare = false)
        {
            // Already loaded.
            LoadedAssetBundle bundle = null;

            //加载成功的assetbundle
            m_LoadedAssetBundles.TryGetValue(assetBundleName, out bundle);
            // Returns true when the bundle was already loaded or downloading, after adding one
            // reference to it. Returns false when the name was queued for a download slot or a new
            // download was started. A queued name holds no reference until UpdateDownloadPrepares
            // starts it.
            if (bundle != null)
            {
                bundle.m_ReferencedCount++;
                return true;
            }
            //正在加载过程中的assetbundle
            LoadingWWW lwww = null;
            m_DownloadingWWWs.TryGetValue(assetBundleName, out lwww);
            if (lwww != null)
            {
                lwww.m_ReferencedCount++;
                return true;
            }
            if (!ignorePrepare)
            {
                if (AddDownloadPrepareInfo(assetBundleName, isLoadingAssetBundleManifest, assettype))
                {
                    return false;
                }
            }

            WWW www = null;
            string path = BaseDownloadingURL + assetBundleName;
            if (!System.IO.File.Exists(path.Replace("file:///", string.Empty)))
            {
                path = AssetBundleManagerNew.GetStreamingAssetsPath() + AssetBundleManagerNew.AssetBundleDir + assetBundleName;
            }
            // The manifest bundle is read without the cache, since no hash is known for it yet;
            // other bundles go through the cache, keyed by the hash from the manifest of the
            // request's type.
            if (isLoadingAssetBundleManifest)
            {
                www = new WWW(path);
            }
            else
            {
                var amf = GetManifest(assettype);

                www = WWW.LoadFromCacheOrDownload(path, amf.GetAssetBundleHash(assetBundleName));
            }
            // Requests and unloads made while the download runs adjust this LoadingWWW's count,
            // and Update carries it into the loaded table.
            m_DownloadingWWWs.Add(assetBundleName, new LoadingWWW(www));
            return false;
        }

        // Where we get all the dependencies and load them all.
        protected static void LoadDependencies(string assetBundleName, AssetType assettype = AssetType.Normal)
        {
            // GetAllDependencies returns direct and indirect dependencies, so each one is
            // referenced on its own. The list is recorded only the first time a bundle shows up,
            // and a bundle with none is never recorded; the progress, unload and Update code read
            // this table.
            var amf = GetManifest(assettype);
            if (amf == null)
            {
                UnityEngine.Debug.LogError("Please initialize AssetBundleManifest by calling AssetBundleManagerNew.Initialize()");
                return;
            }

            // Get dependecies from the AssetBundleManifest object..
            string[] dependencies = amf.GetAllDependencies(assetBundleName);
            if (dependencies.Length == 0)
                return;
            if (!m_Dependencies.ContainsKey(assetBundleName))
            {
                m_Dependencies.Add(assetBundleName, dependencies);
            }

            // Record and load all dependencies.
            for (int i = 0; i < dependencies.Length; i++)
                LoadAssetBundleInternal(dependencies[i], false, assettype);
        }

        /// <summary>
        /// Force-unloads every loaded bundle, including whitelisted ones and their dependencies.
        /// The names are copied first because unloading removes entries from m_LoadedAssetBundles.
        /// Downloads still in flight are not touched.
        /// </summary>
        public static void ReleaseAllAssetbundles()
        {
            List<string> toRemove = new List<string>();
            foreach (var bundle in m_LoadedAssetBundles)
            {
                toRemove.Add(bundle.Key);
            }
            for (int i = 0; i < toRemove.Count; i++)
            {
                UnloadAssetBundle(toRemove[i], true);
            }
        }

        /// <summary>
        /// Unloads the bundle recorded for the UI name and forgets the name. Without force, the
        /// whitelist and shared atlas checks still apply, and a bundle with other references only
        /// loses one.
        /// </summary>
        public static void ReleaseUIAssetbundle(string uiname, bool force = false)
        {
            if (uiRelevantAssetbundle.ContainsKey(uiname))
            {
                UnloadAssetBundle(uiRelevantAssetbundle[uiname], force);
                uiRelevantAssetbundle.Remove(uiname);
            }
        }

        /// <summary>
        /// Force-unloads every recorded UI bundle, shared atlases included, then clears the map.
        /// </summary>
        public static void ReleaseAllUIAssetbundle()
        {
            foreach (var key in uiRelevantAssetbundle)
            {
                UnloadAssetBundle(uiRelevantAssetbundle[key.Key], true);
            }
            uiRelevantAssetbundle.Clear();
        }

        /// <summary>
        /// Releases the dynamic-release entries, drops one reference per map-relevant list entry
        /// and marks queued map-relevant requests so they finish without loading. Requests already
        /// started keep running; CreatABObject returns null for them only if their bundle was
        /// actually freed.
        /// </summary>
        public static void ReleaseMapRelevantBundle()
        {
            for (int i = 0; i < curMapRelDyUnloadAbInfos.Count; i++)
            {
                LoadedGoInfo gd = curMapRelDyUnloadAbInfos[i];
                LoadedGoInfo.Release(gd);
            }
            curMapRelDyUnloadAbInfos.Clear();
            for (int i = 0; i < mapRelevantAssetbundles.Count; i++)
            {
                UnloadAssetBundle(mapRelevantAssetbundles[i]);
            }
            foreach (var item in m_PrepareProgressInfos)
            {
                if (item.IsMapRelevant)
                {
                    item.IsUnlaoded = true;
                }
            }
            mapRelevantAssetbundles.Clear();
        }


        //release the assetbundle 
        public static bool UnloadAssetBundle(string assetBundleName, bool force = false)
        {
            // Returns only the main bundle's result; each recorded dependency also loses one
            // reference, mirroring what LoadDependencies took.
            bool rs = UnloadAssetBundleInternal(assetBundleName, force);
            UnloadDependencies(assetBundleName, force);
            return rs;
        }

        public static void UnloadDependencies(string assetBundleName, bool force = false)
        {
            string[] dependencies = null;
            if (!m_Dependencies.TryGetValue(assetBundleName, out dependencies))
                return;

            // Unload all the dependecies assetBundles.
            foreach (var dependency in dependencies)
            {
                UnloadAssetBundleInternal(dependency, force);
            }
        }

        /// <summary>
        /// Whitelisted shaders and the shared atlases are only released with force. A bundle that
        /// is neither loaded nor downloading, because it never loaded or its download failed,
        /// counts as released and returns true. Otherwise each call removes one reference, and the
        /// bundle is freed at zero or when forced (one still downloading once it has landed).
        /// </summary>
        protected static bool UnloadAssetBundleInternal(string assetBundleName, bool force = false)
        {
            if (ReleaseWhiteList.Contains(assetBundleName) && !force)
            {
                return false;
            }
            if (CommonUseInDyAndStcpanel(assetBundleName) && !force)
            {
                return false;
            }
            string error;
            // forUnload skips the dependency check, so a bundle can be released while its
            // dependencies are still loading; a failed bundle comes back null.
            LoadedAssetBundle bundle = GetLoadedAssetBundle(assetBundleName, true, out error);
            LoadingWWW lwww = null;
            if (bundle == null && m_DownloadingWWWs.TryGetValue(assetBundleName, out lwww))
            {
                // Still downloading: the reference comes off the download, whose count Update
                // carries into the loaded table; one landing with none left is freed there.
                if (--lwww.m_ReferencedCount > 0 && !force)
                {
                    return false;
                }
                // Zeroed so a forced release also leaves no reference to carry over; the bundle
                // then lands with none and is freed by Update.
                lwww.m_ReferencedCount = 0;
                m_curABLoadInfoList.Remove(assetBundleName);
                return true;
            }
            if (bundle == null) return true;


            // E.g. a bundle requested three times needs three plain unloads to be freed, while
            // force frees it at once whatever the count.
            if (--bundle.m_ReferencedCount == 0 || force)
            {
                if (m_curABLoadInfoList.Contains(assetBundleName))
                {
                    m_curABLoadInfoList.Remove(assetBundleName);
                }
                bundle.m_AssetBundle.Unload(false);
                m_LoadedAssetBundles.Remove(assetBundleName);
                m_DownloadingWWWs.Remove(assetBundleName);
                return true;
            }
            return false;//处理完一个重引用，返回false
        }

        # region Update

        /// <summary>
        /// Each frame this starts one queued request and one queued download, collects finished or
        /// failed downloads, ticks the operations and then frees bundles that landed with no
        /// references. Operations are ticked after downloads are collected, so a bundle that lands
        /// this frame is visible to them in the same frame.
        /// </summary>
        void Update()
        {
            UpdatePrepares();
            UpdateDownloadPrepares();
            // Collect all the finished WWWs.
            var enumer = m_DownloadingWWWs.GetEnumerator();

            while (enumer.MoveNext())
            {
                var keyValue = enumer.Current;
                var w = keyValue.Value.m_www;
                // A failed download is recorded once in m_DownloadingErrors and its WWW dropped.
                // No method in this class removes that entry, so later requests for the name start
                // a new download but GetLoadedAssetBundle still reports it as failed.
                if (w.error != null)
                {
                    if (!m_DownloadingErrors.ContainsKey(enumer.Current.Key))
                    {
                        m_DownloadingErrors.Add(enumer.Current.Key, string.Format("Failed downloading bundle {0} from {1}: {2}", enumer.Current.Key, w.url, w.error));
                    }
                    keysToRemove.Add(enumer.Current.Key);

                    continue;
                }
                if (w.isDone)
                {
                    AssetBundle bundle = w.assetBundle;
                    // A finished download that is not a valid bundle is recorded as an error too.
                    if (bundle == null)
                    {
                        if (!m_DownloadingErrors.ContainsKey(enumer.Current.Key))
                        {
                            m_DownloadingErrors.Add(enumer.Current.Key, string.Format("{0} is not a valid asset bundle.", enumer.Current.Key));
                        }
                        keysToRemove.Add(enumer.Current.Key);
                        continue;
                    }
                    LoadedAssetBundle lab = new LoadedAssetBundle(w.assetBundle);
                    // Each request made while the download was pending raised the LoadingWWW
                    // count and each unload meanwhile lowered it. Carrying that count over keeps
                    // one reference per request still held, so the matching number of unloads
                    // frees the bundle; one landing with none is freed after the operations below.
                    lab.m_ReferencedCount = enumer.Current.Value.m_ReferencedCount;
                    if (lab.m_ReferencedCount == 0)
                    {
                        m_UnreferencedBundles.Add(enumer.Current.Key);
                    }

                    //store assetBundle in AssetBundleDictionary
                    m_LoadedAssetBundles.Add(enumer.Current.Key, lab);
                    keysToRemove.Add(enumer.Current.Key);
                }
            }
            enumer.Dispose();

            // Remove the finished WWWs.
            int kCount = keysToRemove.Count;
            for (int i = 0; i < kCount; i++)
            {
                // Each WWW is disposed once its bundle or error has been taken from it.
                var www = m_DownloadingWWWs[keysToRemove[i]].m_www;
                m_DownloadingWWWs.Remove(keysToRemove[i]);
                www.Dispose();
            }
            keysToRemove.Clear();

            // Update all in progress operations
            for (int i = 0; i < m_InProgressOperations.Count; )
            {
                // Removing at i without advancing keeps the scan on the element that shifted into
                // slot i.
                if (!m_InProgressOperations[i].Update())
                {
                    m_InProgressOperations.RemoveAt(i);
                }
                else
                    i++;
            }
            // A bundle whose every request was released while it downloaded stays loaded until no
            // operation in progress still waits on it, itself or as a dependency, then is freed.
            for (int i = 0; i < m_UnreferencedBundles.Count; )
            {
                string abName = m_UnreferencedBundles[i];
                // Covers both an operation loading this bundle itself and one whose recorded
                // dependencies include it; freeing the bundle any earlier would pull it out from
                // under that operation.
                if (m_InProgressOperations.Exists(op => op.ABName() == abName || m_Dependencies.ContainsKey(op.ABName()) && System.Array.IndexOf(m_Dependencies[op.ABName()], abName) >= 0))
                {
                    i++;
                    continue;
                }
                LoadedAssetBundle lab;
                // A request made after the bundle landed raises its count above zero; the bundle
                // then stays and only the list entry is dropped.
                if (m_LoadedAssetBundles.TryGetValue(abName, out lab) && lab.m_ReferencedCount == 0)
                {
                    UnloadAssetBundleInternal(abName, true);
                }
                m_UnreferencedBundles.RemoveAt(i);
            }

        }
        #endregion

        #region
        /// <summary>
        /// Wraps an ABLoadInfo in a LoadedGoInfo so CheckDyUnloadAbInfos can release its bundle
        /// once the loaded object is gone; ReleaseMapRelevantBundle releases whatever is still
        /// listed.
        /// </summary>
        public static void AddToMapRelDyUnloadAbInfos(ABLoadInfo info, bool ismaprel = true)
        {
            LoadedGoInfo loadInfo = LoadedGoInfo.Allocate(info, ismaprel);
            curMapRelDyUnloadAbInfos.Add(loadInfo);
        }
        /// <summary>
        /// 检查需要动态释放的东西是否被销毁了
        /// </summary>
        public static void CheckDyUnloadAbInfos()
        {
            // Polls each tracked load. An entry with no ABLoadInfo is just dropped. When objInst
            // compares null, which for Unity objects includes destroyed ones, one matching entry
            // is removed from mapRelevantAssetbundles so ReleaseMapRelevantBundle does not release
            // that reference again, and then the bundle is unloaded once. After each removal, i
            // steps back so the element that shifted into slot i is not skipped.
            for (int i = 0; i < curMapRelDyUnloadAbInfos.Count; i++)
            {
                LoadedGoInfo info_ = curMapRelDyUnloadAbInfos[i];
                if (info_.ABLoadInfo == null)
                {
                    curMapRelDyUnloadAbInfos.RemoveAt(i);
                    LoadedGoInfo.Release(info_);
                    i--;
                }
                else
                {
                    if (info_.ABLoadInfo.objInst == null)
                    {
                        if (info_.IsMapRel && mapRelevantAssetbundles.Contains(info_.ABLoadInfo.AssetbundleName))
                        {
                            mapRelevantAssetbundles.Remove(info_.ABLoadInfo.AssetbundleName);
                        }

                        if (UnloadAssetBundle(info_.ABLoadInfo.AssetbundleName))
                        {
                            curDyUnloadCount++;
                        }

                        if (curDyUnloadCount > WhenUnloadUnusedAsset)
                        {
                            curDyUnloadCount = 0;
                        }

                        curMapRelDyUnloadAbInfos.Remove(info_);
                        i--;

                        LoadedGoInfo.Release(info_);
                    }
                }

            }
        }
        #endregion

        # region reloadscene

        /// <summary>
        /// True while Update is still ticking any operation, manifest loads included.
        /// </summary>
        public bool IsDownloading()
        {
            return m_InProgressOperations.Count > 0;
        }

        // Load asset from the given assetBundle.
        public static AssetBundleLoadAssetOperation LoadAssetAsync(string assetBundleName, string assetName, System.Type type, AssetType assettype = AssetType.Normal)
        {
            // Takes the bundle and dependency references first, then registers an operation that
            // Update ticks until it finishes.
            AssetBundleLoadAssetOperation operation = null;

            LoadAssetBundle(assetBundleName, false, assettype);
            operation = new AssetBundleLoadAssetOperationFull(assetBundleName, assetName, type);

            m_InProgressOperations.Add(operation);

            return operation;
        }
        //加载场景
        public static AssetBundleLoadOperation LoadLevelAsync(string assetBundleName, string levelName, bool isAdditive, bool sceneNeedLoad)
        {
            // Scene bundles always take their references and dependencies through the Scene
            // manifest slot; isAdditive and sceneNeedLoad are handed to the level operation.
            AssetBundleLoadOperation operation = null;

            LoadAssetBundle(assetBundleName, false, AssetType.Scene);
            operation = new AssetBundleLoadLevelOperation(assetBundleName, levelName, isAdditive, sceneNeedLoad);
            m_InProgressOperations.Add(operation);

            return operation;
        }


        # endregion
    }
}

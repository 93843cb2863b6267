/*
 * Loads asset bundles through Unity's WWW and hands the results to callers through shared ABInfo
 * handles or name-keyed caches. There are three paths. ABQueue feeds up to six concurrent download
 * slots, polled every frame by Update. UIABQueue is served by a single slot. LoadABObject and the
 * Generate methods fill and read ABObjects, with no queue involved. Both queue coroutines check
 * PublicObjs first and store their result there when the request is marked public. The Remove
 * methods stop coroutines, dispose in-flight downloads and drop cached entries by name or by path
 * prefix.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//新的资源管理
public class AssetBundleManager : MonoBehaviour
{
    /// <summary>
    /// Number of parallel download slots for ABQueue. Slot 0 is also the only slot that may start a
    /// request marked isPublicObj.
    /// </summary>
    private const int MaxQueues = 6;

    /// <summary>
    /// Pending general requests; UpdateABQueue dequeues them into a free slot of ABQueueWWWList.
    /// </summary>
    TQueue<ABInfo> ABQueue = new TQueue<ABInfo>();
    /// <summary>
    /// One in-flight WWW per slot; a null entry means the slot is free and can take the next queued
    /// request.
    /// </summary>
    WWW[] ABQueueWWWList = new WWW[MaxQueues];
    /// <summary>
    /// Downloads started by LoadABObject, keyed by bundle path, so concurrent loads of the same
    /// name share one WWW until RemoveAB disposes it.
    /// </summary>
    readonly Dictionary<string, WWW> ABWWWs = new Dictionary<string, WWW>();
    /// <summary>
    /// Prefabs produced by LoadABObject, keyed by bundle path such as "character/xxx";
    /// GenerateABObject instantiates from here.
    /// </summary>
    Dictionary<string, UnityEngine.Object> ABObjects = new Dictionary<string, UnityEngine.Object>();
    //地图ui
    TQueue<ABInfo> UIABQueue = new TQueue<ABInfo>();
    /// <summary>
    /// Keyed by the bare UI name without the "texture/" prefix, so repeated CreateUIPrefab or
    /// CreateUIAtlas calls return the same ABInfo instead of queueing again.
    /// </summary>
    Dictionary<string, ABInfo> UIABMaps = new Dictionary<string, ABInfo>();
    /// <summary>
    /// The single UI download slot; non-null means a UI load is running and UpdateUIABQueue waits.
    /// </summary>
    WWW UIABQueueWWW = null;
    //公共ui
    Dictionary<string, UnityEngine.Object> PublicObjs = new Dictionary<string, UnityEngine.Object>();
    public UIAtlas defaultIconAtlas;
    private GameObject UIParentObj;
    public static string DirScene = "scene/";
    public static string DirTexture = "texture/";
    public static string DirSceneTexture = "texture/obj_";
    public static string DirAtlas = "texture/atlas_";
    public static string DirUI = "texture/";
    public static string DirParticle = "particle/";                     //特效
    public static string DirAudio = "audio/";
    public static string DirCharacter = "character/";
    public static string DirBT = "bt/";
    public static string DirCutScene = "cutscene/";

    /// <summary>
    /// Prefixes are matched against the start of cache keys, so "character/Monster" also clears
    /// "character/Monster01".
    /// </summary>
    public static string PrefixMonster = DirCharacter + "Monster";
    public static string PrefixDropitem = DirCharacter + "Dropitem";
    public static string PrefixNPC = DirCharacter + "NPC";
    public static string PrefixAudio = DirAudio;

    //为了自己加载设置，强制采用远端文件
    public static bool loadAssetBundleFromStreamingAsset = false;
    //调试用来自persistentDataPath文件
    public static bool usePersistentDataPath = true;

    public static string ABDir
    {
        get
        {
            return "/assetbundles_android/";
        }
    }
    /// <summary>
    /// Streaming assets take precedence when loadAssetBundleFromStreamingAsset is set, then the
    /// persistent data path, then the remote host.
    /// </summary>
    public static string AssetbundleBaseURL
    {
        get
        {
            if (loadAssetBundleFromStreamingAsset)
                return Application.streamingAssetsPath + ABDir;
            if (usePersistentDataPath)
                return "file:///" + Application.persistentDataPath + ABDir;
            return "http://" + SystemManager.AssetIp + ABDir;
        }
    }

    /// <summary>
    /// 兼容
    /// </summary>
    /// <returns></returns>
    private static string GetStreamingAssetsPath()
    {
        return AssetBundles.AssetBundleManagerNew.GetStreamingAssetsPath();
    }

    private void Awake()
    {
    }

    /// <summary>
    /// Each frame every free slot may pick up one queued request, and the UI slot may pick up one
    /// UI request.
    /// </summary>
    void Update()
    {
        for(int i = 0; i < MaxQueues; ++i)
        {
            UpdateABQueue(i);
        }
        UpdateUIABQueue();
    }

    /// <summary>
    /// Resolves the model's bundle name from the database and queues it under "character/"; returns
    /// null without queueing when the model id is unknown.
    /// </summary>
    public ABInfo CreateAB(int modelId, bool disableInst = false, bool isPublicObj = false)
    {
        BaseModelTemplate model = SystemManager.database.GetModle(modelId);
        if (model == null)
        {
            Debug.Log(modelId + " modelid is not exist in CreateAB");
            return null;
        }
        return CreateABObject(DirCharacter + model.bundlelName, disableInst, isPublicObj);
    }

    /// <summary>
    /// Entries that are neither public nor atlases have their instances destroyed. The final Clear
    /// then drops every remaining entry from the map, including public ones and atlases, without
    /// destroying them.
    /// </summary>
    public void RemoveUIABMaps()
    {
        List<string> unused = new List<string>();
        foreach (var e in UIABMaps)
        {
            if (!e.Value.isPublicObj && !e.Value.disableInstantiate)
            {
                unused.Add(e.Key);
            }
        }

        foreach (string abName in unused)
        {
            ABInfo info = UIABMaps[abName];
            if (info.disableInstantiate)
                DestroyImmediate(info.objInst, true);
            else
                Destroy(info.objInst);
            info.objInst = null;
            UIABMaps.Remove(abName);
        }
        unused.Clear();
        UIABMaps.Clear();
    }

    /// <summary>
    /// 加载UI
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public ABInfo CreateUIPrefab(string name)
    {
        ABInfo ret = null;
        // Requests are deduplicated by name: a second call returns the first ABInfo, whether it is
        // still loading or already done.
        if (!UIABMaps.TryGetValue(name, out ret))
        {
            ret = new ABInfo();
            ret.abName = AssetBundleManager.DirTexture + name;
            ret.disableInstantiate = false;
            UIABQueue.Enqueue(ret);
            UIABMaps.Add(name, ret);
        }
        return ret;
    }

    public ABInfo CreateUIAtlas(string name)
    {
        ABInfo ret = null;
        if (!UIABMaps.TryGetValue(name, out ret))
        {
            ret = new ABInfo();
            ret.abName = AssetBundleManager.DirTexture + name;
            // Atlases keep the loaded asset itself (disableInstantiate), whereas CreateUIPrefab
            // gets a fresh instance.
            ret.disableInstantiate = true;
            UIABQueue.Enqueue(ret);
            UIABMaps.Add(name, ret);
        }

        return ret;
    }

    //通过Texture2D创建ABInfo，disableInstantiate = true
    public ABInfo CreateABTexture(string name, bool isPublicObj = false)
    {
        ABInfo ret = new ABInfo();
        ret.abName = DirTexture + name;
        ret.disableInstantiate = true;
        ret.isPublicObj = isPublicObj;
        // When the texture is already cached publicly, the handle is returned completed at once
        // and nothing is queued; the handle is forced public because its object is the shared
        // cached one.
        UnityEngine.Object obj = GetPublicObj(ret.abName);
        if (obj != null)
        {
            ret.isPublicObj = true;
            ret.SetDone();
            ret.objInst = obj;
            return ret;
        }
        UIABQueue.Enqueue(ret);
        return ret;
    }

    public static WWW GetWWW(string resourceName)
    {
        WWW www = null;
        string url = AssetbundleBaseURL + resourceName + SystemManager.assetEnd;
        if (!File.Exists(url.Replace("file:///", string.Empty)))
        {
            url = GetStreamingAssetsPath() + ABDir + resourceName + SystemManager.assetEnd;
        }

        www = new WWW(url);
        return www;
    }

    /// <summary>
    /// Every call queues a new request with no deduplication; the same name queued twice is
    /// downloaded twice unless it is cached in PublicObjs.
    /// </summary>
    public ABInfo CreateABObject(string name, bool disableInst = false, bool isPublicObj = false)
    {
        ABInfo ret = new ABInfo();
        ret.abName = name;
        ret.disableInstantiate = disableInst;
        ret.isPublicObj = isPublicObj;
        ABQueue.Enqueue(ret);
        return ret;
    }

    public UnityEngine.Object GetPublicObj(string name)
    {
        UnityEngine.Object obj = null;
        if (!PublicObjs.TryGetValue(name, out obj))
        {
            return null;
        }
        return obj;
    }

    public UnityEngine.Object GetTexturePublicObj(string name)
    {
        UnityEngine.Object obj = null;
        if (!PublicObjs.TryGetValue(DirTexture + name, out obj))
        {
            return null;
        }
        return obj;
    }

    public void RemovePublicObj(string name)
    {
        if (PublicObjs.ContainsKey(name))
        {
            UnityEngine.Object.DestroyImmediate(PublicObjs[name], true);
            PublicObjs.Remove(name);
        }
    }

    /// <summary>
    /// Matches by substring of the slot's URL, so a short name can match any longer bundle path
    /// that contains it.
    /// </summary>
    bool InABQueueWWWList(string name)
    {
        for (int i = 0; i < MaxQueues; ++i)
        {
            WWW www = ABQueueWWWList[i];
            if (null == www) continue;
            if (www.url.IndexOf(name) >= 0) return true;
        }
        return false;
    }

    /// <summary>
    /// Starts at most one request in the given slot, and only when that slot is free and the queue
    /// is non-empty.
    /// </summary>
    void UpdateABQueue(int index)
    {
        if (index < 0 || index >= ABQueueWWWList.Length)
        {
            return;
        }
        if (null != ABQueueWWWList[index])
        {
            return;
        }
        if (0 == ABQueue.Count)
        {
            return;
        }
        try
        {
            ABInfo info = ABQueue.Peek();
            // A public request at the head is left for slot 0. While slot 0 is busy, no other slot
            // starts anything, so public loads run one at a time and in queue order.
            if (index != 0 && info.isPublicObj)
            {
                return;
            }
            info = ABQueue.Dequeue();
            // StartCoroutine runs the coroutine up to its first yield immediately, so the slot's
            // WWW is assigned before the loop in Update checks the next slot.
            StartCoroutine(_UpdateABQueue(index, info));
        }
        catch (Exception e)
        {
            Debug.Log("!!! UpdateABQueue error - " + e.Message);
            ABQueueWWWList[index] = null;
        }
    }

    /// <summary>
    /// Runs only when the UI slot is free. The coroutine dequeues synchronously on start, so each
    /// call consumes one queued UI request.
    /// </summary>
    void UpdateUIABQueue()
    {
        if (null != UIABQueueWWW)
        {
            return;
        }
        if (0 == UIABQueue.Count)
        {
            return;
        }
        try
        {
            // String-based StartCoroutine/StopCoroutine is used so the running instance can be
            // stopped by name before a new one starts.
            StopCoroutine("_UpdateUIABQueue");
            StartCoroutine("_UpdateUIABQueue");
        }
        catch (Exception e)
        {
            Debug.Log("!!! UpdateUIABQueue error - " + e.Message);
            UIABQueueWWW = null;
        }
    }

    /// <summary>
    /// Completes a single ABInfo: served from PublicObjs, or downloaded, then its prefab loaded,
    /// and on failure or cancellation completed with a null objInst. Every exit frees the slot so
    /// UpdateABQueue can reuse it.
    /// </summary>
    IEnumerator _UpdateABQueue(int index, ABInfo info)
    {
        if (null == ABQueueWWWList[index])
        {
            // A public hit completes the request with the shared cached object, without
            // downloading or instantiating it.
            UnityEngine.Object publicObj = GetPublicObj(info.abName);

            if (null != publicObj)
            {
                info.objInst = publicObj;
                info.SetDone();
                ABQueueWWWList[index] = null;
            }
            else
            {
                Debug.Log(AssetbundleBaseURL + info.abName + SystemManager.assetEnd);
                ABQueueWWWList[index] = new WWW(AssetbundleBaseURL + info.abName + SystemManager.assetEnd);
                WWW www = ABQueueWWWList[index];
                // Polls once per frame. If the handle is destroyed meanwhile, the request is
                // completed empty and the download is disposed.
                while (!www.isDone)
                {
                    if (info.IsDestroy())
                    {
                        info.objInst = null;
                        info.SetDone();
                        www.Dispose();
                        ABQueueWWWList[index] = null;
                        yield break;
                    }
                    yield return null;
                }
                if (info.IsDestroy())
                {
                    info.objInst = null;
                    info.SetDone();
                    www.Dispose();
                    ABQueueWWWList[index] = null;
                    yield break;
                }
                if (!string.IsNullOrEmpty(www.error))
                {
                    UnityEngine.Debug.LogError(www.url + "\n" + www.error);
                    info.objInst = null;
                    info.SetDone();
                    www.Dispose();
                    ABQueueWWWList[index] = null;
                    yield break;
                }
                if (null == www.assetBundle)
                {
                    Debug.Log("!!!! " + info.abName + " asset is not exist");
                    info.objInst = null;
                    info.SetDone();
                    www.Dispose();
                    ABQueueWWWList[index] = null;
                    yield break;
                }
                UnityEngine.GameObject obj = null;
                AssetBundleRequest abr = null;
                if (!string.IsNullOrEmpty(info.abName))
                {
                    // The asset name is the second path segment. For example, "character/Hero"
                    // loads the asset "Hero" from the bundle, and any third segment is ignored.
                    string[] sstr = info.abName.Split('/');
                    if (sstr.Length >= 1 && sstr[sstr.Length - 1].Trim() != string.Empty)
                    {
                        abr = www.assetBundle.LoadAssetAsync(info.abName.Split('/')[1], typeof(UnityEngine.GameObject));
                        yield return abr;
                        obj = abr.asset as UnityEngine.GameObject;
                    }
                }

                if (null == obj)
                {
                    Debug.Log("!!!! gene ab obj error -- not gameobject " + info.abName);
                    www.assetBundle.Unload(false);
                    info.objInst = null;
                    info.SetDone();
                    www.Dispose();
                    ABQueueWWWList[index] = null;
                }
                else
                {
                    Debug.Log("create abqueue obj succ " + info.abName);
                    // disableInstantiate returns the loaded prefab itself; otherwise the caller
                    // receives a new scene instance.
                    if (info.disableInstantiate)
                        info.objInst = obj;
                    else
                        info.objInst = UnityEngine.GameObject.Instantiate(obj);

                    //if public, cache obj
                    if (info.isPublicObj)
                    {
                        // The cached value is the object handed to this caller, which is an
                        // instance when disableInstantiate is false.
                        PublicObjs[info.abName] = info.objInst;
                    }
                    // Unload(false) releases the bundle but keeps the loaded asset, and the
                    // instance created from it, alive.
                    www.assetBundle.Unload(false);
                    info.SetDone();
                    www.Dispose();
                    www = null;
                    ABQueueWWWList[index] = null;
                }
            }
        }
        yield break;
    }

    /// <summary>
    /// The UI counterpart of _UpdateABQueue. It uses the single UIABQueueWWW slot and takes the
    /// bundle's mainAsset rather than a named GameObject.
    /// </summary>
    IEnumerator _UpdateUIABQueue()
    {
        if (null == UIABQueueWWW)
        {
            //取队列
            ABInfo info = UIABQueue.Dequeue();
            // The request leaves the queue before any download starts, so RemoveAllAB and
            // RemoveABsOnCloseMap never see it in UIABQueue.
            UnityEngine.Object publicObj = GetPublicObj(info.abName);

            if (null != publicObj)
            {
                info.objInst = publicObj;
                info.SetDone();
                UIABQueueWWW = null;
            }
            else
            {
                //开始下载
                Debug.Log(AssetbundleBaseURL + info.abName + SystemManager.assetEnd);
                UIABQueueWWW = new WWW(AssetbundleBaseURL + info.abName + SystemManager.assetEnd);
                WWW www = UIABQueueWWW;
                while (!www.isDone)
                {
                    if (info.IsDestroy())
                    {
                        info.objInst = null;
                        info.SetDone();
                        www.Dispose();
                        UIABQueueWWW = null;
                        yield break;
                    }
                    yield return null;
                }
                if (info.IsDestroy())
                {
                    info.objInst = null;
                    info.SetDone();
                    www.Dispose();
                    UIABQueueWWW = null;
                    yield break;
                }
                if (!string.IsNullOrEmpty(www.error))
                {
                    UnityEngine.Debug.LogError(www.url + "\n" + www.error);
                    info.objInst = null;
                    info.SetDone();
                    www.Dispose();
                    UIABQueueWWW = null;
                    yield break;
                }
                if (null == www.assetBundle)
                {
                    Debug.Log("!!!! " + info.abName + " asset is not exist");
                    info.objInst = null;
                    info.SetDone();
                    www.Dispose();
                    UIABQueueWWW = null;
                    yield break;
                }
                // Because mainAsset is used, the object may be any type, such as a Texture2D or a
                // Material. The GameObject wording in the log below is only message text.
                UnityEngine.Object obj = www.assetBundle.mainAsset;
                if (null == obj)
                {
                    Debug.Log("!!!! gene ab obj error -- not gameobject " + info.abName);
                    www.assetBundle.Unload(false);
                    info.objInst = null;
                    info.SetDone();
                    www.Dispose();
                    UIABQueueWWW = null;
                }
                else
                {
                    if (info.disableInstantiate)
                        info.objInst = obj;
                    else
                        info.objInst = GameObject.Instantiate(obj);

                    //if public, cache obj
                    if (info.isPublicObj)
                    {
                        PublicObjs[info.abName] = info.objInst;
                    }
                    www.assetBundle.Unload(false);
                    info.SetDone();
                    www.Dispose();
                    UIABQueueWWW = null;
                }
            }
        }
        yield break;
    }

    #region

    /// <summary>
    /// Yields until LoadABObject has attempted to fill ABObjects for the model's "character/" path.
    /// Afterwards, Generate can instantiate the model synchronously.
    /// </summary>
    public IEnumerator LoadAssetBundle(int modelId)
    {
        BaseModelTemplate model = SystemManager.database.GetModle(modelId);
        if (model == null)
        {
            Debug.Log(modelId + " modelid is not exist in loadassetbundle");
            yield break;
        }

        if (string.IsNullOrEmpty(model.bundlelName)) 
        {
            Debug.Log(modelId + " model name is null in loadassetbundle");
            yield break;
        }
        string name = DirCharacter + model.bundlelName;
        yield return StartCoroutine(LoadABObject(name));
    }

    /// <summary>
    /// Valid only after LoadAssetBundle has completed for the same model; otherwise the lookup in
    /// ABObjects finds nothing and null is returned.
    /// </summary>
    public GameObject Generate(int modelId)
    {
        BaseModelTemplate model = SystemManager.database.GetModle(modelId);
        if (model == null)
        {
            Debug.Log(modelId + " modelid is not exist in generate");
            return null;
        }
        
        if (string.IsNullOrEmpty(model.bundlelName))
        {
            Debug.Log(modelId + " model name is null in generate");
            return null;
        }

        string name = DirCharacter + model.bundlelName;
        return GenerateABObject(name);
    }

    /// <summary>
    /// Maps the model id to its "character/" key and releases it through RemoveAB.
    /// </summary>
    public void RemoveModel(int modelId)
    {
        BaseModelTemplate model = SystemManager.database.GetModle(modelId);
        if (model == null)
        {
            Debug.Log(modelId + " modelid is not exist in RemoveModel");
            return;
        }

        if (string.IsNullOrEmpty(model.bundlelName))
        {
            Debug.Log(modelId + " model name is null in RemoveModel");
            return;
        }

        string name = DirCharacter + model.bundlelName;
        RemoveAB(name);
        return;
    }

    /// <summary>
    /// Returns keys that start with the prefix. It collects into a list so callers can remove
    /// entries without modifying the dictionary while enumerating it.
    /// </summary>
    List<string> GetABByPrefix(string prefix)
    {
        List<string> ret = new List<string>();
        foreach (var kv in ABObjects)
        {
            if (kv.Key.IndexOf(prefix) == 0)
            {
                ret.Add(kv.Key);
            }
        }
        return ret;
    }

    List<string> GetPublicABByPrefix(string prefix)
    {
        List<string> ret = new List<string>();
        foreach (var kv in PublicObjs)
        {
            if (kv.Key.IndexOf(prefix) == 0)
            {
                ret.Add(kv.Key);
            }
        }
        return ret;
    }

    /// <summary>
    /// Drops the cached prefab and disposes the shared download for the name. Either part may be
    /// missing, and a name in neither map is a no-op.
    /// </summary>
    public void RemoveAB(string name)
    {
            if (ABObjects.ContainsKey(name))
                ABObjects.Remove(name);
            if (ABWWWs.ContainsKey(name))
            {
                WWW www = ABWWWs[name];
                ABWWWs.Remove(name);

                // An errored or null WWW is dropped from the map; an errored one is disposed without unloading.
                if(null == www || !string.IsNullOrEmpty(www.error))
                {
                    Debug.Log("!!! RemoveAB www null or error -- " + name);
                    if (null != www)
                        www.Dispose();
                    return;
                }
                if (null != www.assetBundle)
                {
                    www.assetBundle.Unload(false);
                }
                www.Dispose();
                www = null;
            }     
    }

    /// <summary>
    /// Destroys and removes every public cached object whose key starts with the prefix.
    /// </summary>
    public void RemoveAllPublicABByPrefix(string prefix)
    {
        List<string> ret = GetPublicABByPrefix(prefix);
        foreach (string p in ret)
        {
            RemovePublicObj(p);
        }
        ret.Clear();
    }

    /// <summary>
    /// Releases every ABObjects entry whose key starts with the prefix, through RemoveAB.
    /// </summary>
    public void RemoveAllABByPrefix(string prefix)
    {
        List<string> ret = GetABByPrefix(prefix);
        foreach (string p in ret)
        {
            RemoveAB(p);
        }
        ret.Clear();
    }

    /// <summary>
    /// Stops every coroutine on this component and disposes in-flight slot downloads. Queued UI
    /// handles are destroyed and cleared, and every ABObjects entry is released. ABQueue and
    /// PublicObjs are left as they are.
    /// </summary>
    public void RemoveAllAB()
    {
        StopAllCoroutines();
        for (int i = 0; i < MaxQueues; ++i)
        {
            if (null != ABQueueWWWList[i])
            {
                ABQueueWWWList[i].Dispose();
                ABQueueWWWList[i] = null;
            }
        }
        // Destroying the handles tells any waiter to give up on them before the queue is emptied.
        foreach (ABInfo p in UIABQueue)
        {
            p.Destroy();
        }
        UIABQueue.Clear();

        if (null != UIABQueueWWW)
        {
            if (null != UIABQueueWWW.assetBundle)
            {
                // Unload(true) also destroys assets already loaded from the in-flight UI bundle.
                UIABQueueWWW.assetBundle.Unload(true);
            }
            UIABQueueWWW.Dispose();
            UIABQueueWWW = null;
        }
	    {
		    // Keys are copied first because RemoveAB removes entries from ABObjects.
		    List<string> ret = new List<string>();

            foreach (var kv in ABObjects)
            {
                ret.Add(kv.Key);
            }
            foreach (string p in ret)
            {
                RemoveAB(p);
            }
            ret.Clear();
	    }
    }

    //释放小地图image资源
    public void RemoveUIAB(string name)
    {
        // Destroys the handle and forgets it, so a later CreateUIPrefab or CreateUIAtlas with this
        // name queues a fresh load.
        ABInfo ret = null;
        if (UIABMaps.TryGetValue(name, out ret))
        {
            ret.Destroy();
            UIABMaps.Remove(name);
        }
    }
    #endregion

    //跳地图时清除AB资源
    public void RemoveABsOnCloseMap()
    {
        // Coroutines are stopped first so that none writes to a slot after it has been disposed
        // and nulled below.
        StopAllCoroutines();
        ABQueue.Clear();
        for (int i = 0; i < MaxQueues; ++i )
        {
            if (null != ABQueueWWWList[i])
            {
                ABQueueWWWList[i].Dispose();
                ABQueueWWWList[i] = null;
            }
        }
        UIABQueue.Clear();
        if (null != UIABQueueWWW)
        {
            UIABQueueWWW.Dispose();
            UIABQueueWWW = null;
        }
        // Only map-specific categories are released here; other character entries and other public
        // objects stay cached across the map change.
        RemoveAllABByPrefix(PrefixMonster);
        RemoveAllABByPrefix(PrefixDropitem);
        RemoveAllABByPrefix(DirParticle);
        RemoveAllABByPrefix(PrefixNPC);
        RemoveAllABByPrefix(PrefixAudio);
        RemoveAllPublicABByPrefix(DirSceneTexture);
    }

    /// <summary>
    /// Fills ABObjects[name] with the bundle's GameObject named by the second path segment. It does
    /// nothing if the name is already cached.
    /// </summary>
    public IEnumerator LoadABObject(string name)
    {
        if (!ABObjects.ContainsKey(name))
        {
            if (!ABWWWs.ContainsKey(name))
            {
                WWW www = new WWW(AssetbundleBaseURL + name + SystemManager.assetEnd);
                ABWWWs.Add(name, www);
            }
            WWW tempWWW = ABWWWs[name];
            while (!tempWWW.isDone)
                yield return null;
            if (!string.IsNullOrEmpty(tempWWW.error))
            {
                UnityEngine.Debug.LogError(tempWWW.url + "\n" + tempWWW.error);
                // The entry is removed only while it still points at this download; if RemoveAB
                // already replaced or removed it, the map is left alone.
                if (ABWWWs.ContainsKey(name) && ABWWWs[name] == tempWWW)
                    ABWWWs.Remove(name);
                yield break;
            }
            // Another caller sharing this WWW may have already stored the result while this one
            // waited.
            if (ABObjects.ContainsKey(name))
            {
                yield break;
            }
            if (null == tempWWW.assetBundle)
            {
                Debug.Log(name + " asset is not exist");
                yield break;
            }
            GameObject obj = null;
            AssetBundleRequest abr = null;
            if (!string.IsNullOrEmpty(name))
            {
                string[] sstr = name.Split('/');
                if (sstr.Length >= 1 && sstr[sstr.Length - 1].Trim() != string.Empty)//最后一部分不能为null
                {
                    abr = tempWWW.assetBundle.LoadAssetAsync(name.Split('/')[1], typeof(GameObject));
                }
            }
            if (null == abr)
            {
                yield break;
            }
            obj = abr.asset as GameObject;
            // May store null when the asset is missing or not a GameObject; GenerateABObject then
            // reports "not gameobject".
            ABObjects[name] = obj;
        }
        yield break;
    }

    /// <summary>
    /// Plain cache lookup with no loading; returns null for names not yet loaded by LoadABObject.
    /// </summary>
    public UnityEngine.Object GetABObject(string name)
    {
        UnityEngine.Object obj = null;
        if (!ABObjects.TryGetValue(name, out obj))
        {
            return null;
        }
        return obj;
    }

    /// <summary>
    /// Instantiates a fresh copy of the cached prefab each time; the cached prefab itself stays
    /// untouched.
    /// </summary>
    public GameObject GenerateABObject(string name)
    {
        UnityEngine.Object obj = null;
        if (!ABObjects.TryGetValue(name, out obj))
        {
            Debug.Log("!!! gene ab obj error -- no asset " + name);
            return null;
        }
        GameObject prefab = obj as GameObject;
        if (null == prefab)
        {
            Debug.Log("!!! gene ab obj error -- not gameobject " + name);
            return null;
        }
        GameObject go = GameObject.Instantiate(prefab);
        return go;
    }

    /// <summary>
    /// Same as the overload above, but places the copy at pos with no rotation.
    /// </summary>
    public GameObject GenerateABObject(string name, Vector3 pos)
    {
        UnityEngine.Object obj = null;
        if (!ABObjects.TryGetValue(name, out obj))
        {
            Debug.Log("!!! gene ab obj error -- no asset " + name);
            return null;
        }
        GameObject prefab = obj as GameObject;
        if (null == prefab)
        {
            Debug.Log("!!! gene ab obj error -- not gameobject " + name);
            return null;
        }
        return GameObject.Instantiate(prefab, pos, Quaternion.identity);
    }

    /// <summary>
    /// Assigns the font's texture only when it has none, loading it from Resources under the font's
    /// own name.
    /// </summary>
    public void LoadFontImage(UIFont font)
    {
        if (font == null || font.material.mainTexture != null)
            return;
        font.material.mainTexture = Resources.Load(font.name) as Texture2D;
    }

    public static MeshRenderer[] GetAllMRs(GameObject go)
    {
        if (null == go) return null;
        MeshRenderer[] mrs = go.GetComponentsInChildren<MeshRenderer>();
        return mrs;
    }

    /// <summary>
    /// Collects distinct shared materials under renderers in the hierarchy, keyed by name, so the
    /// first material seen for a name wins. For example, three renderers using "Rock" yield one
    /// entry.
    /// </summary>
    public static Material[] GetAllMats(GameObject go)
    {
        if (null == go) return null;
        Dictionary<string, Material> matDic = new Dictionary<string, Material>();
        MeshRenderer[] renders = go.GetComponentsInChildren<MeshRenderer>();

        foreach (MeshRenderer child in renders)
        {
            if (child.sharedMaterial == null)
                continue;

            string matStr = child.sharedMaterial.name;
            matStr.Replace("(Instance)", string.Empty);
            matStr.Trim();

            if (!matDic.ContainsKey(matStr))
            {
                matDic.Add(matStr, child.sharedMaterial);
            }
        }
        Material[] mats = new Material[matDic.Values.Count];
        matDic.Values.CopyTo(mats, 0);
        return mats;
    }

    /// <summary>
    /// Fire-and-forget wrapper; callers that need to wait should yield on _SetAllMaterialTexture
    /// directly.
    /// </summary>
    public void SetAllMaterialTexture(Material[] mats)
    {
        StartCoroutine(_SetAllMaterialTexture(mats));
    }

    /// <summary>
    /// Processes materials one at a time and waits for each texture before moving on. pi is invoked
    /// once per material before its lookup, including materials later skipped.
    /// </summary>
    public IEnumerator _SetAllMaterialTexture(Material[] mats, System.Action pi = null)
    {
        if (null != mats)
        {
            DataBase db = SystemManager.database;
            if (null != db)
            {
                foreach (Material mat in mats)
                {
                    if(null != pi)
                    {
                        pi();
                    }
                    ArtRes res = db.GetArtRes(mat.name);
                    if (null == res) continue;
                    // Requested as public, so a texture shared by several materials is downloaded
                    // once and then served from PublicObjs.
                    ABInfo info = CreateABTexture(res.texName, true);
                    while (!info.IsDone)
                        yield return null;
                    if (null == info.objInst)
                    {
                        Debug.Log("!!!!! _SetAllMaterialTexture error " + mat.name);
                        continue;
                    }
                    Texture2D tex = info.objInst as Texture2D;
                    mat.mainTexture = tex;
                }

            }
        }
    }

    /// <summary>
    /// Replaces each renderer's shared material with the one named by its ArtRes entry, loading one
    /// at a time.
    /// </summary>
    public IEnumerator _SetAllMRMaterial(MeshRenderer[] mrs)
    {
        if (null != mrs)
        {
            DataBase db = SystemManager.database;
            if (null != db)
            {
                foreach (MeshRenderer mr in mrs)
                {
                    if (null == mr.sharedMaterial)
                    {
                        continue;
                    }
                    ArtRes res = db.GetArtRes(mr.sharedMaterial.name);
                    if (null == res) continue;
                    // The material bundle is requested under the "texture/" directory like
                    // textures and cached publicly. Its mainAsset is cast to Material.
                    ABInfo info = CreateABTexture(res.matName, true);
                    while (!info.IsDone)
                        yield return null;
                    if (null == info.objInst)
                    {
                        Debug.Log("!!!!! _SetAllMaterialTexture error " + mr.name);
                        continue;
                    }
                    Material mat = info.objInst as Material;
                    mr.sharedMaterial = mat;
                }
            }
        }
    }
}

/*
 * Loads a game map and manages what sits in it. LoadMap is guarded against re-entry by
 * isLoadingMap and looks up the map config. It then runs LoadScene, which waits for the scene
 * asset bundle while a timer advances a fake progress counter, and afterwards unloads that bundle.
 * Next it finds the terrain root by the map's file name, attaches a camera rain effect when the
 * config asks for one, and opens the main panel. LoadScene reports failure to LoadMap through
 * m_isError. Static raycast helpers snap points to the ground, and portal particles are tracked in
 * two dictionaries until RemoveTempLinks or RemoveAllDelivery tears them down.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mogo.Util;
using AssetBundles;
using System.Security.Cryptography;
using UnityEngine.SceneManagement;
using XLua;

public class TerrainWorldManager : MonoBehaviour
{
    public bool isLoadReady = false;
    //角色初始化位置
    public Vector3 majorInitVec;
    /// <summary>
    /// Bitmask selecting only layer 22; RaycastPos and JumpRayCast hit nothing on other layers.
    /// </summary>
    private static int groundLayer = 1 << 22;

    enum LoadEnum
    {
        loadBoundleStart = 0,
        loadBoundleOver = 1,
        loadSceneOver = 2,
        loadUIStart = 3,
        loadTaskUIOver = 4,
        loadAllUIOver = 5,
        loadTerrainStart = 6,
        loadMatOver = 7,
        loadTerrainOver = 8,
    };
    GameObject CommonDia = null;
    /// <summary>
    /// Nulling the field after Destroy lets the later null checks in ReleaseTerrianRes and
    /// LoadTerrainObject see the root as gone.
    /// </summary>
    public void ClearObjects()
    {
        if (terrainRootGo != null)
        {
            UnityEngine.Object.Destroy(terrainRootGo);
            terrainRootGo = null;
        }
    }

    void LoadUIObject()
    {
        GUIManager.OpenWindow(open_window_type.MainGUIPanel, true);//开启小地图和角色信息
    }


    public GameObject terrainRootGo;
    /// <summary>
    /// Does nothing when no terrain root is set; otherwise it waits one frame so the deferred
    /// Destroy completes before collecting garbage, and it collects even when needDelOld is false.
    /// </summary>
    public IEnumerator ReleaseTerrianRes(bool needDelOld)
    {
        if (terrainRootGo != null)
        {
            if (needDelOld)
            {
                UnityEngine.Object.Destroy(terrainRootGo);
                terrainRootGo = null;
                LoggerHelper.Info(" DestroyTerrainObject ");
            }
            
            yield return null;
            UtilityTools.GarbageCollect(2); //释放资源
        }

    }
    
    /// <summary>
    /// Must run after the scene has loaded, since it finds the root by name among live objects; if
    /// the root is not found, terrainRootGo stays null and no rain effect is added.
    /// </summary>
    void LoadTerrainObject(ushort mapId)
    {
        MapInfoConfig mapcfg = SystemManager.database.GetMapInfo(mapId);
        terrainRootGo = GameObject.Find(mapcfg.fileName);
        if (terrainRootGo == null)
        {
            return;
        }

       
        if(terrainRootGo.transform.parent != null)
        {
            Debug.LogError(terrainRootGo.transform.parent.name);
        }
        int type = mapcfg.CameraEffectType;
        //镜头粒子特效是下雨
        if (type == (int)MapCameraParticleType.RainParticle)
        {
            // The rain prefab comes from whichever TerrainWorldConfig the loaded scene contains.
            var terrainWorld =  UnityEngine.Object.FindObjectOfType<TerrainWorldConfig>();
            if (terrainWorld == null)
            {
                Debug.LogError(" no TerrainWorldConfig go ");
            }
            else
            {
                AddCameraRainEff(terrainWorld.rainGameobject);
            }
        }

    }
    /// <summary>
    /// 加载特效。
    /// </summary>
    public void AddCameraRainEff(GameObject rainEffGo)
    {
        if (CameraController.Instance != null && rainEffGo != null)
        {
            // Instantiate keeps the prefab's position, SetParent keeps that world position, and
            // reassigning it as localPosition turns the prefab's position into an offset from the
            // camera, with rotation matching the camera.
            GameObject obj = GameObject.Instantiate(rainEffGo);
            if (obj != null)
            {
                obj.transform.SetParent(CameraController.Instance.transform);
                var position = obj.transform.position;
                obj.transform.localEulerAngles = Vector3.zero;
                obj.transform.localPosition = position;
                if (!obj.activeSelf)
                {
                    obj.SetActive(true);
                }
                // Stored on the camera so RemoveCameraRainEff and RemoveCameraEff can find and
                // destroy it on a map change.
                CameraController.Instance.CameraRain = obj;
            }
        }
    }
    public void RemoveCameraRainEff()
    {
        if (CameraController.Instance != null && CameraController.Instance.CameraRain != null)
        {
            GameObject.Destroy(CameraController.Instance.CameraRain);
        }
    }
    /// <summary>
    /// 切换场景的时候删除镜头特效
    /// </summary>
    /// <param name="mapid"></param>
    public void RemoveCameraEff(uint mapid)
    {
        // An unknown map id returns quietly; the rain effect is only removed when the map being
        // left is configured for rain.
        var map = SystemManager.database.GetMapInfo((int)mapid);
        if (map == null)
        {
            return;
        }
        var type = map.CameraEffectType;
        if (type == (int)MapCameraParticleType.RainParticle)
        {
            RemoveCameraRainEff();
        }
    }


    //读取场景地图 mapId 场景地图信息，hide加载后是否前往该场景（武圣怀古-保卫成都物资补给）
    public IEnumerator LoadMap(uint mapId, bool hide = false)
    {

        // Every early exit below resets isLoadingMap, so a failed load does not block later ones;
        // isLoadReady stays false until the very end.
        if (isLoadingMap)
        {
            Mogo.Util.LoggerHelper.Warning("warning !!!!!!!! " + mapId + " map is Loading , who want to load it again !!!???");
            yield break;
        }

        isLoadingMap = true;

        LoggerHelper.Info("----------  begin LoadMap  ----------" + Time.realtimeSinceStartup);
        isLoadReady = false;
        MapInfoConfig curMapInfo = SystemManager.database.GetMapInfo((int)mapId);
        if (curMapInfo == null)
        {
            Debug.Log("!!! Invalid Map id " + mapId);
            isLoadingMap = false;
            yield break;
        }

        string curSceneName = curMapInfo.fileName;
        if (m_isError)
        {
            isLoadingMap = false;
            yield break;
        }
      
        // Progress bounds 9 and 24 seed the fake counter in LoadScene; this waits until the bundle
        // reports done.
        yield return StartCoroutine(LoadScene(curSceneName, 9, 24, hide));
        // Frees the scene's asset bundle once the scene load finishes, using the path built from
        // DirScene, the scene name and ABSuffix.
        UnloadScene(curSceneName);
        if (m_isError)
        {
            isLoadingMap = false;
            yield break;
        }

        LoadTerrainObject((ushort)mapId);

        LoadUIObject();

        // The arrow is shown only for character levels 9 through 45 inclusive.
        if (PlayerManager.characterInfo != null && PlayerManager.characterInfo.level >= 9 && PlayerManager.characterInfo.level <= 45)
        {
            GUIManager.MainGUIPanel.ShowArrow(true);
        }

        isLoadReady = true;
        isLoadingMap = false;
        LoggerHelper.Info("---------- end MapLoad ----------" + Time.realtimeSinceStartup);

    }

    bool isLoadingMap = false;

    bool initItemInfo = true;
    /// <summary>
    /// Re-arms the one-shot setup requests made by the next MapChangeInitPanel call.
    /// </summary>
    public void setItemInfo()
    {
        initItemInfo = true;
    }
    public void MapChangeInitPanel()
    {
        // The settings, and the shop, market and mail requests, go out only on the first map change
        // after setItemInfo; the main panel opens every time.
        if (initItemInfo)
        {
            initItemInfo = false;
            GameDataManager.systemData.InitSystemSet();
            this.AskItemInfo();
            AskMarketInfo();
            InitMails();
        }

        //2进入地图
        LoadUIObject();
    }
    /// <summary>
    /// Id of the progress timer from TimerHeap; 0 means no timer is running, which LoadScene checks
    /// before deleting it.
    /// </summary>
    private uint FakeTimer;
    private int fakestep;
    /// <summary>
    /// Set by LoadScene on an empty scene name and read by LoadMap after the load; it is cleared
    /// only at the start of LoadScene.
    /// </summary>
    private bool m_isError = false;

    /// <summary>
    /// Both dictionaries map a portal object to the head-label key returned by
    /// AddHeadInfo_delivery, so the label can be removed together with the object; templinks holds
    /// the temporary ones.
    /// </summary>
    private Dictionary<GameObject, int> deleveryDict = new Dictionary<GameObject, int>();
    private Dictionary<GameObject, int> templinks = new Dictionary<GameObject, int>();

    /// <summary>
    /// 寻路射线检测
    /// </summary>
    /// <param name="pos"></param>
    /// <returns></returns>
    public static Vector3 RaycastPos(Vector3 pos)
    {
        // The ray starts at y=200 and travels 300 units down, so ground between y=200 and y=-100
        // is found. Because the ray is vertical, x and z are kept. For example, (10, 5, 20) over
        // ground at y=3 becomes (10, 3, 20), and a miss returns the input unchanged.
        RaycastHit hit;
        Vector3 playerPos;
        if (Physics.Raycast(new Vector3(pos.x, 200, pos.z), Vector3.down, out hit, 300, groundLayer))
        {
            playerPos = hit.point;
            pos = playerPos;
        }
        return pos;
    }

    public static Vector3 JumpRayCast(Vector3 pos)
    {
        RaycastHit hit;
        Vector3 playerPos;
        if (Physics.Raycast(new Vector3(pos.x, 200, pos.z), Vector3.down, out hit, 300, groundLayer))
        {
            playerPos = hit.point;
            pos = playerPos;
        }
        else
        {
            // On a miss the point drops to y=0 instead of keeping its height.
            pos.y = 0f;
        }
        return pos;
    }

    public static Vector3 RaycastHeight(Vector3 pos, SceneLayer layer, float baseHeight = 0f)
    {
        RaycastHit hit;
        Vector3 playerPos;
        // Same downward cast against any chosen layer. baseHeight is added only on a hit: ground
        // at y=3 with baseHeight 1.5 gives y=4.5.
        if (Physics.Raycast(new Vector3(pos.x, 200, pos.z), Vector3.down, out hit, 300, 1 << (int)layer))
        {
            playerPos = hit.point;

            playerPos = new Vector3(playerPos.x, hit.point.y + baseHeight, playerPos.z);
            pos = playerPos;
        }
        return pos;
    }

    IEnumerator LoadScene(string sceneName, int processMin, int processMax, bool hide)
    {
        LoggerHelper.Info("LoadScene start" + sceneName + Time.realtimeSinceStartup, true);
        m_isError = false;
        // Clearing m_isError first means only this call's outcome is seen by LoadMap.
        if (string.IsNullOrEmpty(sceneName))
        {
            Debug.Log(sceneName + " obj is empty");
            m_isError = true;
            yield break;
        }
        fakestep = processMin;

        // Each tick raises fakestep by one from processMin and clamps at processMax; the timer
        // deletes itself once the clamp is reached. With 9 and 24 that happens on the sixteenth
        // tick.
        FakeTimer = TimerHeap.AddTimer(0, 200, () =>
        {
            fakestep++;
            if (fakestep > processMax)
            {
                fakestep = processMax;
                TimerHeap.DelTimer(FakeTimer);
                FakeTimer = 0;
            }
        });

        ABLoadInfo info = GameManager.assetBundleNew.CreatScene(sceneName, false, true, false, true);

        while (!info.IsDone)
        {
            yield return null;
        }
        // The scene may finish before the timer has clamped, so a still-running timer is removed
        // here.
        if (FakeTimer != 0)
        {
            TimerHeap.DelTimer(FakeTimer);
            FakeTimer = 0;
        }
        LoggerHelper.Info("LoadScene over" + sceneName + Time.realtimeSinceStartup, true);
    }

    public void UnloadScene(string sceneName)
    {
        AssetBundleManagerNew.UnloadAssetBundle(AssetBundleManagerNew.DirScene + sceneName + AssetBundleManagerNew.ABSuffix);
    }

    public IEnumerator AddSceneParticle(string deliveryName, List<Vector2> poss, List<int> delGtMapids = null, bool isTempLink = false)
    {
        // delGtMapids, when given, is indexed in parallel with poss and needs at least as many
        // entries.
        if (poss.Count == 0)
        {
            yield break;
        }
        int getCount = 0;
        List<int> missing = new List<int>();
        for (int i = 0; i < poss.Count; i++)
        {
            // Pooled objects are tried first; the index of each position the pool could not fill
            // is recorded for the bundle pass below.
            GameObject arrow = GameManager.objectCacheMgr.SpawnByName(CacheType.ResName_Particle, deliveryName);
            if (arrow == null) missing.Add(i);
            if (arrow != null)
            {
                getCount++;
                // Lifted 0.2 above the ground hit; on a miss the y of 20 is kept, giving 20.2.
                arrow.transform.position = RaycastPos(new Vector3(poss[i].x, 20, poss[i].y)) + new Vector3(0, 0.2f, 0);
                if (delGtMapids != null)
                {
                    MapInfoConfig targetMapInfo = SystemManager.database.GetMapInfo(delGtMapids[i]);
                    if (targetMapInfo != null)
                    {
                        int delHeadKey = GUIManager.headsDisplay.AddHeadInfo_delivery(arrow, SystemManager.database.GetLanguagePark("ui_text", "mdlg_jackal_0") + targetMapInfo.name);
                        if (!isTempLink)
                        {
                            deleveryDict[arrow] = delHeadKey;
                        }
                        else
                        {
                            templinks[arrow] = delHeadKey;
                        }
                    }

                }
                arrow.SetActive(true);
            }
        }

        // Positions that got no pooled object are filled by instantiating from the bundle, using
        // the positions and map ids of the ones that failed.
        if (getCount < poss.Count)
        {
            // Equals missing.Count, because each index either raised getCount or was added to
            // missing. For example, 5 positions with 3 pooled gives 2 instantiated.
            int createCount = poss.Count - getCount;
            ABLoadInfo info = GameManager.assetBundleNew.CreatParticleAB(deliveryName, true, true);
            while (!info.IsDone)
            {
                yield return null;
            }
            // If the bundle yields no object, the missing positions stay empty.
            if (info.objInst == null)
            {
                UnityEngine.Debug.LogError(" delivery particle not exist ");
                yield break;
            }
            for (int k = 0; k < createCount; k++)
            {
                int i = missing[k];
                GameObject go = UnityEngine.Object.Instantiate(info.objInst) as GameObject;
                go.transform.position = RaycastPos(new Vector3(poss[i].x, 20, poss[i].y)) + new Vector3(0, 0.2f, 0);
                if (delGtMapids != null)
                {
                    MapInfoConfig targetMapInfo = SystemManager.database.GetMapInfo(delGtMapids[i]);
                    if (targetMapInfo != null)
                    {
                        int delHeadKey = GUIManager.headsDisplay.AddHeadInfo_delivery(go, SystemManager.database.GetLanguagePark("ui_text", "mdlg_jackal_0") + targetMapInfo.name);
                        if (!isTempLink)
                        {
                            deleveryDict[go] = delHeadKey;
                        }
                        else
                        {
                            templinks[go] = delHeadKey;
                        }
                    }

                }
            }
        }
    }

    //移除场景临时传送门
    public void RemoveTempLinks()
    {
        bool removed = true;
        // Removing an entry during foreach would break the enumerator, so each pass removes one
        // entry, breaks, and restarts until a pass finds the dictionary empty.
        while (removed)
        {
            removed = false;
            foreach (var item in templinks)
            {
                GUIManager.headsDisplay.RemoveHeadInfo_delivery(item.Value);
                GameManager.objectCacheMgr.DeSpawnGameobject(CacheType.ResName_Particle, item.Key, true);
                templinks.Remove(item.Key);
                removed = true;
                break;
            }
        }
        templinks.Clear();
    }
    //移除场景传送门
    public void RemoveAllDelivery()
    {
        // Temporary links are torn down first, then the permanent portals.
        RemoveTempLinks();
        bool removed = true;
        while (removed)
        {
            removed = false;
            foreach (var item in deleveryDict)
            {
                GUIManager.headsDisplay.RemoveHeadInfo_delivery(item.Value);
                GameManager.objectCacheMgr.DeSpawnGameobject(CacheType.ResName_Particle, item.Key, true);
                deleveryDict.Remove(item.Key);
                removed = true;
                break;
            }
        }
        deleveryDict.Clear();
    }

    /// <summary>
    /// 向服务器请求商城物品信息
    /// </summary>
    void AskItemInfo()
    {
        NetSocket.Request.c2s_get_items getItems = new NetSocket.Request.c2s_get_items();
        getItems.sold = 0;
        NetworkManager.ClientHandle.Send(getItems);
    }

    public void InitMails()
    {
        GameDataManager.mailData.get_mail_list(0, 100, 0);
        GameDataManager.mailData.get_mail_list(0, 10, 1);
    }
    /// <summary>
    /// 向服务器请求集市信息
    /// </summary>
    void AskMarketInfo()
    {
        NetSocket.Request.c2s_get_ply_auc_list reqSellList = new NetSocket.Request.c2s_get_ply_auc_list();
        reqSellList.auctp = 0;
        // Reads characterInfo without a null check, so the character must already exist when
        // MapChangeInitPanel triggers this.
        reqSellList.cid = (int)PlayerManager.characterInfo.cid;
        NetworkManager.ClientHandle.Send(reqSellList);
    }
}

/*
 * Shows a boss grave marker with a respawn countdown. Spawn runs a coroutine that takes the grave
 * model from the object cache or loads it from an asset bundle, parents it under this object and
 * adds a head label. UpdateBossInfo replaces the respawn time, and UpdateBossGraveData, when
 * polled, refreshes the label at most once a second. Once the countdown runs out, the grave either
 * shows a language-table text or removes itself and hands its model back to the cache.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Cross;

public class BossGraveController : BaseController
{
    /// <summary>
    /// Respawn time on the same scale as cur_server_tm / 1000, set by Spawn and replaced by
    /// UpdateBossInfo.
    /// </summary>
    long respawntm;
    int mid;
    public BossGraveController()
        : base()
    {
    }
    public void Spawn(Variant bossinfo)
    {
        ObType = ObjectType.ModelObj;
        // The coroutine belongs to assetBundleNew's MonoBehaviour, so it keeps running if this
        // object goes away, and _Spawn checks IsRemoved itself.
        GameManager.assetBundleNew.StartCoroutine(_Spawn(bossinfo));
    }
    public IEnumerator _Spawn(Variant bossinfo)
    {
        mid = bossinfo["mid"]._int;
        modelId = BossGraveManager.Instance.gravemodelID;
        respawntm = bossinfo["respawntm"]._uint;

        BaseModelTemplate thismodel = SystemManager.database.GetModle(modelId);
        if (thismodel != null)
        {
            MainObject = gameObject;
            CoreModel = GameManager.objectCacheMgr.SpawnByModelID(CacheType.ResName_Model, modelId);
            if (CoreModel == null)
            {
                AssetBundles.AssetBundleManagerNew manager = GameManager.assetBundleNew;
                AssetBundles.ABLoadInfo loadInfo = manager.CreateModelAB(modelId, false, true);
                if (loadInfo == null)
                {
                    yield break;
                }
                while (!loadInfo.IsDone)
                {
                    yield return null;
                }

                GameObject model = loadInfo.GetObinstGo();
                if (model == null)
                {
                    yield break;
                }
                // The grave can be removed while the bundle loads, and then the new instance is
                // destroyed instead of attached.
                if (IsRemoved)
                {
                    UnityEngine.Object.Destroy(model);
                    yield break;
                }
                CoreModel = model;
            }
            if (CoreModel == null)
            {
                yield break;
            }
            // Set only once a model exists.
            isModelSpawnedOver = true;
            CacheTrans = MainObject.transform;
            CoreModel.transform.parent = transform;
            CoreModel.transform.localPosition = Vector3.zero;
            CoreModel.transform.localEulerAngles = Vector3.zero;

            InitialCoreModel();

            mHeadInfoIndex = GUIManager.headsDisplay.AddHeadInfo_bossgrave(CoreModel, bossinfo["name"], null);
        }
    }
    public void RemoveGraveFromScene()
    {
        IsRemoved = true;
        Destroy(AnimState);
        Destroy(animevents);
        if (cacheModelInfo != null)
        {
            cacheModelInfo.ClearAllSkin();
            cacheModelInfo.ClearBindingEffects();
            cacheModelInfo.ClearAllWeapon();
        }
        // If the cache does not take the model back by despawning, it is registered into the cache
        // under modelId instead.
        if (!GameManager.objectCacheMgr.DeSpawnGameobject(CacheType.ResName_Model, CoreModel, false))
        {
            GameManager.objectCacheMgr.CacheExsistGameObjectToCache(CacheType.ResName_Model, modelId, string.Empty, CoreModel, false);
        }
        GUIManager.headsDisplay.RemoveHeadInfo_bossgrave(mHeadInfoIndex);
        // -1 means there is no head label, and UpdateBossGraveData then skips the label update.
        mHeadInfoIndex = -1;
        if (gameObject != null)
            UnityEngine.Object.Destroy(gameObject);
        isModelSpawnedOver = false;
    }
    float updatetimer = 1f;
    public void UpdateBossInfo(Variant newinfo)
    {
        respawntm = newinfo["respawntm"]._uint;
    }
    public void UpdateBossGraveData()
    {
        // Throttles the refresh to once per second, and because updatetimer starts at 1, nothing
        // runs before Time.time reaches 1.
        if (Time.time < updatetimer)
        {
            return;
        }
        updatetimer = Time.time + 1f;
        GetUpdateContent();
        if (mHeadInfoIndex < 0)
        {
            return;
        }
        GUIManager.headsDisplay.UpdateHeadinfoContent_bossgrave(mHeadInfoIndex, bossrelivetm);
    }
    int lefttm = 0;
    string bossrelivetm = string.Empty;
    void GetUpdateContent()
    {
        // Example: respawntm 1000 and cur_server_tm 995500 give 1000 - 995 = 5 seconds left, which
        // get_time formats for the label.
        lefttm = (int)(respawntm - NetSocket.Connection.cur_server_tm / 1000);
        if (lefttm > 0)
        {
            bossrelivetm = UIUtility.get_time((uint)lefttm);
        }
        if (lefttm <= 0)
        {
            // When the line value is not 0 and the player is not in a level, the expired grave
            // stays and shows a language-table text. Otherwise it is removed.
            if (PlayerManager.characterInfo.line + 1 != 1 && !GameDataManager.levelData.in_level)
            {
                bossrelivetm = SystemManager.database.GetLanguagePark("boss","xianlu");
            }
            else
            {
                RemoveGraveFromScene();
            }
        }
    }
}

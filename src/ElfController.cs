/*
 * Spawns and removes a follower model of elf or BaoBao type that belongs to a master controller.
 * SpawnElf places it near the master and starts _Spawn on assetBundleNew. _Spawn waits for the
 * master to finish initialising, then gets the model from the cache or an asset bundle. It drops
 * the result if the follower was destroyed or removed, or if the master's petMgr now wants a
 * different model id. Otherwise it attaches the model, sets up layer and attributes, and hides the
 * follower where needed. OnLeave tears down the components and returns the model to the cache.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Cross;

public class ElfController : FollowCharController
{
    public enum ElfType
    {
        Elf = 0,    //精灵
        BaoBao,     //宝宝
    }
    /// <summary>
    /// Set by OnDestroy and read by _Spawn, which runs on another MonoBehaviour and so is not
    /// stopped when this component goes away.
    /// </summary>
    public bool isDestroy;
    int modelId;
    GameObject mountModelObj;
    ElfType type;
    public ElfController()
        : base()
    {
    }
    void OnDestroy()
    {
        isDestroy = true;
        // StopAllCoroutines stops only coroutines started on this component, not _Spawn, so _Spawn
        // relies on isDestroy.
        StopAllCoroutines();
        mountModelObj = null;
    }
    void DestroyAction()
    {
        Destroy(this);
    }

    #region Spawn
    public uint SpawnElf(ObjectType obtype, BaseController master, int modelID, ElfType type)
    {
        this.type = type;
        ObType = obtype;
        GUID = BaseController.GetGUID();
        modelId = modelID;
        components.master = master;
        Vector3 v3Pos = master.CacheTrans.position;
        // The two insideUnitCircle reads are separate random points, so the x and z offsets are
        // independent, each within -2 to 2 units of the master.
        transform.position = new Vector3(v3Pos.x + UnityEngine.Random.insideUnitCircle.x * 2, v3Pos.y, v3Pos.z + UnityEngine.Random.insideUnitCircle.y * 2);
        GameManager.assetBundleNew.StartCoroutine(_Spawn(modelID));
        return GUID;
    }
    IEnumerator _Spawn(int thismodelid)
    {
        // Waits one frame before checking components, so the spawn work starts only from the next
        // frame.
        yield return null;
        if (components == null)
        {
            Destroy(gameObject);
            yield break;
        }
        // Waits until the master finishes initialising, or until the elf is destroyed or removed.
        while (!isDestroy && !IsRemoved && (components.master == null || !components.master.IsCompInitialed_get))
        {
            yield return null;
        }
        if (isDestroy || IsRemoved)
        {
            Destroy(gameObject);
            yield break;
        }
        //1、模型
        mountModelObj = GameManager.objectCacheMgr.SpawnByModelID(CacheType.ResName_Model, modelId);
        if (mountModelObj == null)
        {
            AssetBundles.AssetBundleManagerNew manager = GameManager.assetBundleNew;
            AssetBundles.ABLoadInfo loadInfo = manager.CreateModelAB(modelId, false);
            if (loadInfo == null) { Destroy(gameObject); yield break; }
            while (!loadInfo.IsDone)
            {
                yield return null;
            }
            mountModelObj = loadInfo.GetObinstGo();
        }
        // The follower may be destroyed or removed while the bundle loads, and then both it and
        // the loaded model are discarded.
        if (IsRemoved || isDestroy)
        {
            Destroy(gameObject);
            Destroy(mountModelObj);
            yield break;
        }
        if (mountModelObj == null)
        {
            Destroy(gameObject);
            Debug.Log("generate monster model " + modelId + " error");
            yield break;
        }

        if (components != null &&
            components.master != null &&
            components.master.components != null &&
            components.master.components.petMgr != null)
        {
            bool isNeedDestroy = false;
            // The master may have switched to another model while this one loaded, so a model
            // whose id no longer matches the current elf or BaoBao id is discarded.
            if (type == ElfType.Elf && components.master.components.petMgr.currentElfModelId != thismodelid)
            {
                isNeedDestroy = true;
            }
            else if (type == ElfType.BaoBao && components.master.components.petMgr.currentBaobaoModelId != thismodelid)
            {
                isNeedDestroy = true;
            }

            if (isNeedDestroy)
            {
                Destroy(gameObject);
                Destroy(mountModelObj);
                yield break;
            }
        }

        isModelSpawnedOver = true;
        mountModelObj.name = "elf";
        mountModelObj.transform.parent = transform;
        mountModelObj.transform.localPosition = Vector3.zero;
        mountModelObj.transform.localEulerAngles = Vector3.zero;

        MainObject = gameObject;
        CoreModel = mountModelObj;
        CacheTrans = MainObject.transform;

        MainObject.tag = "Untagged";
        MainObject.layer = LayerMask.NameToLayer("npc");
        ModelReadyInit(false, false);

        //属性
        components.attr = new Nordarix.AttributeInfo(this);
        components.attr.mBaseAttrib = new BaseAttrInfo();
        // Movement speed is fixed at 500, whatever the master's attributes.
        components.attr.mBaseAttrib._speed = 500;

        IsInitial = true;
        // Followers start hidden when the master is shielded or the current map hides pets.
        if (components.master.IsShield() ||
            (MapManager.Instance != null && MapManager.Instance.IsCurMapHidePets()))
        {
            ShowHide(false);
        }
    }
    public void ShowHide(bool isShow)
    {
        // Requests made before initialisation or before MainObject exists are ignored, not queued.
        if (!IsCompInitialed_get || MainObject == null)
            return;
        if (MainObject.activeSelf != isShow)
            MainObject.SetActive(isShow);
    }
    public void OnLeave()
    {
        if(AnimState!=null)
            Destroy(AnimState);
        if (animevents != null)
            Destroy(animevents);
        if (components.locomotor != null)
            Destroy(components.locomotor);
        // If the cache refuses the despawn, the model is registered into the cache under modelId,
        // and then the follower leaves the scene.
        if (!GameManager.objectCacheMgr.DeSpawnGameobject(CacheType.ResName_Model, CoreModel, false))
        {
            GameManager.objectCacheMgr.CacheExsistGameObjectToCache(CacheType.ResName_Model, modelId, string.Empty, CoreModel, false);
        }
        RemoveFromScene();
    }
    #endregion
}

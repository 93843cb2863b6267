///
/// 对象缓存管理器
///
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using AssetBundles;

// 缓存对象
public class ObjectCacheManager : MonoBehaviour
{   
    // 缓存的GameObject
    private readonly int ShadowMaxNum = 50; // 阴影
    private readonly int DeliveryMaxNum = 5; // 传送门
    private readonly int DropItemMaxNum = 10; // 掉落物
    private readonly int maxBossGraveNum = 3; // BossGrave数量
    
    /// <summary>
    /// Main static cache, keyed by a CacheType string such as the particle, model or drop-shot
    /// name; each list entry wraps one pooled instance and its spawned flag.
    /// </summary>
    private Dictionary<string, List<GameObjectCache>> gameObjectCaches = new Dictionary<string, List<GameObjectCache>>() ;


    /// <summary>
    /// Cache of non-GameObject assets read by SpawnObject and DeSpawnObject; within this class
    /// entries are only read, destroyed and cleared, never added.
    /// </summary>
    private Dictionary<string, List<ObjectCache>> objectCaches = new Dictionary<string, List<ObjectCache>>();

    /// <summary>
    /// Preloaded audio sources; entries are lent out by flipping isspawned and stay in the list,
    /// unlike the dynamic audio list.
    /// </summary>
    private List<AudioPoolCache>    audioCaches = new List<AudioPoolCache>();

    /// <summary>
    /// Dynamic caches of objects handed back at runtime; CheckDyGoNum trims each type list before
    /// every add so its size stays under the per-type limit.
    /// </summary>
    private Dictionary<string, List<GameObjectCache>> dygameObjectCaches = new Dictionary<string, List<GameObjectCache>>();
    /// <summary>
    /// Dynamic audio sources added by AddAudioToDyCache; SpawnAudio removes an entry from this list
    /// when it hands it out.
    /// </summary>
    private List<AudioPoolCache> dyaudioCaches = new List<AudioPoolCache>();

	/// <summary>
	/// The counters are serialized so their values show in the inspector; the clear methods
	/// decrement or reset them alongside the lists.
	/// </summary>
	[SerializeField]
	private int particle_num                = 0;
	[SerializeField]
	private int model_num                   = 0;
	[SerializeField]
	private int dropshot_num                = 0;
	[SerializeField]
	private int audio_num                   = 0;
	/// <summary>
	/// Number of requested objects whose loading coroutines have not finished yet; it returns to
	/// zero when every started load has completed or failed.
	/// </summary>
	public int cachingObjNum				= 0;

    private Transform cacheMgrTrans;
    /// <summary>
    /// Per-type caps for the dynamic list; CheckDyGoNum reads them for the model and particle types
    /// only.
    /// </summary>
    public int MaxDynamicModelGoNum = 20;
    public int MaxDynamicParticleNum = 30;

    /// <summary>
    /// Size-limited pools filled by CacheExsistGOToCachePool: one keyed by object name, one by
    /// model id, chosen by its byName flag.
    /// </summary>
    private Dictionary<string,DyCachePool<GameObjectCache>> dyGoCachePoolsByName = new Dictionary<string, DyCachePool<GameObjectCache>>();//动态GameObjectCachePool  by name
    private Dictionary<int,DyCachePool<GameObjectCache>> dyGoCachePoolsById = new Dictionary<int, DyCachePool<GameObjectCache>>();//动态GameObjectCachePool by id(modelid)

    /// <summary>
    ///
    /// 初始化
    ///
    /// </summary>
    public void Init()
    {
        // Counters are reset here and not on OnDestroy, so a fresh Init starts the bookkeeping
        // from zero.
        particle_num = 0;
		model_num = 0;
		dropshot_num = 0;
		audio_num = 0;
		cachingObjNum = 0;
        // Reuses an existing root named CacheManager if one is already in the scene, so a second
        // Init does not create a duplicate parent.
        var cachemgr = GameObject.Find("CacheManager");
        if (cachemgr == null)
        {
			cachemgr = new GameObject("CacheManager");
        }
        // Keeping the root across scene loads lets cached objects parented under it survive map
        // changes until a clear method destroys them.
        DontDestroyOnLoad(cachemgr);
        // Loaders and cache methods parent objects to this transform; before Init it is null, and
        // the parent assignments that do not check for null move objects to the scene root.
        cacheMgrTrans = cachemgr.transform;
    }

    /// <summary>
    /// Always true here; passed as the despawn flag of every entry created by the two loading
    /// coroutines.
    /// </summary>
    private bool despawnOnStart = true;

    private void OnDestroy()
    {
        // Coroutines are stopped first so no loader can add entries to the lists while
        // ClearAllCaches is destroying them.
        StopAllCoroutines();
        ClearAllCaches();
    }

    /// <summary>
    ///
    /// 预创建缓存
    ///
    /// </summary>
    public void CachePesistPrefabs()
    {        
        // Every preload here is started with persist true, so these objects are kept by
        // ClearMapReliedCaches and only destroyed by ClearAllCaches.
        CacheShadows(ShadowMaxNum);
        CacheDelivery(DeliveryMaxNum);
        CacheDropItems(DropItemMaxNum);
        CacheBossGrave(maxBossGraveNum);
    }

    public void CacheShadows(int num)
    {
        // The pending count is raised here by num because LoadParticleToCache only lowers it, once
        // per finished copy or by num on failure.
        cachingObjNum += num;
        StartCoroutine(LoadParticleToCache(CacheType.ResName_Particle, "shadow", num,true));
    }

    public void CacheDelivery(int num)
    {
        cachingObjNum += num;
        StartCoroutine(LoadParticleToCache(CacheType.ResName_Particle, "delivery", num, true));
    }

    private void CacheDropItems(int num)
    {        
        // The config holds a list of keys; each key is looked up again as an integer model id, and
        // keys that resolve to 0 are skipped.
        List<string> orbs = CfgDatabase.clientGeneralConfig.GetCommonConfStrList("diaoluonames");
        if (orbs != null && orbs.Count > 0)
        {
            for (int i = 0; i < orbs.Count; ++i)
            {
                int tmpModelid = CfgDatabase.clientGeneralConfig.GetCommonConfInt(orbs[i]);
                if (tmpModelid != 0)
                {
                    CacheModel(tmpModelid, num);
                }
            }
        }
    }
    public void CacheModel(int modelid, int num)
    {
        // Models loaded this way are persistent and are not marked as instantiation templates.
        StartCoroutine(loadModelToCache(modelid, num, true, true, false));
    }
    private void CacheBossGrave(int num)
    {
        // A model id of 0 means no boss grave model is configured, so nothing is loaded.
        int modelid = CfgDatabase.clientGeneralConfig.GetCommonConfInt("bossgravemodelid");
        if (modelid != 0)
        {
            CacheModel(modelid, num);
        }
    }

    public void CacheExsistGameObjectToCache(string type, int modelId, string name, GameObject obj, bool persist)
    {
        // A null object is ignored; otherwise it is hidden before being stored so a cached object
        // never stays visible in the scene.
        if (obj == null)
            return;        
        
        if (obj != null)
        {
            obj.SetActive(false);
            AddToDyGoCacheDic(type, modelId, name, obj, true, persist);
        }
    }
    
    private void AddToDyGoCacheDic(string type, int id, string name, GameObject obj, bool despawn, bool persist)
    {
        // The trim runs before the add, so after this method the list holds at most the cap for
        // that type.
        CheckDyGoNum(type);
        if (cacheMgrTrans != null)
        {
            // Parenting under the persistent root keeps the object alive across scene loads while
            // it waits in the cache.
            obj.transform.SetParent(cacheMgrTrans);
        }

        List<GameObjectCache> caches;
        if (!dygameObjectCaches.TryGetValue(type, out caches))
        {
            caches = new List<GameObjectCache>();
            dygameObjectCaches.Add(type, caches);
        }
        caches.Add(new GameObjectCache(id, name, obj, despawn, persist, false, false));        
    }

    public void CheckDyGoNum(string type)
    {      
        // Types other than model and particle keep a cap of 0, which makes the check below empty
        // their list on every add.
        int cacheMax = 0;
        if (type.Equals(CacheType.ResName_Model))
        {
            cacheMax = MaxDynamicModelGoNum;
        }
        else if (type.Equals(CacheType.ResName_Particle))
        {
            cacheMax = MaxDynamicParticleNum;
        }
        
        if (dygameObjectCaches.ContainsKey(type) && dygameObjectCaches[type].Count >= cacheMax)
        {            
            // Removes enough of the oldest entries to leave room for one more; with a cap of 20
            // and 20 entries, Min(20, 20-20+1) gives 1, and with a cap of 0 and 5 entries, Min(5,
            // 6) gives 5.
            int destroyNum = System.Math.Min(dygameObjectCaches[type].Count, dygameObjectCaches[type].Count - cacheMax + 1);
            for (int i = 0; i < destroyNum; ++i)
            {                
                // Entries are taken from the front, so the first-added objects are destroyed
                // first.
                var cache = dygameObjectCaches[type][i];
                if (cache != null)
                {
                    Destroy(dygameObjectCaches[type][i].obj);                    
                }
            }
            // The removed range matches the destroyed entries, including any null entries that
            // were skipped.
            dygameObjectCaches[type].RemoveRange(0, destroyNum);
        }
    }

    //维护一个最大缓存数量的DyCachePool。最大容量maxcount。多余的直接销毁
    public void CacheExsistGOToCachePool(int maxcount,int modelId ,string name,GameObject obj,bool persist = false,bool byName = false)
    {
        if (obj == null)
            return;

        if (cacheMgrTrans != null)
        {
            obj.transform.SetParent(cacheMgrTrans);            
        }
        
        obj.SetActive(false);
        
        // byName selects which pool dictionary is used; the other key is still stored in the cache
        // entry.
        if (byName)
        {
            if (!dyGoCachePoolsByName.ContainsKey(name))
            {
                dyGoCachePoolsByName[name] = new DyCachePool<GameObjectCache>(maxcount);
            }

            // When the pool reports no room the object is destroyed instead of cached, so the pool
            // never grows past its size.
            if (dyGoCachePoolsByName[name].CanAddToCache())
            {
                GameObjectCache tmpCache = new GameObjectCache(modelId, name, obj, true, persist,false,false);
                dyGoCachePoolsByName[name].AddToCach(tmpCache);
            }
            else
            {
                Destroy(obj);
            }
        }
        else
        {
            if (!dyGoCachePoolsById.ContainsKey(modelId))
            {
                dyGoCachePoolsById[modelId] = new DyCachePool<GameObjectCache>(maxcount);
            }

            if (dyGoCachePoolsById[modelId].CanAddToCache())
            {
                GameObjectCache tmpCache = new GameObjectCache(modelId, name, obj, true, persist,false,false);
                dyGoCachePoolsById[modelId].AddToCach(tmpCache);
            }
            else
            {
                Destroy(obj);
            }
        }
    }

    public void CacheMonster(int monsterId, int num,bool persist,bool isforinstantiation)
    {
        // Monster ids not in the database are logged and skipped without loading anything.
        var database = SystemManager.database;
        Monster monsterData;
        if (!database.monsterIndexs.TryGetValue(monsterId, out monsterData))
        {
            Debug.LogError("monster " + monsterId + " not exist");
            return;
        }

        // Monsters with needEquip set to 1 are not preloaded here at all.
        if (monsterData.needEquip == 1)
        {
            return;
        }

        // Unlike CacheModel, the caller picks persistence and whether the cached model acts as an
        // instantiation template, which SpawnByModelID clones instead of lending out.
        StartCoroutine(loadModelToCache(monsterData.modelId, num, false, persist, isforinstantiation));        
    }

	public void CacheMonsterSkillRes(int skillId, int num, bool persist, bool needInstantiate = true)
    {
        Skill skill = SystemManager.database.GetMonsterSkillEff(skillId);
        if (skill == null || skill.data == null)
        {
            Debug.Log("无效技能特效id " + skillId);
            return;
        }

        // An entry with an empty particle name ends the method, so later effect entries of the
        // same skill are not cached.
        for (int i = 0; i < skill.data.Length; ++i)
        {
            SkillEffect seff = skill.data[i];
            if (seff.particleName.IsNullOrEmpty())
            {
                return;
            }

            // Each particle load adds num to the pending count before it starts; each sound load
            // counts itself inside LoadAudioToCache.
            cachingObjNum += num;
			StartCoroutine(LoadParticleToCache(CacheType.ResName_Particle, seff.particleName, num, persist));
        
            if (!string.IsNullOrEmpty(seff.audioName))
            {
                StartCoroutine(LoadAudioToCache(seff.audioName, persist));
            }
            if (!string.IsNullOrEmpty(seff.hitAudio))
            {
                StartCoroutine(LoadAudioToCache(seff.hitAudio, persist));
            }
        }
    }

	/// <summary>
	/// Same flow as CacheMonsterSkillRes but looks the skill up through the player skill effect
	/// table.
	/// </summary>
	public void CachePlayerSkillRes(int skillResId, int num, bool persist, bool needInstantiate = true)
	{
		Skill skill = SystemManager.database.GetPlayerSkillEff(skillResId);
		if (skill == null || skill.data == null)
		{
			Debug.Log("无效技能特效id " + skillResId);
			return;
		}

		for (int i = 0; i < skill.data.Length; ++i)
		{
			SkillEffect seff = skill.data[i];
			if (seff.particleName.IsNullOrEmpty())
			{
				return;
			}

			cachingObjNum += num;
			StartCoroutine(LoadParticleToCache(CacheType.ResName_Particle, seff.particleName, num, persist));

			if (!string.IsNullOrEmpty(seff.audioName))
			{
				StartCoroutine(LoadAudioToCache(seff.audioName, persist));
			}
			if (!string.IsNullOrEmpty(seff.hitAudio))
			{
				StartCoroutine(LoadAudioToCache(seff.hitAudio, persist));
			}
		}
	}

	public void CachePlayerSkillEffect(int carr, int camp, int num = 1)
	{
		//缓存队列
		List<int> skidss = CfgDatabase.clientGeneralConfig.GetCacheSKill(carr,camp);
		for (int i = 0;i < skidss.Count;i++)
		{
			_CachePlayerSkillEffect(CacheType.ResName_Particle, skidss[i], 1);
		}
	}

	public void CacheSkillEffBySkid(int skillid)
	{
		_CachePlayerSkillEffect(CacheType.ResName_Particle, skillid, 1);
	}

    /// <summary>
    /// Unlike the two methods above, an empty particle name only skips that entry's particle, its
    /// sounds are still loaded, and everything is cached as persistent.
    /// </summary>
    private void _CachePlayerSkillEffect(string type, int skillid, int num)
    {
        Skill skill = SystemManager.database.GetPlayerRealSkillEffBySkillid(skillid);
        if (skill == null)
        {
            return;
        }

        for (int i = 0; i < skill.data.Length; ++i)
        {
            SkillEffect seff = skill.data[i];
            if (!seff.particleName.IsNullOrEmpty())
            {
                cachingObjNum += num;
                StartCoroutine(LoadParticleToCache(type, seff.particleName, num, true));
            }

            if (!string.IsNullOrEmpty(seff.audioName))
            {
                StartCoroutine(LoadAudioToCache(seff.audioName, true));
            }
            if (!string.IsNullOrEmpty(seff.hitAudio))
            {
                StartCoroutine(LoadAudioToCache(seff.hitAudio, true));
            }
        }
    }

    private IEnumerator LoadAudioToCache(string audioName, bool persist = false)
    {
        // The pending count is raised by one for the duration of the load and lowered as soon as
        // loading finishes, whether it succeeded or not.
        cachingObjNum++;

        var assetBundleMgr = GameManager.assetBundleNew;
        var loadInfo = assetBundleMgr.CreateAudio(audioName, true,false, false);
        // Polls the load once per frame until it reports done.
        while (!loadInfo.IsDone)
        {
            yield return null;
        }
        cachingObjNum--;
        if (loadInfo.objInst == null)
        {
            yield break;
        }

        // Each successful load creates a new GameObject named after the sound with its own
        // AudioSource, so repeated loads of the same name add separate cache entries.
        AudioClip clip = loadInfo.objInst as AudioClip;
        if (clip != null)
        {
            GameObject inst = new GameObject(audioName);
            inst.transform.parent = cacheMgrTrans;

            AudioSource src = inst.AddComponent<AudioSource>();
            src.clip = clip;
            audioCaches.Add(new AudioPoolCache(audioName, src, persist));
            audio_num++;
        }
    }

    private IEnumerator LoadParticleToCache(string type, string particleName, int num, bool persist = false)
    {
        // The shadow particle is the only name loaded with the despawn flag off; every other
        // particle loads with it on.
        var isdespawn = true;
        if (particleName.Equals("shadow"))
        {
            isdespawn = false;
        }
        var assetBundleMgr = GameManager.assetBundleNew;
        var loadInfo = assetBundleMgr.CreatParticleAB(particleName, false, true, isdespawn);
        // Polls once per frame until the asset bundle load finishes.
        while (!loadInfo.IsDone)
        {
            yield return null;
        }

        // On failure the whole num added by the caller is taken back, so the pending count stays
        // balanced.
        if (loadInfo == null || loadInfo.objInst == null)
        {
            cachingObjNum -= num;
            yield break;
        }
        
        GameObject loaded = null;
        try
        {
            // The cast is wrapped so an error while reading the loaded object is logged with the
            // particle name instead of ending the coroutine.
            loaded = loadInfo.objInst as GameObject;
        }
        catch (Exception ex)
        {
            string errmsg = particleName + " " + ex.ToString();
            Debug.LogError(errmsg);
        }

        if (loaded == null)
        {
            cachingObjNum -= num;
            yield break;
        }
        if (cacheMgrTrans != null)
        {
            loaded.transform.parent = cacheMgrTrans;
        }

        GameObject instance = null;
        // Makes num-1 clones and then caches the loaded object itself as the last copy; with num 3
        // that gives two clones plus the original, three entries.
        for (int i = 0; i < num - 1; ++i)
        {
            // The finally block lowers the pending count even if Instantiate throws, so each clone
            // attempt accounts for one of the num.
            try
            {
                instance = GameObject.Instantiate(loaded);
                // The explicit bool cast uses Unity's object truth test, which is false for
                // destroyed as well as null objects.
                if ((bool)instance)
                {
                    var ecs = instance.GetComponent<EffectControl>();
                    if (ecs != null)
                    {
                        // Flags the effect component so it is handled as a cached effect.
                        ecs.isCached = true;
                    }
                    instance.transform.parent = cacheMgrTrans;
                    AddToGameobjectCacheDic(type, 0, particleName, instance, despawnOnStart, persist, false);
                    particle_num++;
                }
            }
            finally
            {
                cachingObjNum--;
            }
        }

        // The loaded object becomes the final cached copy instead of being discarded after
        // cloning.
        instance = loaded;

        if ((bool)instance)
        {
            var ecs = instance.GetComponent<EffectControl>();
            if (ecs != null)
            {
                ecs.isCached = true;
            }
            instance.transform.parent = cacheMgrTrans;
            AddToGameobjectCacheDic(type, 0, particleName, instance, despawnOnStart, persist,false);
            particle_num++;
        }

        // The last decrement covers the original; with num 3 the count goes up by 3 and down by 1,
        // 1 and 1 to end where it started.
        cachingObjNum--;
    }
    
    private IEnumerator loadModelToCache(int modelId, int num, bool isItemModel = false, bool persist = false,bool isforins=false)
    {
		// Unlike the particle loader, this coroutine raises the pending count itself, so callers
		// must not add num for model loads.
		cachingObjNum += num;
        GameObject loaded = null;
        
        var isdespawn = true;
       
        // Templates meant for instantiation are loaded with the despawn flag off.
        if (isforins)
        {
            isdespawn = false;
        }
        var assetBundleMgr = GameManager.assetBundleNew;
        var loadInfo = assetBundleMgr.CreateModelAB(modelId, false, isdespawn,true,false);
        // Polls once per frame until the model bundle load finishes.
        while(!loadInfo.IsDone)
        {
            yield return null;
        }
        // Failed loads take back the whole num added at the start.
        if (loadInfo == null || loadInfo.objInst == null)
        {
            cachingObjNum -= num;
            yield break;
        }

        loaded = loadInfo.objInst as GameObject;
        loadInfo = null;

        if (loaded == null)
        {
            cachingObjNum -= num;
            yield break;
        }
        if (cacheMgrTrans != null)
        {
            loaded.transform.parent = cacheMgrTrans;
        }

        GameObject instance = null;
        // Same scheme as the particle loader: num-1 clones followed by the loaded object itself,
        // each lowering the pending count once.
        for (int i = 0; i < num - 1; ++i)
        {
            try
            {
                instance = GameObject.Instantiate(loaded);
                if (instance != null)
                {
                    instance.transform.parent = cacheMgrTrans;
					model_num++;
					// Models are cached with an empty name, so they can only be found by model id
					// through SpawnByModelID.
					AddToGameobjectCacheDic(CacheType.ResName_Model, modelId, string.Empty, instance, despawnOnStart, persist,isforins);
                }
            }
            finally
            {
				cachingObjNum--;
			}
        }

        instance = loaded;

        if ((bool)instance)
        {
            instance.transform.parent = cacheMgrTrans;
            model_num++;
            AddToGameobjectCacheDic(CacheType.ResName_Model, modelId, string.Empty, instance, despawnOnStart, persist,isforins);
        }
        // Accounts for the original object, bringing the count back down by the full num.
        cachingObjNum--;
    }

    private void AddToGameobjectCacheDic(string type, int id, string name, GameObject obj, bool despawn, bool persist, 
        bool isforins)
    {
        // Reparents again even when the loader already did, so every entry added here sits under
        // the cache root when the root exists.
        if (cacheMgrTrans != null)
        {
            obj.transform.SetParent(cacheMgrTrans);
        }

        List<GameObjectCache> caches;
        if (!gameObjectCaches.TryGetValue(type, out caches))
        {
            caches = new List<GameObjectCache>();
            gameObjectCaches.Add(type, caches);
        }
        // New entries start unspawned; isforins marks the entry as a template that SpawnByModelID
        // clones instead of lending out.
        caches.Add(new GameObjectCache(id, name, obj, despawn, persist, false, isforins));
    }

    /// <summary>
    ///
    /// 清除缓存
    ///
    /// </summary>
    /// 
    public void ClearAllCaches()
    {
        // Stops pending loaders so they cannot add entries to lists that are about to be cleared.
        StopAllCoroutines();

        foreach (var pair in objectCaches)
        {
            foreach(var o in pair.Value)
            {
				// Persistent entries are only logged in this pass; the final pass over the same
				// dictionary destroys them anyway.
				if (o.persist == false)
				{
					// Passing true allows asset objects to be destroyed, not just scene instances.
					DestroyImmediate(o.obj, true);
					o.obj = null;
					if (pair.Key == CacheType.ResName_Model)
						model_num--;
				}
				else
				{
					Debug.LogError(o);
				}
            }
        }

        //动态对象,只能销毁动态对象
        foreach (var pair in dygameObjectCaches)
        {
            List<GameObjectCache> caches = pair.Value;
            foreach (var cache in caches)
            {
                DestroyImmediate(cache.obj,true);
                cache.obj = null;
            }
        }
        dygameObjectCaches.Clear();

        //清空DyCachePools
        foreach (var pair in dyGoCachePoolsById)
        {
            foreach (var cache in pair.Value.cachelist)
            {
                DestroyImmediate(cache.obj, true);
                cache.obj = null;
            }
            pair.Value.cachelist.Clear();
        }
        dyGoCachePoolsById.Clear();

        foreach (var pair in dyGoCachePoolsByName)
        {
            foreach (var cache in pair.Value.cachelist)
            {
                DestroyImmediate(cache.obj, true);
                cache.obj = null;
            }
            pair.Value.cachelist.Clear();
        }
        dyGoCachePoolsByName.Clear();


        foreach (var cache in dyaudioCaches)
        {
            if (cache != null && cache.audioSrc != null && cache.audioSrc.gameObject != null)
            {
                DestroyImmediate(cache.audioSrc.gameObject, true);
                cache.audioSrc = null;
            }
        }
        dyaudioCaches.Clear();


        // Every static entry, persistent or not, is destroyed and each per-type counter is lowered
        // once per entry.
        foreach (var pair in  gameObjectCaches)
        {
            List<GameObjectCache> caches = pair.Value;
            foreach (var cache in caches)
            {
                if (cache.obj != null)
                {
                    DestroyImmediate(cache.obj);                    
                }
                cache.obj = null;

                if (pair.Key == CacheType.ResName_Particle)
                    particle_num--;
                else if (pair.Key == CacheType.ResName_Model)
                    model_num--;
                else if (pair.Key == CacheType.ResName_DropShot)
                    dropshot_num--;
            }
            pair.Value.Clear();
        }
        gameObjectCaches.Clear();



        // Walks the audio list backwards, destroying each source's GameObject and lowering
        // audio_num once per entry.
        for (int i = audioCaches.Count - 1; i >= 0; --i)
        {
            if (audioCaches[i].audioSrc != null)
            {
                DestroyImmediate(audioCaches[i].audioSrc.gameObject);
            }
			audio_num--;
		}
        audioCaches.Clear();


        // Final pass over the object cache: destroys every entry, including persistent ones
        // skipped above, then empties the dictionary.
        foreach (var pair in objectCaches)
        {
            List<ObjectCache> caches = pair.Value;
            foreach (var cache in caches)
            {
                DestroyImmediate(cache.obj,true);
                cache.obj = null;
            }            
        }

        objectCaches.Clear();
    }

    /// <summary>
    /// Like ClearAllCaches, except that persistent static objects and persistent audio are kept for
    /// the next map.
    /// </summary>
    public void ClearMapReliedCaches()
    {
        StopAllCoroutines();

        foreach (var pair in objectCaches)
        {
            foreach (var o in pair.Value)
            {
                if (o.persist == false)
                {
                    DestroyImmediate(o.obj, true);
                    o.obj = null;
                    if (pair.Key == CacheType.ResName_Model)
                        model_num--;
                }
                else
                {
                    Debug.LogError(o);
                }
            }
        }

        // Dynamic objects, both pools and dynamic audio have no persist flag check here and are
        // always destroyed.
        foreach (var pair in dygameObjectCaches)
        {
            List<GameObjectCache> caches = pair.Value;
            foreach (var cache in caches)
            {
                DestroyImmediate(cache.obj, true);
                cache.obj = null;
            }
        }
        dygameObjectCaches.Clear();

        //清空DyCachePools
        foreach (var pair in dyGoCachePoolsById)
        {
            foreach (var cache in pair.Value.cachelist)
            {
                DestroyImmediate(cache.obj, true);
                cache.obj = null;
            }
            pair.Value.cachelist.Clear();
        }
        dyGoCachePoolsById.Clear();

        foreach (var pair in dyGoCachePoolsByName)
        {
            foreach (var cache in pair.Value.cachelist)
            {
                DestroyImmediate(cache.obj, true);
                cache.obj = null;
            }
            pair.Value.cachelist.Clear();
        }
        dyGoCachePoolsByName.Clear();


        foreach (var cache in dyaudioCaches)
        {
            if (cache != null && cache.audioSrc != null && cache.audioSrc.gameObject != null)
            {
                DestroyImmediate(cache.audioSrc.gameObject, true);
                cache.audioSrc = null;
            }
        }
        dyaudioCaches.Clear();

        // Persistent static entries are gathered into fresh per-type lists that replace the old
        // dictionary contents below.
        List<GameObjectCache> particleCaches = new List<GameObjectCache>();
        List<GameObjectCache> dropshotCaches = new List<GameObjectCache>();
        List<GameObjectCache> modelCaches = new List<GameObjectCache>();

        foreach (var pair in gameObjectCaches)
        {
            List<GameObjectCache> caches = pair.Value;
            bool needPersist = false;
            // Non-persistent objects are destroyed while persistent ones are only moved to the new
            // lists; entries under any other type key are logged and dropped.
            foreach (var cache in caches)
            {
                if (cache.persist == false)
                {
                    DestroyImmediate(cache.obj);                    
                    cache.obj = null;
                }
                else
                {
                    needPersist = true;
                    if (pair.Key == CacheType.ResName_DropShot)
                    {
                        dropshotCaches.Add(cache);
                    }
                    else if (pair.Key == CacheType.ResName_Particle)
                    {
                        particleCaches.Add(cache);
                    }
                    else if (pair.Key == CacheType.ResName_Model)
                    {
                        modelCaches.Add(cache);
                    }
                    else
                    {
                        Debug.LogError(pair.Key);
                    }
                }
            }
            // A type with a persistent entry keeps its old list uncleared, but the whole
            // dictionary is rebuilt below either way.
            if (needPersist)
            {
                // 存在需要持久化的对象,直接不清
                continue;
            }
            pair.Value.Clear();
        }

        // RemoveAt shifts later entries down, so the index is stepped back to check the entry that
        // moved into this slot.
        for (int i = 0; i < audioCaches.Count; ++i)
        {
            if (!audioCaches[i].persist)
            {
                DestroyImmediate(audioCaches[i].audioSrc.gameObject);
                audioCaches.RemoveAt(i);
                --i;
                audio_num--;
            }
        }
        // The rebuilt dictionary always has the particle, drop-shot and model keys, even with
        // empty lists, and the counters are set to the kept counts.
        gameObjectCaches.Clear();
        gameObjectCaches.Add(CacheType.ResName_Particle, particleCaches);
		particle_num = particleCaches.Count;
        gameObjectCaches.Add(CacheType.ResName_DropShot, dropshotCaches);
		dropshot_num = dropshotCaches.Count;
        gameObjectCaches.Add(CacheType.ResName_Model, modelCaches);
		model_num = modelCaches.Count;
    }

    //清除之前的场景相关缓存
    public void ClearDyMapReliedCaches()
    {
        // Destroys only the dynamic caches: the dynamic list, both pools and dynamic audio; the
        // static caches and their counters are untouched.
        foreach (var pair in dygameObjectCaches)
        {
            List<GameObjectCache> caches = pair.Value;
            foreach (var cache in caches)
            {
                // Called without the asset flag, so only scene objects are destroyed here.
                DestroyImmediate(cache.obj);
                cache.obj = null;
            }
        }
        dygameObjectCaches.Clear();

        //清空DyCachePools
        foreach (var pair in dyGoCachePoolsById)
        {
            foreach (var cache in pair.Value.cachelist)
            {
                DestroyImmediate(cache.obj);
                cache.obj = null;
            }
            pair.Value.cachelist.Clear();
        }
        dyGoCachePoolsById.Clear();

        foreach (var pair in dyGoCachePoolsByName)
        {
            foreach (var cache in pair.Value.cachelist)
            {
                DestroyImmediate(cache.obj);
                cache.obj = null;
            }
            pair.Value.cachelist.Clear();
        }
        dyGoCachePoolsByName.Clear();


        foreach (var cache in dyaudioCaches)
        {
            if (cache != null && cache.audioSrc != null && cache.audioSrc.gameObject != null)
            {
                DestroyImmediate(cache.audioSrc.gameObject);
                cache.audioSrc = null;
            }
        }
        dyaudioCaches.Clear();
    }

	public AudioSource SpawnAudio(string name)
	{
        // Dynamic audio is searched first, from the end so the most recently added source is found
        // first; null entries are pruned on the way.
        for (int i = dyaudioCaches.Count - 1; i >= 0;--i)
        {
            AudioPoolCache cache = dyaudioCaches[i];
            if (cache == null)
            {
                dyaudioCaches.RemoveAt(i);
                continue;
            }
            if (cache.Name == name)
            {
                if (cache.audioSrc != null && cache.audioSrc.gameObject != null)
                {
                    cache.audioSrc.gameObject.SetActive(true);
                }
                // A dynamic source is removed from the list when handed out, so it is not pooled
                // again unless AddAudioToDyCache is called with it.
                dyaudioCaches.RemoveAt(i);

                return cache.audioSrc;
            }
        }
        // Falls back to the preloaded sources; these stay in the list and are only marked spawned
        // until DespawnAudio or DispawnAllAudio.
        foreach (var cache in audioCaches)
        {
            if (cache == null)
            {
                Debug.LogError("Spawn audio is null " + name);
                continue;
            }
            if (cache.isspawned == false && cache.Name == name)
            {
                cache.isspawned = true;
                if (cache.audioSrc != null && cache.audioSrc.gameObject != null)
                {
                    cache.audioSrc.gameObject.SetActive(true);
                }
                return cache.audioSrc;
            }            
        }

        // Null means no free source with that name is cached; the caller has to load the sound
        // another way.
        return null;
    }

	public void DispawnAllAudio()
	{
		// Only preloaded sources are reset; dynamic sources already handed out are not tracked
		// here.
		foreach (var cache in audioCaches)
		{
			if (cache != null && cache.audioSrc != null && cache.audioSrc.gameObject != null)
			{
                // Stops playback before hiding so the source is silent and free for the next
                // SpawnAudio.
                cache.isspawned = false;
                cache.audioSrc.Stop();
				cache.audioSrc.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Returns true only for a preloaded source that is currently spawned; sources from the dynamic
	/// list are never matched.
	/// </summary>
	public bool DespawnAudio(AudioSource audioSrc)
	{		
        foreach (var cache in audioCaches)
        {
            if (cache.isspawned == true && cache.audioSrc == audioSrc)
            {                
                cache.isspawned = false;
                cache.audioSrc.gameObject.SetActive(false);                
                return true;
            }
        }
        return false;
    }

    public void AddAudioToDyCache(AudioSource audiosrc,string name)
    {        
        // Sources without a clip are ignored; accepted ones are hidden under the cache root until
        // SpawnAudio hands them out.
        if (audiosrc != null && audiosrc.clip != null)
        {
            audiosrc.transform.parent = cacheMgrTrans;
            audiosrc.gameObject.SetActive(false);
            dyaudioCaches.Add(new AudioPoolCache(name, audiosrc, false));                        
        }
    }

    public GameObject SpawnByName(string type, string name, bool dy = false)
    {
        List<GameObjectCache> caches;

        // With dy set, a named pool is tried first; a pool entry whose object is gone is logged
        // and the static cache is searched instead.
        if (dy&& dyGoCachePoolsByName.ContainsKey(name))
        {
            GameObjectCache cache = dyGoCachePoolsByName[name].LoadObjFromCache();
            if (cache != null)
            {
                if (cache.obj == null)
                {
                    Debug.LogError(cache.modelId + " obj is null;");
                }
                else
                    return cache.obj;
            }          
        }
        // The first unspawned entry of this type whose name matches is marked spawned and
        // returned.
        if (gameObjectCaches.TryGetValue(type, out caches))
        {
            for (int i = 0; i < caches.Count; ++i)
            {
                GameObjectCache cache = caches[i];
                if (cache == null)
                {
                    Debug.LogError("Spawn item is null");
                    continue;
                }
                if (cache.isspawned == false && cache.Name == name)
                {
                    cache.isspawned = true;
                    // If the entry's object has been destroyed the entry stays marked spawned and
                    // the search ends with null.
                    if (cache.obj == null)
                    {
                        Debug.LogError("item.obj is null");
                        return null;
                    }
                    return cache.obj;
                }
            }
        }

        return null;
    }

    public bool DeSpawnGameobject(string type, GameObject obj, bool autoDestroy = true)
    {
        if (obj == null)
        {
            return false;
        }
        List<GameObjectCache> caches;
        bool isExist = false;
        // Only entries that are currently spawned are returned to the pool; a matching entry that
        // is already free makes the call return false without destroying it.
        if (gameObjectCaches.TryGetValue(type, out caches))
        {
            for (int i = 0; i < caches.Count; ++i)
            {
                if (caches[i].obj == obj)
                {
                    isExist = true;
                    if (caches[i].isspawned)
                    {
                        if (obj.transform.parent != cacheMgrTrans)
                        {
                            obj.transform.parent = cacheMgrTrans;
                        }
                        // The object is moved to the origin and hidden before the entry is marked
                        // free again.
                        obj.transform.position = Vector3.zero;
                        caches[i].isspawned = false;
                        caches[i].obj.SetActive(false);
                        return true;
                    }
                }
            }
        }
        // Objects this cache does not know are destroyed when autoDestroy is set, so a caller can
        // hand back any object in one call.
        if (autoDestroy && !isExist && obj != null)
        {
            Destroy(obj);
        }
        return false;
    }

    public UnityEngine.Object SpawnObject(string type, string name)
    {
        List<ObjectCache> caches;

        if (objectCaches.TryGetValue(type, out caches))
        {
            for (int i = 0; i < caches.Count; ++i)
            {
                ObjectCache cache = caches[i];
                if (cache == null)
                {
                    Debug.LogError("SpawnObject item is null");
                    continue;
                }
                // The entry is returned without being marked spawned, so repeated calls for the
                // same name return the same object.
                if (cache.isspawned == false && cache.Name == name)
                {
                    return cache.obj;
                }
            }
        }

        return null;
    }

    public bool DeSpawnObject(string type, UnityEngine.Object obj)
    {
        List<ObjectCache> caches;
        if (objectCaches.TryGetValue(type, out caches))
        {

            foreach (var cache in caches)
            {
                // Only entries already marked spawned are freed; no entry is marked spawned within
                // this class.
                if (cache.isspawned && cache.obj == obj)
                {
                    cache.isspawned = false;
                    return true;
                }
            }
        }

        return false;
    }

    public GameObject SpawnByModelID(string type, int model,bool dy = false)
    {
        List<GameObjectCache> caches;
        
        // With dy set, the id pool is tried first; unlike SpawnByName the pooled object is
        // activated before it is returned.
        if (dy && dyGoCachePoolsById.ContainsKey(model))
        {
            GameObjectCache cache = dyGoCachePoolsById[model].LoadObjFromCache();
            if (cache != null)
            {
                if (cache.obj == null)
                {
                    Debug.LogWarning(cache.modelId + " obj is null;");
                }
                else
                {
                    cache.obj.SetActive(true);
                    return cache.obj;
                }                    
            }
        }
        if (gameObjectCaches.TryGetValue(type, out caches))
        {
            for (int i = 0; i < caches.Count; ++i)
            {
                GameObjectCache cache = caches[i];
                // Entries here are not null-checked; the first free entry with this model id
                // decides the result.
                if (cache.isspawned == false && cache.modelId == model)
                {
                    // Ordinary entries are lent out and marked spawned, while template entries
                    // stay free and serve as a source for clones.
                    if (!cache.isForIns)
                    {
                        cache.isspawned = true;
                        cache.obj.SetActive(true);
                        return cache.obj;
                    }

                    // A template gives a new copy on every call; this copy is not in any cache
                    // entry, so DeSpawnGameobject with autoDestroy destroys it.
                    return GameObject.Instantiate(cache.obj);
                }
            }
        }

        return null;
    }
    
}

/*
 * Keeps cached Unity objects and simple fixed-capacity pools. The wrapper classes record a name, a
 * spawned flag and a persist flag, and the GameObject and audio wrappers also set the active state
 * of their object when built. DyCachePool only accepts entries while below the size given to its
 * constructor, and hands them back oldest first, removing each as it goes. CacheType holds shared
 * string keys and a default pool size.
 */
using System.Collections.Generic;
using UnityEngine;

public class CacheBase
{
    public string Name;
    public bool isspawned;
    public bool persist;


}
//缓存prefab资源,不销毁时修改active来控制
public class GameObjectCache : CacheBase
{
    public int modelId;
    public GameObject obj;
    public bool isForIns;
    public GameObjectCache(int modelId,string name, GameObject go, bool despawn, bool persist = false, bool numbercontrol = false,bool _isforIns =false)
    {
        this.modelId = modelId;
        Name = name;
        obj = go;
        isspawned = !despawn;
        this.persist = persist;
        isForIns = _isforIns;

        go.SetActive(isspawned);
    }

    ~GameObjectCache()
    {
        obj = null;
    }
}

public class ObjectCache : CacheBase
{
    public UnityEngine.Object obj;
    public ObjectCache(string objName, UnityEngine.Object go, bool despawn, bool persist = false)
    {
        Name = objName;
        obj = go;
        
        isspawned = !despawn;
        this.persist = persist;
    }

    ~ObjectCache()
    {
        obj = null;
    }
}


public class AudioPoolCache : CacheBase
{
    public AudioSource audioSrc;
    public AudioPoolCache(string audioName, AudioSource audiosrc, bool persist = false)
    {
        Name = audioName;
        audioSrc = audiosrc;
        // Audio entries always start inactive and unspawned, whatever the caller passes.
        audiosrc.gameObject.SetActive(false);
        isspawned = false;
        this.persist = persist;
    }
    ~AudioPoolCache()
    {
        audioSrc = null;
    }
}


public class CachePool<T>
{
    public List<T> cachelist = new List<T>();
    /// <summary>
    /// This default is always replaced by the constructor argument.
    /// </summary>
    protected int MaxCachleSize = 5;
    public CachePool(int size)
    {
        MaxCachleSize = size;
    }
    public int GetCacheListCount()
    {
        return cachelist.Count;
    }
}

public class DyCachePool<T> : CachePool<T>
{
    public DyCachePool(int size) : base(size)
    {
    }
    public bool CanAddToCache()
    {
        return GetCacheListCount() < MaxCachleSize;
    }
    public void AddToCach(T t)
    {
        // The comparison is strict, so with size 5 a sixth add is refused and only logged.
        if (GetCacheListCount() < MaxCachleSize)
        {
            cachelist.Add(t);
        }
        else {
            Debug.LogError("cache size is larger than maxsize");
        }
    }
    public T LoadObjFromCache()
    {
        if(cachelist.Count>0)
        {
            // Index 0 is the oldest entry, so entries come out in the order they were added.
            T t = cachelist[0];
            cachelist.RemoveAt(0);
            // A null entry is still removed, and the result then matches an empty pool:
            // default(T).
            if (t != null)
                return t;

        }
        return default(T);
    }

    public void Dispose()
    {
        // This only empties the list and does nothing to the cached objects themselves.
        cachelist.Clear();
    }
}

public class CacheType
{
    public static string ResName_Particle = "particle";
    public static string ResName_Model = "model";
    public static string ResName_DropShot = "dropshot";
    public static string ResName_DropItem = "dropitem";
    // The size of a dynamic by-name pool of particles (as ParticleManager keeps them).
    public static int DynamicPool = 5;
    public static string ResName_Audio = "audio";
}

/*
 * Keeps a spawned effect alive for delayTime seconds after each enable, with ParticleLevel
 * choosing which groups of child objects are shown, and then retires it. OnEnable sets the
 * deadline and the groups. Update checks the clock each frame; at the deadline it deactivates the
 * object, removes it from GameManager.particle when SrcGUID is nonzero, and then returns it to a
 * cache pool or destroys it, depending on isCached and isDyCached. OnDisable turns all three
 * groups back on, so a reused object starts complete before the next OnEnable applies its level.
 */
using UnityEngine;
using System.Collections.Generic;

public class EffectControl : MonoBehaviour
{
    /// <summary>
    /// Absolute Time.time at which Update retires the effect, recomputed on every enable: an effect
    /// enabled at 12.0 with delayTime 5 gets 17.0.
    /// </summary>
    private float deadTime;
    public List<GameObject> Level_1Objs;
    public List<GameObject> Level_2objs;
    public List<GameObject> Level_3objs;
    public float delayTime = 5;

    /// <summary>
    /// Levels are cumulative: level 2 shows groups 1 and 2. A value outside 1 to 3 matches no case
    /// in OnEnable, so the groups keep their current state, which is all active after OnDisable.
    /// </summary>
    private int _particleLevel = 3;
    
	public int ParticleLevel
    {
        get { return _particleLevel; }
        set { _particleLevel = value; }
    }

    /// <summary>
    /// 是否该对象是缓存下来的特效Prefabs对象
    /// </summary>
    private bool _isCached = false;
    public bool isCached
    {
        get { return _isCached; }
        set { _isCached = value; }
    }

    /// <summary>
    /// 是否该对象是按键生成并缓存下来的特效Prefabs对象
    /// </summary>
    private bool _isDyCached = false;
    public bool isDyCached
    {
        get { return _isDyCached; }
        set { _isDyCached = value; }
    }
    
    private string _particlename;
    public string Particlename
    {
        get { return _particlename; }
        set { _particlename = value; }
    }

    private uint _srcGUID;
    public uint SrcGUID
    {
        get { return _srcGUID; }
        set { _srcGUID = value; }
    }

    private uint _particleId;
    public uint ParticleId
    {
        get { return _particleId; }
        set { _particleId = value; }
    }
        
    void OnEnable()
    {
        deadTime = Time.time + delayTime;
        switch (ParticleLevel)
        {
            case 1:
                ActiveObjects(Level_1Objs, true);
                ActiveObjects(Level_2objs, false);
                ActiveObjects(Level_3objs, false);
                break;

            case 2:
                ActiveObjects(Level_1Objs, true);
                ActiveObjects(Level_2objs, true);
                ActiveObjects(Level_3objs, false);
                break;

            case 3:
                ActiveObjects(Level_1Objs, true);
                ActiveObjects(Level_2objs, true);
                ActiveObjects(Level_3objs, true);
                break;
        }
    }

    void Update()
    {
        if (Time.time >= deadTime)
        {
            // Deactivating first stops later Update calls on this object, so the retire branch
            // runs once per enable. It also runs OnDisable at once, which reactivates every group.
            gameObject.SetActive(false);
            
            if (SrcGUID != 0)
            {
                GameManager.particle.DeleteParticleInDic(SrcGUID, ParticleId);
            }

            if (isCached)
            {
                GameManager.objectCacheMgr.DeSpawnGameobject(CacheType.ResName_Particle, gameObject, true);
            }
            else if (isDyCached)
            {
                GameManager.objectCacheMgr.CacheExsistGOToCachePool(CacheType.DynamicPool, 0, Particlename, gameObject, false, true);
            }
            else
            {
                Destroy(gameObject);
            }
        }
    }

    void OnDisable()
    {
        ActiveObjects(Level_1Objs, true);
        ActiveObjects(Level_2objs, true);
        ActiveObjects(Level_3objs, true);
    }

    /// <summary>
    /// Skips a null or empty list and null entries, and calls SetActive only where activeSelf
    /// differs from flag.
    /// </summary>
    private void ActiveObjects(List<GameObject> objs, bool flag)
    {
        if (objs == null || objs.Count == 0)
            return;
        for (int i = 0; i < objs.Count; i++)
        {
            if (objs[i] == null)
                continue;
            if (objs[i].activeSelf != flag)
            {
                objs[i].SetActive(flag);
            }
        }
    }
}

/*
 * Spawns particle-effect GameObjects for characters and skills, returns them to cache pools, and
 * tracks the live ones. Each effect comes from the object cache or, failing that, from an asset
 * bundle loaded inside a coroutine, and is then parented, positioned and activated. Effects
 * started with a source controller are registered in particleDic under a running id and listed per
 * source GUID in PlayerParticleDic. ClearSkillEffect uses those lists to remove a caster's
 * effects, and CanParticleShow uses the count to cap live effects. State effects are kept instead
 * in the static StateParticles map, keyed by controller IID, and removed by state id or effect
 * name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[AddComponentMenu("Scripts/GameManager/ParticleManager")]
public class ParticleManager : MonoBehaviour
{
    private int test;
    /// <summary>
    /// Refreshed from particleDic.Count only when CanParticleShow runs, so it can lag behind the
    /// dictionary.
    /// </summary>
    public int currenParticleNum = 0;
    /// <summary>
    /// Static, so it is shared by every ParticleManager and survives OnDestroy; keyed by the
    /// controller's IID, not its GUID.
    /// </summary>
    public static Dictionary<uint, List<StateParticle>> StateParticles = new Dictionary<uint, List<StateParticle>>(5);
    /// <summary>
    /// Source GUID to the ids that AddParticleToDic registered for that source; ids may outlive
    /// their particleDic entry after ClearSkillEffect.
    /// </summary>
    private Dictionary<uint, List<uint>> PlayerParticleDic = new Dictionary<uint, List<uint>>();    //主角
    /// <summary>
    /// Running particle id to the effect object; its Count is what CanParticleShow compares against
    /// maxParticleNum.
    /// </summary>
    private Dictionary<uint, GameObject> particleDic = new Dictionary<uint, GameObject>();      //此时场景中的特效
    private static int maxParticleNum = 30;                         //显示特效数的最大值
    /// <summary>
    /// Pre-incremented by GetParticleId, so the first id handed out is 1 and ids are not reused.
    /// </summary>
    private static uint _particleID = 0;
    /// <summary>
    /// Copied into EffectControl.ParticleLevel when an effect is set up, so a change only reaches
    /// effects spawned afterwards.
    /// </summary>
    private static int ParticleLevel = 2;                           //当前特效的等级
    /// <summary>
    /// When true, spawning tries the dynamic cache first and marks EffectControl so DestroyParticle
    /// pools the object under its resource name.
    /// </summary>
    private bool dyCacheParticle = true;                            //缓存动态加载的粒子

    public void PlayParticleWithName(string name, Transform parent, int level = 0, Action<GameObject> doneact = null)
    {
        // The coroutine runs on this component, so Unity stops it if this component is destroyed
        // mid-load.
        StartCoroutine(_PlayParticleWithName(name, parent, level, doneact));
    }

    IEnumerator _PlayParticleWithName(string name, Transform parent, int level = 0, Action<GameObject> doneact = null)
    {
        if (parent != null)
        {
            // Only the dynamic cache is tried here, whatever dyCacheParticle holds, and the plain
            // cache is skipped.
            GameObject obj = GameManager.objectCacheMgr.SpawnByName(CacheType.ResName_Particle, name, true);

            if (obj == null)
            {
                AssetBundles.ABLoadInfo asInfo = GameManager.assetBundleNew.CreatParticleAB(name, false, true, true);
                // The bundle load is polled once per frame until IsDone.
                while (!asInfo.IsDone)
                {
                    yield return null;
                }
                // A failed load ends silently and doneact is never invoked.
                if (asInfo.objInst == null)
                    yield break;


                obj = asInfo.GetObinstGo();
            }


            if (obj)
            {
                EffectControl dd = obj.GetComponent<EffectControl>();
                if (dd)
                {
                    dd.ParticleLevel = ParticleLevel;
                    if (dyCacheParticle)
                    {
                        // The resource name lets DestroyParticle put the object back into the pool
                        // under this same name.
                        dd.Particlename = name;
                        dd.isDyCached = dyCacheParticle;
                    }
                }
                // The parent passed the first check, but the wait for the load may have destroyed
                // it. Unity's null check is true for destroyed objects, so the new effect is
                // pooled or destroyed instead of being attached.
                if (parent == null)
                {
                    if (dd) DestroyParticle(obj); else UnityEngine.Object.Destroy(obj);
                    yield break;
                }
                obj.transform.parent = parent;
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                obj.SetActive(true);

                // Called only after the object is parented and activated.
                if (doneact != null)
                    doneact(obj);

            }

        }
    }


    public void PlayStateParticleWithReName(string name, Transform parent, BaseController bc, string effectName, int state_id, int level = 0)
    {
        StartCoroutine(_PlayStateParticleWithReName(name, parent, bc, effectName, state_id, level));
    }

    IEnumerator _PlayStateParticleWithReName(string name, Transform parent, BaseController bc, string effectName, int state_id, int level = 0)
    {
        if (parent != null)
        {

            // The controller is checked once before loading and not again after the wait.
            if (bc == null || !bc.IsCompInitialed_get)
                yield break;

            // This path never consults the object cache. The object is always a fresh bundle
            // instance and gets no EffectControl marking.
            AssetBundles.ABLoadInfo asInfo = GameManager.assetBundleNew.CreatParticleAB(name, false, true, true);
            while (!asInfo.IsDone)
            {
                yield return null;
            }
            if (asInfo.objInst == null)
                yield break;


            GameObject obj = asInfo.GetObinstGo();
            if (obj)
            {
                EffectsController dd = obj.GetComponent<EffectsController>();
                if (dd)
                {
                    dd.PlayEffectWithLevel(level);
                }

                if (parent == null)
                {
                    UnityEngine.Object.Destroy(obj);
                    yield break;
                }

                // Effect name and state id are both kept so RemoveStateParticle can match on
                // either one.
                StateParticle sp = new StateParticle();
                sp.effName = effectName;
                sp.state_id = state_id;
                sp.particle = obj;

                if (!StateParticles.ContainsKey(bc.IID))
                {
                    StateParticles[bc.IID] = new List<StateParticle> { sp };
                }
                else
                {
                    StateParticles[bc.IID].Add(sp);
                }

                obj.transform.parent = parent;
                obj.transform.localPosition = Vector3.zero;
                // Scale is reset to one here; the other play paths leave scale as it is.
                obj.transform.localScale = Vector3.one;
                obj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                // Renaming gives the object the caller's effectName in the hierarchy instead of
                // the resource name.
                obj.name = effectName;

            }

        }
    }

    public void RemoveStateParticle(uint particlekeep, int state_id, string particlename)
    {
        // An entry matches on name or state id. For example, with state_id 3 and name "a", entries
        // ("a",5) and ("b",3) are both removed.
        if (StateParticles.ContainsKey(particlekeep))
        {
            for (var i = 0; i < StateParticles[particlekeep].Count; ++i)
            {
                // effName must be non-null, otherwise Equals throws.
                if (StateParticles[particlekeep][i].effName.Equals(particlename) || StateParticles[particlekeep][i].state_id == state_id)
                {
                    // Unity's null check counts destroyed objects as null, so entries whose object
                    // is already gone stay in the list.
                    if (StateParticles[particlekeep][i].particle != null)
                    {
                        UnityEngine.Object.Destroy(StateParticles[particlekeep][i].particle);
                        StateParticles[particlekeep][i].particle = null;
                        StateParticles[particlekeep].RemoveAt(i);
                        // Stepping back after RemoveAt keeps the index on the element that moved
                        // into the freed slot. With [A,B] and A removed at 0, i becomes -1, then
                        // 0, and B is checked.
                        --i;
                    }
                }
            }
        }
    }

    public void RemoveAllStateParticle()
    {

        // Only the records are dropped here; the effect GameObjects themselves are not destroyed.
        foreach (KeyValuePair<uint, List<StateParticle>> kvp in StateParticles)
        {
            List<StateParticle> tempList = kvp.Value;
            for (int i = 0; i < tempList.Count; i++)
            {
                tempList[i] = null;
            }
        }
        StateParticles.Clear();
    }

    public void PlayParticleWithReName(string name, Transform parent, BaseController obj, string effectName, bool enableDelayDestroy, int buffId, int level = 0)
    {
        StartCoroutine(_PlayParticleWithReName(name, parent, obj, effectName, enableDelayDestroy, buffId, level));
    }

    /// <summary>
    /// Same load-and-attach flow as the state variant, but nothing is recorded, so the object is
    /// not tracked by any dictionary.
    /// </summary>
    IEnumerator _PlayParticleWithReName(string name, Transform parent, BaseController inst, string effectName, bool enableDelayDestroy, int buffId, int level = 0)
    {
        if (parent != null)
        {
            if (inst == null || !inst.IsCompInitialed_get)
                yield break;

            AssetBundles.ABLoadInfo asInfo = GameManager.assetBundleNew.CreatParticleAB(name, false, true, true);
            while (!asInfo.IsDone)
            {
                yield return null;
            }
            if (asInfo.objInst == null)
                yield break;


            GameObject obj = asInfo.GetObinstGo();
            if (obj)
            {
                EffectsController dd = obj.GetComponent<EffectsController>();
                if (dd)
                {
                    dd.PlayEffectWithLevel(level);
                }
                if (parent == null)
                {
                    UnityEngine.Object.Destroy(obj);
                    yield break;
                }
                obj.transform.parent = parent;
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                obj.name = effectName;
            }
        }

    }


    public void PlayAndCaculateBulletParticleWithName(BaseController srcInst, BaseController tarInst, Transform particleBindPoint, GameObject targetObj, int skillId, SkillEffect eff, float delayTime, int level = 3)
    {

        // At the cap only a MajorCharacter source gets through. With maxParticleNum 30 and 30
        // tracked effects, a remote caster's bullet is skipped, while the main character's bullet
        // still plays and becomes the 31st entry.
        if (!CanParticleShow() && (srcInst == null || srcInst.ObType != ObjectType.MajorCharacter))
            return;

        StartCoroutine(_PlayBulletParticleWithNameEx(srcInst, tarInst, particleBindPoint, targetObj, skillId, eff, delayTime, level));
    }

    void OnDestroy()
    {
        // Only this instance's dictionaries are cleared; the static StateParticles map is left
        // untouched.
        PlayerParticleDic.Clear();
        particleDic.Clear();
    }

    IEnumerator _PlayBulletParticleWithNameEx(BaseController srcInst, BaseController tarInst, Transform particleBindPoint, GameObject targetObj, int skillId, SkillEffect eff, float delayTime, int level = 3)
    {

        string resName = eff.particleName;

        if (srcInst != null && srcInst.ObType == ObjectType.RemoteCharacter)
        {
            // Remote characters use a low variant of the resource; for example "fireball" becomes
            // "fireball_low".
            resName = string.Format("{0}_low", resName);
        }

        // With dynamic caching on, the dynamic cache is tried first. If that returns null, the
        // plain cache is tried.
        GameObject particle = null;
        if (dyCacheParticle)
        {
            particle = GameManager.objectCacheMgr.SpawnByName(CacheType.ResName_Particle, resName, true);
        }
        if (particle == null)
        {
            particle = GameManager.objectCacheMgr.SpawnByName(CacheType.ResName_Particle, resName);
        }

        // The bind point is checked only after a spawn from cache has already happened. On this
        // exit that spawned object is returned through DestroyParticle.
        if (particleBindPoint == null)
        {
            Debug.LogError("there is no particleBindPoint");
            DestroyParticle(particle);
            yield break;
        }

        if (particle == null)
        {
            AssetBundles.ABLoadInfo asInfo = GameManager.assetBundleNew.CreatParticleAB(resName, false, true, true);
            while (!asInfo.IsDone)
            {
                yield return null;
            }
            if (asInfo.objInst == null)
                yield break;


            particle = asInfo.GetObinstGo();
            // A bundle-loaded object is hidden while a delay is pending, so it does not show at
            // its load position before being placed.
            if (delayTime > 0f && particle.activeSelf == true)
                particle.SetActive(false);
        }

        // GetObinstGo can still return null even after a successful load.
        if (particle == null)
        {
            Debug.LogError("there is no: " + resName);
            yield break;
        }


        EffectControl dd = particle.GetComponent<EffectControl>();
        if (srcInst != null)
        {
            // Registration happens before the delay, so the effect already counts toward the cap
            // and can be cleared by ClearSkillEffect during the wait.
            AddParticleToDic(particle, srcInst, dd);
        }
        yield return new WaitForSeconds(delayTime);

        // The bind point or the effect may have been destroyed during the delay; in that case
        // setup stops here.
        if (particleBindPoint == null)
            yield break;

        if (particle == null)
            yield break;

        EffectSettings es = particle.GetComponent<EffectSettings>();
        if (es == null)
        {
            Debug.LogError("effect setting is null");
            yield break;
        }


        // Without an explicit target, a child named "Target" inside the effect itself serves as
        // the target.
        if (targetObj == null)
        {
            Transform t = es.transform.FindChild("Target");
            if (t == null)
            {
                Debug.LogError("there is no Target under " + resName);
                yield break;
            }
            targetObj = t.gameObject;
            es.Target = targetObj;
        }
        else
        {
            es.Target = targetObj;
        }

        // The handler does nothing. It is subscribed below and removed again when the effect's
        // DestroyHandler runs.
        EventHandler<CollisionInfo> onCollision = (sender, info) =>
        {
        };

        // Other move types leave bHitThrough as it already was on the object.
        if (eff.moveType == MoveType.Bullet) es.bHitThrough = false; //{子弹特效}   可以被其他子弹销毁
        else if (eff.moveType == MoveType.BulletNoCollider) es.bHitThrough = true; // {穿透子弹，就只掉血，不销毁}  不可被其他子弹销毁

        // With no target type, only layer 22 is hit (mask 1 << 22). Otherwise every layer can be
        // hit, but CheckHitCondition rejects layers 20 and 21 and rejects every hit once the
        // source is gone or uninitialised.
        if (eff.targetType == SELECT_TARGET_TYPE.NONE)
        {
            es.LayerMask = 1 << 22;
        }
        else
        {
            es.LayerMask = ~0;
            es.IsNeedCheckHitCondition = true;
            // The lambda captures srcInst, so the source's state is re-checked at every hit test
            // rather than once at launch.
            es.CheckHitCondition = (ray) =>
            {
                if (ray.transform == null)
                    return false;
                if (ray.transform.gameObject.layer == 21 || ray.transform.gameObject.layer == 20)
                    return false;
                if (srcInst == null || !srcInst.IsCompInitialed_get)
                    return false;
                return true;
            };
        }


        es.CollisionEnter += onCollision;
        es.DestroyHandler = () =>
        {
            es.CollisionEnter -= onCollision;
        };

        EffectsController dc = particle.GetComponent<EffectsController>();
        if (dc)
        {
            dc.PlayEffectWithLevel(level);
        }

        // Unlike the other play paths, the level and cache marking are applied only after the
        // delay.
        if (dd)
        {
            dd.ParticleLevel = ParticleLevel;
            if (dyCacheParticle)
            {
                dd.Particlename = resName;
                dd.isDyCached = dyCacheParticle;
            }
        }
        // In world mode only the position is copied and the effect is not parented, so it does not
        // follow the bind point afterwards.
        if (eff.isWorld)
        {
            particle.transform.position = particleBindPoint.position;
        }
        else
        {
            particle.transform.parent = particleBindPoint;
            particle.transform.localPosition = Vector3.zero;
        }

        // With a null source the effect is placed and activated, but it is never rotated or offset.
        if (srcInst == null)
        {
            particle.SetActive(true);
            yield break;
        }

        particle.transform.rotation = srcInst.transform.rotation;
        // Unparented, localPosition equals world position, so the offset is in world axes. When
        // parented, it is in bind-point space.
        particle.transform.localPosition += eff.offset;

        particle.SetActive(true);
    }

    public void PlayParticleWithNameEx(string name, Transform parent, float time, Vector3 offset, Vector3 angle, BaseController src = null, bool isworld = false, int level = 3)
    {
        // Same cap rule as bullets: at the limit only a MajorCharacter source may still play.
        if (!CanParticleShow() && (src == null || src.ObType != ObjectType.MajorCharacter))
            return;
        StartCoroutine(_PlayParticleWithNameEx(name, parent, time, offset, angle, src, isworld, level));
    }

    /// <summary>
    /// time is a delay before the effect is placed and shown, not a lifetime.
    /// </summary>
    IEnumerator _PlayParticleWithNameEx(string name, Transform parent, float time, Vector3 offset, Vector3 angle, BaseController src = null, bool isworld = false, int level = 3)
    {
        GameObject particle = null;
        if (dyCacheParticle)
        {
            particle = GameManager.objectCacheMgr.SpawnByName(CacheType.ResName_Particle, name, true);
        }

        if (particle == null)
        {
            particle = GameManager.objectCacheMgr.SpawnByName(CacheType.ResName_Particle, name);
        }

        if (particle == null)
        {
            AssetBundles.ABLoadInfo asInfo = GameManager.assetBundleNew.CreatParticleAB(name, false, true, true);
            while (!asInfo.IsDone)
            {
                yield return null;
            }
            if (asInfo.objInst == null)
                yield break;


            particle = asInfo.GetObinstGo();
            if (time > 0f && particle.activeSelf == true)
                particle.SetActive(false);
        }

        if (particle == null)
        {
            yield break;
        }

        // The parent is checked only after spawning, so a null parent here returns the spawned
        // object through DestroyParticle.
        if (parent == null)
        {
            DestroyParticle(particle);
            yield break;
        }
        EffectControl dd = particle.GetComponent<EffectControl>();
        // Registered before the wait, so it counts toward the cap during the delay.
        if (src != null)
        {
            AddParticleToDic(particle, src, dd);
        }

        yield return new WaitForSeconds(time);

        // A parent destroyed during the delay stops setup here.
        if (parent == null)
            yield break;

        if (particle)
        {
            EffectsController dc = particle.GetComponent<EffectsController>();
            if (dc)
            {
                dc.PlayEffectWithLevel(level);
            }


            if (dd)
            {
                dd.ParticleLevel = ParticleLevel;
                if (dyCacheParticle)
                {
                    dd.Particlename = name;
                    dd.isDyCached = dyCacheParticle;
                }
            }

            if (isworld)
            {
                // World mode copies the parent's position once and does not parent the effect.
                particle.transform.position = parent.position;
            }
            else
            {
                particle.transform.parent = parent;
                particle.transform.localPosition = Vector3.zero;
            }
            // The offset is added after placement, and the rotation is taken from the parent in
            // both modes.
            particle.transform.localPosition += offset;
            particle.transform.rotation = parent.transform.rotation;
            particle.SetActive(true);
        }


    }

    public void ClearSkillEffect(BaseController inst)
    {
        // inst must be non-null; a null inst throws here.
        if (!inst.IsCompInitialed_get) return;

        // Effects are cleared only while the controller is attacking; otherwise the call does
        // nothing.
        if (!inst.AnimState.IsInAttacking())
            return;

        if (PlayerParticleDic.ContainsKey(inst.GUID))
        {
            for (int i = 0; i < PlayerParticleDic[inst.GUID].Count; i++)
            {
                // Ids stay in PlayerParticleDic after their particleDic entry is removed, so this
                // ContainsKey check skips ids that were already cleared.
                if (particleDic.ContainsKey(PlayerParticleDic[inst.GUID][i]))
                {
                    DestroyParticle(particleDic[PlayerParticleDic[inst.GUID][i]]);
                    particleDic.Remove(PlayerParticleDic[inst.GUID][i]);
                }
            }
        }


    }

    void DestroyParticle(GameObject particleObj)
    {
        // Null objects and objects without EffectControl are left untouched. isCached takes
        // precedence over isDyCached.
        if (particleObj != null)
        {
            // This does not remove the object from particleDic; that bookkeeping is done by
            // ClearSkillEffect or DeleteParticleInDic.
            EffectControl ec = particleObj.GetComponent<EffectControl>();
            if (ec != null)
            {
                if (ec.isCached)
                {
                    GameManager.objectCacheMgr.DeSpawnGameobject(CacheType.ResName_Particle, particleObj, true);
                }
                else if (ec.isDyCached)
                {
                    GameManager.objectCacheMgr.CacheExsistGOToCachePool(5, 0,
                        ec.Particlename, particleObj, false, true);
                }
                else
                {
                    UnityEngine.Object.Destroy(particleObj);
                }
            }
        }
    }

    void DestroySound(string name)
    {
        // Only active AudioSources are found. Matching sources are muted, not stopped or
        // destroyed.
        AudioSource[] ad = GameObject.FindObjectsOfType<AudioSource>();
        foreach (AudioSource a in ad)
        {
            if (a.clip != null && a.clip.name == name)
            {
                a.volume = 0;
            }
        }
    }

    public void PlayScaleParticleWithName(string particleResName, Transform parent, Vector3 scl, int level = 0, Action<GameObject> ac = null)
    {
        StartCoroutine(_PlayScaleParticleWithName(particleResName, parent, scl, level, ac));
    }

    /// <summary>
    /// Unlike the other play paths, this one sets no EffectControl level or cache marking and does
    /// not recheck the parent after loading.
    /// </summary>
    IEnumerator _PlayScaleParticleWithName(string particleResName, Transform parent, Vector3 scl, int level = 0, Action<GameObject> ac = null)
    {
        if (parent != null)
        {
            GameObject particle = null;
            if (dyCacheParticle)
            {
                particle = GameManager.objectCacheMgr.SpawnByName(CacheType.ResName_Particle, particleResName, true);
            }

            if (particle == null)
            {
                particle = GameManager.objectCacheMgr.SpawnByName(CacheType.ResName_Particle, particleResName);
            }

            if (particle == null)
            {
                AssetBundles.ABLoadInfo asInfo = GameManager.assetBundleNew.CreatParticleAB(particleResName, false, true, true);
                while (!asInfo.IsDone)
                {
                    yield return null;
                }
                if (asInfo.objInst == null)
                    yield break;


                particle = asInfo.GetObinstGo();
            }

            if (particle)
            {
                EffectsController dc = particle.GetComponent<EffectsController>();
                if (dc)
                {
                    dc.PlayEffectWithLevel(level);
                }
                // Scale is set before parenting, and assigning transform.parent keeps the world
                // transform, so scl acts as a world scale. With a parent scaled 2 and scl of one,
                // localScale ends at 0.5.
                particle.transform.localScale = scl;
                particle.transform.parent = parent;
                particle.transform.localPosition = Vector3.zero;
                particle.transform.localRotation = Quaternion.Euler(Vector3.zero);
                particle.SetActive(true);
                if (ac != null)
                    ac(particle);

            }
        }

    }

    public void AddParticleToDic(GameObject particle, BaseController src, EffectControl dd)
    {
        if (src != null)
        {
            // An effect without EffectControl is never registered, so it neither counts toward the
            // cap nor gets cleared.
            if (dd == null)
                return;

            // Each call takes a new id. Two calls for a source with GUID 7 give ids 1 and 2 and
            // leave PlayerParticleDic[7] = [1, 2].
            dd.ParticleId = GetParticleId();
            particleDic[dd.ParticleId] = particle;


            dd.SrcGUID = src.GUID;
            if (!PlayerParticleDic.ContainsKey(dd.SrcGUID))
            {
                PlayerParticleDic[dd.SrcGUID] = new List<uint>() { dd.ParticleId };
            }
            else
            {
                PlayerParticleDic[dd.SrcGUID].Add(dd.ParticleId);
            }
        }
    }

    //粒子挂载的主角被销毁的时候 去除缓存记录 Guid
    public void DeleteParticleInDic(uint Guid, uint particleID)
    {
        // Unknown GUIDs and ids are ignored. The GUID's list is removed once it is empty.
        if (!PlayerParticleDic.ContainsKey(Guid))
            return;

        if (!PlayerParticleDic[Guid].Contains(particleID))
            return;


        PlayerParticleDic[Guid].Remove(particleID);
        if (PlayerParticleDic[Guid].Count == 0)
        {
            PlayerParticleDic.Remove(Guid);
        }

        if (particleDic.ContainsKey(particleID))
        {
            particleDic.Remove(particleID);
        }
        else
        {
            // This logs for any id already removed from particleDic, for example one dropped by
            // ClearSkillEffect.
            Debug.LogError(particleID + " not add to particledic ");
        }



    }

    /// <summary>
    /// Returns true while tracked effects are below the limit; with a limit of 30, a count of 29
    /// gives true and 30 gives false.
    /// </summary>
    public bool CanParticleShow()
    {
        currenParticleNum = particleDic.Count;

        if (particleDic.Count >= maxParticleNum)
        {
            return false;
        }

        return true;
    }

    private static uint GetParticleId()
    {
        // Uses the default unchecked uint arithmetic, so the counter wraps to 0 after its maximum.
        return ++_particleID;
    }

    public static void SetParticleLevel(int level)
    {
        // Static, so the change applies to every manager but only to effects set up afterwards.
        ParticleLevel = level;
    }

    public static void SetMaxParticleNum(int maxNum)
    {
        // Static; a value of 0 or less makes CanParticleShow always return false.
        maxParticleNum = maxNum;
    }

    public void SetDyCacheParticle(bool flag)
    {
        // Turning this off stops the dynamic-cache lookup and the marking of new spawns. Objects
        // already marked keep isDyCached and still return to the dynamic pool.
        dyCacheParticle = flag;
    }
}

/*
 * Shows a 3D character or a generic model inside an NGUI panel. Loading runs in coroutines started
 * on the asset-bundle manager, and each model is parented under a given transform. Character
 * models are built by CharacterGene and get cloth, weapon, wing and particle effects attached.
 * Calls made before the gene has finished loading are stored in single Action fields, which
 * spawnChar replays once loading is done. After a spawn or attachment, SetUpRenderQueue puts the
 * model's materials one render queue above the panel's draw call. Update watches animator state
 * changes, and two FrameTimerHeap timers alternate a random-delay special idle with the normal
 * idle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AssetBundles;
using Mogo.Util;
using UnityEngine;
using XLua;

public class GuiModelBag : MonoBehaviour
{
    /// <summary>
    /// Builds the character model. It is null while a generic model from SpawnNuiModel is shown and
    /// after DestroyOld.
    /// </summary>
    CharacterGene characterGene;
    /// <summary>
    /// Root transform of the model being shown. Both spawn paths set it.
    /// </summary>
    Transform modelObj;
    /// <summary>
    /// Taken from modelObj in ModelInitialed. UpdateAnimationState does nothing while it is null.
    /// </summary>
    Animator animator;
    /// <summary>
    /// Every renderer search (gray, save, render queue) walks all children of this transform, so
    /// anything parented here is affected, not only the model.
    /// </summary>
    Transform modelParent;

    /// <summary>
    /// Job and sex of the character being shown. DestroyOld resets both to 0, so a later request
    /// for job 0 and sex 0 counts as no change and the character is not rebuilt.
    /// </summary>
    private int curjob;
    private int cursex;
    /// <summary>
    /// Keyed by a running material index across all skinned renderers under modelParent, not by
    /// renderer. For example, renderers with 2 and 1 materials give keys 0, 1 and 2.
    /// </summary>
    private Dictionary<int, Color> OldSmrColor;
    private Dictionary<int, Color> OldMrColor;
    Color GrayColor;

    /// <summary>
    /// Each field holds only the latest deferred call of its kind. A second call while loading
    /// replaces the first, and spawnChar clears each one after running it.
    /// </summary>
    Action guiModelClothAction;
    Action guiModelWpnAction;
    Action guiModelWingAction;
    Action guiModelWuxunAction;
    Action guiModelForgeAction;
    Action guiModelGuardAction;
    /// <summary>
    /// Spawn coroutines run on GameManager.assetBundleNew rather than on this component, so they
    /// are kept here for OnDestroy to stop.
    /// </summary>
    private List<Coroutine> spawnRoutines = new List<Coroutine>();

    /// <summary>
    /// Model id of the attached wing, 0 when there is none. Its bundle name is used to remove the
    /// old wing before another is attached.
    /// </summary>
    int currentWingId = 0;

    /// <summary>
    /// One live instance per effect kind. A new effect replaces the stored one instead of stacking.
    /// </summary>
    private GameObject wuxunEffect;

    private GameObject ForgeEffect;
    private GameObject GuardEffect;

    //播放待机行为的两个计时器.
    float cacheRendTime = 0;
    /// <summary>
    /// Last animator state hash seen by UpdateAnimationState. A change in it triggers ActChange.
    /// </summary>
    private int preStateHashId = 0;
    /// <summary>
    /// FrameTimerHeap timer ids, where 0 means no timer is pending. DeleteFunnyIdleIdleTimer relies
    /// on that to skip deleting.
    /// </summary>
    private uint funnyIdleTimer;
    private uint idleTimer;

    /// <summary>
    /// Looked up on the first successful SetUpRenderQueue and kept afterwards, including across
    /// model changes.
    /// </summary>
    private UIPanel cachePanel;

    public GuiModelBag()
    {
        OldSmrColor = new Dictionary<int, Color>();
        OldMrColor = new Dictionary<int, Color>();
        GrayColor = new Color(0.2f, 0.2f, 0.2f);
    }

    /// <summary>
    /// When graying, SaveColor runs first. Because it saves only into empty dictionaries, graying
    /// twice does not overwrite the originals with gray. Restoring walks the renderers in the same
    /// order and only writes keys that were saved.
    /// </summary>
    public void SetModeGray(bool isGray)
    {
        if (isGray){
            SaveColor();
        }
        // If the parent is inactive or has no children, nothing changes and the current colours
        // stay.
        if (modelParent != null && modelParent.gameObject.activeSelf && modelParent.childCount != 0)
        {
            SkinnedMeshRenderer[] smrs = modelParent.GetComponentsInChildren<SkinnedMeshRenderer>();
            int smrKey = 0;
            for (int i = 0; i < smrs.Length; i++)
            {
                SkinnedMeshRenderer smr = smrs[i];
                // Colours are keyed by a running material index over all renderers, so a restore
                // only matches a save taken on the same renderer layout.
                for (int j = 0; j < smr.materials.Length; j++)
                {
                    // The key advances for every material, whether or not a saved colour exists,
                    // so keys stay aligned with SaveColor's numbering.
                    int key = smrKey++;
                    if (isGray)
                    {
                        smr.materials[j].color = GrayColor;
                    }
                    else
                    {
                        if(OldSmrColor.ContainsKey(key))
                        {
                            smr.materials[j].color = OldSmrColor[key];
                        }
                        
                    }
                }
            }
            MeshRenderer[] mrs = modelParent.GetComponentsInChildren<MeshRenderer>();
            int mrKey = 0;
            for (int i = 0; i < mrs.Length; i++)
            {
                MeshRenderer m = mrs[i];
                for (int j = 0; j < m.materials.Length; j++)
                {
                    int key = mrKey++;
                    if (isGray)
                    {
                        m.materials[j].color = GrayColor;
                    }
                    else
                    {
                        // Materials whose colour was not saved keep whatever colour they have now.
                        if(OldMrColor.ContainsKey(key)) 
                            m.materials[j].color = OldMrColor[key];
                    }
                }
            }
        }
    }

    /// <summary>
    /// The skinned and plain renderer dictionaries are checked separately, so one can be filled
    /// while the other already holds colours.
    /// </summary>
    public void SaveColor()
    {
        // The saved colours are cleared in DestroyOld, so a replaced model saves its own set.
        if (OldSmrColor.Count <= 0 && modelParent != null && modelParent.gameObject.activeSelf)
        {
            SkinnedMeshRenderer[] smrs = modelParent.GetComponentsInChildren<SkinnedMeshRenderer>();
            int smrKey = 0;
            for (int i = 0; i < smrs.Length; i++)
            {
                SkinnedMeshRenderer Smr = smrs[i];
                for(int j = 0; j < Smr.materials.Length; j++)
                {
                    OldSmrColor[smrKey++] = Smr.materials[j].color;
                }                
            }
        }

        if(OldMrColor.Count <= 0 && modelParent != null && modelParent.gameObject.activeSelf)
        {
            MeshRenderer[] mrs = modelParent.GetComponentsInChildren<MeshRenderer>();
            int mrKey = 0;
            for (int i = 0; i < mrs.Length; i++)
            {
                MeshRenderer m = mrs[i];
                for (int j = 0; j < m.materials.Length; j++)
                {
                    int key = mrKey++;
                    // Materials without a _Color property are not recorded but still use up a key,
                    // which leaves gaps that SetModeGray skips on restore.
                    if(m.materials[j].HasProperty("_Color"))
                    {
                        OldMrColor[key] = m.materials[j].color;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Does nothing when this GameObject is inactive. Zero or negative scales are passed as 0,
    /// which ModelInitialed turns into 120. A small positive scale such as 0.05 is passed on but
    /// also becomes 120 there.
    /// </summary>
    public void SpawnGuiCharModel(Transform parent, int job, int sex, int clothid, int weaponId, float scale = 0, bool isFashioncloth = false,
         bool isFashionWeapon = false, Action doneAction = null, int posZ = 150, bool playShowWhenSpanwed = false, bool playFunnyIdle = false)
    {
        if (!this.gameObject.activeSelf)
        {
            return;
        }
        if(scale > 0)
        {
            spawnRoutines.Add(GameManager.assetBundleNew.StartCoroutine(spawnChar(parent, job, sex, clothid, weaponId, scale, isFashioncloth, isFashionWeapon,
                doneAction, posZ, playShowWhenSpanwed, playFunnyIdle)));
        }
        else
        {
            spawnRoutines.Add(GameManager.assetBundleNew.StartCoroutine(spawnChar(parent, job, sex, clothid, weaponId, 0, isFashioncloth, isFashionWeapon,
                doneAction, posZ, playShowWhenSpanwed, playFunnyIdle)));
        }
        
    }

    bool CheckNeedRespawnModel(int job, int sex)
    {
        return curjob != job || cursex != sex;
    }

    /// <summary>
    /// Rebuilds the character only when job or sex differ from the current ones. Otherwise it keeps
    /// the current model and only changes equipment. Deferred actions are then replayed in order:
    /// cloth, weapon, wuxun, forge, guard, wing.
    /// </summary>
    IEnumerator spawnChar(Transform parent, int job, int sex, int clothid, int weaponId, float scale = 0,
        bool isFashionCloth = false, bool isFashionWeapon = false, Action doneaction = null, int posZ = 150, bool playShowWhenSpanwed = false, bool playFunnyIdle = false)
    {
        if (CheckNeedRespawnModel(job, sex))
        {
            DestroyOld();
            curjob = job;
            cursex = sex;
            // DestroyOld has just set characterGene to null, so this branch always creates a fresh
            // gene.
            if (characterGene == null)
            {
                characterGene = new CharacterGene(ObjectType.ModelObj);
                characterGene.CreateCharByJobAndSex(job, sex, true, false);
            }
            // Yields one frame at a time until the gene reports that it is loaded. Only after that
            // can modelObj and the part changes below be used.
            while (!characterGene.isDone)
            {
                yield return null;
            }

            modelObj = characterGene.characterRoot.transform;
            modelParent = parent;
            ModelInitialed(scale, 0, 0, posZ);
            modelObj.gameObject.SetActive(true);
            Animator animator = modelObj.GetComponent<Animator>();
            if (animator != null)
            {
                animator.SetInteger(Const.ParamHash_Action, 93);
            }
            // Waits a frame after activation before UIDragRotation is added to the model root.
            yield return 0;
            modelObj.gameObject.AddComponent<UIDragRotation>();
        }

        // A pending deferred cloth change runs only when no cloth id is passed. When an id is
        // given, the new cloth is applied and the pending action stays stored.
        if (clothid == 0 && guiModelClothAction != null)
        {
            guiModelClothAction();
            guiModelClothAction = null;
        }

        if (clothid != 0)
        {
            int EquipAvatarClothId = 0;
            if (isFashionCloth)
            {
                EquipAvatarClothId = clothid;
            }
            else
            {
                // Non-fashion ids are item template ids and are mapped to avatar ids. A result of
                // -1 means no avatar, and the change is skipped.
                EquipAvatarClothId = CfgDatabase.svrItemConfig.getEqpAvatarByTpid((uint)clothid);
            }
            if (EquipAvatarClothId != -1)
            {
                ChangeCloth(EquipAvatarClothId);
            }
        }

        if (weaponId == 0 && guiModelWpnAction != null)
        {
            guiModelWpnAction();
            guiModelWpnAction = null;
        }

        if (weaponId != 0)
        {
            int EquipAvatarWeaponId = 0;
            if (isFashionWeapon)
            {
                EquipAvatarWeaponId = weaponId;
            }
            else
            {
                EquipAvatarWeaponId = CfgDatabase.svrItemConfig.getEqpAvatarByTpid((uint)weaponId);
            }
            if (EquipAvatarWeaponId != -1)
            {
                ChangeWeapon(EquipAvatarWeaponId);
            }
        }

        // Queued wuxun and forge effects are replayed separately.
        if (guiModelWuxunAction != null)
        {
            guiModelWuxunAction();
            guiModelWuxunAction = null;
        }

        if (guiModelForgeAction != null)
        {
            guiModelForgeAction();
            guiModelForgeAction = null;
        }

        if (guiModelGuardAction != null)
        {
            guiModelGuardAction();
            guiModelGuardAction = null;
        }

        if (guiModelWingAction != null)
        {
            guiModelWingAction();
            guiModelWingAction = null;
        }

        if (doneaction != null)
        {
            doneaction();
        }

        // The show animation, idle timers and render queue pass run one frame after the equipment
        // calls above were issued.
        yield return null;

        if (playShowWhenSpanwed)
        {
            PlayShowAnim();
        }

        if (playFunnyIdle)
        {
            RoleStartIde();
        }
        SetUpRenderQueue();
    }

    /// <summary>
    /// A model id of 0 is ignored and starts no coroutine.
    /// </summary>
    public void SpawnNuiModel(Transform parent, int modelId, float scale = 0, float rotate = 0, Action doneaction = null
        , float posY = 0, float posX = 0, bool playShowWhenSpawned = false, bool playFunnyIdle = false)
    {
        if (modelId == 0)
        {
            return;
        }
        spawnRoutines.Add(GameManager.assetBundleNew.StartCoroutine(_spawnNguim(parent, modelId, scale, doneaction, rotate, posY,posX, playShowWhenSpawned, playFunnyIdle)));
    }

    /// <summary>
    /// Always destroys the old model first, even if the same id is requested again. A null asset or
    /// a null instance ends the coroutine silently, without calling doneaction.
    /// </summary>
    IEnumerator _spawnNguim(Transform parent, int modelId, float scale = 0, Action doneaction = null, float rotate = 0
        , float posY = 0, float posX = 0, bool playShowWhenSpawned = false, bool playFunnyIdle = false)
    {
        DestroyOld();
        var asset = GameManager.assetBundleNew.CreateModelAB(modelId, false, true, true, true);
        if (asset == null) yield break;

        while (!asset.IsDone)
        {
            yield return null;
        }
        if (asset.objInst == null)
            yield break;

        var model = asset.objInst as GameObject;
        // Registers the loaded asset with the manager's dynamic-unload bookkeeping once its
        // instance is in use.
        AssetBundleManagerNew.AddToMapRelDyUnloadAbInfos(asset);
        modelObj = model.transform;
        if (!model.gameObject.activeSelf)
        {
            model.SetActive(true);
        }

        modelParent = parent;

        // Generic models are placed at Z 0, while spawnChar places characters at the posZ it
        // receives (150 by default).
        ModelInitialed(scale, rotate,posY,0,posX);

        if (doneaction != null)
        {
            doneaction();
        }
        yield return null;
        if (playShowWhenSpawned)
        {
            PlayShowAnim();
        }

        if (playFunnyIdle)
        {
            RoleStartIde();
        }
        SetUpRenderQueue();
    }

    /// <summary>
    /// Parents the model under modelParent and applies position, scale and yaw. A scale with
    /// absolute value below 0.1 becomes 120. A rotate of 0 becomes a 180-degree yaw, so rotate 90
    /// gives Euler(0, 90, 0) but rotate 0 gives Euler(0, 180, 0). Finally it caches the animator
    /// and moves the whole hierarchy to layer 23.
    /// </summary>
    void ModelInitialed(float scale, float rotate = 0, float posY = 0, float posZ = 150, float posX = 0)
    {
        modelObj.SetParent(modelParent);
        modelObj.localPosition = new Vector3(posX,posY,posZ);
        if(Mathf.Abs(scale) < 0.1f) modelObj.localScale = Vector3.one * 120;
        else modelObj.localScale = Vector3.one * scale;
       
        if(rotate != 0) modelObj.localRotation = Quaternion.Euler(0,rotate,0);
        else modelObj.localRotation = Quaternion.Euler(0,180,0);

        animator = modelObj.GetComponent<Animator>();
        NGUITools.SetLayer(modelObj.gameObject, 23);
        NGUITools.SetChildLayer(modelObj, 23);
    }

    /// <summary>
    /// Tears down the current model and every other child of modelParent, and stops the idle
    /// timers. It also resets job, sex, wing and wuxun state, and clears the saved colours so the
    /// next model saves its own set.
    /// </summary>
    void DestroyOld()
    {
        DeleteFunnyIdleIdleTimer();
        if (modelParent != null)
        {
            NGUITools.DestroyChildren(modelParent);
        }
        modelObj = null;
        if (characterGene != null)
        {
            characterGene.DestroyCha();
        }
        characterGene = null;
        animator = null;
        cursex = 0;
        curjob = 0;
        wuxunEffect = null;
        currentWingId = 0;
        OldSmrColor.Clear();
        OldMrColor.Clear();
    }

    /// <summary>
    /// Applies a cloth, then removes the currently tracked wing and attaches the cloth's related
    /// equipment, if it has any. The related part is tracked as the wing only when its bind point
    /// is addon_wing. For example, a related model 501 bound to addon_wing sets currentWingId to
    /// 501, so a later ChangeWing removes it first.
    /// </summary>
    public void ChangeCloth(int clothid)
    {
        if (!characterGene.isDone)
        {
            guiModelClothAction = () => { ChangeCloth(clothid); };
            return;
        }

        characterGene.ChangeBodyCloth(clothid, true, SetUpRenderQueue);

        PlayerAndEquipModel clothMdoel = SystemManager.database.GetPlayerModel(clothid);
        
        if(clothMdoel == null) 
        {
            Debug.LogWarning(clothid + " modelid is not exist in CreateAB");
            return;
        }

        if (currentWingId != 0)
        {
            PlayerAndEquipModel oldWingClothMdoel = SystemManager.database.GetPlayerModel(currentWingId);
            // currentWingId is cleared only when both the old wing model and the bind transform
            // are found. Otherwise the old id is kept.
            if(oldWingClothMdoel != null && characterGene.partBindTransform != null)
            {
                characterGene.DestroyPartObject("addon_wing", oldWingClothMdoel.bundlelName);
                currentWingId = 0;
            }

        }

        if (clothMdoel.relatedEquip != 0)
        {
            PlayerAndEquipModel wingClothMdoel = SystemManager.database.GetPlayerModel(clothMdoel.relatedEquip);
            
            if(wingClothMdoel == null) 
            {
                Debug.LogWarning(" no model avatar id ="+clothMdoel.relatedEquip);
                return;
            }

            if(wingClothMdoel.bindPoint == "addon_wing")
            {
                currentWingId = wingClothMdoel.id;
            }

            characterGene.ChangePartSimple(clothMdoel.relatedEquip, true, SetUpRenderQueue);
        }
    }

    /// <summary>
    /// Defers the call while the gene is loading. Otherwise it attaches the part and refreshes the
    /// render queue through the callback.
    /// </summary>
    public void ChangeWeapon(int weaponid)
    {
        if(!characterGene.isDone)
        {
            guiModelWpnAction = () => { ChangeWeapon(weaponid); };
            return;
        }

        characterGene.ChangePartSimple(weaponid, true, SetUpRenderQueue);
    }

    /// <summary>
    /// Removes the tracked wing by bundle name under addon_wing, then attaches the new one.
    /// currentWingId is set to the new id without checking its bind point.
    /// </summary>
    public void ChangeWing(int Wingid)
    {
        if (!characterGene.isDone)
        {
            guiModelWingAction = () => { ChangeWing(Wingid); };
            return;
        }
        if (currentWingId != 0)
        {
            PlayerAndEquipModel oldWingClothMdoel = SystemManager.database.GetPlayerModel(currentWingId);
            if (oldWingClothMdoel != null && characterGene.partBindTransform != null)
            {
                characterGene.DestroyPartObject("addon_wing", oldWingClothMdoel.bundlelName);
                currentWingId = 0;
            }

        }

        characterGene.ChangePartSimple(Wingid,true,SetUpRenderQueue);
        currentWingId = Wingid;
    }

    /// <summary>
    /// The level is capped at 40 before both the deferral and the lookup, so level 55 in camp 2
    /// reads key "eff_40_2". The looked-up text must split on '_' into exactly two parts: a state
    /// id and an effect id. Any other shape, or an effect id of 0, adds nothing. The old effect is
    /// destroyed before the lookup, so a failed lookup leaves no effect.
    /// </summary>
    public void AddWuxunEffectToModel(int level, int camp)
    {
        int lvl = level <= 40 ? level : 40;
        if (!characterGene.isDone)
        {
            guiModelWuxunAction = () => { AddWuxunEffectToModel(lvl, camp); };
            return;
        }
        if (wuxunEffect != null)
        {
            GameObject.Destroy(wuxunEffect);
        }

        if (characterGene == null)
        {
            return;
        }
        string id = string.Empty;
        id = SystemManager.database.GetLanguagePark("nobility_name","eff_" + lvl + "_" + camp);
        int effid = 0;
        int statesid = 0;
        string[] ids;
        if(!string.IsNullOrEmpty(id))
        {
            ids = id.Split('_');
            if(ids.Length == 2)
            {
               // Convert.ToInt32 throws if either part is not numeric.
               statesid = Convert.ToInt32(ids[0]);
               effid = Convert.ToInt32(ids[1]);
            }
        }
        if(effid == 0)
        {
            return;
        }        
        StateConfig config = SystemManager.database.GetStateConfig(statesid, effid);
        if(config == null)
        {
            return;
        }
        // Every particle entry with both a name and a parent bone is played. The callback destroys
        // the instance stored so far, so with several entries only the last one delivered is kept.
        foreach (var item in config.ParticleInfos)
        {
            if (!string.IsNullOrEmpty(item.effectName) && !string.IsNullOrEmpty(item.effectParentName))
            {
                GameObject newBindPart = GetBindParent(characterGene.partBindTransform, item.effectParentName);
                if (newBindPart != null && newBindPart.transform != null)
                {
                    GameManager.particle.PlayParticleWithName(item.effectName, 
                        newBindPart.transform,0, (GameObject partobj) => {
                        
                        if (wuxunEffect != null)
                        {
                            GameObject.Destroy(wuxunEffect);
                        }

                        wuxunEffect = partobj;
                        if(wuxunEffect != null)
                        {
                            // Resets the effect's scale to 1 so that it is not changed by the
                            // model's scale of about 120.
                            wuxunEffect.transform.localScale = Vector3.one;
                        }

                        NGUITools.SetLayer(wuxunEffect, 23);
                        SetUpRenderQueue();
                    });
                }
            }
        }
    }

    /// <summary>
    /// 添加强化特效
    /// </summary>
    public void AddForgeEffectToModel(int level, int camp)
    {
        // While loading, this is queued in its own action, separate from the wuxun effect.
        if (!characterGene.isDone)
        {
            guiModelForgeAction = () => { AddForgeEffectToModel(level, camp); };
            return;
        }
        if (ForgeEffect != null)
        {
            GameObject.Destroy(ForgeEffect);
        }

        if (characterGene == null)
        {
            return;
        }
        string id = string.Empty;
        id = SystemManager.database.GetLanguagePark("forge_name", "eff_" + level + "_" + camp);
        int effid = 0;
        int statesid = 0;
        string[] ids;
        if (!string.IsNullOrEmpty(id))
        {
            ids = id.Split('_');
            if (ids.Length == 2)
            {
                statesid = Convert.ToInt32(ids[0]);
                effid = Convert.ToInt32(ids[1]);
            }
        }
        if (effid == 0)
        {
            return;
        }
        StateConfig config = SystemManager.database.GetStateConfig(statesid, effid);
        if (config == null)
        {
            return;
        }
        foreach (var item in config.ParticleInfos)
        {
            if (!string.IsNullOrEmpty(item.effectName) && !string.IsNullOrEmpty(item.effectParentName))
            {
                GameObject newBindPart = GetBindParent(characterGene.partBindTransform, item.effectParentName);
                if (newBindPart != null && newBindPart.transform != null)
                {
                    GameManager.particle.PlayParticleWithName(item.effectName,
                        newBindPart.transform, 0, (GameObject partobj) =>
                         {
                             if (ForgeEffect != null)
                             {
                                 GameObject.Destroy(ForgeEffect);
                             }
                             ForgeEffect = partobj;
                             NGUITools.SetLayer(ForgeEffect, 23);
                             SetUpRenderQueue();
                         });
                }
            }
        }
    }

    /// <summary>
    /// Destroys the effect object but keeps the field. Unity's null comparison then treats the
    /// destroyed object as null in later checks.
    /// </summary>
    public void DeleteWuXEff()
    {
        if (wuxunEffect != null)
        {
            GameObject.Destroy(wuxunEffect);
        }
    }

    /// <summary>
    /// Looks up key "eff_&lt;grade&gt;_&lt;level&gt;" in the Guard_name table and applies the same
    /// two-part parsing as the wuxun effect.
    /// </summary>
    public void AddGuardEffectToModel(int grade, int level)
    {
        if (!characterGene.isDone)
        {
            guiModelGuardAction = () => { AddGuardEffectToModel(grade, level); };
            return;
        }
        if (GuardEffect != null)
        {
            GameObject.Destroy(GuardEffect);
        }

        if (characterGene == null)
        {
            return;
        }
        string id = string.Empty;
        id = SystemManager.database.GetLanguagePark("Guard_name", "eff_" + grade + "_" + level);
        int effId = 0;
        int statesid = 0;
        string[] ids;
        if (!string.IsNullOrEmpty(id))
        {
            ids = id.Split('_');
            if (ids.Length == 2)
            {
                statesid = Convert.ToInt32(ids[0]);
                effId = Convert.ToInt32(ids[1]);
            }
        }
        if (effId == 0)
        {
            return;
        }
        StateConfig config =  SystemManager.database.GetStateConfig(statesid, effId);
        if (config == null)
        {
            return;
        }
        foreach (var item in config.ParticleInfos)
        {
            if(!string.IsNullOrEmpty(item.effectName) && !string.IsNullOrEmpty(item.effectParentName))
            {
                GameObject newBindPart = GetBindParent(characterGene.partBindTransform, item.effectParentName);
                if (newBindPart != null && newBindPart.transform != null)
                {
                    GameManager.particle.PlayParticleWithName(item.effectName,
                        newBindPart.transform, 0, (GameObject partobj) =>
                        {
                            if (GuardEffect != null)
                            {
                                GameObject.Destroy(GuardEffect);
                            }

                            GuardEffect = partobj;
                            GuardEffect.transform.localScale = Vector3.one;
                            NGUITools.SetLayer(GuardEffect, 23);
                            SetUpRenderQueue();
                        });
                }
            }
        }
    }

    /// <summary>
    /// Wraps PartBindTransform.GetBindParent so that a missing bind transform or a missing bone
    /// both return null instead of a Transform.
    /// </summary>
    public static GameObject GetBindParent(PartBindTransform bindTrans,string name)
    {
        if (bindTrans == null)
        {
            return null;
        }
        Transform trans = bindTrans.GetBindParent(name);
        if (trans == null)
        {
            return null;
        }
        return trans.gameObject;
    }


    /// <summary>
    /// Timers and this component's own coroutines stop when it is disabled. A pending spawn runs
    /// on the asset manager and still finishes while hidden, so the model is there when shown
    /// again; it is stopped only in OnDestroy.
    /// </summary>
    void OnDisable()
    {
        DeleteFunnyIdleIdleTimer();
        StopAllCoroutines();
    }

    /// <summary>
    /// Stops the spawn coroutines on the asset manager only while that manager still exists, then
    /// drops the references to the model and animator.
    /// </summary>
    void OnDestroy()
    {
        DeleteFunnyIdleIdleTimer();
        StopAllCoroutines();
        if (GameManager.assetBundleNew != null)
        {
            for (int i = 0; i < spawnRoutines.Count; i++)
            {
                if (spawnRoutines[i] != null)
                {
                    GameManager.assetBundleNew.StopCoroutine(spawnRoutines[i]);
                }
            }
        }
        spawnRoutines.Clear();
        this.modelObj = null;
        this.animator = null;
        this.wuxunEffect = null;
    }

    void LateUpdate()
    {
        if (Time.realtimeSinceStartup - cacheRendTime > 1f)
        {
            cacheRendTime = Time.realtimeSinceStartup;
            
        }
    }

    void Update()
    {
        UpdateAnimationState();
    }

    /// <summary>
    /// During a transition it tracks the target state's hash, otherwise the current state's hash.
    /// When the tracked hash changes, ActChange sets Action back to -1, so a value set by SetAction
    /// or PlayShowAnim lasts only until the animator moves into a new state.
    /// </summary>
    void UpdateAnimationState()
    {
        if (animator == null) return;
        AnimatorStateInfo info = animator.GetCurrentAnimatorStateInfo(0);
        AnimatorStateInfo infoNext = animator.GetNextAnimatorStateInfo(0);
        AnimatorTransitionInfo infoTran = animator.GetAnimatorTransitionInfo(0);
        if (animator.IsInTransition(0))
        {
            if (preStateHashId != infoNext.fullPathHash)
            {
                ActChange(infoNext.fullPathHash);

            }
        }
        else
        {
            if (preStateHashId != info.fullPathHash)
            {
                ActChange(info.fullPathHash);
            }
        }
    }

    /// <summary>
    /// Stores the hash first, so the reset happens once per state change and not on every frame.
    /// </summary>
    private void ActChange(int nextHashid)
    {
        preStateHashId = nextHashid;
        animator.SetInteger(Const.ParamHash_Action, -1);
    }

    void PlayShowAnim()
    {
        if (animator != null)
        {
            animator.SetInteger(Const.ParamHash_Action, 10000);
        }
    }

    /// <summary>
    /// Stops the Speed parameter, cancels pending timers, then schedules the special idle.
    /// Random.Range with integers excludes the upper bound, so the delay is 6 to 9 whole seconds. A
    /// roll of 7, for example, becomes 7000 ms.
    /// </summary>
    void RoleStartIde() //指定一个随机时间播放一次特殊待机.
    {
        if (animator != null && animator.isActiveAndEnabled)
        {
            animator.SetFloat(Const.ParamHash_Speed, 0.0f);
            DeleteFunnyIdleIdleTimer();
            int TimeInterval = UnityEngine.Random.Range(6, 10);
            funnyIdleTimer = FrameTimerHeap.AddTimer((uint)TimeInterval * 1000, 0, () =>
            {
                RoleStartFunnyIdle();
            });
        }
    }

    public void SetAction(int id)
    {
        if (animator != null)
        {
            animator.SetInteger(Const.ParamHash_Action, id);
        }
    }

    /// <summary>
    /// The timer id is cleared because this timer has just fired. The state length is read before
    /// Action is set to 35, so the follow-up delay is the length of the state playing at that
    /// moment. A 2.5 s state, for example, gives 2500 ms before RoleStartIde restarts the cycle.
    /// </summary>
    void RoleStartFunnyIdle()
    {
        funnyIdleTimer = 0;
        if (animator == null || !animator.gameObject.activeInHierarchy)
        {
            return;
        }

        float interval = animator.GetCurrentAnimatorStateInfo(0).length;
        idleTimer = FrameTimerHeap.AddTimer((uint)(interval * 1000), 0, () =>
        {
            if (animator != null)
            {
                RoleStartIde();
            }
        });
        animator.SetInteger(Const.ParamHash_Action, 35);
    }

    void PlayIdleAnim()
    {
        if (animator != null && animator.isActiveAndEnabled)
        {
            animator.SetInteger(Const.ParamHash_Action, 88);
        }
    }

    /// <summary>
    /// Deletes each pending timer and zeroes its id, so calling this again is harmless.
    /// </summary>
    void DeleteFunnyIdleIdleTimer()
    {
        if (funnyIdleTimer != 0)
        {
            FrameTimerHeap.DelTimer(funnyIdleTimer);
            funnyIdleTimer = 0;
        }

        if (idleTimer != 0)
        {
            FrameTimerHeap.DelTimer(idleTimer);
            idleTimer = 0;
        }
    }

    /// <summary>
    /// Picks the last active draw call belonging to the panel, because the loop keeps overwriting
    /// uiDraw. If that panel's draw calls have final queues 3000 and 3001, every material under
    /// modelParent gets 3002. It returns without changes when there is no panel or the panel has no
    /// active draw call yet.
    /// </summary>
    public void SetUpRenderQueue()
    {
        if (modelParent != null && modelParent.gameObject.activeSelf)
        {
            UIDrawCall uiDraw = null;
            if (cachePanel == null)
            {
                UIPanel uiPane = NGUITools.FindInParents<UIPanel>(modelParent);
                if (uiPane == null)
                {
                    return;
                }
                cachePanel = uiPane;
            }
            
            for (int i = 0; i < UIDrawCall.activeList.size; ++i)
            {
                if (UIDrawCall.activeList[i].panel == cachePanel)
                {
                    uiDraw = UIDrawCall.activeList[i];
                }                
            }

            if (uiDraw == null)
            {
                return;
            }
            int rankIndex = uiDraw.finalRenderQueue;
            SkinnedMeshRenderer[] skinneds = modelParent.GetComponentsInChildren<SkinnedMeshRenderer>();
            foreach (SkinnedMeshRenderer skin in skinneds)
            {
                // Sets every material on a skinned renderer. Plain meshes and particle renderers
                // below only set their main material.
                for (int i = 0; i < skin.materials.Length; ++i)
                    skin.materials[i].renderQueue = rankIndex + 1;
            }
            MeshRenderer[] meshRenderers = modelParent.GetComponentsInChildren<MeshRenderer>();
            foreach (MeshRenderer mesh in meshRenderers)
            {
                mesh.material.renderQueue = rankIndex + 1;
            }
            ParticleRenderer[] particleRenderers = modelParent.GetComponentsInChildren<ParticleRenderer>();
            foreach (ParticleRenderer particle in particleRenderers)
            {
                particle.material.renderQueue = rankIndex + 1;
            }
            ParticleSystem[] particleSystems = modelParent.GetComponentsInChildren<ParticleSystem>();
            foreach (ParticleSystem particleSystem in particleSystems)
            {
                particleSystem.GetComponent<Renderer>().material.renderQueue = rankIndex + 1;
            }
        }
    }
}

/*
 * Tracks which equipment model is attached at each bind point of a character and drives a
 * CharacterGene to attach, swap and remove those parts, along with body cloth, wing, head colour
 * and weapon particle effects. SetEntityScript must run first: it stores the controller, adopts
 * that controller's CharacterGene if none is set, and replays the owner's equipment list through
 * the controller's AddShowEquip. The Add and Remove entry points turn an item template id into a
 * model id, or use the id itself for fashion items given a position. They then call
 * ChangeEquipPart or RemoveEquipPart, which also handle the model's related part.
 * equipsModelCache, currentClothId and currentWingId are the shared state that turns repeat calls
 * into no-ops and lets load callbacks throw away stale results. Weapon effects load in a
 * coroutine, and the effect name fields decide whether a finished load is still wanted.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Sprite = UnityEngine.Sprite;
using Nordarix.Protobuf;
using XLua;
using AssetBundles;
using System;

namespace Nordarix
{

    public class EquipModelMgr
    {
        /// <summary>
        /// Receives every part change; if it is still null, SetEntityScript copies it from the
        /// controller, and Hide/Show fall back to the first skinned renderer when it is absent.
        /// </summary>
        public CharacterGene characterGene;
        /// <summary>
        /// Set from the loaded wing's children in WingModelLoadReady, cleared when that wing is
        /// replaced, and read by SetMoveSpeed.
        /// </summary>
        public Animator wingAnimator;
        BaseController inst;
        /// <summary>
        /// Maps a bind point name to the model id attached there; 0 means RemoveEquipPart cleared
        /// it, and a missing key reads as 0 through TryGetValue.
        /// </summary>
        Dictionary<string, int> equipsModelCache = new Dictionary<string, int>();
        /// <summary>
        /// A null controller is logged and ignored, keeping the previous one; an existing
        /// characterGene is kept, and RefreshEquips runs at once, so the controller's attribute
        /// data must already be filled.
        /// </summary>
        public void SetEntityScript(BaseController es)
        {
            if (es == null)
            {
                Debug.LogError("es is null");
                return;
            }
            inst = es;

            if (characterGene == null)
            {
                characterGene = es.characterGene;
            }
            RefreshEquips();
        }
        /// <summary>
        /// Chooses the equipment source by object type: the main player's list from PlayerManager,
        /// a remote player's from RemotePlayerInfo, and a monster or boss's from its show info; any
        /// other type shows nothing.
        /// </summary>
        public void RefreshEquips()
        {
            if (inst.ObType == ObjectType.MajorCharacter)
            {

                // No equipment list for the main player means nothing is shown.
                List<EquipInfo> infos = PlayerManager.characterInfo.eqp;
                if (infos == null)
                {
                    return;
                }
                for (int i = 0; i < infos.Count; i++)
                {
                    inst.AddShowEquip(infos[i].tpid, false);
                }
            }
            else if (inst.ObType == ObjectType.RemoteCharacter)
            {
                List<EquipInfo> infos = inst.components.attr.RemotePlayerInfo.eqp;
                for (int i = 0; i < infos.Count; i++)
                {
                    inst.AddShowEquip(infos[i].tpid, false);
                }
            }
            else if (inst.ObType == ObjectType.Monster || inst.ObType == ObjectType.Boss)
            {
                // Monsters may carry no show info, so both levels are checked before reading the
                // id list.
                if (inst.components.attr.monsterInfo.showinfo != null && inst.components.attr.monsterInfo.showinfo.eqp != null)
                {
                    List<uint> list = inst.components.attr.monsterInfo.showinfo.eqp;
                    for (int i = 0; i < list.Count; i++)
                    {
                        inst.AddShowEquip(list[i], false);
                    }
                }
            }
        }

        /// <summary>
        /// Fashion is always allowed; otherwise the swap is refused when the currently worn id is
        /// in the configured avatar list for the position (WPNR reads the equip list, COAT the coat
        /// list), e.g. currentid 0 passes unless 0 is in that list.
        /// </summary>
        public bool CanReplaceEquip(uint currentid, int pos, bool isFashion)
        {
            List<uint> list = null;
            if (pos == (int)Nordarix.Protobuf.EQUIP_POSITION.EQU_POS_WPNR)
            {
                list = CfgDatabase.clientGeneralConfig.getCloakEquAvatarList();
            }
            else if (pos == (int)Nordarix.Protobuf.EQUIP_POSITION.EQU_POS_COAT)
            {
                list = CfgDatabase.clientGeneralConfig.getCloakCoatAvatarList();
            }

            // 如果是时装 直接穿上
            if (isFashion)
            {
                return true;
            }

            //不是时装  且之前有时装 则不允许更换
            if (list.Contains(currentid))
            {
                return false;
            }
            return true;

        }

        // 穿 翅膀 or  魔导器武器(法杖、披风)
        // isFashion:true  为时装 false为常规装备
        public void AddWeaponWing(uint tpid, bool isFashion = false, int fashioPos = -1)
        {
            // Normal items take their position from config, while fashion items pass fashioPos,
            // which overrides it; the position only decides whether to continue, since the attach
            // point comes from the model's bindPoint.
            int pos = CfgDatabase.svrItemConfig.getEqpPosByTpid(tpid);
            if (pos == -1 && fashioPos == -1)
            {
                return;
            }
            // 时装 的话这个值就传进来了
            if (fashioPos != -1)
            {
                pos = fashioPos;
            }
            // For normal items the model id is the configured avatar; for fashion the tpid itself
            // is the model id, e.g. fashioPos 5 and tpid 3001 give id 3001 whatever config says.
            int id = CfgDatabase.svrItemConfig.getEqpAvatarByTpid(tpid);
            if (id == -1 && fashioPos == -1)
            {
                return;
            }
            if (fashioPos != -1)
            {
                id = (int)tpid;
            }
            
            if (inst != null && inst.CoreModel != null)
            {
                PlayerAndEquipModel equitModel = SystemManager.database.GetPlayerModel(id);
                if (equitModel == null)
                {
                    return;
                }
                // The related part is attached only when the main part actually changed, and it
                // uses the same fashion flag and the weapon replacement check.
                if (ChangeEquipPart(equitModel.bindPoint, id, isFashion, true) && equitModel.relatedEquip != 0)
                {
                    PlayerAndEquipModel relatedModel = SystemManager.database.GetPlayerModel(equitModel.relatedEquip);
                    if (relatedModel != null)
                    {
                        ChangeEquipPart(relatedModel.bindPoint, equitModel.relatedEquip, isFashion, true);
                    }
                }
            }
        }

        //穿 衣服 or 披风
        // isFashion:true  为时装 false为常规装备
        public void AddCloth(uint tpid, bool isFashion = false, int fashioPos = -1)
        {
            // Only the coat position has an effect here; any other position falls through without
            // change.
            int pos = CfgDatabase.svrItemConfig.getEqpPosByTpid(tpid);
            if (pos == -1 && fashioPos == -1)
            {
                return;
            }
            // 时装 的话这个值就传进来了
            if (fashioPos != -1)
            {
                pos = fashioPos;
            }
            if (pos == (int)Nordarix.Protobuf.EQUIP_POSITION.EQU_POS_COAT)       // C1 披风
            {
                int id = CfgDatabase.svrItemConfig.getEqpAvatarByTpid(tpid);
                if (id == -1 && fashioPos == -1)
                {
                    return;
                }
                if (fashioPos != -1)
                {
                    id = (int)tpid;
                }
              
                if (inst != null && inst.CoreModel != null)
                {
                    ChangeBodyCloth(id, isFashion);
                }
            }
        }

        /// <summary>
        /// Same path as AddWeaponWing but takes a model id directly and is never fashion, so
        /// CanReplaceEquip can refuse it.
        /// </summary>
        public void AddWingOrMaigcWeapon(int avatar)
        {
            if (inst != null && inst.CoreModel != null)
            {
                PlayerAndEquipModel equitModel = SystemManager.database.GetPlayerModel(avatar);
                if (equitModel == null)
                {
                    return;
                }
                if (ChangeEquipPart(equitModel.bindPoint, avatar, false, true) && equitModel.relatedEquip != 0)
                {
                    PlayerAndEquipModel relatedModel = SystemManager.database.GetPlayerModel(equitModel.relatedEquip);
                    if (relatedModel != null)
                    {
                        ChangeEquipPart(relatedModel.bindPoint, equitModel.relatedEquip, false, true);
                    }
                }
            }
        }

        /// <summary>
        /// RemoveEquipPart ignores a bind point whose cached id differs, so removing a model that
        /// is not worn changes nothing.
        /// </summary>
        public void RemoveWingAndMagicWeapon(int avatar)
        {
            if (inst != null && inst.CoreModel != null)
            {
                PlayerAndEquipModel equitModel = SystemManager.database.GetPlayerModel(avatar);
                if (equitModel == null)
                {
                    return;
                }
                RemoveEquipPart(equitModel.bindPoint, avatar);
                if (equitModel.relatedEquip != 0)
                {
                    PlayerAndEquipModel relatedModel = SystemManager.database.GetPlayerModel(equitModel.relatedEquip);
                    if (relatedModel != null)
                    {
                        RemoveEquipPart(relatedModel.bindPoint, equitModel.relatedEquip);
                    }
                }
            }
        }

        /// <summary>
        /// Coat model set by ChangeBodyCloth, 0 when none; equal ids make ChangeBodyCloth a no-op
        /// and unequal ones make RemoveBodyCloth a no-op.
        /// </summary>
        int currentClothId = 0;
        /// <summary>
        /// Model at addon_wing; WingModelLoadReady compares against it to drop loads that finished
        /// after a newer wing was requested.
        /// </summary>
        int currentWingId = 0;

        /// <summary>
        /// Clears the cache and references only; SetEntityScript has to run again before the other
        /// methods dereference inst or characterGene.
        /// </summary>
        public void Destroy()
        {
            equipsModelCache.Clear();
            this.inst = null;
            this.characterGene = null;
            this.wingAnimator = null;
        }

        /// <summary>
        /// Either weapon hand position removes the weapon model and its related part, and the coat
        /// position removes the body cloth; a position of -1 from config matches neither branch.
        /// </summary>
        public void RemoveWeaponAndCloth(uint tpid, int fashioPos = -1)
        {
            int pos = CfgDatabase.svrItemConfig.getEqpPosByTpid(tpid);
            // 时装 的话这个值就传进来了
            if (fashioPos != -1)
            {
                pos = fashioPos;
            }
            if (pos == (int)Nordarix.Protobuf.EQUIP_POSITION.EQU_POS_WPNR || pos == (int)Nordarix.Protobuf.EQUIP_POSITION.EQU_POS_WPNL /*(输出服上武器为l 有些武器为R 所以  rl都可)*/)       // 武器
            {
                int id = CfgDatabase.svrItemConfig.getEqpAvatarByTpid(tpid);
                if (fashioPos != -1)
                {
                    id = (int)tpid;
                }
                if (inst != null && inst.CoreModel != null)
                {
                    PlayerAndEquipModel equitModel = SystemManager.database.GetPlayerModel(id);
                    if (equitModel == null)
                    {
                        return;
                    }
                    RemoveEquipPart(equitModel.bindPoint, id);
                    if (equitModel.relatedEquip != 0)
                    {
                        PlayerAndEquipModel relatedModel = SystemManager.database.GetPlayerModel(equitModel.relatedEquip);
                        if (relatedModel != null)
                        {
                            RemoveEquipPart(relatedModel.bindPoint, equitModel.relatedEquip);
                        }
                    }
                }
            }
            if (pos == (int)Nordarix.Protobuf.EQUIP_POSITION.EQU_POS_COAT)       // C1 披风
            {
                int id = CfgDatabase.svrItemConfig.getEqpAvatarByTpid(tpid);
                if (fashioPos != -1)
                {
                    id = (int)tpid;
                }
                if (inst != null && inst.CoreModel != null)
                {
                    RemoveBodyCloth(id);
                }
            }
        }

        /// <summary>
        /// Setting the same id again is a no-op; when the new cloth has no related part, the
        /// current wing is removed unless a wing is active or flagged as worn in the owner's data.
        /// </summary>
        public void ChangeBodyCloth(int clothid, bool isfashion)
        {
            if (currentClothId == clothid)
            {
                return;
            }

            // The old cloth id is checked against the coat avatar list, so a non-fashion cloth
            // cannot replace one that is in that list.
            if (!CanReplaceEquip((uint)currentClothId, (int)Nordarix.Protobuf.EQUIP_POSITION.EQU_POS_COAT, isfashion))
            {
                return;
            }

            // The id is recorded and the body changed before the model lookup, so a missing model
            // row still changes the body but attaches no related part.
            currentClothId = clothid;
            characterGene.ChangeBodyCloth(clothid);
            PlayerAndEquipModel model = SystemManager.database.GetPlayerModel(clothid);
            if (model == null)
            {
                return;
            }
            if (model.relatedEquip != 0)
            {
                PlayerAndEquipModel relateModel = SystemManager.database.GetPlayerModel(model.relatedEquip);
                if (relateModel == null)
                {
                    return;
                }
                // Passing isWpn false skips the replacement check for the cloth's related part.
                ChangeEquipPart(relateModel.bindPoint, model.relatedEquip, false, false);
            }
            else if (currentWingId != 0 && (inst.components.attr.mBaseAttrib.edu_wing == null || inst.components.attr.mBaseAttrib.edu_wing.is_active == false) && (inst.components.attr.mBaseAttrib.wing_info == null || inst.components.attr.mBaseAttrib.wing_info.wear_flag != 1))
            {
                RemoveEquipPart("addon_wing", currentWingId);
            }
        }

        /// <summary>
        /// Acts only on the cloth currently worn and resets the id to 0 before the body change; the
        /// related part is removed through RemoveEquipPart, which checks its own cached id.
        /// </summary>
        public void RemoveBodyCloth(int clothid)
        {
            if (currentClothId != clothid)
            {
                return;
            }
            currentClothId = 0;
            characterGene.RemoveBodyCloth(clothid);
            PlayerAndEquipModel model = SystemManager.database.GetPlayerModel(clothid);
            if (model == null)
            {
                return;
            }
            if (model.relatedEquip != 0)
            {
                PlayerAndEquipModel relateModel = SystemManager.database.GetPlayerModel(model.relatedEquip);
                if (relateModel == null)
                {
                    return;
                }
                RemoveEquipPart(relateModel.bindPoint, model.relatedEquip);
            }
        }
        /// <summary>
        /// Writes one colour into every skinned renderer's own material; config channels are
        /// 0-255, so 255 maps to 1.0 and 128 to about 0.5.
        /// </summary>
        public void ChangeHeadColor(int job, int headColorKind)
        {
            HeadColorConifg config = SystemManager.database.GetHeadColor(job, headColorKind);
            if (config == null)
            {
                return;
            }
            if (inst != null && inst.cacheModelInfo != null)
            {
                for (int i = 0; i < inst.cacheModelInfo.skinnedMeshRenders.Length; i++)
                {
                    // Each renderer has its own try, so a failing one is logged and the rest still
                    // get the colour.
                    try
                    {
                        // material gives this renderer its own instance, so the change reaches
                        // only this character.
                        Material material = inst.cacheModelInfo.skinnedMeshRenders[i].material;

                        if (material != null)
                        {
                            material.SetColor("_PartColor", new Color(config.Color_r / 255f, config.Color_g / 255f, config.Color_b / 255f, config.Color_alpha / 255f));
                        }
                    }
                    catch (Exception e)
                    {
                        Debug.LogError("change headclor error" + e);
                    }
                }
            }

        }

        /// <summary>
        /// Needs the cached id at the bind point to equal modelid; the cache is zeroed before the
        /// gene check, so without a gene or bind transforms the slot reads empty but no object is
        /// destroyed. A wing also clears currentWingId and is destroyed by bundle name, while other
        /// parts are destroyed by bind point alone.
        /// </summary>
        public void RemoveEquipPart(string bindpoint, int modelid)
        {
            int id;
            if (!equipsModelCache.TryGetValue(bindpoint, out id))
            {
                return;
            }

            if (id != modelid)
            {
                return;
            }
            equipsModelCache[bindpoint] = 0;
            if (characterGene == null || characterGene.partBindTransform == null)
            {
                return;
            }
            if (bindpoint != "addon_wing")
            {
                characterGene.DestroyPartObject(bindpoint);
            }
            else
            {
                currentWingId = 0;
                PlayerAndEquipModel equitModel = SystemManager.database.GetPlayerModel(modelid);
                if (equitModel != null)
                {
                    characterGene.DestroyPartObject(bindpoint, equitModel.bundlelName);
                }
            }
        }
       
        /// <summary>
        /// Returns true only when it started loading a new model; model id 0 is refused, and a bind
        /// point never used reads as currentEquipId 0.
        /// </summary>
        public bool ChangeEquipPart(string bindpoint, int modelid, bool isfashion = false, bool isWpn = true)
        {
            if (modelid == 0)
            {
                return false;
            }
            
            int currentEquipId = 0;
            equipsModelCache.TryGetValue(bindpoint, out currentEquipId);

            // Both branches return false when the same model already sits at this bind point, so
            // re-equipping is a no-op.
            if (bindpoint == "addon_lefthand" || bindpoint == "addon_righthand")
            {
                if (currentEquipId == modelid && modelid != 0)
                {
                    return false;
                }
            }
            else
            {
                if (currentEquipId == modelid)
                {
                    return false;
                }
            }

            // The check always uses the WPNR list, with whatever id currently sits at this bind
            // point.
            if (isWpn)
            {
                if (!CanReplaceEquip((uint)currentEquipId, (int)Nordarix.Protobuf.EQUIP_POSITION.EQU_POS_WPNR, isfashion))
                {
                    return false;
                }
            }

            // When the database has a row for the current id, it and its related part are removed
            // before the new id is cached; with no row nothing is removed.
            PlayerAndEquipModel equitModel = SystemManager.database.GetPlayerModel(currentEquipId);
            if (equitModel != null)
            {
                RemoveEquipPart(bindpoint, currentEquipId);
                if (equitModel.relatedEquip != 0)
                {
                    PlayerAndEquipModel relatedModel = SystemManager.database.GetPlayerModel(equitModel.relatedEquip);
                    if (relatedModel != null)
                    {
                        RemoveEquipPart(relatedModel.bindPoint, equitModel.relatedEquip);
                    }
                }
            }
            // Caching before the load finishes makes a repeat call during loading a no-op and lets
            // WingModelLoadReady spot stale loads.
            equipsModelCache[bindpoint] = modelid;

            // The previous wing object is destroyed by bundle name and its animator dropped; if
            // RemoveEquipPart above already zeroed currentWingId, this is skipped.
            if (bindpoint == "addon_wing" && currentWingId != 0)
            {
                PlayerAndEquipModel wingModel = SystemManager.database.GetPlayerModel(currentWingId);
                if (wingModel != null)
                {
                    characterGene.DestroyPartObject(bindpoint, wingModel.bundlelName);
                    this.wingAnimator = null;
                }
            }
            // A wing reports to WingModelLoadReady and the left hand to WeaponModelLoadReady for
            // effects; the right hand and all other points go to OtherEquipModelLoadReady.
            if (bindpoint == "addon_wing")
            {
                currentWingId = modelid;
                characterGene.ChangePart(modelid, false, WingModelLoadReady, false);
            }
            else if (bindpoint == "addon_lefthand")
            {
                characterGene.ChangePart(modelid, false, (id, obj, bindname) => { WeaponModelLoadReady(obj); }, true);
            }
            else
            {
                characterGene.ChangePart(modelid, false, OtherEquipModelLoadReady, true);
            }
            return true;
        }

        /// <summary>
        /// Passing true forces both weapon effects to rebuild on the newly loaded weapon.
        /// </summary>
        private void WeaponModelLoadReady(GameObject weaponModel)
        {
            if (weaponModel == null)
            {
                return;
            }
            RefreshWpnEff(true, weaponModel.transform);
        }

        /// <summary>
        /// Only checks its inputs and returns; it takes no action on the loaded object.
        /// </summary>
        private void OtherEquipModelLoadReady(int modelid, GameObject obj, string bindPoint)
        {
            if (obj == null || obj.transform == null)
            {
                return;
            }

            if (inst == null)
            {
                return;
            }
        }

        private void WingModelLoadReady(int modelid, GameObject obj, string bindPoint)
        {
            if (obj == null || obj.transform == null)
            {
                return;
            }

            if (inst == null)
            {
                return;
            }

            // Drops a stale load: request wing 10 then wing 20, and when 10 arrives currentWingId
            // is 20, so 10's object is destroyed.
            if (currentWingId != modelid)
            {
                Object.Destroy(obj);
                return;
            }

            Transform equipmentTransform = obj.transform;


            if (equipmentTransform != null)
            {
                equipmentTransform.gameObject.SetActive(true);
                // The first Animator found under the wing is what SetMoveSpeed drives.
                this.wingAnimator = equipmentTransform.GetComponentInChildren<Animator>();

                // If the controller lost its components or cached model data during the load, the
                // wing object is destroyed.
                if (inst == null || inst.components == null || inst.cacheModelInfo == null || inst.cacheModelInfo.equipBindTransform == null)
                {
                    Object.Destroy(obj);
                    return;
                }
            }
            else
            {
                Debug.LogWarning("normal model child is not find. " + modelid + obj.name);
            }
        }

        #region MagicWeapon isStopFlag相关
        //设置法宝的速度
        public void SetMoveSpeed(float speed)
        {
            // Writes the Speed parameter only when the wing animator exists and is active and
            // enabled.
            if (this.wingAnimator != null && this.wingAnimator.isActiveAndEnabled)
            {
                this.wingAnimator.SetFloat("Speed", speed);
            }
        }
        #endregion

        #region 隐藏显示主角相关

        /// <summary>
        /// Without a gene only the first skinned renderer is disabled; Show mirrors this.
        /// </summary>
        public void Hide()
        {
            if (characterGene != null)
            {
                characterGene.Show(false);
            }
            else
            {
                inst.cacheModelInfo.skinnedMeshRenders[0].enabled = false;
            }
        }

        public void Show()
        {
            if (characterGene != null)
            {
                characterGene.Show(true);
            }
            else
            {
                inst.cacheModelInfo.skinnedMeshRenders[0].enabled = true;
            }
        }

        /// <summary>
        /// Hides the arm and both hand parts only; wing and body cloth stay visible, and ShowEquips
        /// undoes this.
        /// </summary>
        public void HideEquips()
        {
            characterGene.ShowPart("addon_arm", false);
            characterGene.ShowPart("addon_lefthand", false);
            characterGene.ShowPart("addon_righthand", false);
        }


        /// <summary>
        /// 根据配置表的bone点,控制显示隐藏
        /// </summary>
        public void HideOrShowEquip(string bindpoint, bool isShow)
        {
            characterGene.ShowPartChild(bindpoint, isShow);
        }

        public void ShowEquips()
        {
            characterGene.ShowPart("addon_arm", true);
            characterGene.ShowPart("addon_lefthand", true);
            characterGene.ShowPart("addon_righthand", true);
        }
        #endregion


        /// <summary>
        /// Collects career, weapon strengthen level and addition kind: the main player looks up the
        /// pack item whose tpid equals weapon_right_, a remote player uses the first WPNR entry,
        /// and a monster reads its template. Values stay 0 when missing data skips the lookup, and
        /// effects are then applied with zeros.
        /// </summary>
        public void RefreshWpnEff(bool isChangeWeapon, Transform weapon)
        {
            int carr = 0;
            int wpnlevel = 0;
            int fushukind = 0;
            if (inst != null && inst.components != null && inst.components.attr != null && inst.components.attr.mBaseAttrib != null)
            {
                if (inst.ObType == ObjectType.MajorCharacter)
                {
                    carr = PlayerManager.characterInfo.carr;
                    if (PlayerManager.bagPacks != null && PlayerManager.bagPacks.EquipmentPackIndexs != null)
                    {
                        // The break stops at the first match, and the enumerator is disposed after
                        // the loop either way.
                        var eu = PlayerManager.bagPacks.EquipmentPackIndexs.GetEnumerator();
                        while (eu.MoveNext())
                        {
                            if ((int)eu.Current.Value.info.tpid == PlayerManager.characterInfo.weapon_right_)
                            {
                                wpnlevel = (int)eu.Current.Value.info.flvl;
                                if (eu.Current.Value.info.addition_att != null)
                                {
                                    fushukind = (int)eu.Current.Value.info.addition_att.att_id;
                                }
                                break;
                            }
                        }
                        eu.Dispose();
                    }
                }
                else if (inst.ObType == ObjectType.RemoteCharacter)
                {
                    // Missing remote or monster data returns before either effect is touched.
                    if (inst.components.attr.RemotePlayerInfo == null)
                    {
                        return;
                    }
                    carr = (int)inst.components.attr.RemotePlayerInfo.carr;
                    List<EquipInfo> infos = inst.components.attr.RemotePlayerInfo.eqp;
                    for (int i = 0; i < infos.Count; i++)
                    {
                        int equipPos = CfgDatabase.svrItemConfig.getEqpPosByTpid(infos[i].tpid);
                        if (equipPos == (int)Nordarix.Protobuf.EQUIP_POSITION.EQU_POS_WPNR)
                        {
                            wpnlevel = (int)infos[i].flvl;
                            if (infos[i].addition_att != null)
                            {
                                fushukind = (int)infos[i].addition_att.att_id;
                            }
                            break;
                        }
                    }
                }
                else if (inst.ObType == ObjectType.Monster || inst.ObType == ObjectType.Boss)
                {
                    if (inst.components.attr.monsterTemplate == null)
                    {
                        return;
                    }
                    Monster info = inst.components.attr.monsterTemplate;
                    carr = info.monCarr;
                    fushukind = info.fushukind;
                    wpnlevel = info.wpnstronglevel;
                }
            }

            AddStrongWpnEffect(carr, wpnlevel, isChangeWeapon, weapon);
            AddFushuWpnEff(carr, fushukind, isChangeWeapon, weapon);

        }

        /// <summary>
        /// Skipped only when this is not a weapon change, an effect exists and the level is
        /// unchanged. Otherwise the old effect is destroyed, and an empty config name clears
        /// strongeffectname so a pending load is discarded.
        /// </summary>
        public void AddStrongWpnEffect(int carr, int level, bool ischangeweapon, Transform weapon = null)
        {
            if (ischangeweapon == false && strongwpneffect != null && currentStrongLevel == level)
            {
                return;
            }
            currentStrongLevel = level;
            if (strongwpneffect != null)
            {
                GameObject.Destroy(strongwpneffect);
            }
            string effname = CfgDatabase.clientGeneralConfig.GetStrongWpnEff(carr, level);
            if (string.IsNullOrEmpty(effname))
            {
                strongeffectname = null;
                return;
            }

            // With no weapon given, the first child under the addon_lefthand bind parent is used.
            if (weapon == null && inst != null && inst.components != null && inst.components.equipModelMgr != null && inst.cacheModelInfo.equipBindTransform != null)
            {
                Transform weaponParent = inst.cacheModelInfo.equipBindTransform.GetBindParent("addon_lefthand");
                if (weaponParent.childCount > 0)
                {
                    weapon = weaponParent.GetChild(0);
                }
            }

            if (weapon == null)
            {
                Debug.LogError("weapon  ==  null");
                return;
            }

            strongeffectname = effname;
            // The coroutine runs on the asset bundle manager's component; type 1 tells addwpneff
            // to compare against strongeffectname.
            GameManager.assetBundleNew.StartCoroutine(addwpneff(weapon, effname, 1));

        }

        public void AddFushuWpnEff(int carr, int Kind, bool ischangeweapon, Transform weapon = null)
        {
            // Unlike the strengthen path, the skip compares only the kind and does not require a
            // live effect.
            if (ischangeweapon == false && currentFushuKind == Kind)
            {
                return;
            }
            currentFushuKind = Kind;

            if (fushuspneffect != null)
            {
                GameObject.Destroy(fushuspneffect);
            }
            string effname = CfgDatabase.clientGeneralConfig.GetfushuWpnEff(carr, Kind);
            if (string.IsNullOrEmpty(effname))
                return;

            if (weapon == null && inst != null && inst.components != null && inst.components.equipModelMgr != null && inst.cacheModelInfo.equipBindTransform != null)
            {
                Transform weaponParent = inst.cacheModelInfo.equipBindTransform.GetBindParent("addon_lefthand");
                if (weaponParent.childCount > 0)
                {
                     weapon = weaponParent.GetChild(0);
                }
            }

            if (weapon == null)
            {
                Debug.LogError("weapon  ==  null");
                return;
            }

            fushueffectname = effname;
            GameManager.assetBundleNew.StartCoroutine(addwpneff(weapon, effname, 2));
        }
        #region 武器强化和附属特效
        /// <summary>
        /// Live strengthen effect object, destroyed before each rebuild; the name field below is
        /// the one a finished load must still match.
        /// </summary>
        GameObject strongwpneffect;  //强化
        public string strongeffectname;
        int currentStrongLevel = 0;


        /// <summary>
        /// Live addition effect object, handled the same way as the strengthen one with type 2.
        /// </summary>
        GameObject fushuspneffect;  //附属
        public string fushueffectname;
        int currentFushuKind = 0;
        #endregion

        /// <summary>
        /// Polls once per frame until the bundle is done, then keeps the object only if its name
        /// still equals the wanted name for its type; e.g. a level 3 effect whose name was replaced
        /// by the level 5 name before loading finished is destroyed.
        /// </summary>
        private IEnumerator addwpneff(Transform parent, string effname, int type)
        {
            if (parent == null || string.IsNullOrEmpty(effname))
            {
                yield break;
            }

            ABLoadInfo ab = GameManager.assetBundleNew.CreatParticleAB(effname, false);

            while (!ab.IsDone)
            {
                yield return null;
            }

            if (ab.objInst == null)
            {
                yield break;
            }

            GameObject particleobj = ab.GetObinstGo(); 
            if (particleobj == null)
            {
                yield break;
            }

            // The parent is a Unity object, so one destroyed while loading compares equal to null
            // here.
            if (parent == null)
            {
                Object.Destroy(particleobj);
                yield break;
            }
            if (type == 1)
            {
                if (effname.Equals(strongeffectname))
                {
                    strongwpneffect = particleobj;
                }
                else
                {
                    Object.Destroy(particleobj);
                    yield break;
                }
            }
            else if(type == 2)
            {
                if (effname.Equals(fushueffectname))
                {
                    fushuspneffect = particleobj;
                }
                else
                {
                    Object.Destroy(particleobj);
                    yield break;
                }
            }
            // Resetting the local transform puts the effect at the weapon's origin with no
            // rotation and unit scale.
            particleobj.transform.SetParent(parent);
            particleobj.transform.localEulerAngles = Vector3.zero;
            particleobj.transform.localPosition = Vector3.zero;
            particleobj.transform.localScale = Vector3.one;
            if (particleobj.activeSelf == false)
            {
                particleobj.SetActive(true);
            }
        }
    }
}

/*
 * Turns skill and state configuration into camera, particle, sound and damage-display effects on
 * characters. Camera work (shakes, view moves, camera curves) is looked up in
 * SystemManager.database and deferred through FrameTimerHeap timers by each config's own delay.
 * For skill effects, a Skill record is resolved first. Each SkillEffect is then placed on a named
 * bone found through GetBindPoint or GetBindParent on the character's cached PartBindTransform,
 * and handed to GameManager.particle and GameManager.audioManager. Hit and death entries inside a
 * Skill are played by the hit-effect methods rather than by PlaySkillEffect. Incoming hp-change
 * messages are split into timed DelayActPerformInfo entries appended to
 * PlayerManager.Instance.DelayActList.
 */
using System;
using Mogo.Util;
using System.Diagnostics;
using ThinksquirrelSoftware.Utilities;
using UnityEngine;
using Debug = UnityEngine.Debug;
public class SkillManager : MonoBehaviour
{
    /// <summary>
    /// Effect names that mark hit-reaction entries inside a Skill's data; PlayBCHittedEffect
    /// matches against these fields, while PlaySkillEffect compares the same text as literals.
    /// </summary>
    private static string name1 = "hit_01";
    private static string name2 = "hit_02";
	//播放摄像机效果
    public static void CameraEffect(SkillTemplate sk, bool isForEditor = false)
    {
        //抖动效果
        if (sk.ShakeType != 0)
        {
            // Up to three independent shakes can be scheduled; each is looked up and delayed on
            // its own, and zero means no shake in that slot.
            ShakeCamera(sk.ShakeType);
        }
        if (sk.ShakeType1 != 0)
        {
            ShakeCamera(sk.ShakeType1);
        }
        if (sk.ShakeType2 != 0)
        {
            ShakeCamera(sk.ShakeType2);
        }

        if (sk.CameraMoveType != 0)
        {
            CameraViewParamConfig cvconfig = null;            
            // An id with no matching config silently skips the camera move.
            if (SystemManager.database.cmViewParamCongfiglist.TryGetValue(sk.CameraMoveType,out cvconfig))
            {
                // The view change runs after StartDelay through the frame timer rather than
                // immediately, using the config captured by the closure.
                FrameTimerHeap.AddTimer((uint)cvconfig.StartDelay, 0, () =>
                {          
                    CameraController.Instance.ChangeCameraView(cvconfig.TargetView, cvconfig.ToSpeed, cvconfig.BackSpeed, cvconfig.ArriveStay, null, false);
                });
            }                                 
        }        
        if (sk.CameraCureveType != 0)
        {
            CameraCurve data = SystemManager.database.GetCameraCurve(sk.CameraCureveType);
            if (data != null)
            {
                // The curve starts after its own delay; isForEditor is passed through unchanged to
                // StartMoveCameraCurve.
                FrameTimerHeap.AddTimer((uint)data.delay, 0, () =>
                {
                    CameraController.Instance.StartMoveCameraCurve(data, isForEditor);
                });
            }
        }
    }

    /// <summary>
    /// 摄像机晃动
    /// </summary>
    /// <param name="index">配置表id</param>
    public static void ShakeCamera(int index)
    {
        // Zero is the "no shake" id, so it returns without logging the missing-config warning.
        if (index == 0)
        {
            return;
        }
        ShakeParamConfig shakeCfg = null;
        if (SystemManager.database.shakeParamConfigList.TryGetValue(index, out shakeCfg))
        {                        
            // All parameters are written to the single CameraShake.instance inside the timer
            // callback right before DoShake, so each scheduled shake applies its own settings when
            // it fires, even when several are pending.
            FrameTimerHeap.AddTimer((uint)shakeCfg.ShakeDelay, 0, () => {
                CameraShake.instance.distance = shakeCfg.Distance;
                CameraShake.instance.speed = shakeCfg.Speed;
                CameraShake.instance.shakeAmount = shakeCfg.ShakeAmount;
                CameraShake.instance.rotationAmount = shakeCfg.RotationAmount;
                CameraShake.instance.numberOfShakes = shakeCfg.ShakeNum;
                CameraShake.instance.decay = shakeCfg.Decay;
                CameraShake.instance.DoShake();
            });
        }
        else
        {
            Debug.LogWarning( index + " shake index is not find");
        }
    }
    /// <summary>
    /// 战斗中探探切换摄像机
    /// </summary>
    /// <param name="isChange"></param>
    public static void ChangeTaiTanCamera(bool isChange)
    {
        if (isChange)
        {
            // Switching in adds shake config 102 and moves the view vector from (-1.7, 9, -9) to
            // (-1.7, 11, -11); switching back restores the first vector without a shake.
            ShakeCamera(102);
            CameraController.Instance.SmoothChangeCameraView(new Vector3(-1.7f, 11, -11));
        }
        else
        {
            CameraController.Instance.SmoothChangeCameraView(new Vector3(-1.7f, 9, -9));
        }
    }
    /// <summary>
    /// 播放角色被击中特效
    /// </summary>
    /// <param name="es"></param>
    /// <param name="sk"></param>
    /// <param name="hittedLevel"></param>
    public static void PlayBCHittedEffect(BaseController es, Skill sk, int hittedLevel = 0)
    {
        // Entries are matched by name, and hittedLevel only matters when negative. In that case
        // both tests are true for every entry, so each effect of the skill is played once per
        // test.
        if (sk == null) return;    
        for (int i = 0; i < sk.data.Length; i++)
        {
            SkillEffect eff = sk.data[i];
            if (eff.name == name1 || hittedLevel < 0)//1级击中特效
            {                
		    	// startTime is zeroed so the entry is played with a start time of zero rather than
		    	// its configured one.
		    	eff.startTime = 0;
                PlaySkillHittedEffect(eff, es);
            }
            if (eff.name == name2 || hittedLevel < 0)//2级击中特效
            {
                eff.startTime = 0;
                PlaySkillHittedEffect(eff, es);                
            }
        }
    }
    /// <summary>
    /// 播放奔溃特效
    /// </summary>
    /// <param name="es"></param>
    /// <param name="sk"></param>
    /// <param name="dielevel"></param>
    public static void PlayBCDieEffect(BaseController es, Skill sk, int dielevel = 0)
    {
        if (sk == null) return;
        // Only entries named die_01 are played, each with its start time reset to zero.
        string filterName = "die_01";
        for (int i = 0; i < sk.data.Length; i++)
        {
            SkillEffect eff = sk.data[i];
            if (eff.name == filterName)
            {
                eff.startTime = 0;
                PlaySkillHittedEffect(eff, es);
            }
        }
    }
    /// <summary>
    /// 播放技能被击特效
    /// </summary>
    /// <param name="eff"></param>
    /// <param name="target"></param>
    private static void PlaySkillHittedEffect(SkillEffect eff, BaseController target)
    {
        // An entry with neither a particle nor a sound has nothing to play.
        if (string.IsNullOrEmpty(eff.particleName) && string.IsNullOrEmpty(eff.audioName))
        {
            return;
        }
        // The target must have components and a cached bind-transform set; any missing piece ends
        // the call quietly.
        if(target == null || target.components == null || target.cacheModelInfo == null || target.cacheModelInfo.equipBindTransform == null)
        {
            return;
        }
        PartBindTransform bindTrans = target.cacheModelInfo.equipBindTransform;
        GameObject targetBindPosition = null;
        if (target.MainObject == null)
        {
            return;
        }
        // The bone comes from the entry's targetCharacterPoint on the hit character; an unmapped
        // type or a missing bone yields null and nothing plays.
        targetBindPosition = SkillManager.GetBindPoint(bindTrans, eff.targetCharacterPoint);
        if (targetBindPosition == null)
        {
            return;
        }        
        // Only Positioned entries are played here; other move types are ignored on the hit path.
        if (eff.moveType == MoveType.Positioned)
        {
            if (!string.IsNullOrEmpty(eff.particleName))
            {
                // The particle is parented to the bone with the entry's offset and world flag; the
                // sound gets no parent, only the same offset.
                GameManager.particle.PlayParticleWithNameEx(eff.particleName, targetBindPosition.transform, eff.startTime, eff.offset,Vector3.zero,null,eff.isWorld,3);
            }
            if (!string.IsNullOrEmpty(eff.audioName))
            {
                GameManager.audioManager.PlayAndCacheSoundWithName(eff.audioName, null, eff.audioStartTime, eff.offset);
            }
        }
    }
	//播放技能特效
    public static void PlaySkillEffect(BaseController src, int resourceId, BaseController target = null)
    {        
        // A non-positive id means there is no effect to play.
        if (resourceId <= 0) return;
        Skill sk = null;
        // MajorCharacter and RemoteCharacter sources read from the player effect table; every
        // other object type reads from the monster table.
        if (src.ObType == ObjectType.MajorCharacter || src.ObType == ObjectType.RemoteCharacter)
        {
            sk = SystemManager.database.GetPlayerSkillEff(resourceId);
        }
        else
        {
            sk = SystemManager.database.GetMonsterSkillEff(resourceId);
        }       
        if (sk == null) return;
        for (int i = 0; i < sk.data.Length; i++)
        {            
            SkillEffect eff = sk.data[i];
            // Reaching a hit entry returns from the whole method, so entries after it in sk.data
            // are not played here. Hit entries themselves are handled by PlayBCHittedEffect.
            if (eff.name.Equals("hit_01") || eff.name.Equals("hit_02"))
            {
                // 模型被击时，播放
                return;
            }
            // With no valid target the effect is anchored at the caster's position, otherwise at
            // the target's; sk.HitTime is passed as deviationTime in both cases.
            if (target == null || !target.IsValid())
            {
                if (src == null || src.MainObject == null)
                {
                    return;
                }
                _PlaySkillEffect(eff, src, null, src.MainObject.transform.position, resourceId, sk.HitTime);
            }
            else
            {
                if (target.MainObject == null)
                {
                    return;
                }
                _PlaySkillEffect(eff, src, target, target.MainObject.transform.position, resourceId, sk.HitTime);
            }
        }
    }
    /// <summary>
    /// Places one SkillEffect. Bullets travel from a caster bone toward a target bone, while other
    /// move types attach to a caster or target bone chosen by targetType. Particle start times are
    /// shifted earlier by deviationTime (startTime 0.5 with HitTime 0.2 gives 0.3), but
    /// audioStartTime is used unshifted.
    /// </summary>
    private static void _PlaySkillEffect(SkillEffect eff, BaseController goSrc, BaseController goTarget, Vector3 targetPos, int skillId, float deviationTime = 0)
    {
        if (string.IsNullOrEmpty(eff.particleName) && string.IsNullOrEmpty(eff.audioName))
        {
            return;
        }
        if (goSrc == null || goSrc.components == null || goSrc.cacheModelInfo == null)
        {
            return;
        }
        // The target's bind set stays null when the target lacks components or a model cache;
        // GetBindPoint then returns null for any target bone.
        PartBindTransform bindTransSrc = goSrc.cacheModelInfo.equipBindTransform;
        PartBindTransform bindTransTarget = null;
        if (goTarget != null && goTarget.components != null && goTarget.cacheModelInfo != null)
        {
            bindTransTarget = goTarget.cacheModelInfo.equipBindTransform;
        }

        // Without the caster's bind set nothing can be placed, not even effects aimed at the
        // target.
        if (bindTransSrc == null)
        {
            return;
        }

        GameObject srcBindPosition = null;
        if (eff.moveType == MoveType.Bullet || eff.moveType == MoveType.BulletNoCollider)
        {
            srcBindPosition = SkillManager.GetBindPoint(bindTransSrc, eff.srcCharacterPoint);
        }
        else
        {			
            // Self uses the caster's srcCharacterPoint bone and Other uses the target's
            // targetCharacterPoint bone. Any other targetType leaves the bone null, which later
            // falls back to the world position.
            if (eff.targetType == TargetType.Self)
            {
				srcBindPosition = SkillManager.GetBindPoint(bindTransSrc, eff.srcCharacterPoint);
            }
            else if (eff.targetType == TargetType.Other)
            {
                if (goTarget == null)
                {
                    return;
                }
				srcBindPosition = SkillManager.GetBindPoint(bindTransTarget, eff.targetCharacterPoint);
            }
        }

        if (eff.moveType == MoveType.Bullet || eff.moveType == MoveType.BulletNoCollider)
        {
			// A bullet needs a launch bone; without one neither the particle nor the sound plays.
			if (srcBindPosition == null) 
			{
				return;
			}
            // Unless ShowOtherParticles is on, only MajorCharacter sources draw effects; this
            // early return also skips the sound below.
            if (goSrc.ObType != ObjectType.MajorCharacter && !Singleton<SystemSettingData>.Instance.ShowOtherParticles)
            {
                return;
            }
            if (!string.IsNullOrEmpty(eff.particleName))
            {
                // The target bone may be null when there is no target or no target bind set; it is
                // passed as is to the bullet routine.
                GameObject targetBindPosition = SkillManager.GetBindPoint(bindTransTarget, eff.targetCharacterPoint);
                GameManager.particle.PlayAndCaculateBulletParticleWithName(goSrc, goTarget, srcBindPosition.transform, targetBindPosition, skillId, eff, eff.startTime - deviationTime, 3);          
            }
        }
        else
        {
            if (goSrc.ObType != ObjectType.MajorCharacter && !Singleton<SystemSettingData>.Instance.ShowOtherParticles)
            {
                return;
            }
            string particleName = eff.particleName;
            // Remote characters use a variant named by suffix, so "slash" becomes "slash_low"; the
            // emptiness test below still checks the unsuffixed name.
            if (goSrc != null && goSrc.ObType == ObjectType.RemoteCharacter)
            {
                particleName = string.Format("{0}_low", particleName);
            }
            if (!string.IsNullOrEmpty(eff.particleName))
            {
                // Without a bone, the particle is placed in world space at targetPos plus the
                // entry's offset; with a bone it is parented there with the offset as given.
                if (srcBindPosition == null)
                {
                    GameManager.particle.PlayParticleWithNameEx(particleName, null, eff.startTime - deviationTime, targetPos + eff.offset, Vector3.zero, goSrc, eff.isWorld, 3);
                }
                else
                {
                    GameManager.particle.PlayParticleWithNameEx(particleName, srcBindPosition.transform, eff.startTime - deviationTime, eff.offset, Vector3.zero, goSrc, eff.isWorld, 3);
                }
            }
        }
        if (!string.IsNullOrEmpty(eff.audioName))
        {
            // Sound plays only if the caster or the target is a MajorCharacter, so exchanges
            // between other characters stay silent here.
            if (goSrc.ObType == ObjectType.MajorCharacter || (goTarget != null && goTarget.ObType == ObjectType.MajorCharacter))
            {
                GameManager.audioManager.PlayAndCacheSoundWithName(eff.audioName, null, eff.audioStartTime, eff.offset);
            }            
        }
    }

    //状态添加特效
    public static void AddStateParticle(int type,int state_id, uint iid)
    {        
        // Each guard returns quietly: no player manager, an unknown iid, an invalid controller, no
        // model cache, no database, or no state config.
        if (PlayerManager.Instance == null) return;
        if (!PlayerManager.Instance.Recipients.ContainsKey(iid)) return;
        BaseController bc = PlayerManager.Instance.Recipients[iid];
        if (bc == null || !bc.IsValid())
        {
            return;
        }
        if (bc.cacheModelInfo == null) return;
        if (SystemManager.database == null) return;
        StateConfig sc = SystemManager.database.GetStateConfig(type, state_id);
        if (sc == null) return;
        // Each particle entry needs both an effect name and a bone name. It is attached to that
        // bone and tagged with the owner, its own name and state_id.
        foreach (StatesParticleInfo info in sc.ParticleInfos)
        {
            if (!string.IsNullOrEmpty(info.effectName) && !string.IsNullOrEmpty(info.effectParentName))
            {
                GameObject effectParent = GetBindParent(bc.cacheModelInfo.equipBindTransform, info.effectParentName);
                if (effectParent != null && effectParent.transform != null)
                {
                    GameManager.particle.PlayStateParticleWithReName(info.effectName, effectParent.transform, bc, info.effectName, state_id, 0);
                }
            }
        }
    }

    public static void RemoveStateParticle(int state_id, uint iid)
    {
        if (GameManager.particle != null)
        {
            // Removal is keyed by iid and state_id, the same keys that AddStateParticle passes
            // when playing.
            GameManager.particle.RemoveStateParticle(iid, state_id, null);
        }
    }

    public static void PlayEffectWithName(string effectname,string bindname,BaseController bc,int level = 0)
    {        
        // The bone is looked up by its literal name, unlike GetBindPoint, which maps an enum; a
        // missing bone plays nothing.
        GameObject bindParent = GetBindParent(bc.cacheModelInfo.equipBindTransform, bindname);
        if (bindParent != null && bindParent.transform != null)
        {
            GameManager.particle.PlayParticleWithName(effectname, bindParent.transform, 0, null);
        }
    }

    public static GameObject GetBindPoint(PartBindTransform bindTrans, BindPointType type)
    {
        if (bindTrans == null)
        {
            return null;
        }
        string effect_point = string.Empty;
        // Maps the enum to bone names. Default and Chest both resolve to effect_chest, and values
        // not listed return null before any lookup.
        if (type == BindPointType.Default)
        {
            effect_point = "effect_chest";
        }
        else if (type == BindPointType.RightHand)
        {
            effect_point = "effect_righthand";
        }
        else if (type == BindPointType.Chest)
        {
            effect_point = "effect_chest";
        }
        else if (type == BindPointType.Head)
        {
            effect_point = "effect_head";
        }
        else if (type == BindPointType.Root)
        {
            effect_point = "effect_root";
        }
        else if (type == BindPointType.LeftHand)
        {
            effect_point = "effect_lefthand";
        }
        else if (type == BindPointType.LeftFoot)
        {
            effect_point = "effect_leftfoot";
        }
        else if (type == BindPointType.RightFoot)
        {
            effect_point = "effect_rightfoot";
        }
        else if (type == BindPointType.Whole)
        {
            effect_point = "effect_whole";
        }
        else if (type == BindPointType.Weapon)
        {
            effect_point = "Effect_point_fire";
        }
        else
        {
            return null;
        }

        // A bone absent from this model gives null rather than an error.
        Transform boneTrans = bindTrans.GetBindParent(effect_point);
        if (boneTrans == null)
        {
            return null;
        }

        return boneTrans.gameObject;
    }

    public static GameObject GetBindParent(PartBindTransform bindTrans, string name)
    {
        if (bindTrans == null)
        {
            return null;
        }
        // Same lookup as GetBindPoint, but with a caller-supplied bone name.
        Transform boneTrans = bindTrans.GetBindParent(name);
        if (boneTrans == null)
        {
            return null;
        }

        return boneTrans.gameObject;
    }

    public static void CreateShadow(GameObject go, float radius, Action<GameObject> ac = null)
    {
        if (go != null)
        {
            // The shadow particle name is read from common config, and the particle is parented to
            // go and scaled by radius on two axes: radius 0.8 gives (0.8, 1, 0.8). ac is forwarded
            // to the particle call.
            string shadowName = CfgDatabase.clientGeneralConfig.GetCommonConf("shadow");
            GameManager.particle.PlayScaleParticleWithName(shadowName, go.transform, new Vector3(radius, 1, radius), 0, ac);
        }        
    }

    /// <summary>
    /// 初始化技能延迟伤害表现数据
    /// </summary>
    /// <param name="msg"></param>
    public static void InitialSkillDelayDamage(NetSocket.Request.s2c_attchange msg)
    {
        // Messages without an hp change, or with skill id 0, queue nothing.
        if (msg.hpchange == null || msg.hpchange.sid == 0) return;

        DelayActPerformInfo info = null;
        msg_hpchange hittedMsg = msg.hpchange;
		SkillDamageShowConfig damageShowConfig = SystemManager.database.GetSkillDamageShowConfig((int)msg.hpchange.sid);
        // Deaths (die set) and skills without a display config are shown as one full-damage entry
        // 0.3 seconds from now.
        if (damageShowConfig == null || hittedMsg.die)//死亡大伤害处理
        {
            info = DelayActPerformInfo.Allocate(msg.iid, Time.time + 0.3f, DelayActionType.DamageAction, hittedMsg);
			PlayerManager.Instance.DelayActList.Add(info);
            return;
        }
		// Type 0 shows everything now, and type 1 shows everything after damage1Delay. Types 2 and
		// 3 split hpadd into shares, each truncated to int: hpadd 1000 at 0.33 gives 330. Shares
		// are not normalized, so their sum depends on the configured percents.
		switch (damageShowConfig.SkDamageShowType)
        {
            case 0:
                info = DelayActPerformInfo.Allocate(msg.iid, Time.time, DelayActionType.DamageAction, hittedMsg);
                PlayerManager.Instance.DelayActList.Add(info);
                break;
            case 1:               
                info = DelayActPerformInfo.Allocate(msg.iid, Time.time + damageShowConfig.damage1Delay, DelayActionType.DamageAction, hittedMsg);
                PlayerManager.Instance.DelayActList.Add(info);
                break;
            case 2:
                // Type 2 queues a first share at damage1Delay carrying the critical flag, then
                // loopDamageCount damage2Percent shares spaced by damage2Delay. With damage1Delay
                // 0.2, damage2Delay 0.1 and a count of 3, they land at 0.2, 0.3, 0.4 and 0.5
                // seconds. Follow-up shares pass null for criatk, and die and dpadd go unchanged
                // into every entry.
                PlayerManager.Instance.DelayActList.Add(DelayActPerformInfo.Allocate(msg.iid, Time.time + damageShowConfig.damage1Delay, DelayActionType.DamageAction, DelayDamageInfo.Allocate(hittedMsg.dpadd, (int)(hittedMsg.hpadd * damageShowConfig.damage1Percent), hittedMsg.die, hittedMsg.frm_iid, hittedMsg.sid, hittedMsg.hited, hittedMsg.criatk, hittedMsg.dobdmg)));
                for (int i = 0; i < damageShowConfig.loopDamageCount; i++)
                {
                    PlayerManager.Instance.DelayActList.Add(DelayActPerformInfo.Allocate(msg.iid, Time.time + damageShowConfig.damage1Delay + damageShowConfig.damage2Delay * (i + 1), DelayActionType.DamageAction, DelayDamageInfo.Allocate(hittedMsg.dpadd, (int)(hittedMsg.hpadd * damageShowConfig.damage2Percent), hittedMsg.die, hittedMsg.frm_iid, hittedMsg.sid, hittedMsg.hited, null, hittedMsg.dobdmg)));
                }
                break;
			case 3:
				// Type 3 queues up to four shares, each at its own delay from now rather than
				// after the previous share. A share whose delay is zero or less is not queued at
				// all, and only the first share carries criatk.
				if (damageShowConfig.damage1Delay > 0)
				{
					PlayerManager.Instance.DelayActList.Add(DelayActPerformInfo.Allocate(msg.iid, Time.time + damageShowConfig.damage1Delay, DelayActionType.DamageAction, DelayDamageInfo.Allocate(hittedMsg.dpadd, (int)(hittedMsg.hpadd * damageShowConfig.damage1Percent), hittedMsg.die, hittedMsg.frm_iid, hittedMsg.sid, hittedMsg.hited, hittedMsg.criatk, hittedMsg.dobdmg)));
				}
				if (damageShowConfig.damage2Delay > 0)
				{
					PlayerManager.Instance.DelayActList.Add(DelayActPerformInfo.Allocate(msg.iid, Time.time + damageShowConfig.damage2Delay, DelayActionType.DamageAction, DelayDamageInfo.Allocate(hittedMsg.dpadd, (int)(hittedMsg.hpadd * damageShowConfig.damage2Percent), hittedMsg.die, hittedMsg.frm_iid, hittedMsg.sid, hittedMsg.hited, null, hittedMsg.dobdmg)));
				}
				if (damageShowConfig.damage3Delay > 0)
				{
					PlayerManager.Instance.DelayActList.Add(DelayActPerformInfo.Allocate(msg.iid, Time.time + damageShowConfig.damage3Delay, DelayActionType.DamageAction, DelayDamageInfo.Allocate(hittedMsg.dpadd, (int)(hittedMsg.hpadd * damageShowConfig.damage3Percent), hittedMsg.die, hittedMsg.frm_iid, hittedMsg.sid, hittedMsg.hited, null, hittedMsg.dobdmg)));
				}
				if (damageShowConfig.damage4Delay > 0)
				{
					PlayerManager.Instance.DelayActList.Add(DelayActPerformInfo.Allocate(msg.iid, Time.time + damageShowConfig.damage4Delay, DelayActionType.DamageAction, DelayDamageInfo.Allocate(hittedMsg.dpadd, (int)(hittedMsg.hpadd * damageShowConfig.damage4Percent), hittedMsg.die, hittedMsg.frm_iid, hittedMsg.sid, hittedMsg.hited, null, hittedMsg.dobdmg)));
				}
				break;
            default:
                // An unknown display type logs an error and queues no damage entry.
                Debug.LogError("no this type damageshow type == " + damageShowConfig.SkDamageShowType);
                break;
        }
    }
}

/*
 * Drives skill casting for one BaseController: choosing auto-fight skills, checking MP, cooldowns
 * and targets, picking a target or aim point, and sending cast requests to the server. UseSkill
 * leads into AttackRange, which uses CanAttack, SearchForNear and GetNormalAttackId and ends in
 * either SendTargetSkill or a path move toward the target. After a target cast is sent, the player
 * controller's SkillMgr plays it through AttackTarget. AttackTarget records group cooldown times
 * and the last skill in preSkillTemplate, which CheckCD and GetNormalAttackId read on later calls.
 * SwitchEnemy and SwitchPlayer cycle through nearby enemies using SwichRecord and start a kill AI
 * on the chosen one.
 */
using NetSocket;
using NetSocket.Request;
using System;
using System.Collections.Generic;
using UnityEngine;

public class SkillMgr
{
	/// <summary>
	/// Holds the skill, action and resource ids of the latest attack and the realtimeSinceStartup
	/// at which it was played. AttackTarget fills it and passes resId to the effect player.
	/// </summary>
	public class CombatSkill
	{
		public int skillId;
		public int actionId;
		public int resId;
		public float HitTime;
	}

	/// <summary>
	/// Snapshot of the last skill AttackTarget played, read by CheckCD, CheckActionCd and
	/// GetNormalAttackId. CoolDownTime and LoseComboTime are absolute realtimeSinceStartup values,
	/// so comparing either one with the current time tells whether the action cooldown or the combo
	/// window is still open.
	/// </summary>
	public class PreSkill
	{
      public SkillTemplate sk;
		public bool IsComboSkill;
		/// <summary>
		/// AttackTarget sets this from the skill's actionId; Clear resets it to 1.
		/// </summary>
		public int skillCombo = 1;
		public float CoolDownTime;
		public float LoseComboTime;

		/// <summary>
		/// Returns the snapshot to its fresh state. Afterwards CheckCD and CheckActionCd report no
		/// action cooldown, and GetNormalAttackId restarts a combo with the requested skill,
		/// because sk is null and IsComboSkill is false.
		/// </summary>
		public void Clear()
		{
			sk = null;
			skillCombo = 1;
			IsComboSkill = false;
			CoolDownTime = 0f;
			LoseComboTime = 0f;
		}
	}

	/// <summary>
	/// Controller this manager casts for. Its ObType decides whether selection markers, cooldown
	/// groups and cooldown UI are updated.
	/// </summary>
	private BaseController inst;

	public PreSkill preSkillTemplate;
	private SkillMgr.CombatSkill combatskill;
	/// <summary>
	/// Maps a cooldown group to the realtimeSinceStartup of its last cast. AttackTarget writes it
	/// only when inst is the major character.
	/// </summary>
	private Dictionary<int, float> _cdGroup;
	private float PublicCoolDown;
	/// <summary>
	/// AttackRange writes this field directly, and SearchForNear and CheckCD-related paths read it
	/// without the property. Those writes therefore skip the setter's aiMgr flag and
	/// selection-marker updates.
	/// </summary>
	public BaseController _target;
  public BaseController _clicktarget;
  /// <summary>
  /// Last id returned by getNextSkillId. It persists between calls and decides whether the
  /// normal-attack counter keeps counting or resets.
  /// </summary>
  private int _nextSkillId;
	/// <summary>
	/// Normal attack skill id for each value of characterInfo.carr, indexed directly by carr, so
	/// carr must lie between 0 and 4.
	/// </summary>
	private int[] normal_attack;
	/// <summary>
	/// Counts consecutive normal attacks from getNextSkillId; it cycles 1, 2, 3 and then back to 0.
	/// </summary>
	private int normal_attackCount;
	/// <summary>
	/// Enemy type used by the previous switch. When it changes, SwichRecord and the current target
	/// are cleared, so the cycle starts over for the new type.
	/// </summary>
	private ObjectType lastSwitchType;
	/// <summary>
	/// Radius on the ground plane within which SwitchPlayer and SwitchEnemy accept a candidate.
	/// </summary>
	private float MaxDistance = 7f;
	/// <summary>
	/// GUIDs already handed out in the current switch cycle. Repeated switch calls use it to step
	/// to a different enemy until the cycle is cleared.
	/// </summary>
	private Dictionary<uint, bool> SwichRecord;
	/// <summary>
	/// Enemy given to the lock-on AI. Its DieAction is hooked to OnswicthTargetDie, and
	/// StopLockEnemyAI unhooks it.
	/// </summary>
	private BaseController _switchTarget;

	/// <summary>
	/// Starts with an empty group-cooldown map, an empty switch record and a fresh PreSkill, so
	/// CheckCD reports no cooldown until the first AttackTarget.
	/// </summary>
	public SkillMgr(BaseController es)
	{
		this.combatskill = new SkillMgr.CombatSkill();
		this._cdGroup = new Dictionary<int, float>();
		this.normal_attack = new int[] { 100, 100, 200, 300, 400 };
		this.SwichRecord = new Dictionary<uint, bool>();
		this.inst = es;
		this.preSkillTemplate = new PreSkill();
	}

	/// <summary>
	/// Runs when the garbage collector finalizes this instance; the assignments only clear this
	/// instance's own references.
	/// </summary>
	~SkillMgr()
	{
		this.preSkillTemplate = null;
		this.inst = null;
	}

	/// <summary>
	/// Setting the target also sets aiMgr.isTargeKill: true for a non-null value and false for
	/// null. For the major character it also moves selection root 0 onto the new target, or removes
	/// that root when the value is null.
	/// </summary>
	public BaseController target
	{
		get
		{
			return this._target;
		}
		set
		{
			this._target = value;
			this.inst.components.aiMgr.isTargeKill = true;
			if (this._target == null)
			{
				this.inst.components.aiMgr.isTargeKill = false;
				if (this.inst != null && this.inst.ObType == ObjectType.MajorCharacter)
				{
          PlayerManager.Instance.RemoveSelectRoot(0);
				}
			}
			else if (this.inst != null && this.inst.ObType == ObjectType.MajorCharacter)
			{
        PlayerManager.Instance.AddSelectRoot(value, 0);
			}
		}
	}

	/// <summary>
	/// Follows the same pattern as target but uses selection root 1 and leaves the AI flag alone.
	/// Skills with skillUseTarget 5 aim at this controller.
	/// </summary>
	public BaseController ClickTarget
	{
		get
		{
			return this._clicktarget;
		}
		set
		{
			this._clicktarget = value;
			if (ClickTarget == null)
			{
				if (this.inst != null && this.inst.ObType == ObjectType.MajorCharacter)
				{
					PlayerManager.Instance.RemoveSelectRoot(1);
				}
			}
			else if (this.inst != null && this.inst.ObType == ObjectType.MajorCharacter)
			{
				PlayerManager.Instance.AddSelectRoot(value,1);
			}
		}
	}

	/// <summary>
	/// Looks iid up in PlayerManager.Recipients. An unknown iid leaves ClickTarget as it was rather
	/// than clearing it.
	/// </summary>
	public void SetClickTarget(uint iid)
	{
		if (PlayerManager.Instance != null)
		{
			if(PlayerManager.Instance.Recipients.ContainsKey(iid))
			{
				ClickTarget = PlayerManager.Instance.Recipients[iid];
			}
		}
	}

	/// <summary>
	/// Picks the skill for the next auto-fight step in priority order. First comes the first
	/// learned skill in autoFightSkilList that is off cooldown and affordable. Next comes the
	/// slot-4 skill when automatic rage use is on. Otherwise a normal attack is returned. The rage
	/// block in the middle casts the rage skill directly through UseSpecificSkill as a side effect
	/// and does not return its id.
	/// </summary>
	public int getNextSkillId()
	{
		SkillTemplate skill = null;
		if (GUIManager.MainGUIPanel.playerskillusec != null)
		{
			// List order is priority. Entries that are null or whose skillId is 0 or less are
			// skipped.
			for (int i = 0; i < GUIManager.MainGUIPanel.playerskillusec.autoFightSkilList.Count; i++)
			{
				SkillBtnContainer skillBtnContainer = GUIManager.MainGUIPanel.playerskillusec.autoFightSkilList[i];
                if (skillBtnContainer == null || skillBtnContainer.skillId <= 0)
                {
                    continue;
                }
                var skillId = skillBtnContainer.skillId;
                if (GameDataManager.skillData.isLearnSkill(skillId))
                {
                    skill = SystemManager.database.GetSkill(skillId);
                    var conf = CfgDatabase.svrSkillConfig.get_skill_conf(skillId);
                    // Affordability always uses the MP cost stored at index 1 of the skill's
                    // server config lv array, whatever level the skill has.
                    if (!this.CheckCD(skill) && PlayerManager.characterInfo.mp >= conf.lv[1].mp_c)
                    {
                        this._nextSkillId = skillId;
                        return this._nextSkillId;
                    }
                }
            }
		}
        // The slot-4 button is tried only when its cooldown label text is empty, when the
        // autoUseAngerySkil setting exists and is true, and when it also passes CheckCD and the MP
        // test.
        if (GUIManager.MainGUIPanel.playerskillusec != null
            && GameDataManager.systemData != null && GameDataManager.systemData._autoData != null
            && GameDataManager.systemData._autoData.ContainsKey("autoUseAngerySkil")
            && GUIManager.MainGUIPanel.playerskillusec.skillbutton4 != null
            && GUIManager.MainGUIPanel.playerskillusec.skills[4].CoolTimeShow.text == string.Empty
            && GUIManager.MainGUIPanel.playerskillusec.skillbutton4.skillId > 0
            && GameDataManager.systemData._autoData["autoUseAngerySkil"]._bool)//怒气自动释放
        {
            skill = SystemManager.database.GetSkill(GUIManager.MainGUIPanel.playerskillusec.skillbutton4.skillId);
            var conf = CfgDatabase.svrSkillConfig.get_skill_conf(GUIManager.MainGUIPanel.playerskillusec.skillbutton4.skillId);
            if (!this.CheckCD(skill) && PlayerManager.characterInfo.mp >= conf.lv[1].mp_c)
            {
                this._nextSkillId = GUIManager.MainGUIPanel.playerskillusec.skillbutton4.skillId;
                return this._nextSkillId;
            }
        }

        //主角自动使用
        if (this.inst.ObType == ObjectType.MajorCharacter
            && GameDataManager.systemData != null && GameDataManager.systemData._autoData != null
            && PlayerManager.characterInfo != null
            && SystemManager.database != null && UIToolTipManager.Instance != null
            && PlayController.Instance.IsValid()
            && GameDataManager.systemData._autoData.ContainsKey("autoUseAngerySkil")
            && GameDataManager.systemData._autoData["autoUseAngerySkil"]._bool
            && PlayerManager.characterInfo.agry >= 2000)//怒气自动释放
        {
            // This block runs with rage at 2000 or more and the setting on, and only while the
            // player's model x scale is below 1.1. It removes the skill-use tip for the class's
            // skill name and fires the rage skill at once on the PlayController's SkillMgr. The id
            // comes from the broken-nobility table when TaitanIsBroken is true, otherwise from the
            // nobility table when noblv is above 0; with neither, nothing is cast.
            if (PlayerManager.Instance.PlayerController.CoreModel.transform.localScale.x < 1.1f)
            {
                string name = SystemManager.database.GetLanguagePark("skillName", PlayerManager.characterInfo.carr.ToString());
                UIToolTipManager.Instance.ToolSkillUseTip.RemoveSkillUseTip(name);

                int skillId = 0;

                if (GameDataManager.playerFunData.TaitanIsBroken())
                {
                    skillId = (int)CfgDatabase.svrGeneralConfig.GetBreakNobilityRageByPinfoNoCache(GameDataManager.playerFunData.Nobility_break_lvl, (uint)PlayerManager.characterInfo.carr);
                    PlayController.Instance.components.skillmgr.UseSpecificSkill(skillId);
                }
                else
                {
                    if (PlayerManager.characterInfo.noblv > 0)//泰坦
                    {
                        skillId = (int)CfgDatabase.svrGeneralConfig.GetNobilityRageByPinfo(PlayerManager.characterInfo.noblv, (uint)PlayerManager.characterInfo.carr);
                        PlayController.Instance.components.skillmgr.UseSpecificSkill(skillId);
                    }
                }
            }
        }

        // Trace from _nextSkillId 0: calls return the normal attack with the counter at 1, 2 and
        // 3, then the fourth call resets it to 0 and the fifth counts 1 again. After a skill was
        // chosen, _nextSkillId holds that skill's id, so the next fall-through takes the reset
        // path. Every fall-through returns the same normal attack id.
        if (this._nextSkillId == 0 || (this._nextSkillId == this.normal_attack[PlayerManager.characterInfo.carr] && this.normal_attackCount < 3))
		{
			this.normal_attackCount++;
			this._nextSkillId = this.normal_attack[PlayerManager.characterInfo.carr];
			return this._nextSkillId;
		}
		this.normal_attackCount = 0;
		this._nextSkillId = this.normal_attack[PlayerManager.characterInfo.carr];
		return this._nextSkillId;
	}

	/// <summary>
	/// Return codes are as follows. 0 means the cast was handed to AttackRange. 1 means the skill
	/// data or the controller is unusable. 2 means the caster cannot cast or lacks the
	/// server-configured MP. 3 means the skill is on cooldown. 4 means the controller's currentmp
	/// is below skill.mp. A 0 does not mean a request was sent: AttackRange may instead walk toward
	/// the target or stop on a combo step of 0.
	/// </summary>
	public int UseSkill(int skillid,bool isai=false)
	{
        if (SystemManager.database == null)
        {
            return 1;
        }
		SkillTemplate skill = SystemManager.database.GetSkill(skillid);
		if (skill == null)
		{
			Debug.LogError(skillid + " is not exist");
			return 1;
		}
        // Casts of skills in positions 4 and 5 do not trigger the automatic buff skills; every
        // other cast tries them first.
        if (skill.skillPos != 4 && skill.skillPos != 5)
        {
            UseAutoBuffSkill();
        }

        // When characterInfo flags an active rage cast, the rage skill is fired before this skill.
        // The choice of table is the same as in getNextSkillId.
        if (inst != null && this.inst.ObType == ObjectType.MajorCharacter && PlayerManager.characterInfo.isUsingAngrySkill)//怒气自动释放
        {
            int skillId = 0;

            if (GameDataManager.playerFunData.TaitanIsBroken())
            {
                skillId = (int)CfgDatabase.svrGeneralConfig.GetBreakNobilityRageByPinfoNoCache(GameDataManager.playerFunData.Nobility_break_lvl, (uint)PlayerManager.characterInfo.carr);
                PlayController.Instance.components.skillmgr.UseSpecificSkill(skillId);
            }
            else
            {
                if (PlayerManager.characterInfo.noblv > 0)//泰坦
                {
                    skillId = (int)CfgDatabase.svrGeneralConfig.GetNobilityRageByPinfo(PlayerManager.characterInfo.noblv, (uint)PlayerManager.characterInfo.carr);
                    PlayController.Instance.components.skillmgr.UseSpecificSkill(skillId);
                }
            }
        }

        // Only casts not issued by the AI clear the tutorial head icon.
        if (!isai)
        {
            GUIManager.MainGUIPanel.TutorialSetHeadIcon(false);
        }

        if (!this.inst.IsValid())
        {
            return 1;
        }
        if (!this.inst.CanCastSkill())
        {
            return 2;
        }

        // Two MP checks run here. The first compares the server-config cost with characterInfo.mp
        // and shows a pop-up on failure. The second, further down, compares skill.mp with the
        // controller's magic component and fails silently with 4.
        int skillCostMP=CfgDatabase.svrSkillConfig.get_skill_mp_cost_by_skillid(skill.skillID);
        if (skillCostMP > PlayerManager.characterInfo.mp)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetSystemErrorMsg(-201), PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
            return 2;
        }
        if (this.CheckCD(skill))
		{
			return 3;
		}
		if (this.inst.components.magic.currentmp < skill.mp)
		{
			return 4;
		}
		this.AttackRange(skill);
		return 0;
	}

	/// <summary>
	/// Casts at once with no target, range or cooldown check; the character is dismounted, stopped
	/// and set to attack state first. Animation calls are skipped when AnimState is null.
	/// </summary>
	public void UseSpecificSkill(int skillid)
    {
        if (this.inst.readyState == eReadyState.Mount)
        {
            this.inst.HideMount();
        }

        if (this.inst.AnimState != null)
        {
            this.inst.AnimState.RemoveIdleStateTimer();
            this.inst.AnimState.SetMoveSpeed(0f);
        }
        // The stop and cast below run even when AnimState is null.
        this.inst.components.locomotor.Stop();
        if (this.inst.AnimState != null)
        {
            this.inst.AnimState.SetAction(4);
        }
        this.inst.ObState = ObjectState.Attack;
        SkillTemplate skill = SystemManager.database.GetSkill(skillid);
        // No target id, transform or point is passed. A tag-1 skill therefore aims 2 units ahead
        // of the model, and a tag-2 ground skill is sent at 0, 0.
        this.SendTargetSkill(skill, 0u, null, 0f, 0f, 0);
    }

    /// <summary>
    /// Sends each auto-buff skill from PlayerManager that is off cooldown as a no-target cast. A
    /// missing template ends the whole loop, so later ids are not tried on that call. CheckCD also
    /// reports the shared action cooldown, so nothing is sent while the previous skill's action
    /// window is open.
    /// </summary>
    public void UseAutoBuffSkill()
    {
        if (PlayerManager.Instance == null)
        {
            return;
        }

        List<UInt32> skilist = PlayerManager.Instance.GetAutoBuffSkill();
        if (skilist == null)
        {
            return;
        }

        for (int i = 0; i < skilist.Count; i++)
        {
            SkillTemplate skill = SystemManager.database.GetSkill((int)skilist[i]);
            if (skill == null)
            {
                return;
            }
            if (this.CheckCD(skill))
            {
                continue;
            }
            this.SendTargetSkill(skill, 0u, null, 0f, 0f, 0);
        }
    }

    /// <summary>
    /// Chooses which combo step to cast. It continues the chain with the previous skill's
    /// nextSkillid when three things hold: the target is within _attackRange plus 0.5, the previous
    /// skill was a combo skill, and its combo window is open. Otherwise it restarts with sk, but
    /// returns 0 (no cast) when sk is the previous skill and its window is still open. Example:
    /// previous skill A with nextSkillid B, window open, target 2.0 away with range 2.0 gives B.
    /// </summary>
    public int GetNormalAttackId(SkillTemplate sk, BaseController target)
	{
		if (sk.endActionId <= 0)
		{
			return 0;
		}
		// With no target the distance stays 0, so only the combo state decides the result.
		float distance = 0f;
		if (target != null)
		{
			Vector3 position = this.inst.MainObject.transform.position;
			distance = Math.Abs(Vector2.Distance(new Vector2(position.x, this.inst.MainObject.transform.position.z), new Vector2(target.MainObject.transform.position.x, target.MainObject.transform.position.z)));
		}
		if (distance > sk._attackRange + 0.5f || !this.preSkillTemplate.IsComboSkill || this.preSkillTemplate.LoseComboTime < Time.realtimeSinceStartup)
		{
			if (this.preSkillTemplate.sk != null && this.preSkillTemplate.sk.skillID == sk.skillID && this.preSkillTemplate.LoseComboTime > Time.realtimeSinceStartup)
			{
				return 0;
			}
			return sk.skillID;
		}
		else
		{
			// The chain continues from the previous skill's nextSkillid, not from the sk passed
			// in.
			return this.preSkillTemplate.sk.nextSkillid;
		}
	}

	/// <summary>
	/// Maps skillUseTarget to a rule. 0 accepts any non-null target. 1 accepts enemies. 2 and 3
	/// accept friends through isFriend with true or false. 4 accepts only the caster itself. 5
	/// accepts only the current ClickTarget. Any other value accepts the target.
	/// </summary>
	public bool CanAttack(BaseController target, SkillTemplate sk)
	{
		if (target == null)
		{
			return false;
		}
		if (sk.skillUseTarget == 0)
		{
			return true;
		}
		if (sk.skillUseTarget == 1)
		{
			if (!this.inst.isEnemy(target))
			{
				return false;
			}
		}
		else if (sk.skillUseTarget == 2)
		{
			if (!this.inst.isFriend(target, true))
			{
				return false;
			}
		}
		else if (sk.skillUseTarget == 3)
		{
			if (!this.inst.isFriend(target, false))
			{
				return false;
			}
		}
		else
		{
			if (sk.skillUseTarget == 4)
			{
				return target.IID == this.inst.IID;
			}
			if (sk.skillUseTarget == 5)
			{
				return ClickTarget != null && ClickTarget.IID == target.IID;
			}
		}
		return true;
	}
	/// <summary>
	/// Returns the point at the given distance from start along the line toward end. If start
	/// equals end, the normalized vector is zero and start comes back.
	/// </summary>
	private Vector3 GetBetweenPoint(Vector3 start, Vector3 end, float distance)
	{
		Vector3 normalized = (end - start).normalized;
		return normalized * distance + start;
	}

	/// <summary>
	/// Resolves the target, then casts, dashes and casts, or walks toward the target. A missing,
	/// invalid or unsuitable _target is replaced by SearchForNear's pick, or by null, for every
	/// skill whose skillUseTarget is not 5. Combo skills go through GetNormalAttackId, and a 0 from
	/// it ends the call. rangeType 0 casts at once. The other range types cast without a target
	/// when none exists, and otherwise cast only within effectRadius plus 0.5 on the ground plane,
	/// or path toward the target.
	/// </summary>
	private void AttackRange(SkillTemplate sk)
	{
        if (sk == null)
        {
            return;
        }

		
		if (this._target == null || !this._target.IsValid() || !this.CanAttack(this._target, sk))
		{
            if (sk.skillUseTarget != 5)
            {
                BaseController nearMonster = this.SearchForNear(sk);
                if (nearMonster != null && nearMonster.IsValid())
                {
                    this._target = nearMonster;
                }
                else
                {
                    this._target = null;
                }
            }
		}

		BaseController baseController = null;

		// Type 5 never uses _target. With no ClickTarget it casts on the caster itself.
		if (sk.skillUseTarget == 5)
        {
            baseController = ClickTarget;
            if(ClickTarget==null)
            {
                baseController = inst;
            }
		}
		else
        {
            baseController = this._target;
        }

		int skillId = 0;
		if (sk.endActionId > 0)
		{
			skillId = this.GetNormalAttackId(sk, baseController);
		}
		else
		{
			skillId = sk.skillID;
		}
		if (skillId == 0)
		{
			return;
		}
        if (SystemManager.database == null)
        {
            return;
        }

		// The template is fetched again because skillId may be a combo follow-up. That skill's
		// rangeType, DartDis and effectRadius drive the rest of the method.
		SkillTemplate skill = SystemManager.database.GetSkill(skillId);
		uint iid = 0u;
		if (skill.rangeType == 0)
		{
			// A dash of DartDis along the model's forward direction is requested before the cast.
			if (skill.DartDis > 0f)
			{
				Vector3 dashPos = this.inst.GetReadyBc().CacheTrans.position + this.inst.MainObject.transform.forward * skill.DartDis;
				PlayController.Instance.SendMoveMsg(dashPos, true, true,true);
			}
			if (baseController == null)
			{
				this.SendTargetSkill(skill, 0u, null, 0f, 0f, 0);
			}
			else
			{
				iid = baseController.IID;
				this.SendTargetSkill(skill, iid, null, 0f, 0f, 0);
			}
		}
		else if (baseController == null)
		{
			if (skill.DartDis > 0f)
			{
				Vector3 dashPos = this.inst.GetReadyBc().CacheTrans.position + this.inst.GetReadyBc().CacheTrans.forward * skill.DartDis;
				PlayController.Instance.SendMoveMsg(dashPos, true, true, true);
			}
			if (skill.skillUseTarget == 4)
			{
				iid = this.inst.IID;
			}
			if (skill.rangeType == 1)
			{
				this.SendTargetSkill(skill, 0u, null, 0f, 0f, 0);
			}
			else if (skill.rangeType == 2)
			{
				// The aim point is 2 units ahead of the caster, sent as x and z.
				Vector3 aimPos = this.inst.CacheTrans.position + this.inst.CacheTrans.forward * 2f;
				this.SendTargetSkill(skill, 0u, null, aimPos.x, aimPos.z, 0);
			}
		}
		else
		{
			Vector3 targetPos = baseController.GetReadyBc().CacheTrans.position;
			Vector3 selfPos = this.inst.GetReadyBc().CacheTrans.position;
			float distance = Math.Abs(Vector2.Distance(new Vector2(selfPos.x, selfPos.z), new Vector2(targetPos.x, targetPos.z)));
			// Example: with effectRadius 3, the skill casts once the ground-plane distance is
			// below 3.5.
			if (distance < skill.effectRadius + 0.5f)
			{
				this.inst.components.locomotor.Stop();
				// The dash goes toward the target only when AnimState.CheckCanAnimatorMove accepts
				// that target.
				if (skill.DartDis > 0f && this.inst.AnimState.CheckCanAnimatorMove(baseController))
				{
					Vector3 dashPos = this.inst.GetReadyBc().CacheTrans.position + (baseController.GetReadyBc().CacheTrans.position - this.inst.GetReadyBc().CacheTrans.position).normalized * skill.DartDis;
					PlayController.Instance.SendMoveMsg(dashPos, true, true, true);
				}
				if (skill.rangeType == 1)
				{
					this.SendTargetSkill(skill, baseController.IID, baseController.GetReadyBc().CacheTrans.transform, 0f, 0f, 0);
				}
				else if (skill.rangeType == 2)
				{
					this.SendTargetSkill(skill, baseController.IID, baseController.GetReadyBc().CacheTrans.transform, targetPos.x, targetPos.z, 0);
				}
			}
			else if (this.inst.ObState != ObjectState.Run)
			{
				this.inst.components.locomotor.StopWithoutDone();
				Vector3 destination = baseController.GetReadyBc().CacheTrans.position;
				if (this.inst.ObType == ObjectType.MajorCharacter)
				{
					// The major character stops effectRadius / 2 short of the target on the line
					// back toward itself. Example: effectRadius 4 gives a point 2 units from the
					// target, inside the 4.5 cast range.
					destination = this.GetBetweenPoint(baseController.GetReadyBc().CacheTrans.position, this.inst.GetReadyBc().CacheTrans.position, skill.effectRadius / 2f);
				}
				List<MapNode> path = MapManager.Instance.findPath(new Point(this.inst.GetReadyBc().CacheTrans.position.x, this.inst.GetReadyBc().CacheTrans.position.z), new Point(destination.x, destination.z), null);
				this.inst.components.locomotor.moveToPoint(path, null);
			}
		}
	}

	/// <summary>
	/// Returns the squared distance between two integer points, multiplied by 1024. Example: (0,0)
	/// and (3,4) give 25 * 1024 = 25600.
	/// </summary>
	protected uint _getDistancePower(int p1x, int p1y, int p2x, int p2y)
	{
		return (uint)((p1x - p2x) * (p1x - p2x) + (p1y - p2y) * (p1y - p2y)) * 1024U;
	}

	/// <summary>
	/// Plays a cast locally after SendTargetSkill has sent it. It records the cooldown start,
	/// updates the cooldown UI, turns toward the target, plays the effect and animation, starts any
	/// jump, and stores the skill in preSkillTemplate. Buff skills return right after the cooldown
	/// record. A null AnimState or MainObject also returns before preSkillTemplate is updated, so
	/// in those cases no new action cooldown or combo window is set.
	/// </summary>
	public void AttackTarget(BaseController target, SkillTemplate sk, msg_jump jump = null, msg_fly fly = null, msg_telep telep = null, uint targetx = 0u, uint targety = 0u)
    {
        if (inst.ObType == ObjectType.MajorCharacter)
        {
            if (_cdGroup.ContainsKey(sk.cdgroup))
            {
                // Every cast by the major character restarts its group's timer from now. CheckCD
                // adds the skill's own SkillCooldown to this time.
                _cdGroup[sk.cdgroup] = Time.realtimeSinceStartup;
            }
            else
            {
                _cdGroup.Add(sk.cdgroup, Time.realtimeSinceStartup);
            }
        }

        if(IsBuffSkill(sk))
        {
            return;
        }

        if (inst.ObType == ObjectType.MajorCharacter || inst.ObType == ObjectType.RemoteCharacter)
        {
            if (this.inst.readyState == eReadyState.Mount)
            {
                this.inst.HideMount();
            }

            if (this.inst.AnimState != null)
            {
                this.inst.AnimState.RemoveIdleStateTimer();
            }
        }

        // Only positions from 1 to MaxSkillPos - 1 have a cooldown display.
        if (inst.ObType == ObjectType.MajorCharacter && PlayController.Instance != null && SkillCdController.Instance != null && sk.skillPos > 0 && sk.skillPos < SkillCdController.Instance.MaxSkillPos)
        {
            SkillCdController.Instance.InitCDTime(sk.skillPos, sk.SkillCooldown);
            SkillCdController.Instance.ShowActionCd(sk.skillPos, sk.actionCd);
        }

        if(this.inst.AnimState == null)
        {
            return;
        }

        this.inst.AnimState.SetMoveSpeed(0f);
        // actionId 88 leaves the caster in the idle state and, further down, skips the named
        // action animation.
        if (sk.actionId != 88)  
        {
            this.inst.ObState = ObjectState.Attack;
        }
        else
        {
            this.inst.ObState = ObjectState.Idel;
        }

        this.combatskill.skillId = sk.skillID;
		this.combatskill.actionId = sk.actionId;
		this.combatskill.resId = sk.resourceId;
		this.combatskill.HitTime = Time.realtimeSinceStartup;
        float actionTime = 0f;
        if (this.inst.MainObject==null)
        {
            return;
        }
        if ( target != null && target.MainObject != null && this.inst.MainObject != null)
        {
            if (this.inst.ObType == ObjectType.MajorCharacter && target.IsShield())
            {
                target.OnShieldStateExit();
            }
			this.inst.MainObject.transform.LookAt(new Vector3(target.MainObject.transform.position.x, this.inst.MainObject.transform.position.y, target.MainObject.transform.position.z));
		}
		else if (targetx != 0u || targety != 0u)
		{
			// Without a live target, a nonzero targetx or targety is a point in hundredths of a
			// unit. Example: 1250 faces x = 12.5.
			this.inst.MainObject.transform.LookAt(new Vector3(targetx / 100f, this.inst.MainObject.transform.position.y, targety / 100f));
		}
		SkillManager.PlaySkillEffect(this.inst, this.combatskill.resId, target);
        if (sk.actionId != 88)
        {
            this.inst.AnimState.SetActionWidthName(sk.actionName, this.combatskill.actionId);
        }
        // A jump moves the caster to to_x, to_y (in hundredths) over tm milliseconds. Example: tm
        // 500 gives actionTime 0.5, which also lengthens the action cooldown and combo window set
        // below.
        if (jump != null)
		{
			Vector3 targetPos = new Vector3(jump.to_x / 100f, this.inst.GetReadyBc().CacheTrans.position.y, jump.to_y / 100f);
			actionTime = jump.tm / 1000f;
			this.inst.AnimState.StartShiftAttack(targetPos, actionTime, delegate
			{
				this.inst.MainObject.transform.LookAt(new Vector3(target.MainObject.transform.position.x, this.inst.MainObject.transform.position.y, target.MainObject.transform.position.z));
			});
		}
        // The camera effect runs for the major character, and for a boss only on a cutscene map.
        if (this.inst.ObType == ObjectType.MajorCharacter || (this.inst.ObType == ObjectType.Boss && MapManager.Instance.IsCurmapCutSceneMap(false)))
        {
            SkillManager.CameraEffect(sk, false);
        }

        preSkillTemplate.sk = sk;
        preSkillTemplate.IsComboSkill = this.IsCombSkill(sk);
        preSkillTemplate.skillCombo = sk.actionId;
        // Example: now 100, actionCd 0.8, ComboMaxEffectTime 1.5 and no jump. CheckCD blocks casts
        // until 100.8, and GetNormalAttackId can chain until 101.5.
        preSkillTemplate.CoolDownTime = Time.realtimeSinceStartup + sk.actionCd + actionTime;
        preSkillTemplate.LoseComboTime = Time.realtimeSinceStartup + sk.ComboMaxEffectTime + actionTime;

        if (GUIManager.MainGUIPanel.playerskillusec != null)
        {
            GUIManager.MainGUIPanel.playerskillusec.SkillFiveLab(sk.skillID);
        }
    }

	/// <summary>
	/// Picks the request type from the skill's server config tag, not from rangeType. Tag 0 sends a
	/// self cast, tag 1 a target cast with a point, and tag 2 a ground cast at x, y with angle.
	/// Coordinates go out in hundredths of a unit. Only the tag-1 branch also plays the attack
	/// locally, on the player controller's SkillMgr, for a target id found among remote players,
	/// monsters or the player itself.
	/// </summary>
	private void SendTargetSkill(SkillTemplate sk, uint targetid, Transform target, float x = 0f, float y = 0f, int angle = 0)
	{
		int skill_tag_tp_by_skillid = CfgDatabase.svrSkillConfig.get_skill_tag_tp_by_skillid(sk.skillID);
		switch (skill_tag_tp_by_skillid)
		{
		case 0:
		{
			c2s_cast_self_skill msg = new c2s_cast_self_skill();
			msg.start_tm = (uint)Connection.cur_server_ms_tm;
			msg.sid = (uint)sk.skillID;
			msg.to_iid = targetid;
			NetworkManager.ClientHandle.Send(msg);
			break;
		}
		case 1:
		{
			c2s_cast_target_skill msg = new c2s_cast_target_skill();
			msg.sid = (uint)sk.skillID;
			msg.start_tm = (uint)Connection.cur_server_ms_tm;
			msg.to_iid = targetid;
			if (target == null)
			{
				// With no target transform, the point is 2 units ahead of the model. Example:
				// position.x 10 and forward.x 1 give 10 * 100 + 1 * 200 = 1200.
				msg.x = (uint)(this.inst.MainObject.transform.position.x * 100f + this.inst.MainObject.transform.forward.x * 200f);
				msg.y = (uint)(this.inst.MainObject.transform.position.z * 100f + this.inst.MainObject.transform.forward.z * 200f);
			}
			else
			{
				msg.x = (uint)(target.position.x * 100f);
				msg.y = (uint)(target.position.z * 100f);
			}
			NetworkManager.ClientHandle.Send(msg);
			if (RemotePlayerManager.Instance.RemotePlayerControllers.ContainsKey(targetid))
			{
				PlayController.Instance.components.skillmgr.AttackTarget(RemotePlayerManager.Instance.RemotePlayerControllers[targetid], sk, null, null, null, 0u, 0u);
			}
			if (MonsterManager.Instance.MonsterControllers.ContainsKey(targetid))
			{
				PlayController.Instance.components.skillmgr.AttackTarget(MonsterManager.Instance.MonsterControllers[targetid], sk, null, null, null, 0u, 0u);
			}
			if (targetid == PlayController.Instance.IID)
			{
				PlayController.Instance.components.skillmgr.AttackTarget(PlayController.Instance, sk, null, null, null, 0u, 0u);
			}
			break;
		}
		case 2:
		{
			c2s_cast_ground_skill msg = new c2s_cast_ground_skill();
			msg.start_tm = (uint)Connection.cur_server_ms_tm;
			msg.sid = (uint)sk.skillID;
			msg.to_iid = targetid;
			msg.x = (uint)(x * 100f);
			msg.y = (uint)(y * 100f);
			msg.angle = angle;
			NetworkManager.ClientHandle.Send(msg);
			break;
		}
		default:
			Debug.LogError("SkillRangeType not extis" + sk.rangeType);
			break;
		}
	}

    /// <summary>
    /// Returns the first qualifying controller in Recipients within range on the ground plane, not
    /// the closest one. The current _target is skipped, so a different controller is picked. Range
    /// is _attackRange, or effectRadius for combo skills while MajorShiftAttack is true.
    /// skillUseTarget 0 returns null and 4 returns the caster at the first candidate that passes
    /// the general filters, without touching selection markers.
    /// </summary>
    private BaseController SearchForNear(SkillTemplate sk)
    {
        BaseController result = null;
        if (sk == null)
        {
            return result;
        }

        if (sk.skillUseTarget == 5)
        {
            return this.ClickTarget;
        }


        Dictionary<uint, BaseController> dictionary = PlayerManager.Instance.Recipients;
        // Keys are copied into a list so the loop can index the dictionary by position.
        List<uint> list = new List<uint>(dictionary.Keys);
        
        float searchRange = sk._attackRange;

        if (sk.endActionId > 0 && PlayerManager.Instance.MajorShiftAttack())
        {
            searchRange = sk.effectRadius;
        }

        for (int i = 0; i < dictionary.Count; i++)
        {
            BaseController controller = dictionary[list[i]];
            if (controller == _target)
            {
                continue;
            }
            if (!controller.IsValid())
            {
                continue;
            }

            if (controller.is_collect)
            {
                continue;
            }

            if (controller.isCutsceneHide())
            {
                continue;
            }

            if (sk.skillUseTarget == 0)
            {
                return null;
            }

            if (sk.skillUseTarget == 1)
            {
                if(!this.inst.isEnemy(controller))
                {
                    continue;
                }
            }
            else if (sk.skillUseTarget == 2)
            {
                if(!this.inst.isFriend(controller,true))
                {
                    continue;
                }
            }
            else if (sk.skillUseTarget == 3)
            {
                if (!this.inst.isFriend(controller, false))
                {
                    continue;
                }
            }
            else if (sk.skillUseTarget == 4)
            {
                return this.inst;
            }

            
            float distance;
            {
                Vector3 position1 = this.inst.MainObject.transform.position;
                distance =Math.Abs(Vector2.Distance(new Vector2(position1.x, this.inst.MainObject.transform.position.z), new Vector2(controller.MainObject.transform.position.x, controller.MainObject.transform.position.z)));
            }
            if (distance < searchRange)
            {
                result = controller;
                break;
            }
        }

        // A found result gets selection root 0 even when it is then dropped, with a message, as a
        // remote player below level 50. No result removes the marker.
        if (result != null)
        {
            PlayerManager.Instance.AddSelectRoot(result,0);
            if (result.ObType == ObjectType.RemoteCharacter && result.components.attr.RemotePlayerInfo.level < 50)
            {
                result = null;
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ui_text", "weidadao"), PopTipMsgType.SYSMSG_TYPE_MSGBOX, 0, false);
            }
        }
        else
        {
            PlayerManager.Instance.RemoveSelectRoot(0);
        }

        return result;
    }

    /// <summary>
    /// Returns the next enemy remote player within MaxDistance that this cycle has not yet
    /// returned, and records its GUID. A type change clears the record and the target, but only
    /// once the loop reaches a valid, non-collecting controller. Example: P1 and P2 in range. Call
    /// one returns P1 and call two P2. On call three P1 is skipped, and P2, the last entry, is
    /// already recorded, so the record is cleared and null returned.
    /// </summary>
    public BaseController SwitchPlayer()
    {
        Dictionary<uint, RemotePlayerController> players = RemotePlayerManager.Instance.RemotePlayerControllers;
        List<uint> keys = new List<uint>(players.Keys);
        for (int i = 0; i < players.Count; i++)
        {
            var controller = players[keys[i]];
            if (!controller.IsValid())
            {
                continue;
            }

            if (controller.is_collect)
            {
                continue;
            }

            if (lastSwitchType != ObjectType.RemoteCharacter)
            {
                SwichRecord.Clear();
                lastSwitchType = ObjectType.RemoteCharacter;
                target = null;
            }
            if (controller.ObType != ObjectType.RemoteCharacter)
            {
                continue;
            }

            if (!this.inst.isEnemy(controller))
            {
                continue;
            }

            float dis;
            {
                Vector3 position1 = this.inst.MainObject.transform.position;
                dis = Math.Abs(Vector2.Distance(new Vector2(position1.x, this.inst.MainObject.transform.position.z), new Vector2(controller.MainObject.transform.position.x, controller.MainObject.transform.position.z)));
            }
            if (dis < MaxDistance)
            {
                if (SwichRecord.ContainsKey(controller.GUID) && SwichRecord[controller.GUID])
                {

                    if (i == players.Count - 1)
                    {
                        SwichRecord.Clear();
                        return null;
                    }
                    continue;
                }
                else
                {
                    SwichRecord[controller.GUID] = true;
                    return controller;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Tries remote players first when asked for them, then falls back to monsters and bosses, and
    /// passes the pick to StartLockEnemyAI. When the last monster is already recorded, the record
    /// is cleared and that monster is chosen again. Example: M1, M2 give M1, M2, M2, then M1. With
    /// nothing found, the record and _switchTarget are cleared and a tip is shown. A remote player
    /// below level 50 is rejected only after its AI started, so StopLockEnemyAI undoes it.
    /// </summary>
    public void SwitchEnemy(ObjectType enemyType)
	{
        BaseController baseController = null;
        if (enemyType == ObjectType.RemoteCharacter)
        {
            baseController = SwitchPlayer(); 
        }

        if (baseController == null)
        {
            Dictionary<uint, MonsterController> monsters = MonsterManager.Instance.MonsterControllers;
            List<uint> keys = new List<uint>(monsters.Keys);
            for (int i = 0; i < monsters.Count; i++)
            {
                var controller = monsters[keys[i]];
                if (!controller.IsValid())
                {
                    continue;
                }

                if (lastSwitchType != enemyType)
                {
                    SwichRecord.Clear();
                    lastSwitchType = enemyType;
                    target = null;
                }

                if (controller.ObType != ObjectType.Monster && controller.ObType != ObjectType.Boss)
                {
                    continue;
                }

                if (controller.is_collect)
                {
                    continue;
                }

                if (controller.isCutsceneHide())
                {
                    continue;
                }

                if (!this.inst.isEnemy(controller))
                {
                    continue;
                }

                float dis;
                {
                    Vector3 position1 = this.inst.MainObject.transform.position;
                    dis = Math.Abs(Vector2.Distance(new Vector2(position1.x, this.inst.MainObject.transform.position.z), new Vector2(controller.MainObject.transform.position.x, controller.MainObject.transform.position.z)));
                }
                if (dis < MaxDistance)
                {
                    if (SwichRecord.ContainsKey(controller.GUID) && SwichRecord[controller.GUID])
                    {

                        if (i == monsters.Count - 1)
                        {
                            SwichRecord.Clear();
                            baseController = controller;
                        }
                        continue;
                    }
                    else
                    {
                        baseController = controller;
                        SwichRecord[controller.GUID] = true;
                        break;
                    }
                }
            }
        }

        if (baseController != null)
        {

            StartLockEnemyAI(baseController);
        }
        else
        {
            SwichRecord.Clear();
            _switchTarget = null;
        }
        if (baseController == null)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ui_text", "wugaileixing"), PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
        }
        if (baseController != null && baseController.ObType == ObjectType.RemoteCharacter && baseController.components.attr.RemotePlayerInfo.level < 50)
        {

			baseController = null;
            StopLockEnemyAI();
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ui_text", "weidadao"), PopTipMsgType.SYSMSG_TYPE_MSGBOX, 0, false);
		}
	}
	/// <summary>
	/// Stops any previous lock first, which unhooks the old target's DieAction. It then starts an
	/// AIActKillTarget on the enemy's IID, hooks the enemy's death to OnswicthTargetDie and marks
	/// it with selection root 0.
	/// </summary>
	public void StartLockEnemyAI(BaseController enemy)
	{
		this.StopLockEnemyAI();
		AIActKillTarget act = new AIActKillTarget(APP.createGroup(new object[]
		{
			"iid",
			enemy.IID
		}));
		enemy.DieAction = new System.Action(this.OnswicthTargetDie);
		this._switchTarget = enemy;
		this.inst.components.aiMgr.doAct(act);

        PlayerManager.Instance.AddSelectRoot(enemy, 0);
	}

	/// <summary>
	/// Called through DieAction when the locked enemy dies. It stops the AI and clears the switch
	/// record, so the next switch starts a fresh cycle. It does nothing when inst is gone or its
	/// components are not initialised.
	/// </summary>
	public void OnswicthTargetDie()
	{
		if (this.inst == null || !this.inst.IsCompInitialed_get)
		{
			return;
		}
		this.inst.components.aiMgr.stop();
		this.StopLockEnemyAI();
        SwichRecord.Clear();
	}

	/// <summary>
	/// Clears DieAction on both the plain target and the switch target, so a later death does not
	/// call back into this manager. _switchTarget itself keeps its value.
	/// </summary>
	public void StopLockEnemyAI()
	{
		if (this.inst.components.aiMgr.running)
		{
			this.inst.components.aiMgr.stop();
		}
		if (this._target != null && this._target.DieAction != null)
		{
			this._target.DieAction = null;
		}
		if (this._switchTarget != null && this._switchTarget.DieAction != null)
		{
			this._switchTarget.DieAction = null;
		}
	}

	/// <summary>
	/// True while either the previous skill's action cooldown or the skill's group cooldown is
	/// running. Example: group last cast at 50 with SkillCooldown 8 blocks until 58. Skills at
	/// position 4 ignore the group cooldown but still wait for the action cooldown.
	/// </summary>
	public bool CheckCD(SkillTemplate sk)
	{
		if (this.preSkillTemplate.sk != null && this.preSkillTemplate.CoolDownTime > Time.realtimeSinceStartup)
		{
			return true;
		}
		if (this._cdGroup.ContainsKey(sk.cdgroup) && this._cdGroup[sk.cdgroup] + sk.SkillCooldown > Time.realtimeSinceStartup && sk.skillPos != 4)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Checks only the action-cooldown half of CheckCD, ignoring group cooldowns.
	/// </summary>
	public bool CheckActionCd()
	{
		if (this.preSkillTemplate.sk != null && this.preSkillTemplate.CoolDownTime > Time.realtimeSinceStartup)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// A negative res shows the server's error text. res 1 applies the reported MP and rage costs
	/// as negative changes, and a value at or below -9999999 leaves that stat unchanged. Other res
	/// values change nothing.
	/// </summary>
	public void HandleSkillRes(s2c_cast_skill_res msg)
	{
		if (msg.res < 0)
		{
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetSystemErrorMsg(msg.res), PopTipMsgType.SYSMSG_TYPE_MSGBOX, 0, false);
		}
		else if (msg.res == 1)
		{
			if (msg.mp_c > -9999999)
			{
				PlayerManager.characterInfo.modMp(-msg.mp_c);
			}
            if (msg.agry_c > -9999999)
            {
                PlayerManager.characterInfo.on_angery_v_change(-msg.agry_c);
            }
        }
	}

	/// <summary>
	/// Uses the same positive-endActionId test by which AttackRange routes a skill through
	/// GetNormalAttackId.
	/// </summary>
	public bool IsCombSkill(SkillTemplate sk)
	{
		return sk.endActionId > 0;
	}
	/// <summary>
	/// The answer comes from the client config by skill id. AttackTarget returns right after the
	/// cooldown record for these skills.
	/// </summary>
	public bool IsBuffSkill(SkillTemplate sk)
	{
        return CfgDatabase.clientGeneralConfig.IsBuffSkill(sk.skillID);
	}
	/// <summary>
	/// Resets the combo and action-cooldown state so the next cast starts fresh. Group cooldowns in
	/// _cdGroup are left as they are.
	/// </summary>
	public void ClearSkillCacheInfo()
	{
		if (this.preSkillTemplate != null)
		{
			this.preSkillTemplate.Clear();
		}
	}
}

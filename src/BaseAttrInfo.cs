/*
 * Holds one character's combat and appearance data and keeps the list of status effects currently
 * on it. When a status is added or removed, CalcStateEffect turns keys in its config description
 * into calls on PlayerManager and SkillManager for avatar, titan, head-name, particle, action and
 * NPC changes, and undoes them on removal. Server education messages are stored in the matching
 * edu_* slot: any active old model is removed first, then the new one is shown, or items from eqp
 * are re-equipped. The small skilldata and elfInfo classes are plain value holders.
 */
using UnityEngine;
using System.Collections.Generic;
using NetSocket.Request;
using XLua;

/// <summary>
/// Holds a ushort id_ and a job_skill_ flag, defaulting to 0 and false.
/// </summary>
public class skilldata
{
    public bool job_skill_ = false;
    public ushort id_ = 0;
}

/// <summary>
/// All four fields are ints defaulting to 0; isHave is an int rather than a bool.
/// </summary>
public class elfInfo
{
    /// <summary>
    /// 精灵id
    /// </summary>
    public int id = 0;
    /// <summary>
    /// 是否拥有
    /// </summary>
    public int isHave = 0;
    /// <summary>
    /// 升星等级ID 对应 cfg_baobao_star表  type_id = 2
    /// </summary>
    public int level = 0;
    /// <summary>
    /// 进化等级 对应 cfg_baobao_star表  type_id = 1
    /// </summary>
    public int evolutionLevel = 0;
}

/// <summary>
/// 角色属性
/// </summary>
public class BaseAttrInfo
{
    #region Attribute Fields
    public uint iid;                      // 唯一id
    public int mp;                      // magic
    public int hp;                      // healthpoint 
    public int max_hp;                  // 最大生命
    public int max_mp;                  // 最大魔法
    public int dp;                      // 圣盾
    public int max_dp;
    public uint angry_v;                  // angry value
    public uint dirction;                 // dirction
    public uint invisible;                // 是否隐身 0 非隐身 1隐身
    public int carr;
    public int carrlvl;
    public uint level;									// 玩家等级
    public Vector3 pos;                   // position
    public string name;                           // 角色名称
    public float _speed;               // 移动速度（更改了速度后，再更改属性加点会有问题）
    /// <summary>
    /// Scaled read-only view of _speed, so a stored 250 reads as 2.5; writes must go to _speed.
    /// </summary>
    public float speed
    {
        get
        {
            return _speed / 100;
        }
    }
    public uint resetlvl;                 // 重生等级
    public uint sex;                     // 性别
    public uint camp;                    // 阵营
    public uint add_speed;               // 附加移动速度
    public uint cid;					// 角色id（职业*2+性别）给unity底层用
    
    public int baseMaxHp;				// 基础最大生命
    /// <summary>
    /// Maps carr onto 1..3 in a cycle, so carr 1, 2, 3 give 1, 2, 3 and carr 5 gives (4 % 3) + 1 =
    /// 2. The setter is empty, so the value always follows carr. Because C# keeps the sign of the
    /// remainder, carr 0 gives (-1 % 3) + 1 = 0.
    /// </summary>
    public int jobClassifyID				// 1战 2魔 3道
    {
		get
		{
			return (carr - 1) % 3 + 1;
		}
		private set
		{
		}
		
    }
	public int clothing;		// 衣服
	public bool isChangeClothing;	// true 表示服装已改变
	//装备時装精练相关
	public byte hair_refine_ = 0; //头盔精练
	public byte clothing_refine_ = 0;  //衣服精炼等级--精炼 
	public bool isChangeClothing_refine = false;	// 身体精练改变
	public byte trousers_refine_ = 0;  //裤子精炼
	public byte foot_refine_ = 0;  //靴子精炼
	public byte glove_refine_ = 0;//手镯精炼
	public byte weapon_left_refine_ = 0;  //盾牌精炼
	public byte weapon_right_refine_ = 0;  //武器精炼
	public byte wing_refine_ = 0;//翅膀精炼等级
	//精炼
    public int rightHand;				// 右手
    public int leftHand;				// 左手
    public int weapon_left_;  //盾牌
    public int weapon_right_; //武器
    public int BaoBao_id; //宝宝
	public int ResonanceLevel;		//共鸣级别
    public int baseAttack;                  // 基攻
    public int attack;                  // 攻击
	public float power;                   // 力量
    public float con;                     // 体力
    public float dex;                  // 敏捷
    public float inte;                    // 智力
    public int baseAttackSpeed;             // 基攻速
    public int attackSpeed;             // 攻击速度
    public int baseDefence;                 // 基本防御
    public int defence;                 // 防御
    public int baseAttackSuccRate;          // 基本攻击准确率
    public int attackSuccRate;          // 攻击准确率
    public int baseDefenceSuccRate;         // 基本防御准确率
    public int defenceSuccRate;         // 防御准确率
    public int critical;                // 暴击
    public int excellentHit;            // 完美一击
    public int doubleDamage;            // 双倍伤害
	public int fightvalue;//战斗力
    public int camp_;
	public int camp_sys_type_;
    public int title_id_;               // 当前头衔ID
	
	public List<EquipInfo> eqp = null; // 装备列表
	
	// 玩家教育模型
	public msg_edu_monster edu_monster = null;		// 坐骑
	public msg_edu_equip		edu_equip = null;			// 时装
	public msg_edu_weapon		edu_weapon = null;		// 武器
	public msg_edu_pet			edu_pet = null;				// 宠物
	public msg_edu_baobao		edu_baobao = null;		// 宝宝
	public msg_edu_wing			edu_wing = null;			// 翅膀
	public msg_wing_info		wing_info = null;	// 魔翼
	public msg_wing_info		magic_info = null;	// 升级魔杖
    public msg_wing_info guard_info = null;	// 护法

    // 魔之谷玩家教育等级
    public int magicbpt = 0;
    // 强化装备信息
    public List<msg_strengthen_lv> strengthen_info = null;
    public uint teamid;                   // 队伍id	
	public msg_states states;

	/// <summary>
	/// AddStates keeps one entry per id by replacing a matching id in place. RemoveStates and
	/// RemoveAllStates take entries out by id or all at once.
	/// </summary>
	public List<msg_state_par> _selfStates = new List<msg_state_par>();

	public uint _StateEffectmark = 0;

    // 角色属性
    public int[] attrs = new int[Const.MaxAttributeTypeNum];

    /// <summary>
    /// SetEduMod copies is_active from the message into this field, but every path past its null
    /// check leaves it false on return.
    /// </summary>
    protected bool _isActiveEdu = false;		// 用来判断本人是否激活了教育
    // 获取配表可交互属性
    private Dictionary<string, uint> checksData;
    #endregion

    /// <summary>
    /// ResetBase sets default stats and ResetAttrs allocates a zeroed attrs array. Both are
    /// virtual, so a subclass override runs here before the subclass constructor body.
    /// </summary>
    public BaseAttrInfo()
    {
        ResetBase();
        ResetAttrs();
    }

    #region State effect methods

    /// <summary>
    /// 去除所有状态附加的效果
    /// </summary>
    public void RemoveAllStates()
	{
		// With nothing stored, this returns early and also skips the panel refresh.
		if (_selfStates.Count == 0)
			return;

		// Each state has its particle removed and is passed to CalcStateEffect with add = false
		// before the list is cleared, so avatar, titan, name, action and NPC changes are reverted.
		for (int i=0; i<_selfStates.Count; i++) 
		{
			SkillManager.RemoveStateParticle((int)_selfStates[i].id, iid);
			CalcStateEffect(_selfStates[i],false);
		}
		
		_selfStates.Clear();
		_recalcStateEff();

        // 刷新主界面
        if (GUIManager.MainGUIPanel != null)
        {
            GUIManager.MainGUIPanel.refreshStateTileInfo();
        }
	}
	
	/// <summary>
	/// 去除指定id的状态
	/// </summary>
	/// <param name="ids">状态id</param>
	public void RemoveStates(List<uint> ids, bool isMajor = false)
	{
		if (_selfStates.Count == 0)
			return;
		
		// For each requested id, matching stored entries lose their particle and have their
		// effects reverted before being removed from the list.
		for (int i=0; i<ids.Count; i++) 
		{
			// 删除主角身上状态
			for (int j=0; j<_selfStates.Count; j++) 
			{
				if (_selfStates[j].id == ids[i]) 
				{
					SkillManager.RemoveStateParticle((int)ids[i], iid);
					CalcStateEffect(_selfStates[j],false);				
					_selfStates.RemoveAt(j);
				}
			}
		}
		
		_recalcStateEff();

        // 刷新主界面 只刷新主角内容
        if (isMajor && GUIManager.MainGUIPanel != null)
        {
            GUIManager.MainGUIPanel.refreshStateTileInfo();
        }
    }

    /// <summary>
    /// 停止当前角色身上显示的所有状态的粒子效果
    /// </summary>
    public void StopAllStateEff(uint _iid)
    {
        // Uses the passed _iid, not the field, and leaves _selfStates and applied effects
        // untouched, so RecreateAllStateEff can bring the particles back.
        for (int j = 0; j < _selfStates.Count; j++)
        {
            SkillManager.RemoveStateParticle((int)_selfStates[j].id, _iid);
        }
    }

    /// <summary>
    /// 开启当前角色身上显示的所有状态的粒子效果
    /// </summary>
    public void RecreateAllStateEff()
    {
        // Re-adds particles for every stored state with type argument 1 on this iid, without
        // rerunning CalcStateEffect.
        for (int j = 0; j < _selfStates.Count; j++)
        {
            SkillManager.AddStateParticle(1, (int)_selfStates[j].id, iid);
        }
    }
	
	/// <summary>
	/// 添加状态
	/// </summary>
	public void AddStates (List<msg_state_par> _states, bool calculateEff = true)
	{
		// A null list skips the loop but still reaches the panel refresh and the recalculation
		// below.
		if (_states != null) 
		{
			for (int i=0; i<_states.Count; i++) 
			{
				var state = _states[i];
				
				// Looks up the state table first and falls back to the blessing table. A state
				// found in neither is skipped and never stored.
				cfg_var_base desc = CfgDatabase.svrSkillConfig.get_state_desc((int)state.id);
				if (desc == null)
					desc = CfgDatabase.svrSkillConfig.get_bless_data((int)state.id);// 尝试读取祝福表
				
				if (desc == null)
					continue;
				
				// 原因未知，状态id2对应的状态表id会发生变化,故不能更改状态的id 2013/3/4
				if(state.id != 201)		
					state.sdesc = desc;

				// States flagged notshow are skipped before storing, so they are neither kept in
				// _selfStates nor given effects.
				if (desc.GetInt("notshow") != 0) 
				{
					continue;
				}

				// A stored entry with the same id is replaced at its current position; otherwise
				// the state is appended.
				bool change = false;
				for (int j=0; j<_selfStates.Count; j++) 
				{
					if(_selfStates[j].id == state.id)
					{
						_selfStates[j] = state;
						change = true;
						break;
					}	
				}
				
				if (!change)
				{
					_selfStates.Add(state);
				}
				
				// With calculateEff false the state is only recorded. UpdateStateEffect can later
				// apply effects to all stored states.
				if (calculateEff)
					CalcStateEffect(state);
				
			}			
		}
		
		//刷新主界面
		if (GUIManager.MainGUIPanel != null) 
		{
			GUIManager.MainGUIPanel.refreshStateTileInfo();
		}	
		_recalcStateEff();
    }

    /// <summary>
    /// 更新状态附加的属性
    /// </summary>
	public void UpdateStateEffect()
	{
		// Runs the add path again for every stored state without a removal pass first, so fashion,
		// particle, tip, action and NPC calls are all repeated.
		for (int i=0; i<_selfStates.Count; i++) 
		{
			CalcStateEffect(_selfStates[i]);
		}
	}

    /// <summary>
    /// 计算状态增加的效果
    /// </summary>
    /// <param name="state_par"></param>
    /// <param name="add">是否是添加状态.false表示移除状态</param>
	public void CalcStateEffect(msg_state_par state_par, bool add = true)
	{
		// Without a description there are no keys to read, so nothing is applied or reverted.
		if (state_par.sdesc == null) 
		{
			return;
		}

		if (add) 
		{  
			// 增加
			{
                // 检查是否存在影响时装的状态
                if (state_par.sdesc != null&&state_par.sdesc.ContainsKey("avatar"))
                {
                    // The avatar key must hold exactly two ids: the first goes to fashion slot 3
                    // and the second to slot 6. An empty list is ignored, and any other length is
                    // only logged.
                    var list = state_par.sdesc.GetIntList("avatar");
                    if (list.Count > 0)
                    {
                        if (list.Count == 2)
                        {
                            PlayerManager.Instance.AddFashionEquip(iid,(uint)list[0],true,3);
                            PlayerManager.Instance.AddFashionEquip(iid,(uint)list[1],true,6);
                        }
                        else
                        {
                            Debug.LogError("state avatar length is less than 2" + state_par.id);
                        }
                    }
                }
                // 检查是否存在影响将泰坦召唤出来的状态
                if (state_par.sdesc != null && state_par.sdesc.ContainsKey("taitan"))
                {
                    // The titan call is guarded against a null PlayerManager.Instance, but the
                    // avatar call above is not.
                    if (PlayerManager.Instance != null)
                    {
                        PlayerManager.Instance.ChangeTaitanMode(iid, state_par.id, true);
                    }
                }

                if (state_par.sdesc.ContainsKey("onlyname"))
				{
					// The head text comes from the language pack under "tiaozhanzhe" plus the
					// description's id, so id 7 reads key "tiaozhanzhe7".
					string str = SystemManager.database.GetLanguagePark("tiaozhanzhename", "tiaozhanzhe" + state_par.sdesc.GetInt("id"));
					PlayerManager.Instance.HeadInfoShowModeChange(iid, true, str);
				}
			}
			
			// 去除状态特效，然后再加上. 修改了状态特效变化时，没有刷新，导致仍然播放旧的特效问题
			SkillManager.RemoveStateParticle((int)state_par.id, iid);
			SkillManager.AddStateParticle(1, (int)state_par.id, iid);



            // 添加提示信息
            if(CfgDatabase.clientGeneralConfig.IsNeedStateAddTip((int)state_par.id) && iid == PlayerManager.characterInfo.iid)
            {
                // The tip appears only for states the client config marks, and only when this
                // object is the local player's character.
                string showStr = SystemManager.database.GetLanguagePark("UITileBuff", "stateAddStr");
                showStr = DebugTrace.Printf(showStr, SystemManager.database.GetLanguagePark("buffStateName", state_par.sdesc.GetStr("name")));
                UIToolTipManager.Instance.ShowPopTipMessage(showStr, PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
            }
            // The mvaction string becomes the action mode read by IsMvaction and GetStateMvaction.
            if (state_par.sdesc.ContainsKey("mvaction"))
            {
                SetStateMvaction(state_par.sdesc.GetStr("mvaction"));
            }

            if (state_par.sdesc.ContainsKey("hungnpc"))
            {
                // The hungnpc value is read as an int and cast to uint for the NPC id.
                PlayerManager.Instance.HugNpc(iid, (uint)(state_par.sdesc.GetInt("hungnpc")), true);
            }
        }
		else 
		{
            // Reverses the add path on the same slots 3 and 6, then UpdateEduShow refreshes the
            // education display. Particles are not touched in this branch; RemoveAllStates and
            // RemoveStates remove them before calling.
            if (state_par.sdesc != null)
            {
                if (state_par.sdesc.ContainsKey("avatar"))
                {
                    var list = state_par.sdesc.GetIntList("avatar");
                    if (list.Count > 0)
                    {
                        if (list.Count == 2)
                        {
                            PlayerManager.Instance.AddFashionEquip(iid, (uint)list[0], false, 3);
                            PlayerManager.Instance.AddFashionEquip(iid, (uint)list[1], false, 6);
                            PlayerManager.Instance.UpdateEduShow(iid);
                        }
                        else
                        {
                            Debug.LogError("state avatar length is less than 2" + state_par.id);
                        }
                    }
                }

                if (state_par.sdesc.ContainsKey("onlyname"))
                {
                    // Restores the head info to this character's own name.
                    PlayerManager.Instance.HeadInfoShowModeChange(iid, false, name);
                }
                // 检查是否存在影响将泰坦召唤出来的状态
                if (state_par.sdesc != null && state_par.sdesc.ContainsKey("taitan"))
                {
                    if (PlayerManager.Instance != null)
                    {
                        PlayerManager.Instance.ChangeTaitanMode(iid, state_par.id, false);
                    }
                }
            }


            // Clears the mode to string.Empty whichever state set it, so IsMvaction then returns
            // false.
            if (state_par.sdesc.ContainsKey("mvaction"))
            {
                SetStateMvaction(string.Empty);
                
            }
            if (state_par.sdesc.ContainsKey("hungnpc"))
            {
                PlayerManager.Instance.HugNpc(iid, (uint)(state_par.sdesc.GetInt("hungnpc")), false);
            }
        }
	}
	
	
	protected void _recalcStateEff()
	{
	}
	#endregion
	
	#region Util methods

    /// <summary>
    /// 克隆
    /// </summary>
	public BaseAttrInfo Clone()
	{
		// MemberwiseClone copies shallowly: the copy shares attrs, eqp, _selfStates, checksData
		// and the edu and wing message objects with the original.
		return this.MemberwiseClone() as BaseAttrInfo;
    }
	
 
    /// <summary>
    /// 重置属性
    /// </summary>
    public virtual void ResetAttrs()
    {
        // Replaces the array instead of clearing it, so a Clone made earlier keeps the old values.
        attrs = new int[Const.MaxAttributeTypeNum];
    }

    /// <summary>
    /// 重置基本属性
    /// </summary>
    public virtual void ResetBase()
    {
        // Only the stats below are reset. hp, mp, level, equipment and state fields keep their
        // values. Max hp and mp default to 100 and both attack speeds to 90.
        this.max_hp = 100;
        this.max_mp = 100;

        this.attack = 0;
        this.baseAttack = 0;

        this.power = 0;
        this.con = 0;
        this.dex = 0;
        this.inte = 0;

        this.attackSpeed = 90;
        this.baseAttackSpeed = 90;

        this.defence = 0;
        this.baseDefence = 0;

        this.attackSuccRate = 0;
        this.baseAttackSuccRate = 0;

        this.defenceSuccRate = 0;
        this.baseDefenceSuccRate = 0;

        this.critical = 0;
        this.excellentHit = 0;
        this.doubleDamage = 0;
		this.fightvalue = 0;
    }

    /// <summary>
    /// 转职成功
    /// </summary>
    public void on_transfer_up()
    {
		// Plays the transfer-success effect and hides the transfer pad; no attribute changes here.
		GUIManager.effectManager.ShowEffect("转职成功",true,false);
		GUIManager.TranferPad.ShowPad(false);
    }
	
	// 获取角色可用作配表交互的属性
	public Dictionary<string, uint> getChecksData()
	{
		// The dictionary is built once and then reused. Every call overwrites all six keys with
		// current values and returns the same instance, so earlier callers see later values. carr
		// is written under both carr and carr_n, and the int fields are cast to uint.
		if (checksData == null) 
		{
			checksData = new Dictionary<string, uint>();
			checksData.Add("camp",camp);
			checksData.Add("level",level);
			checksData.Add("sex",sex);
			checksData.Add("carr",(uint)carr);
			checksData.Add("carr_n",(uint)carr);
			checksData.Add("carrlvl",(uint)carrlvl);
		} 
		checksData["camp"] = camp;
		checksData["level"] = level;
		checksData["sex"] = sex;
		checksData["carr"] = (uint)carr;
		checksData["carr_n"] = (uint)carr;
		checksData["carrlvl"] = (uint)carrlvl;
		return checksData;
	}

    public void RemoveEduMod(uint id, uint line)
    {
        // id 0 means there is no model to remove.
        if (id == 0)
            return;
        cfg_client_general_line edu_line = null;
        List<cfg_client_general_ava> ids = null;
        cfg_general_education edu = null;
        // Resolves the line config, avatar list and education config. If the line or education
        // config is missing, nothing changes.
        RoleInfo.GetEduLineAndChaConf(id, line, out edu_line, out ids, out edu);
        if (edu_line == null || edu == null)
            return;
        // The HORSE and PET branches write is_active on edu_monster and edu_pet without null
        // checks, so those slots must be set before this path runs. Types 1 to 3 remove the first
        // avatar from its configured slot.
        if (edu.edu_tp == EducationData.HORSE)
        {
            edu_monster.is_active = false;
            if (ids != null && ids.Count > 0)
            {
                PlayerManager.Instance.UpEduRider(iid, false, (uint)(ids[0].id));
            }
        }
        else if (edu.edu_tp == EducationData.PET)
        {
            edu_pet.is_active = false;
            PlayerManager.Instance.ChangeFollowPet(iid, false, 0);
        }
        else if (edu.edu_tp == 1 && edu_line != null)
        {
            edu_equip.is_active = false;
            if (ids != null && ids.Count > 0)
            {
                PlayerManager.Instance.AddFashionEquip(iid, (uint)(ids[0].id), false, ids[0].pos);
            }
        }
        else if (edu.edu_tp == 2 && edu_line != null)
        {
            if (edu_wing != null)
                edu_wing.is_active = false;
            if (ids != null && ids.Count > 0)
            {
                PlayerManager.Instance.AddFashionEquip(iid, (uint)(ids[0].id), false, ids[0].pos);
            }
        }
        else if (edu.edu_tp == 3 && edu_line != null)
        {
            if (edu_weapon != null)
                edu_weapon.is_active = false;
            if (ids != null && ids.Count > 0)
            {

                PlayerManager.Instance.AddFashionEquip(iid, (uint)(ids[0].id), false, ids[0].pos);
            }
        }
        //q3 验证宝宝
        else if (edu.edu_tp == 6 && edu_line != null)
        {
            if (edu_baobao != null)
                edu_baobao.is_active = false;
            // Type 6 clears the baobao slot's flag and hides the baobao.
            PlayerManager.Instance.ChangeBaoBao(iid, false);
        }
        // When this object is the local player's character, that character info also runs
        // UpdateEqp.
        if (PlayerManager.characterInfo != null && iid == PlayerManager.characterInfo.iid)
            PlayerManager.characterInfo.UpdateEqp();
    }
    /// <summary>
    /// 安装显示数据（进入场景初始化）
    /// </summary>
    /// <param name="data"></param>
    public void ShowEduMod(s2c_ply_msg data)
    {
        // A null message or id 0 shows nothing.
        if (data == null || data.id == 0)
            return;
        cfg_client_general_line edu_line = null;
        List<cfg_client_general_ava> ids = null;
        cfg_general_education edu = null;
        RoleInfo.GetEduLineAndChaConf(data.id, data.line, out edu_line, out ids, out edu);
        if (edu_line == null || edu == null)
            return;
        if (EducationData.HORSE == edu.edu_tp)
        {
            if (ids != null && ids.Count > 0)
            {
                PlayerManager.Instance.UpEduRider(iid, data.is_active, (uint)(ids[0].id));
            }
        }
        else if (EducationData.PET == edu.edu_tp)
        {
            // PET shows a follower only when followid is positive. BAOBAO prefers followid and
            // falls back to the first avatar id when followid is 0 or less.
            if (edu_line.followid > 0)
                PlayerManager.Instance.ChangeFollowPet(iid, true, (uint)edu_line.followid);
        }
        else if (EducationData.BAOBAO == edu.edu_tp)
        {
            if (edu_line.followid > 0)
                PlayerManager.Instance.ChangeBaoBao(iid, true, (uint)edu_line.followid);
            else if (ids != null && ids.Count > 0)
                PlayerManager.Instance.ChangeBaoBao(iid, true, (uint)(ids[0].id));
        }
        else if (edu.edu_tp <= 3 && ids != null && ids.Count > 0)
        {
            
            // This branch is reached only after the HORSE, PET and BAOBAO checks fail, and puts
            // the first avatar on its configured slot.
            PlayerManager.Instance.AddFashionEquip(iid, (uint)(ids[0].id), true, ids[0].pos);
        }
    }
	/// <summary>
	/// 接收服务器下发(设置装备的数据)
	/// </summary>
	/// <param name="data">Data.</param>
	public void SetEduMod(s2c_ply_msg data)
	{
		if (data == null)
			return;
		_isActiveEdu = data.is_active;
		if (data.id == 0)
		{
			_isActiveEdu = false;
			return;
		}
		// The education type picks the slot to update: 1 equip, 2 wing, 3 weapon, 4 monster, 5
		// pet, 6 baobao. A null slot is skipped.
		cfg_general_education edu = CfgDatabase.svrGeneralConfig.GetEducationConfById(data.id);
		if (edu == null)
		{
			_isActiveEdu = false;
			return;
		}
		if (edu.edu_tp == 1 && edu_equip != null)
        {
            // An active slot has its old model removed using the old id and line before they are
            // overwritten by the message.
            if (edu_equip.is_active)
            {
                RemoveEduMod(edu_equip.id, edu_equip.line);
            }
			edu_equip.id = data.id;
			edu_equip.line = data.line;
			edu_equip.line_lvl = data.line_lvl;
			edu_equip.is_active = data.is_active;
		}
		if (edu.edu_tp == 2 && edu_wing != null)
        {
            if (edu_wing.is_active)
            {
                RemoveEduMod(edu_wing.id, edu_wing.line);
            }
			edu_wing.id = data.id;
			edu_wing.line = data.line;
			edu_wing.line_lvl = data.line_lvl;
			edu_wing.is_active = data.is_active;
		}
		if (edu.edu_tp == 3 && edu_weapon != null)
        {
            if (edu_weapon.is_active)
            {
                RemoveEduMod(edu_weapon.id, edu_weapon.line);
            }
			edu_weapon.id = data.id;
			edu_weapon.line = data.line;
			edu_weapon.line_lvl = data.line_lvl;
			edu_weapon.is_active = data.is_active;
		}
		if (edu.edu_tp == 4 && edu_monster != null)
        {
            if (edu_monster.is_active)
            {
                RemoveEduMod(edu_monster.id, edu_monster.line);
            }
			edu_monster.id = data.id;
			edu_monster.line = data.line;
			edu_monster.line_lvl = data.line_lvl;
			edu_monster.is_active = data.is_active;
		}
		if (edu.edu_tp == 5 && edu_pet != null)
        {
            if (edu_pet.is_active)
            {
                RemoveEduMod(edu_pet.id, edu_pet.line);
            }
			edu_pet.id = data.id;
			edu_pet.line = data.line;
			edu_pet.line_lvl = data.line_lvl;
			edu_pet.is_active = data.is_active;
		}
		// Q3验证宝宝教育开启的教育方式
		if (edu.edu_tp == 6 && edu_baobao != null) 
		{
            if (edu_baobao.is_active)
            {
                RemoveEduMod(edu_baobao.id, edu_baobao.line);
            }
			edu_baobao.id = data.id;
			edu_baobao.line = data.line;
			edu_baobao.line_lvl = data.line_lvl;
			edu_baobao.is_active = data.is_active;
		}
		// The local player's character info runs UpdateEqp after any slot change.
		if (PlayerManager.characterInfo != null && iid == PlayerManager.characterInfo.iid)
			PlayerManager.characterInfo.UpdateEqp();
		// Active messages show the new model through ShowEduMod. Inactive ones restore models from
		// eqp, but only for types 4, 5 and 6.
		if (data.is_active)
		{
			ShowEduMod(data);
		}
        else//不激活的时候穿上原始装备
        {
            cfg_var_base item_conf;
            EquipInfo tempeqp = new EquipInfo();
            if (edu.edu_tp == 4)
            {
                // eqp must be non-null here, since foreach over a null list throws. Each ride-slot
                // item uses its avatar_id when set; otherwise it uses the client ride mapping for
                // its template id when that is positive.
                foreach (EquipInfo tempeqp_1 in eqp)
                {
                    tempeqp = tempeqp_1;
                    if (tempeqp == null)
                        continue;
                    item_conf = CfgDatabase.svrItemConfig.get_item_conf(tempeqp.tpid);
                    if (item_conf == null)
                        continue;
                    if (item_conf.GetInt("pos") == Const.EQP_POS_RIDE)
                    {
                        if (tempeqp.avatar_id != 0)
                        {
                            
                            PlayerManager.Instance.UpEduRider(iid, true, tempeqp.avatar_id);
                        }
                        else
                        {
                            int rideobj = CfgDatabase.clientGeneralConfig.GetRideObj((int)tempeqp.tpid);
                            if (rideobj > 0)
                            {
                                PlayerManager.Instance.UpEduRider(iid, true, (uint)rideobj);
                            }
                        }
                    }
                }
            }
            else if (edu.edu_tp == 5)
            {
                // Pet-slot items are re-added as fashion equipment on their configured position.
                foreach (EquipInfo tempeqp_1 in eqp)
                {
                    tempeqp = tempeqp_1;
                    if (tempeqp == null)
                        continue;

                    item_conf = CfgDatabase.svrItemConfig.get_item_conf(tempeqp.tpid);
                    if (item_conf == null)
                        continue;
                    if (item_conf.GetInt("pos") == Const.EQP_POS_PET)
                    {
                        PlayerManager.Instance.AddFashionEquip(iid, tempeqp.tpid, true, item_conf.GetInt("pos"));
                    }
                }
            }
            else if (edu.edu_tp == 6)
            {
                // For type 6, guard-slot items are re-added the same way.
                foreach (EquipInfo tempeqp_1 in eqp)
                {
                    tempeqp = tempeqp_1;
                    if (tempeqp == null)
                        continue;

                    item_conf = CfgDatabase.svrItemConfig.get_item_conf(tempeqp.tpid);
                    if (item_conf == null)
                        continue;
                    if (item_conf.GetInt("pos") == Const.EQP_POS_GUARD)
                    {
                        PlayerManager.Instance.AddFashionEquip(iid, tempeqp.tpid, true, item_conf.GetInt("pos"));
                    }
                }
            }
        }
        _isActiveEdu = false;
	}

	public void SetMaigcMod(uint Iid,msg_wing_info data, int tp)
	{
		if (data == null)
			return;
         
        
        // act is true when wear_flag is nonzero. A wear_id of 0 returns before any change.
        bool act = (data.wear_flag != 0);
		if (data.wear_id == 0)  
		{   
            
			act = false;
			return;
		}
        // tp 2 checks magic_info and tp 1 checks wing_info. Any other tp leaves this null and
        // skips the removal step.
        msg_wing_info temp_data = null;
        //移除旧装备
        if (tp == 2)
        {
            temp_data = magic_info;
        }
        else if (tp == 1)
        {
            temp_data = wing_info;
        }
        if (temp_data!= null)
        {
             // The removal call passes the incoming data.wear_id, not an id read from the stored
             // info.
             PlayerManager.Instance.ChangeMaigcWeaponAndWing(Iid, false, data.wear_id);
        }
        // 装备新装备
        if (act)
        {
            // The new item is put on only when its wear flag is set, so a message with a zero
            // wear_flag only performs the removal.
            PlayerManager.Instance.ChangeMaigcWeaponAndWing(Iid, true, data.wear_id);
        }
   
        act = false;
	}

	// 状态模式为字符串，如倒地等
	private string _state_mvaction = string.Empty;
	// 设置动作模式
	public void SetStateMvaction(string aid)
	{
		// Passing string.Empty turns the action mode off.
		_state_mvaction = aid;
	}
	// 是否是模式动作
	public bool IsMvaction()
	{
		// Any value other than string.Empty, including null, counts as an active action mode.
		return _state_mvaction != string.Empty;
	}
	// 是否是模式动作
	public string GetStateMvaction()
	{
		return _state_mvaction;
	}
	
	#endregion
	
	/// <summary>
	/// Runs on the garbage collector's finalizer thread and only drops the attrs reference.
	/// </summary>
	~BaseAttrInfo()
	{
		attrs = null;
	}
}

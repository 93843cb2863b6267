using System;
using System.Collections.Generic;
using Cross;

/// <summary>
/// 怪物广播信息
/// </summary>
[Serializable]
public class MonsterInfo : BaseAttrInfo
{
	/// <summary>
	/// Every field keeps the default for its type until filled; the object references stay null.
	/// </summary>
	public MonsterInfo()
	{
		
	}

    public uint mid;		// 怪物id
	public uint x;		// x坐标
	public uint y;		// y坐标
	public uint face;		// 面朝方向
	public uint lvlsideid;		// 地图标识
	public bool isdie;		// 是否死亡
	public uint owner_cid;	// 属主id
	public msg_moving moving;
	public msg_atking atking;
	public msg_showinfo showinfo;
}

/// <summary>
/// 怪物复刷信息
/// </summary>
public class MonsterRespawnInfo
{
	public MonsterRespawnInfo()
	{
		
	}

	public uint mid;  // 怪物模版id
	/// <summary>
	/// Time left until respawn; the unit is not given here.
	/// </summary>
	public uint respawntm;  // 剩余复活时间
	public uint iid;  // 怪物iid
	public uint hp;  // 复刷后hp
	public uint max_hp;  // 复刷后max_hp
	public uint x;  // 复刷的x坐标
	public uint y;  // 复刷的y坐标
	public uint speed;  // 复刷的速度
	public uint face;  // 复刷的面朝
	/// <summary>
	/// Template id for the spirit beast linked to this respawn.
	/// </summary>
	public uint ltpid;  // 灵兽的模版id
}

/// <summary>
/// NPC广播信息
/// </summary>
public class NPCInfo : BaseAttrInfo
{
	public NPCInfo()
	{
		// Starts at 1 so an NPC built without this field set reads as needing its info refreshed.
		nr=1;
	}
	
	public uint nid;		// npc配置id
	public uint nr;		// 是否Refresh NPC信息
	/// <summary>
	/// Both times are doubles; dis_tm is in seconds, while the unit of ctm is not given here.
	/// </summary>
	public double ctm;		// 云团创建时间
	public double dis_tm;	// 消失时间，单位为秒
	/// <summary>
	/// Callback attached to this NPC; it is null until assigned.
	/// </summary>
	public Action doAction;
}

	
/// <summary>
/// 玩家或宠物进入视野
/// </summary>
public class RemotePlayerEnter
{
		public RemotePlayerEnter()
		{
			
		}

    	public uint iid;		// iid
		public uint cid;		// char id
		public uint rednm;		// 红名值
		public bool isdie;		// 是否死亡
		public uint x;		// x坐标
		public uint y;		// y坐标
		public uint speed;		// 速度
		public uint face;		// 面朝方向
    	public uint invisible;	// 是否隐身，对于怪物来说某种buff，也属于隐身，比如被变身
		/// <summary>
		/// The field is unsigned, so "less than or equal to 0" can only mean 0.
		/// </summary>
		public uint lvlsideid;	// 处于哪个路口(如果有的话)， 小于等于0表示没有影响施放技能
		public bool in_pczone;  // 表示自己处于开启了pk的区域
		public bool ghost;		// 去掉身体碰撞
		public uint hp;		// 当前hp
		public uint max_hp;		// 最大hp
		public uint dp;		// 当前dp
		public uint max_dp;		// 最大dp
		public uint mlmisid;	// 当前的姿态(和我的同步,通过姿态做一定的增加或减少效果)
		public uint teamid;		// 队伍的id
		public uint follow;		// 释放跟随技能
		public uint rev;  // 某些排序字段可能需要用的,首先是时间戳
		public msg_moving moving;
		public msg_atking atking;
		public msg_states states;
		public uint max_shield;  // 最大护盾值
		public uint shield;  // 当前护盾值
		public uint shield_recovery_add;  // 护盾回复速度加成，返回一个百分比
		public uint shield_in_add;  // 护盾入账加成，护盾透支恢复，返回一个百分比
		public uint shield_subdmg;  // 护盾减伤
		/// <summary>
		/// pro_shield and iron_shield use the same msg_pro_shield type but hold separate shields.
		/// </summary>
		public msg_pro_shield pro_shield;  // 见msg_pro_shield
		public msg_pro_shield iron_shield;	// 玩家钢铁护盾
		public msg_wing_info wing_info;
        /// <summary>
        /// wing_info, magic_info and guard_info share one type and differ only by the field that
        /// holds them.
        /// </summary>
        public msg_wing_info magic_info;
        public msg_wing_info guard_info;
        public bool nobshow;//true为隐藏贵族等级图标

    }
	
/// <summary>
/// 玩家或宠物简略信息
/// </summary>
public class RemotePlayerInfo : BaseAttrInfo
{
	public RemotePlayerInfo()
	{
		// These four signed totals use the same -9999999 "unset" sentinel as item fields, unlike
		// the unsigned totals above, which default to 0.
		eqp_grdlvl_total_lvl = -9999999;
		eqp_suit_total_lvl = -9999999;
		eqp_aw_total_lvl_id = -9999999;
		eqp_fpe_total_lvl_id = -9999999;
	}
	
	public bool isdie;		// 是否死亡
	public uint face;		// 面朝方向
	public uint lvlsideid;	// 处于哪个路口(如果有的话)， 小于等于0表示没有影响施放技能
	public bool in_pczone;  // 表示自己处于开启了pk的区域
    public bool ghost;		// 幽魂状态
	/// <summary>
	/// Although the comment talks of -1, the field is unsigned, so a value of -1 could not be held
	/// as written.
	/// </summary>
	public uint dp;		// 当前的dp，dp为-1的时候下面不要填这个了
	public uint mlmisid;	// 当前的姿态(和我的同步,通过姿态做一定的增加或减少效果)
	public uint teamid;		// 队伍的id
	public uint level;  // 自己的等级
	public uint carr;  // 自己的职业
	public uint carrlvl;  // 自己的职业等级
	public uint sex;  // 自己的性别
	public uint rednm;  // 红名值
	public uint follow;		// 释放跟随技能
	public List<uint> achs;  // 已完成成就id列表
	public uint wpnflvl;  // 武器总强化等级
	public uint eqpflvl;  // 身上装备总强化等级
	public uint stnlvl;  // 身上装备总宝石等级
	public uint rev;  // 某些排序字段可能需要用的,首先是时间戳
	public uint vip;  // vip等级
	public uint pvip;  //玩法vip
	public uint ypvip; //云玩法vip
	public uint platvip;  // 平台vip
	public uint platyvip;  // 平台年费vip
	public List<msg_pvipinfo> pvipinfo;  //玩法vip等级id列表
	/// <summary>
	/// Camp values are 1 and 2, as the comment says.
	/// </summary>
	public uint camp;    //阵营 1,龙魂，2虎魄
	public uint ride_mon_id;//坐骑模板id
	public uint clanid;//行会
	public string clanname;//行会名称
	public uint clanc;//行会职位
	/// <summary>
	/// Verification flag: 0 means verified and 1 means unverified.
	/// </summary>
	public uint clientflag; //客户端标志
	/* 0为验证, 1为未验证,未通过手机验证的玩家pk做特殊处理，不能使用安全区道具 */

	public msg_curpet curpet;//当前宠物
    public msg_mount mount;//坐骑

    public uint eqp_flvl_total_lvl;  // 身上装备精炼等级总和
    public uint eqp_stone_total_lvl;  // 身上装备宝石等级总和
    public uint eqp_talent_total_lvl;  // 身上装备天赋等级总和
    public uint eqp_fh_total_lvl;  // 身上装备附魂等级总和
	public uint noblv;//贵族购买最高等级
	public bool nobshow;//true为隐藏贵族等级图标
	public int eqp_grdlvl_total_lvl;  // 身上装备冲星等级总和
	public int eqp_suit_total_lvl;  // 身上装备套装等级总和
	public int eqp_aw_total_lvl_id;  // 身上装备极魂能量等级总和
	public int eqp_fpe_total_lvl_id;  // 身上装备源能等级总和
	public List<msg_nob_break> nob_break;  //贵族黑市突破等级列表
	public int nobBeakLvl;  //贵族黑市突破最高等级
    public uint whcid; // 挂饰id 随时装endloader
}

/// <summary>
/// 当玩家从正常状态到死亡的时候，将发出此消息给player。当然也可能是其它类型的player对象。
/// </summary>
public class PlayerRespawnInfo
{
	public PlayerRespawnInfo()
	{
		
	}

	public uint iid;  // 死亡的iid，从而可以根据这个iid确定player对象
	public uint hp;  // 复活时的hp
	public uint dp;  // 复活时的dp
	public uint mp;  // 复活时的mp
	public uint x;  // 复活到的x坐标
	public uint y;  // 复活到的y坐标
	public uint face;  // 面朝方向
	public uint type;  // 复活类型 见EnumRespawnType（客户端没用，可忽略此字段）
	/// <summary>
	/// Signed, unlike the other respawn values, which are unsigned.
	/// </summary>
	public int shield;  // 复活时的护盾
}

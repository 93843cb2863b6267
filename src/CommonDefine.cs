/*
 * Declares shared enums naming entity kinds, mouse modes, window ids and attribute ids, plus plain
 * structs of public fields with no methods. Most enum members take implicit sequential values, so
 * inserting or reordering a member renumbers every member after it. Explicit assignments pin some
 * values and leave gaps. Default struct instances carry null strings and collections.
 */
using Cross;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Max is 7, one past Draw, which equals the count of members before it.
/// </summary>
public enum eMouseState
{
	None = 0,
	Tacitly,
	OneKeySell,
	Attick,
	Spilte,
	Destroyed,
	Draw,
	Max
}

public enum eEntityType
{
	Null,
	Monster,
	Assistant,
	MajorCharacter,
	RemoteCharacter,
	Npc,
	DropItem,
	Goddess,
	Trap,
	ParticleTrigger,
	Boss,
	Elf,
	Summon,
	BreakableObj,
	/// <summary>
	/// Flywheel = 14 and ModelObj = 15 restate the positional values after BreakableObj (13), so
	/// FairyLandGaurd is 16 and Mount is 17. Inserting a member earlier would make BreakableObj
	/// collide with Flywheel.
	/// </summary>
	Flywheel = 14,
	ModelObj = 15,
	FairyLandGaurd,
	Mount
}

public enum eMonsterAiParam
{
	monster_ai_param_0_,
	monster_ai_param_1_,
	monster_ai_param_2_,
	monster_ai_param_3_,
	monster_ai_param_4_,
	monster_ai_param_5_,
	monster_ai_param_6_
}

public enum eBagItemClassifyType
{
	None,
	All,
	Equip,
	Material,
	Medicine,
	Gem,
	Food,
	Special,
	Others
}

/// <summary>
/// No member has the value 0, so default(eMonsterType) has no name. WeakBoss = 5 continues after
/// WorldBoss (4), and StrongBoss = 8 leaves 6 and 7 unnamed.
/// </summary>
public enum eMonsterType
{
	Normal = 1,
	Advanced,
	Boss,
	WorldBoss,
	WeakBoss = 5,
	StrongBoss = 8
}

public enum eShaderEffectType
{
	None,
	MonsterHit,
	MonsterFadeOff,
	MonsterFadeIn,
	PlayerHit
}

/// <summary>
/// Bullet is 5 here but 4 in eSkillTargetType, so casting one enum's numeric value to the other
/// does not carry Bullet across.
/// </summary>
public enum eRangeType
{
	Single,
	TargetCircleAround,
	Line,
	Sector,
	SelfCircleAround,
	Bullet,
	SelfRectAround,
	selfCircleforward
}

public enum eSkillTargetType
{
	Single,
	Range,
	Self,
	SelfAround,
	Bullet
}

public enum eReadyState
{
	Normal,
	Mount,
	Fast,
	Fly,
	Swimming,
	HideMount,
	HugNpc,
	Taitan
}

/// <summary>
/// Normal, Mount and Fly share the values 0, 1 and 3 with eReadyState, but 2 is Anger here and Fast
/// there.
/// </summary>
public enum eEntityState
{
	Normal,
	Mount,
	Anger,
	Fly
}

/// <summary>
/// Values start at 1, so default(eJobClassifyType), which is 0, has no name.
/// </summary>
public enum eJobClassifyType
{
	Warrior = 1,
	Bowman,
	Master = 3
}

public enum eCameraState
{
	Normal,
	CameraView,
	CameraMove,
	LockOtherTarget
}

public enum eTriggerType
{
	Animation,
	Particle,
	GameObject
}

public enum eDeviceQualityLevel
{
	LowGrade,
	MiddleGrade,
	HightGrade
}

public enum eExcellentType
{
	none,
	fixed_attr,
	need_rand,
	need_identify
}

/// <summary>
/// A default msgStruct has a null str, a time of zero and a zero gap vector.
/// </summary>
public struct msgStruct
{
	public string str;

	public float time;

	public Vector3 gap;
}

/// <summary>
/// GiftPanel is 32 by position, and NewServerActivePanel = 33 keeps that sequence. 36 has no member
/// because CloakConvertPanel jumps to 37. Pad_DestinyExchange = 44 matches its position, so adding
/// a member before it creates a duplicate value; e_dlg_taiji (the taiji dial) follows it.
/// </summary>
public enum open_window_type
{
	Demo1Panel,
	MainGUIPanel,
	chattingroomPanel,
	BagPanel,
	SkillPanel,
	ForgePanel,
	WuxunPanel,
	NPCPanel,
	ActivityHallPanel,
	ComposePanel,
	ShopPanel,
	PlayerShopPanel,
	ClanPanel,
	RoleInfoPanel,
	SystemPanel,
	Teampanel,
	ForgePanelInlay,
	XunshouPanel,
	LotteryPanel,
	FirstRechargePanel,
	CopyEnd,
	CopyGuide,
	FriendPanel,
	MailPanel,
	TaskPanel,
	MapPanel,
	CloakPanel,
	TransferPanel,
	RemoteInfoPanel,
	CopyMapPanel,
	RankPanel,
	Treasure,
	GiftPanel,
	NewServerActivePanel = 33,
	VipPanel,
	TutorialPanel,
	CloakConvertPanel = 37,
	ExperiencePanel,
	GetItemSuessPanel,
	PlayCrapsPanel,
	SheildPanel,
	MarryPanel,
	DestinyPanel,
	Pad_DestinyExchange = 44,
	/// <summary>
	/// e_dlg_taiji takes the value 45, one past Pad_DestinyExchange.
	/// </summary>
	e_dlg_taiji
}

public enum eAttributeType
{
	Default,
	Physique,
	Power,
	Intelligence,
	Dexterity,
	Defence,
	HPRecover,
	MPRecover,
	DamageResistRate,
	MoveSpeed,
	AttackSpeed,
	MagicDefense,
	ResistantFire,
	ResistantPoison,
	ResistantIce,
	ResistantElec,
	MagicDefenseIncrease,
	ResistantWind,
	DefenseIncrease,
	Attack,
	MaxAttack,
	UpMagicAttackRate,
	MinMagicAttack,
	MaxMagicAttack,
	CriticalRate,
	CriticalDamage,
	ExcellentHitRate,
	ExcellentHitDamage,
	ReduceDamageTime,
	PickDistance,
	AbsorbDamageRate,
	DoubleDamageRate,
	IgnoreDefence,
	AttackUpPowerRate,
	AttackUpPowerByLevel,
	MaxHPIncrPercent,
	MaxMPIncrPercent,
	ReboundDamageRate,
	KillCoinIncrPercent,
	ReboundDamageProb,
	PhysicalAttackIncrRate,
	MagicAttackIncrRate,
	KillHPRecover,
	KillMPRecover,
	ReduceDamage,
	ReduceNeedPower,
	ReduceNeedDex,
	PKCamp,
	ForgeLuck,
	MPIncrPoint,
	HPIncrPoint,
	FullHPRecoverRate,
	FullMPRecoverRate,
	KillExpIncrPercent,
	IgnoreDrains,
	VIPState,
	SuperProtect,
	ReduceHPPercent,
	ExpGainRate,
	ForbidTransmit,
	MountSpeed,
	/// <summary>
	/// aaa holds 61 so that CurrHP stays 62. Removing it would shift CurrHP through FightLight down
	/// by one. Values from MaxAttack2 onward stay fixed by its explicit 80.
	/// </summary>
	aaa,
	CurrHP,
	CurrMP,
	Chaos,
	DamageAdditionRate,
	Relive,
	DamageToHP,
	DamageAssimilateHP,
	ReboundElecDamage,
	ReboundFireDamage,
	Paralysis,
	DeepCold,
	LifeLight,
	ProtectLight,
	FightLight,
	/// <summary>
	/// MaxAttack2 = 80 jumps past FightLight (75) and leaves 76 to 79 unnamed. Later members count
	/// up from 80, so temp132 lands on 132 and Stun on 141.
	/// </summary>
	MaxAttack2 = 80,
	MaxMagicAttack2,
	AttackSuccessRate,
	DesperateVitality,
	ForWarriorDamageAddition,
	ForWarriorExtraDamage,
	WarriorDamageResist,
	ForMagicianDamageAddition,
	ForMagicianExtraDamage,
	MagicianDamageResist,
	ForArcherDamageAddition,
	ForArcherExtraDamage,
	ArcherDamageResist,
	ForWarriorAttackDodge,
	ForMagicianAttackDodge,
	ForArcherAttackDodge,
	ForWarriorAttackHitUp,
	ForMagicianAttackHitUp,
	ForArcherAttackHitUp,
	FireDamageAdd,
	IceDamageAdd,
	ElecDamageAdd,
	WindDamageAdd,
	/// <summary>
	/// bbb is 103, and its slot keeps the following implicit values in place, for example
	/// DamageToMana at 104.
	/// </summary>
	bbb,
	DamageToMana,
	ElementalResistance,
	IncreasePower,
	IncreaseIntelligence,
	IncreaseDexterity,
	IncreasePhysique,
	IncreaseAttckSpeed,
	HitRate,
	Dodge,
	IncreaseHitRate,
	IncreaseDodge,
	DamageAddition,
	DamageResist,
	DamageRebound,
	HpAbsorb,
	IncreasesHp,
	IncreasesAttack,
	IncreasesDefence,
	IncreasesCriticalDamage,
	IncreasesExcellentHitDamage,
	IncreasesMoveSpeed,
	IncreasesAttackSpeed,
	DamageAbsorb,
	DefenceIgnore,
	DamageReflectionRate,
	LuckyHit,
	DamageDealtToHp,
	DamageReflection,
	temp132,
	ReduceCriticalDamage,
	ReduceExcellentHitDamage,
	AdvancedRecoveryHp,
	RecoveryLifeAfterEachKill,
	Unbeatable,
	RemoveNegativeSpeed,
	RecoverySpeed,
	Cleansing,
	Stun
}

public struct km
{
	public uint monid;

	public uint cnt;
}

public struct pls
{
	public uint cid;

	public uint rnkv;

	public string name;
}

public struct ranks
{
	public uint clid;

	public string clname;
}

public struct rnkary
{
	public uint ybs;

	public string name;

	public uint cid;

	public uint carr;
}

public struct misline
{
	public uint lineid;

	public uint curmis;
}

/// <summary>
/// festact is a struct, so a default instance holds a null tar dictionary that must be assigned
/// before any lookup or add.
/// </summary>
public struct festact
{
	public Dictionary<uint, tar> tar;
}

public struct msg_modatts
{
	public uint id;

	public uint flvl;

	public uint fp;
}

public struct msg_modcnts
{
	public uint id;

	public uint cnt;
}

/// <summary>
/// msg_pkgitmidx, msg_repoitmidx and msg_temprepoitmidx have the same two int fields but are
/// distinct types. A value of one cannot be passed where another is expected without copying its
/// fields.
/// </summary>
public struct msg_pkgitmidx
{
	public int itemid;

	public int itemidx;
}

public struct msg_repoitmidx
{
	public int itemid;

	public int itemidx;
}

public struct msg_temprepoitmidx
{
	public int itemid;

	public int itemidx;
}

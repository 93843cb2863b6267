/*
 * Plain data record of one skill hit: who cast it on whom, which skill template and detail
 * produced it, the HP change, buffs to attach and outcome flags such as miss, critical and
 * reflection values. It has no behavior of its own.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class SkillSettlement
{
	//效果来源
	public EffectOrigin effectOrigin;
	//效果类型
	public SkillEffectType skillEffectType;

	/// <summary>
	/// Defaults to 1 unless the settlement code sets another value.
	/// </summary>
	public int attachHatredValue = 1;   // 攻击附加仇恨值


	//HP,MP施放增益的数值，负数为伤害
	public int hpModify;

	//施放主体角色
    public BaseController source;
	//目标角色
	public BaseController target;

	/// <summary>
	/// Template, detail template and sourceSkillIndex together identify the skill entry that
	/// produced this result.
	/// </summary>
	public SkillTemplate sourceSkillTemp;
	public SkillDetailTemplate sourceSkillDetailTemp;
    public int sourceSkillIndex;

	//附加给单位的BUFF
    public ushort[] buffIdsAdd;

    //伤害后是要退到目标周围几格的最大值
    public int hitted_level_;
    //miss
    public bool miss_ = false;
    //暴击出现
    public bool critical_ = false;
    public bool hitted_ = false;
    //致命一击
    public bool critical_hit_ = false;
    //卓越一击
    public bool excellent_hit_ = false;
    //双倍伤害
    public bool double_damage_ = false;
    //减少伤害
    public int reduce_damage_value_ = 0;
    //无视防御
    public bool ignore_defence_ = false;
    //攻击反射伤害
    public int attack_reflection_value_ = 0;
    //伤害反射一定比例
    public int damage_reflection_value_ = 0;
    //一定比例吸血
    public int absorb_blood_value_ = 0;
    //当前血量
    public int hp_ = 0;
    public int max_hp_ = 0;
    public int hitted_type_ = 0;

}

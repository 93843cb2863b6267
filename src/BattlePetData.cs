/*
 * Base stats of one battle pet, with its name, icon, model, the item and count that summon it,
 * attack, HP and speeds, plus the skills it grants and when they unlock.
 */
using System;

[Serializable]
public class BattlePetData
{
    [ColumnMapping("战宠ID")]
    public int Id;

    [ColumnMapping("战宠名称")]
    public string Name;

    [ColumnMapping("战宠图标")]
    public string IconId;

    [ColumnMapping("模型ID")]
    public int ModelId;

    [ColumnMapping("召唤所需物品ID")]
    public int SummonItemId;

    [ColumnMapping("所需物品数量")]
    public int CostNum;

    [ColumnMapping("初始攻击力")]
    public int Attack;

    [ColumnMapping("初始生命值")]
    public int MaxHp;

    [ColumnMapping("移动速度")]
    public int MoveSpeed;

    [ColumnMapping("攻击速度")]
    public int AttackSpeed;

    /// <summary>
    /// Each of the three skill ids pairs with the rank field right after it, which holds the pet
    /// rank that unlocks that skill.
    /// </summary>
    [ColumnMapping("给予技能ID1")]
    public int SkillId1;

    [ColumnMapping("技能1解锁战宠等阶")]
    public int UnlockSkill1Level;

    [ColumnMapping("给予技能ID2")]
    public int SkillId2;

    [ColumnMapping("技能2解锁战宠等阶")]
    public int UnlockSkill2Level;

    [ColumnMapping("给予技能ID3")]
    public int SkillId3;

    [ColumnMapping("技能3解锁战宠等阶")]
    public int UnlockSkill3Level;

    /// <summary>
    /// Unlike the three ranked skills, this skill unlocks by the character's level rather than the
    /// pet's rank.
    /// </summary>
    [ColumnMapping("战魂技ID")]
    public int SoulSkill;

    [ColumnMapping("战魂技解锁人物等级")]
    public int UnlockSoulSkillLevel;

    /// <summary>
    /// Three skills, each a single id, triggered on birth, death and being hit.
    /// </summary>
    [ColumnMapping("出生技能ID")]
    public int BornSkillId;

    [ColumnMapping("死亡技能ID")]
    public int DieSkillId;

    [ColumnMapping("受击技能ID")]
    public int UnderAttackSkillId;

    [ColumnMapping("战斗力提升")]
    public int FightValue;    
}

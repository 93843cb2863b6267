/*
 * Holds two row types. ElfConfig gives one elf's class, rank, level, model, summon success rate
 * and herb cost, experience to level up, granted skill, and bonuses against one countered job
 * class. LotteryElfConfig maps a sequence index and category to an item id and count.
 */
using UnityEngine;
using System;

[Serializable]
public class ElfConfig {
    [ColumnMapping("精灵系别")]
    public string type;
    [ColumnMapping("精灵ID")]
    public int id;
    [ColumnMapping("精灵名称")]
    public string name;
    [ColumnMapping("精灵图标")]
    public string textureName;
    [ColumnMapping("精灵归类")]
    public int elfClass;
    [ColumnMapping("精灵代系")]
    public int elfRank;
    [ColumnMapping("精灵等级")]
    public int elfLevel;
    [ColumnMapping("模型ID")]
    public int modelID;
    [ColumnMapping("召唤成功率")]
    public int summonSuccessRate;
    [ColumnMapping("召唤需要仙草数量")]
    public int summonCostItemCount;
    [ColumnMapping("升级所需经验")]
    public int requireExperience;
    [ColumnMapping("给予技能ID")]
    public int skillID;
    [ColumnMapping("转化仙草数量")]
    public int transformationItemCount;
    /// <summary>
    /// The four fields after this one are all bonuses against the job class this id names.
    /// </summary>
    [ColumnMapping("克制职业类ID")]
    public int JobID;
    [ColumnMapping("对克制职业类杀伤加成")]
    public int additionDamage;
    [ColumnMapping("对克制职业类伤害吸收")]
    public int reduceDamge;
    [ColumnMapping("对克制职业类攻击躲避")]
    public int dodge;
    [ColumnMapping("对克制职业类命中提升")]
    public int hitRate;
    [ColumnMapping("战斗力提升")]
    public int combatValue;
    [ColumnMapping("模型缩放比例")]
    public int scale;


    /// <summary>
    /// Carries no ColumnMapping tag, unlike every other field in this class.
    /// </summary>
    public int extraSummonRate;
}

[Serializable]
public class LotteryElfConfig
{
    [ColumnMapping("序列ID")]
    public int index;
    [ColumnMapping("分类ID")]
    public int type;
    [ColumnMapping("物品ID")]
    public int itemId;
    [ColumnMapping("数量")]
    public int itemCount;

}

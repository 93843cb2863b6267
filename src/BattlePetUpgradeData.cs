/*
 * One enhancement level of a battle pet, picked by pet id, type, rank and level, with its gold and
 * item costs and the attack and HP it adds.
 */
using System;

[Serializable]
public class BattlePetUpgradeData
{
    [ColumnMapping("强化ID")]
    public int Id;

    [ColumnMapping("战宠ID")]
    public int BattlePetId;

    [ColumnMapping("强化类型")]
    public int Type;

    [ColumnMapping("强化等阶")]
    public int rank;

    [ColumnMapping("强化等级")]
    public int Level;

    /// <summary>
    /// Gold cost is kept apart from the item id and count pair below.
    /// </summary>
    [ColumnMapping("强化消耗金币")]
    public int CostGameCoin;

    [ColumnMapping("强化消耗物品1ID")]
    public int CostItemId;

    [ColumnMapping("强化消耗物品1数量")]
    public int CostItemNum;

    [ColumnMapping("战宠攻击力加值")]
    public int AttackAdd;

    [ColumnMapping("战宠生命值加值")]
    public int MaxHpAdd;

    [ColumnMapping("战斗力")]
    public int fightvalue;
}

/*
 * One evolution rank of a battle pet, with the item and count it costs, the attack and max HP it
 * adds, and resonance bonuses to the main character and to another pet. BattlePetId links the row
 * to its pet, and fightvalue holds the combat power.
 */
using System;

[Serializable]
public class BattlePetAdvancedData
{
    [ColumnMapping("进化ID")]
    public int Id;

    [ColumnMapping("战宠ID")]
    public int BattlePetId;

    [ColumnMapping("进化等阶")]
    public int Rank;

    [ColumnMapping("进化消耗物品1ID")]
    public int CostItemId;

    [ColumnMapping("强化消耗物品1数量")]
    public int CostItemNum;

    [ColumnMapping("战宠攻击力加值")]
    public int AttackAdd;

    [ColumnMapping("战宠生命值加值")]
    public int MaxHpAdd;

    /// <summary>
    /// Each resonance attribute id is paired with the value field right after it, so id 1 goes with
    /// value 1 and id 2 with value 2.
    /// </summary>
    [ColumnMapping("共鸣主角属性ID1")]
    public int AttrId1;

    [ColumnMapping("属性1加值")]
    public int AttrValue1;

    [ColumnMapping("共鸣主角属性ID2")]
    public int AttrId2;

    [ColumnMapping("属性2加值")]
    public int AttrValue2;

    [ColumnMapping("共鸣宠物ID")]
    public int ResonanceBattlePetId;

    [ColumnMapping("宠物生命值加值")]
    public int ResonanceMaxHpAdd;

    [ColumnMapping("宠物攻击力加值")]
    public int ResonanceAttack;

    [ColumnMapping("进化描述")]
    public string Description;

    [ColumnMapping("战斗力")]
    public int fightvalue;
}

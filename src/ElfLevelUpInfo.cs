/*
 * One attribute level of an elf, keyed by elf id and level: the item and count needed, the
 * cumulative excellence bonus, attack, defence, HP, power and quality.
 */
using System;

[Serializable]
public class ElfLevelUpInfo
{
    [ColumnMapping("精灵ID")]
    public int ElfID;
    [ColumnMapping("属性等级")]
    public int Level;
    [ColumnMapping("升级道具名称")]
    public string NeedItemName;
    [ColumnMapping("升级道具ID")]
    public int NeedItemID;
    [ColumnMapping("数量")]
    public int NeedItemNum;
    [ColumnMapping("卓越属性累计加成")]
    public int ExcellenceValue;
    [ColumnMapping("攻击力")]
    public int AttackValue;
    [ColumnMapping("防御力")]
    public int DefendValue;
    [ColumnMapping("生命值")]
    public int HpValue;
    [ColumnMapping("战斗力")]
    public int Power;
    [ColumnMapping("品质")]
    public int quality;
}

/*
 * Starting data for one elf: name, icon, model, the chip item and count that form it, starting
 * excellence, special, attack, defence, HP and power values, and description fields.
 */
using System;

[Serializable]
public class ElfConfigInfo {

    [ColumnMapping("精灵ID")]
    public int Id;
    [ColumnMapping("精灵名称")]
    public string Name;
    [ColumnMapping("ICONID")]
    public string IconId;
    [ColumnMapping("模型ID")]
    public int ModleId;
    [ColumnMapping("合成碎片名称")]
    public string NeedChipName;
    [ColumnMapping("合成碎片ID")]
    public int NeedChipId;
    [ColumnMapping("数量")]
    public int NeedChipNum;
    /// <summary>
    /// Excellence and special attributes each pair an attribute id with its starting value in the
    /// field right after it.
    /// </summary>
    [ColumnMapping("卓越属性ID")]
    public int ExcellenceId;
    [ColumnMapping("初始卓越属性值")]
    public int ExcellenceProperty;
    [ColumnMapping("特殊属性ID")]
    public int SpecialID;
    [ColumnMapping("初始特殊属性值")]
    public int SpecialProperty;
    [ColumnMapping("初始攻击力")]
    public int AttackValue;
    [ColumnMapping("初始防御力值")]
    public int DefendValue;
    [ColumnMapping("初始生命值")]
    public int HpValue;
    [ColumnMapping("初始战斗力")]
    public int PowerValue;
    [ColumnMapping("描述")]
    public string Description;
    /// <summary>
    /// These three fields are ints, while the Description field above is a string.
    /// </summary>
    [ColumnMapping("攻击")]
    public int AttDescription;
    [ColumnMapping("防御")]
    public int DefDescription;
    [ColumnMapping("生命")]
    public int HpDescription;
    [ColumnMapping("升级特殊属性")]
    public string UpValue;    //升级解锁属性
    [ColumnMapping("进化特殊属性")]
    public string AdValue; //进化解锁属性   
}

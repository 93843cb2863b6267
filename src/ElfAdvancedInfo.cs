/*
 * One evolution or upgrade step of an elf: the chip item and count it costs, five special
 * attribute slots, the power gain and an effect description.
 */
using System;

[Serializable]
public class ElfAdvancedInfo
{
    [ColumnMapping("精灵ID")]
    public int ElfID;
    /// <summary>
    /// Tagged with two header strings, an evolution id and an upgrade id, for this one field.
    /// </summary>
    [ColumnMapping("进化ID", "升级ID")]
    public int AdvancedID;
    [ColumnMapping("名称")]
    public string Name;
    [ColumnMapping("消耗碎片名称")]
    public string NeedChipName;
    [ColumnMapping("消耗碎片ID")]
    public int NeedChipID;
    [ColumnMapping("消耗碎片数量")]
    public int NeedChipNum;
    /// <summary>
    /// Each of the five special slots pairs an attribute id with the value field right after it.
    /// </summary>
    [ColumnMapping("特殊属性1ID")]
    public int Special1ID;
    [ColumnMapping("属性1值")]
    public int Value1;
    [ColumnMapping("特殊属性2ID")]
    public int Special2ID;
    [ColumnMapping("属性2值")]
    public int Value2;
    [ColumnMapping("特殊属性3ID")]
    public int Special3ID;
    [ColumnMapping("属性3值")]
    public int Value3;
    [ColumnMapping("特殊属性4ID")]
    public int Special4ID;
    [ColumnMapping("特殊属性4值")]
    public int Value4;
    [ColumnMapping("特殊属性5ID")]
    public int Special5ID;
    [ColumnMapping("特殊属性5值")]
    public int Value5;
    [ColumnMapping("战斗力提升")]
    public int Power;
    [ColumnMapping("进化效果")]
    public string AdvancedDes;
    
}

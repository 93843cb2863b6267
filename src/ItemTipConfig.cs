/*
 * Layout settings for one tip display type: frame size and background picture, then show flags
 * with positions for an icon, a name and an explanation, then further show and enter flags. All
 * flags are plain ints rather than bools.
 */
using UnityEngine;

[System.Serializable]
public class ItemTipConfig
{
    [ColumnMapping(new []{"展示类型"})]
    public int ShowType;             //展示类型

    [ColumnMapping(new []{"名称"})]
    public string Name;        //名称

    [ColumnMapping(new []{"英文名"})]
    public string EnglishName; //英文名

    [ColumnMapping(new []{"展示框宽"})]
    public int TipWidth;       //展示框宽

    [ColumnMapping(new []{"展示框高"})]
    public int TipHight;       //展示框高

    [ColumnMapping(new []{"背景图片名称"})]
    public string BgPicName;   //背景图片名称

    /// <summary>
    /// Each show flag for the icon, name and explanation is followed by the X and Y fields for that
    /// element.
    /// </summary>
    [ColumnMapping(new []{"是否显示小图标"})]
    public int IsShowIcon;     //是否显示小图标

    [ColumnMapping(new []{"小图标位置X"})]
    public int IconPositionX;  //小图标位置X

    [ColumnMapping(new []{"小图标位置Y"})]
    public int IconPositionY;  //小图标位置Y

    [ColumnMapping(new []{"是否显示名称"})]
    public int IsShowName;     //是否显示名称

    [ColumnMapping(new []{"名称位置X"})]
    public int NamePositionX;  //名称位置X

    [ColumnMapping(new []{"名称位置Y"})]
    public int NamePositionY;  //名称位置Y

    [ColumnMapping(new []{"是否显示说明"})]
    public int IsShowExplain;  //是否显示说明

    [ColumnMapping(new []{"说明位置X"})]
    public int ExplainPositionX;   //说明位置X

    [ColumnMapping(new []{"说明位置Y"})]
    public int ExplainPositionY;   //说明位置Y

    /// <summary>
    /// Only the explanation also gets a width and a height.
    /// </summary>
    [ColumnMapping(new []{"说明宽"})]
    public int ExplainWidth;       //说明宽

    [ColumnMapping(new []{"说明高"})]
    public int ExplainHight;       //说明高
    /// <summary>
    /// The flags from here on have no position fields.
    /// </summary>
    [ColumnMapping(new []{"是否显示出售"})]
    public int IsShowSale;       //是否显示出售


    [ColumnMapping(new []{"是否显示来源"})]
    public int IsShowOrigion;       //是否显示来源

    [ColumnMapping(new []{"是否进入装备"})]
    public int IsEnterEquip;       //是否进入装备

    [ColumnMapping(new []{"是否进入镶嵌"})]
    public int IsEnterAdd;       //是否进入镶嵌

    [ColumnMapping(new []{"是否使用"})]
    public int IsEnterUse;       //是否使用

    [ColumnMapping(new []{"是否装备"})]
    public int IsUseEquip;       //是否装备
}

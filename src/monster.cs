/*
 * Holds one monster row: type, id, name, model, level, radius, boss icon and description, plus
 * appearance columns for sex, class, weapon, cloth, camp and weapon upgrades, and a scale switch
 * with its factor. It has no methods; readers take the int flags as they are.
 */
using System;
using UnityEngine;
using XLua;
[System.Serializable]
public class Monster
{
	[ColumnMappingAttribute("怪物类型")]
	public int type;														//怪物类型
	[ColumnMappingAttribute("怪物ID")]
	public int  id;															//怪物编号
	[ColumnMappingAttribute("怪物名称")]
	public string name;								//怪物名字
	[ColumnMappingAttribute("模型ID")]
	public int    modelId;  														//模型编号
	[ColumnMappingAttribute("等级")]
	public int      monLvl;
	[ColumnMappingAttribute("怪物半径")]
	public int monsterRadius;
	[ColumnMappingAttribute("BOSS头像")]
	public string BossIcon;
	[ColumnMappingAttribute("怪物描述")]
	public string monsterdes;
	[ColumnMappingAttribute("是否出生播放动画")]
	public int playBornAnim;
	[ColumnMappingAttribute("是否穿戴装备")]
	public int needEquip;

	[ColumnMappingAttribute("性别")]
	public int monSex;
	[ColumnMappingAttribute("职业")]
	public int monCarr;
	[ColumnMappingAttribute("武器")]
	public int weaponTpid;
	[ColumnMappingAttribute("衣服")]
	public int clothTpid;
	[ColumnMappingAttribute("势力")]
	public int camp;
	[ColumnMappingAttribute("武勋等级")]
	public int wuxunLevel;
	[ColumnMappingAttribute("武器附属种类")]
	public int fushukind;
	[ColumnMappingAttribute("武器强化等级")]
	public int wpnstronglevel;
	/// <summary>
	/// ChangeScale is an int flag paired with the float scaleSize below.
	/// </summary>
	[ColumnMappingAttribute("是否调整大小")]
	public int ChangeScale;
	[ColumnMappingAttribute("Scale")]
	public float scaleSize;
}

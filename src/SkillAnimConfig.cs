/*
 * Maps a skill class to its standing and mounted animation state names and a length.
 */
using System;
using XLua;

[System.Serializable]
public class SkillAnimConfig {
	[ColumnMappingAttribute("技能类ID")]
	public int classfiyID;	//技能类ID
	[ColumnMappingAttribute("站立动画名")]
	public string normalAnimStateName;//站立动画攻击Action动画
	[ColumnMappingAttribute("坐骑动画名")]
	public string mountAnimStateName;//坐骑动画攻击Action动画

	[ColumnMappingAttribute("动画长度")]
	public int _animLength;
	public float animLength {
		get {
			// The 1/60f float literal avoids integer division; 30 gives 0.5.
			return (1/60f) * _animLength;
		}
	}

}

/*
 * One config row pairing a JobId and a ColorKindID with red, green, blue and alpha components
 * stored as separate floats.
 */
using System;

[Serializable]
public class HeadColorConifg
{
	//职业类型ID
	[ColumnMappingAttribute("职业类型ID")]
	public int JobId;
	// 颜色种类ID
	[ColumnMappingAttribute("颜色种类ID")]
	public int ColorKindID;	

	[ColumnMappingAttribute("颜色R")]
	public float Color_r;
	
	[ColumnMappingAttribute("颜色G")]
	public float Color_g;
	
	[ColumnMappingAttribute("颜色B")]
	public float Color_b;
	
	[ColumnMappingAttribute("颜色Alpha")]
	public float Color_alpha;
}

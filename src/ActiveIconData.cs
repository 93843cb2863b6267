/*
 * Holds one config row that pairs a TaskID with an IconType.
 */
using UnityEngine;
using System;
using LitJson;

//Icon提示条件数据
[Serializable]
public class ActiveIconData
{
	[ColumnMappingAttribute("任务ID")]
	public int TaskID;
	
	[ColumnMappingAttribute("Icon类型")]
	public int IconType;
}

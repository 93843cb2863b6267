/*
 * Holds one quiz question: id, level range, title, four answer texts, the correct answer and an
 * exp reward.
 */
using System;
using UnityEngine;
using XLua;

[System.Serializable]
public class Questions
{
	[ColumnMappingAttribute("题目ID")]
	public int id;
	[ColumnMappingAttribute("最小等级")]
	public int min;
	[ColumnMappingAttribute("最大等级")]
	public int max;
	[ColumnMappingAttribute("题目")]
	public string title;
	[ColumnMappingAttribute("答案1")]
	public string a1;
	[ColumnMappingAttribute("答案2")]
	public string a2;
	[ColumnMappingAttribute("答案3")]
	public string a3;
	[ColumnMappingAttribute("答案4")]
	public string a4;
	/// <summary>
	/// answer and exp are stored as strings, not ints.
	/// </summary>
	[ColumnMappingAttribute("正确答案")]
	public string answer;
	[ColumnMappingAttribute("经验")]
	public string exp;

}

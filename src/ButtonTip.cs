/*
 * Pairs a button name with its hover tip text.
 */
using System;

[Serializable]
public class ButtonTip
{
	[ColumnMapping("强化按钮")]
	public string Name;

	[ColumnMapping("悬停内容")]
	public string Tips;
}

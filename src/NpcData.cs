/*
 * Holds one NPC row: ids, names, model, shop and window links, spawn point, scale and three sound
 * names. GetSoundNames folds the sound columns into the cached soundNames list on first use.
 */
using System;
using System.Collections.Generic;
using XLua;

[System.Serializable]
public class NpcData
{
	[ColumnMappingAttribute("npcID")]
	public int id;                                  //npc唯一对应id
	[ColumnMappingAttribute("NPC称号")]
	public string brief;                               //称号
	[ColumnMappingAttribute("NPC名称")]
	public string name;                             //NPC名称
	[ColumnMappingAttribute("模型ID")]
	public int modelId;
	[ColumnMappingAttribute("图片ID")]
	public string Icon;                         //资源图标编号
	[ColumnMappingAttribute("Npc半径")]
	public float _radius;
	[ColumnMappingAttribute("对应商店ID")]
	public int shopId;                              //对应商店id
	[ColumnMappingAttribute("位置x")]
	public float posX;                              //出生坐标x
	[ColumnMappingAttribute("位置y")]
	public float posY;                              //出生坐标y
	[ColumnMappingAttribute("打开窗口id")]
	public int OpenWindowId;
	[ColumnMappingAttribute("scale")]
	public float modelscale;
	[ColumnMappingAttribute("音效1")]
	public string soundName1;
	[ColumnMappingAttribute("音效2")]
	public string soundName2;
	[ColumnMappingAttribute("音效3")]
	public string soundName3;
	/// <summary>
	/// Untagged cache for GetSoundNames, created empty by the constructor.
	/// </summary>
	public List<string> soundNames;

	public NpcData()
	{
		soundNames = new List<string>();
	}

	public float radius
	{
		get
		{
			// The stored value is quartered, e.g. _radius 4 gives 1.0.
			return 0.25f * _radius;
		}
	}

	public List<string> GetSoundNames()
	{
		// Once filled, the cached list is returned unchanged; a row with all three names empty
		// leaves it empty, so the fill is retried on each call.
		if (soundNames.Count > 0)
		{
			return soundNames;
		}

		// Empty names and repeats are skipped, e.g. equal soundName1 and soundName2 yield one
		// entry.
		if (!string.IsNullOrEmpty(soundName1) && !soundNames.Contains(soundName1))
		{
			soundNames.Add(soundName1);
		}

		if (!string.IsNullOrEmpty(soundName2) && !soundNames.Contains(soundName2))
		{
			soundNames.Add(soundName2);
		}

		if (!string.IsNullOrEmpty(soundName3) && !soundNames.Contains(soundName3))
		{
			soundNames.Add(soundName3);
		}

		return soundNames;
	}
}

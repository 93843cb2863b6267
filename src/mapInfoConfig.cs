/*
 * Holds one scene row: ids, name, open and PK flags, level gate, size, type, music, light color
 * and intensity, and camera and facing settings. Int flag columns are turned into bools by
 * properties, and a few methods classify the map by hard-coded ids.
 */
using System;
using UnityEngine;
using XLua;

[System.Serializable]
public class MapInfoConfig
{
    [ColumnMappingAttribute("数字ID")]
    public int id;
    [ColumnMappingAttribute("场景ID")]
    public string fileName;
    [ColumnMappingAttribute("场景名称")]
    public string name;
    [ColumnMappingAttribute("是否开放")]
    public int isOpen;
    [ColumnMappingAttribute("地点传送是否显示")]
    public int transShow;
    [ColumnMappingAttribute("允许PK")]
    public int pk;
    [ColumnMappingAttribute("等级条件")]
    public int NeedLevel;
    /// <summary>
    /// Has no column tag, unlike the fields around it.
    /// </summary>
    public Texture2D       map2D;
    [ColumnMappingAttribute("是否副本")]
    public int IsCopyMap;
    [ColumnMappingAttribute("地图尺寸")]
    public int Width;
    [ColumnMappingAttribute("是否大地图显示")]
    public int isWroldMap;
    [ColumnMappingAttribute("是否强交互")]
    public int _isStrongNetwork;
    [ColumnMappingAttribute("图片大小")]
    public int size;
    [ColumnMappingAttribute("场景类型")]
    public int type;
    [ColumnMappingAttribute("场景音乐1")]
    public string sound1;
	[ColumnMappingAttribute("场景音乐2")]
	public string sound2;
	[ColumnMappingAttribute("场景音乐3")]
	public string sound3;
    [ColumnMappingAttribute("R")]
    public int R;
    [ColumnMappingAttribute("G")]
    public int G;
    [ColumnMappingAttribute("B")]
    public int B;
    [ColumnMappingAttribute("Intensity")]
    public float Intensity;
	[ColumnMappingAttribute("是否同步怪物")]
	public int _IsSynMonster;
    [ColumnMappingAttribute("相机效果")]
    public int CameraEffectType;
    [ColumnMappingAttribute("角色朝向")]
    public int roleNR;
    [ColumnMappingAttribute("显示场景名称")]
    public string showSceneName;
    /// <summary>
    /// Any positive value counts as true, e.g. 2 gives true; IsSynMonster instead needs exactly 1.
    /// </summary>
    public bool isStrongNetwork { get { return _isStrongNetwork > 0; } }
    public bool IsCity()
    {
        // Only id 100 is treated as a city.
        if (id == 100)
        {
            return true;
        }
        return false;
    }
    public bool IsPvp()
    {
        // Only ids 606, 675 and 664 count as PvP maps.
        if (id == 606 || id == 675 || id == 664)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 强交互战斗
    /// </summary>
    /// <returns></returns>
    public bool IsStrongNetwordFight()
    {
        return isStrongNetwork;
    }
    public Vector2 sizeMap
    {
        get
        {
            // A single Width gives a square, e.g. 256 yields (256, 256).
            return new Vector2(Width, Width);
        }
    }
	public bool IsSynMonster
	{
		// Only the value 1 is true; 2 or -1 give false.
		get{return _IsSynMonster == 1;}
	}
}

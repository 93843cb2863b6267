/*
 * Holds the fields that every item kind shares, plus a few checks on them. A ColumnMapping
 * attribute ties each field to one or more column header names. CheckItemClassifyType compares the
 * Generalities text with the labels in a static enum-to-label map; the map is filled on the first
 * call, and every instance then shares it. forbidTrading turns the integer trading flag into a
 * bool. IsMoneyItem tests a fixed id range without needing an instance. Each subclass supplies
 * isEquipent.
 */
using System.Collections.Generic;

[System.Serializable]
public abstract class BaseItemTemplate
{
    /// <summary>
    /// Category text that CheckItemClassifyType checks. It must compare equal to one of the five
    /// labels in totalTypeDic to count as that category. Any other value, including null, counts
    /// only as Others.
    /// </summary>
    [ColumnMapping(new []{"总类"})]
    public string Generalities;

    [ColumnMapping(new []{"道具名称","名称"})]
    public string name;

    [ColumnMapping(new[] { "物品ID", "元素ID" })]
    public int id;                

    [ColumnMapping(new[] { "模型ID" })]
    public int modelId;

    [ColumnMapping(new[] { "icon id","icon ID" })]
    public string IconName;

    [ColumnMapping(new[] { "特性类型1" })]
    public int specialityType1;

    [ColumnMapping(new[] { "特性类型1值" })]
    public int specialityValue1;
    
    [ColumnMapping(new[] { "限制职业类别1" })]
    public int UseableClassifyType1;

    [ColumnMapping(new[] { "限制职业类别2" })]
    public int UseableClassifyType2;

    [ColumnMapping(new[] { "限制等级"})]
    public int ItemUseNeedLevel;

    [ColumnMapping(new[] { "存在时间", "绝对存在时间" })]
    public int ExistenceTime;

    [ColumnMapping(new[] { "是否堆叠" }, ImportParam = 1)]
    public bool foldable;

    [ColumnMapping(new[] { "堆叠上限" })]
    public int lays;

    [ColumnMapping(new[] { "背包使用触发脚本" })]
    public string sItemUsed;

    [ColumnMapping(new[] { "装备说明", "物品描述" })]
    public string note;

    [ColumnMapping(new[] { "拾取音效ID" })]
    public int SoundId;

    [ColumnMapping(new[] { "商店卖出价格" })]
    public int  npcSellPrice;       

    [ColumnMapping(new[] { "商店收购价格"})]
    public int npcBuyPrice; 

    [ColumnMapping(new[] { "ICON_ID2" })]
    public string equipIconName;

    [ColumnMapping(new[] { "贴图ID" })]
    public string textureName;                  //贴图ID

    [ColumnMapping(new[] { "类别", "道具类型", "局部" })]
    public string     type;                    //物品类别

    [ColumnMapping(new[] { "对应技能ID","默认技能id", "装备对应默认技能ID" })]
    public int        skillId;                 //对应技能ID

    [ColumnMapping(new[] { "装备对应受击技能ID"})]
    public int     hittedSkillId;
    
    /// <summary>
    /// Raw flag read through forbidTrading. Zero makes forbidTrading false, and any other value,
    /// such as 1 or -1, makes it true.
    /// </summary>
    [ColumnMapping(new[] { "不可交易", "不可卖给npc"})]
    public int _forbidTrading;

    [ColumnMapping(new[] { "制造替代金币单价" })]
    public int     InsteadGoldPrice;  

    [ColumnMapping(new[] { "公共描述" })]
    public string tip;

    [ColumnMapping(new[] { "卖出数量" })]
    public int sellCount;

    [ColumnMapping(new[] { "不可销毁" })]
    public int IsCanNotDestroy;

    [ColumnMapping(new[] { "市场子目录ID1" })]
    public int fairSubItemID1;

    [ColumnMapping(new[] { "市场子目录ID2" })]
    public int fairSubItemID2;

    [ColumnMapping(new[] { "市场子目录ID3" })]
    public int fairSubItemID3;

    [ColumnMapping(new[] { "是否稀缺道具" })]
    public int isRareItem;

    public int isGuide;

    //------------------------------物品来源
    [ColumnMapping(new[] { "物品来源类型1" })]
    public int             sourceType1;

    [ColumnMapping(new[] { "来源类型1ID" })]
    public int             sourceId1;

    [ColumnMapping(new[] { "物品来源类型2" })]
    public int            sourceType2;

    [ColumnMapping(new[] { "来源类型2ID" })]
    public int            sourceId2;

    [ColumnMapping(new[] { "物品来源类型3" })]
    public int            sourceType3;

    [ColumnMapping(new[] { "来源类型3ID" })]
    public int            sourceId3;

    [ColumnMapping(new[] { "物品来源类型4" })]
    public int            sourceType4;

    [ColumnMapping(new[] { "来源类型4ID" })]
    public int            sourceId4;

    [ColumnMapping(new[] { "物品来源类型5" })]
    public int            sourceType5;

    [ColumnMapping(new[] { "来源类型5ID" })]
    public int            sourceId5;

    [ColumnMapping(new[] { "物品来源类型6" })]
    public int            sourceType6;

    [ColumnMapping(new[] { "来源类型6ID" })]
    public int            sourceId6;

    /// <summary>
    /// Icon fields 1 to 6 sit after source pairs 1 to 6, and icons 7 to 12 come after pairs 7 to 12
    /// further down.
    /// </summary>
    [ColumnMapping(new[] { "来源图标ID1" })]
    public string         sourceIconId1;

    [ColumnMapping(new[] { "来源图标ID2" })]
    public string         sourceIconId2;

    [ColumnMapping(new[] { "来源图标ID3" })]
    public string         sourceIconId3;

    [ColumnMapping(new[] { "来源图标ID4" })]
    public string         sourceIconId4;

    [ColumnMapping(new[] { "来源图标ID5" })]
    public string         sourceIconId5;

    [ColumnMapping(new[] { "来源图标ID6" })]
    public string         sourceIconId6;

    [ColumnMapping(new[] { "物品来源类型7" })]
    public int            sourceType7;

    [ColumnMapping(new[] { "来源类型7ID" })]
    public int            sourceId7;

    [ColumnMapping(new[] { "物品来源类型8" })]
    public int            sourceType8;

    [ColumnMapping(new[] { "来源类型8ID" })]
    public int            sourceId8;

    [ColumnMapping(new[] { "物品来源类型9" })]
    public int            sourceType9;

    [ColumnMapping(new[] { "来源类型9ID" })]
    public int            sourceId9;

    [ColumnMapping(new[] { "物品来源类型10" })]
    public int            sourceType10;


    [ColumnMapping(new[] { "来源类型10ID" })]
    public int            sourceId10;

    [ColumnMapping(new[] { "物品来源类型11" })]
    public int            sourceType11;


    [ColumnMapping(new[] { "来源类型11ID" })]
    public int            sourceId11;


    [ColumnMapping(new[] { "物品来源类型12" })]
    public int            sourceType12;

    [ColumnMapping(new[] { "来源类型12ID" })]
    public int            sourceId12;

    [ColumnMapping(new[] { "来源图标ID7" })]
    public string         sourceIconId7;

    [ColumnMapping(new[] { "来源图标ID8" })]
    public string         sourceIconId8;

    [ColumnMapping(new[] { "来源图标ID9" })]
    public string        sourceIconId9;

    [ColumnMapping(new[] { "来源图标ID10" })]
    public string         sourceIconId10;

    [ColumnMapping(new[] { "来源图标ID11" })]
    public string         sourceIconId11;

    [ColumnMapping(new[] { "来源图标ID12" })]
    public string         sourceIconId12;

    [ColumnMapping(new[] { "物品展示界面ID" })]
    public string tipTypeId;

    /// <summary>
    /// Shared by all instances and empty until the first CheckItemClassifyType call, which adds
    /// five entries: Equip, Material, Medicine, Gem and Food. None, All and Others never get a
    /// label.
    /// </summary>
    private static Dictionary<eBagItemClassifyType,string> totalTypeDic = new Dictionary<eBagItemClassifyType, string>();

    /// <summary>
    /// Returns true if any argument matches. None is skipped, All matches at once, a labelled type
    /// matches when Generalities equals its label, and Others matches when Generalities equals no
    /// label. Example: if Generalities equals the Medicine label, (Gem, Medicine) returns true in
    /// the first loop, (Others) returns false, and an empty argument list returns false.
    /// </summary>
    public bool CheckItemClassifyType(params eBagItemClassifyType[] classifyTypes)
    {
        // Filling only while the map is empty means it is filled once. A second round of Add calls
        // would throw on the duplicate keys.
        if (totalTypeDic.Count == 0)
        {
            totalTypeDic.Add(eBagItemClassifyType.Equip,"装备");
            totalTypeDic.Add(eBagItemClassifyType.Material,"合成材料");
            totalTypeDic.Add(eBagItemClassifyType.Medicine,"药品");
            totalTypeDic.Add(eBagItemClassifyType.Gem,"宝石");
            totalTypeDic.Add(eBagItemClassifyType.Food,"食品");
        }
        foreach (var classifyType in classifyTypes)
        {
            if (classifyType == eBagItemClassifyType.None) continue;
            // All returns true before any later argument is looked at, whatever Generalities
            // holds.
            if (classifyType == eBagItemClassifyType.All) return true;
            // Types with no label, such as Others, pass through this loop untouched and are
            // handled in the second one.
            if (totalTypeDic.ContainsKey(classifyType))
            {
                // Ordinal-style exact match against the category text; a null Generalities never
                // matches.
                if (string.Compare(Generalities, totalTypeDic[classifyType])==0)
                {
                    return true;
                }
            }
        }
        foreach (var classifyType in classifyTypes)
        {
            if (classifyType == eBagItemClassifyType.Others)
            {
                // ContainsValue uses default string equality and no stored label is null, so a
                // null Generalities is not found and Others returns true for it.
                if (!totalTypeDic.ContainsValue(Generalities))
                {
                    return true;
                }
            }
        }
        return false;
    }

    public bool forbidTrading
    {
        // Any nonzero flag reads as true, so 1, 2 and -1 all make this true.
        get { return _forbidTrading == 0 ? false:true; }
    }

    public static bool IsMoneyItem(int itemId)
    {
        // Both ends are inclusive, so exactly four ids, 13037 through 13040, return true. The
        // method reads no instance fields.
        if (itemId >= 13037 && itemId <= 13040)return true;
        return false;
    }

    /// <summary>
    /// EquipmentTemplate returns true, while GenericItemTemplate and SpecialItemTemplate return
    /// false.
    /// </summary>
    public abstract bool isEquipent { get; }
}

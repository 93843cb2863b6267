/*
 * One VIP benefit: the item it indexes, the VIP level and top-up amount needed to get it, and its
 * UI text, icon and description.
 */
using System;

[Serializable]
public class VipData {
    [ColumnMapping("索引物品")]
    public string itemName;

    [ColumnMapping("物品ID")]
    public int itemId;

    [ColumnMapping("界面说明")]
    public string uiDesp;

    [ColumnMapping("VIP等级")]
    public int vipLevel;

    [ColumnMapping("获得需要充值元宝")]
    public int requireShopCoin;

    [ColumnMapping("福利图标ICON-ID")]
    public string icon;

    [ColumnMapping("福利介绍文字")]
    public string descrption;
}

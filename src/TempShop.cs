/*
 * Mutable holder for one purchase request. shopItem fills the item id, currency type, name, cost
 * and callbacks, then hands it to ShowShopSecondPad.
 */
using System;
using XLua;
[Hotfix]
public class TempShop
{
    public uint tpid;
    public uint npcid;
    public bool usegold;
    public int gift_cid;
    public uint cnt;
    public uint mktp;
    public Cross.Variant buydata;
    public Action buyCallback;
    public Action closeCallback;//从npc商店界面关闭时调用
    public uint max;
    public uint num;
    public int index;
    public string btnDesc;
    public string _leftcnttxt;
    public int _costmoney;
    public string _moneySpritename;

    public string itemname;
    public string explain;
    public string buyType;
    public int buyLimit;

    public uint realPrice;
    /// <summary>
    /// Defaults to 1 here; nothing shown in this code changes it.
    /// </summary>
    public uint CntCoefficient = 1;//购买倍数
    public string priceStr;
}

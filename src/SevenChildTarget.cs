/*
 * Carries the display settings and rewards for one SevenChildControl row; Items takes precedence
 * over MarketItems when non-null.
 */
using System.Collections.Generic;

public class SevenChildTarget
{
    public string Titie;
    public EventDelegate.Callback ClickAct;
    public string BtnStr;
    public bool ShowGreyBtn;
    public Dictionary<uint, msg_ugoal_item> Items;
    public TargetMarketItem MarketItems;
    public bool CanGet;
    public bool ExpireTimeGift; // 是否是过期的礼包
}

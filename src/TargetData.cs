/*
 * Plain data classes for targets: per-target conditions and rewards, per-day target lists with
 * open and close times, main-screen and login payloads, and configured time windows. They hold no
 * logic, and only TargetTime has a constructor.
 */
using System.Collections.Generic;

public class TargetData
{
    public SevenTargetType Tpye;
    /// <summary>
    /// These have the same types as SevenChildTarget.Items and MarketItems, the two reward forms a
    /// row can show.
    /// </summary>
    public Dictionary<uint, msg_ugoal_item> ShowItem;
    public TargetMarketItem ShowMarketItem;
    public int ConditionValue;
    public string ConditionStr;
    public string AddCondition;
    public uint Idx;
    public uint Tp;
    public uint Equal;
    public string Par;
    public string Par1;
    public string Fun;
    public uint Price;
    public uint Canbuycnt;
    public bool BndYbBuy;
}

public class TargetMarketItem
{
    public uint gear_idx;   // 档位
    public uint price; //看广告 请显示0
    public uint real_price; //看广告 显示真实的价格
    public uint canbuycnt;  //	可购买次数 广告
    public uint bndyb;  // 0可转元宝 1不可转元宝
    public List<msg_ugoal_item> items;
}

public class SevenTargetData
{
    public uint OpenTime = 0;
    public uint CloseTime = 0;
    public uint TypeId = 0;
    public List<TargetData> TargetsList;
}

public class SevenData //主界面数据
{
    public uint clregtm;
    public uint modelid;
    public uint opregtm;
    private Dictionary<uint, SevenTargetData> showData;
    public msg_ugoal ugoal;
    public msg_ugoal goal;
}

public class LoginData
{
    public uint clregtm;
    public uint modelid;
    public uint opregtm;
    public msg_ugoal ugoal;
    public msg_ugoal goal;
    /// <summary>
    /// Both keys are uint; each inner map has the same shape as SevenActAllData.AllDayData.
    /// </summary>
    public Dictionary<uint, Dictionary<uint, SevenTargetData>> allDayData; // 全天
}

public class LoginDataRes
{
    public msg_seven_loginawd loginawd;
    public msg_seven_loginawd_goal loginawd_goal;
}

public class AllTargetData
{
    public LoginData LoginData;
    public LoginDataRes LoginDataRes;
}

public class TargetTime   // 配表的时间
{
    public uint opregtm;
    public uint clregtm;
    /// <summary>
    /// The open time comes first and the close time second, so swapping the arguments would swap
    /// the window's start and end.
    /// </summary>
    public TargetTime(uint openTm, uint closeTm)
    {
        opregtm = openTm;
        clregtm = closeTm;
    }
}

/// <summary>
/// 帮会商店
/// </summary>

public class msg_clan_shop
{
    // 道具编号
    public uint tpid;

    // 今日能购买剩余次数
    public uint daycanbuy;
}

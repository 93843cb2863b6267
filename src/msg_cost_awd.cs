/// <summary>
/// Cost made of an ingot amount and a gold amount.
/// </summary>
public class msg_cost_awd
{
    //元宝
    public uint yb;
    //金额
    public uint gld;
}

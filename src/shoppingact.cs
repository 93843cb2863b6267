/// <summary>
/// Template id with its purchase count, the same layout as maxply.
/// </summary>
public class shoppingact
{
    public uint tpid;
    public uint buycnt;
}

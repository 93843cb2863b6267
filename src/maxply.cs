/// <summary>
/// Pairs a template id with a purchase count, the same layout as shoppingact.
/// </summary>
public class maxply
{
	public uint tpid;
	public uint buycnt;
}

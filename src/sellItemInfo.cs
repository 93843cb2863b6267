/// <summary>
/// A line of the shop log, read from a sale or purchase mail.
/// </summary>
public class sellItemInfo
{
	public uint id;
	public uint tpid;
	public string name;
	public string type;
	public int tm;
	public int total;
	public int single;
	public int cnt;
}

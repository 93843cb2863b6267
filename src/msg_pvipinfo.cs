/// <summary>
/// Holds the pf string next to four unsigned values: pvip, ypvip, platvip and platyvip.
/// </summary>
public class msg_pvipinfo
{
	// 字符串
	public string pf;
	
	public uint pvip;
	
	public uint ypvip;
	
	public uint platvip;
	
	public uint platyvip;
}

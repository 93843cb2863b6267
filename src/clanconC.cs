/// <summary>
/// Base rates used to turn donations into contribution.
/// </summary>
public class clanconC {
	public uint id; //贡献度类型ID
	public uint congld; //金币贡献度基数
	public uint conyb; //元宝贡献度基数
}

/// <summary>
/// Each clan's gold and ingot contribution, totaled separately.
/// </summary>
public class conqclanC {
	public uint id; //帮会ID
	public uint lvl; //等级Lv	
	public uint congld; //金币贡献度
	public uint conyb; //元宝贡献度
	public string clname; //帮会名字
}

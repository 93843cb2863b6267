public class rmis_share
{
	/// <summary>
	/// dalyawd marks whether today's share reward was claimed.
	/// </summary>
	public uint id;//分享类型
	public uint cnt;//总次数
	public uint fincnt;//已完成次数
	public bool dalyawd;//每日分享是否领取奖励
}

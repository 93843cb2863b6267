/// <summary>
/// 在线奖励
///</summary>

using XLua;

/// <summary>
/// Exposed to Lua; the parameterless constructor lets scripts build instances.
/// </summary>
[LuaCallCSharp]
public class msg_olawd
{
	// 活动Id
	public uint aid;
	
	public uint gid;
	
	// 剩余时间
	public uint tmleft;

    public msg_olawd(){}
}

/// <summary>
/// 进入PK模式
///</summary>

using XLua;

/// <summary>
/// Lua scripts build and send this to start attacking a target.
/// </summary>
[LuaCallCSharp]
public class msg_atking
{
	
	// 目标id
	public uint tar_iid;

    public msg_atking(){}
}

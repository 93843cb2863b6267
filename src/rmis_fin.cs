/// <summary>
/// 远古任务完成次数
///</summary>

using XLua;

/// <summary>
/// Exposed to Lua scripts, so renaming fields breaks script access by name.
/// </summary>
[LuaCallCSharp]
public class rmis_fin
{
	// 远古任务表编号
	public uint rid;
	
	// 次数
	public uint fcnt;
	
}

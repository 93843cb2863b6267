/// <summary>
/// 状态
///</summary>
using System.Collections.Generic;

using XLua;

/// <summary>
/// The list is null until filled, so scripts must check it.
/// </summary>
[LuaCallCSharp]
public class msg_states
{
	public List<msg_state_par> state_par;
}

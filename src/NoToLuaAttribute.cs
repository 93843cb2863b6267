using System;

/// <summary>
/// Marks a member that Lua does not reach; it only marks.
/// </summary>
public class NoToLuaAttribute : Attribute
{
}

using System;

/// <summary>
/// Marks a member that a Lua hotfix may replace; it only marks.
/// </summary>
public class HotFixAttribute : Attribute
{
}

// Shim for part-cfg (dropped at merge): the few outside types that the config layer needs before
// the engine and xLua stand-ins land. Not real work.
using System;

namespace XLua
{
    // Stands in for xLua's [Hotfix] marker, which src/Point.cs carries.
    [AttributeUsage(AttributeTargets.All)]
    public class HotfixAttribute : Attribute
    {
    }
}

// Stand-in for the attributes of the xLua runtime (XLua namespace) that the game's code is marked
// with. They only mark: this stand-in finds hotfix fields and members by name and reflection, so
// nothing reads them back.
using System;

namespace XLua
{
    /// <summary>Options of [Hotfix(..., flags)].</summary>
    [Flags]
    public enum GenAttributes
    {
        /// <summary>The mark also holds for the classes that derive from the marked one.</summary>
        Inherit = 1,
    }

    /// <summary>A class whose methods a Lua patch may replace (xlua.hotfix).</summary>
    public class HotfixAttribute : Attribute
    {
        public HotfixAttribute()
        {
        }

        public HotfixAttribute(string name, GenAttributes flags)
        {
        }
    }

    /// <summary>A delegate type that a hotfix field holds.</summary>
    public class HotfixDelegateAttribute : Attribute
    {
    }

    /// <summary>A type or list of types that Lua calls into.</summary>
    public class LuaCallCSharpAttribute : Attribute
    {
    }

    /// <summary>A delegate or interface type that C# calls Lua through.</summary>
    public class CSharpCallLuaAttribute : Attribute
    {
    }

    /// <summary>A member that gets no generated wrapper.</summary>
    public class DoNotGenAttribute : Attribute
    {
    }

    /// <summary>A member that is not to be reached from Lua.</summary>
    public class DoNotToLuaAttribute : Attribute
    {
    }

    /// <summary>A value type passed to Lua without boxing garbage.</summary>
    public class GCOptimizeAttribute : Attribute
    {
    }

    /// <summary>A member left out of the generated wrappers.</summary>
    public class BlackListAttribute : Attribute
    {
    }

    /// <summary>A type that Lua reaches by reflection.</summary>
    public class ReflectionUseAttribute : Attribute
    {
    }

    /// <summary>A static method that native Lua calls back (an ahead-of-time build needs the mark).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }
}

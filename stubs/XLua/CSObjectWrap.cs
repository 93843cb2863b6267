// Stand-in for the generated xLua wrappers that src/CSObjectWrap/XLua_Gen_Initer_Register__.cs
// registers and src lacks (only ForgePanelWrap is there). Each registers nothing, so
// that Lua reaches these types through the ObjectTranslator's reflection, as xLua does for a type
// without a wrapper.
using System;

namespace CSObjectWrap
{
    public class UnityEngineGameObjectWrap
    {
        public static void __Register(IntPtr L)
        {
        }
    }

    public class SystemCollectionsGenericDictionary_2SystemStringSystemInt32Wrap
    {
        public static void __Register(IntPtr L)
        {
        }
    }

    public class UnityEngineDebugWrap
    {
        public static void __Register(IntPtr L)
        {
        }
    }

    public class UIDrawCallWrap
    {
        public static void __Register(IntPtr L)
        {
        }
    }

    public class UIInputWrap
    {
        public static void __Register(IntPtr L)
        {
        }
    }

    public class UIWidgetWrap
    {
        public static void __Register(IntPtr L)
        {
        }
    }

    public class MediaPlayerCtrlWrap
    {
        public static void __Register(IntPtr L)
        {
        }
    }

    public class ComposePanelWrap
    {
        public static void __Register(IntPtr L)
        {
        }
    }
}

// Stand-in for xLua's native layer (XLua.LuaDLL.Lua): the Lua API calls that the generated code
// makes, on the Lua 5.4 that KeraLua ships and loads. xLua's own C helpers (xlua_*, lua_getref,
// load_error_func, luaL_error) are written here in C# over the Lua 5.4 API.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace XLua
{
    /// <summary>The type tags of Lua values (lua.h).</summary>
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }
}

namespace XLua.LuaDLL
{
    public partial class Lua
    {
        /// <summary>
        /// What luaL_error leaves as the first result of a C# function. Lua's own luaL_error would
        /// longjmp across the managed frames of the caller; here the function returns normally, and
        /// the Lua side of every C# function (ObjectTranslator.PushCSFunction) raises the error when
        /// it sees this light userdata first.
        /// </summary>
        internal static readonly IntPtr ErrorMarker = Marshal.AllocHGlobal(1);

        internal static KeraLua.Lua State(IntPtr L)
        {
            return KeraLua.Lua.FromIntPtr(L);
        }

        public static int lua_gettop(IntPtr L)
        {
            return State(L).GetTop();
        }

        public static void lua_settop(IntPtr L, int newTop)
        {
            State(L).SetTop(newTop);
        }

        public static int lua_pcall(IntPtr L, int nArgs, int nResults, int errfunc)
        {
            return (int)State(L).PCall(nArgs, nResults, errfunc);
        }

        /// <summary>Pushes the value that the registry holds under reference.</summary>
        public static void lua_getref(IntPtr L, int reference)
        {
            State(L).RawGetInteger(KeraLua.LuaRegistry.Index, reference);
        }

        /// <summary>Pushes the error handler held under reference and returns its stack index.</summary>
        public static int load_error_func(IntPtr L, int reference)
        {
            KeraLua.Lua state = State(L);
            state.RawGetInteger(KeraLua.LuaRegistry.Index, reference);
            return state.GetTop();
        }

        public static LuaTypes lua_type(IntPtr L, int index)
        {
            return (LuaTypes)State(L).Type(index);
        }

        /// <summary>
        /// Raises a Lua error with message from a C# function: push the marker and the message and
        /// return the count, which the function returns to Lua.
        /// </summary>
        public static int luaL_error(IntPtr L, string message)
        {
            KeraLua.Lua state = State(L);
            state.PushLightUserData(ErrorMarker);
            lua_pushstring(L, message);
            return 2;
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            State(L).PushBoolean(value);
        }

        public static void lua_pushnumber(IntPtr L, double number)
        {
            State(L).PushNumber(number);
        }

        public static void lua_pushstring(IntPtr L, string str)
        {
            if (str == null)
                State(L).PushNil();
            else
                State(L).PushBuffer(Encoding.UTF8.GetBytes(str));
        }

        public static void lua_pushint64(IntPtr L, long n)
        {
            State(L).PushInteger(n);
        }

        public static void xlua_pushinteger(IntPtr L, int n)
        {
            State(L).PushInteger(n);
        }

        public static void xlua_pushuint(IntPtr L, uint n)
        {
            State(L).PushInteger(n);
        }

        public static bool lua_toboolean(IntPtr L, int index)
        {
            return State(L).ToBoolean(index);
        }

        public static double lua_tonumber(IntPtr L, int index)
        {
            return State(L).ToNumber(index);
        }

        /// <summary>The string (or number, as text) at index; null for any other value.</summary>
        public static string lua_tostring(IntPtr L, int index)
        {
            byte[] bytes = State(L).ToBuffer(index, false);
            return bytes == null ? null : Encoding.UTF8.GetString(bytes);
        }

        public static byte[] lua_tobytes(IntPtr L, int index)
        {
            return State(L).ToBuffer(index, false);
        }

        /// <summary>A Lua integer as is; a float number cut toward zero.</summary>
        public static long lua_toint64(IntPtr L, int index)
        {
            KeraLua.Lua state = State(L);
            return state.IsInteger(index) ? state.ToInteger(index) : (long)state.ToNumber(index);
        }

        public static int xlua_tointeger(IntPtr L, int index)
        {
            return (int)lua_toint64(L, index);
        }

        public static uint xlua_touint(IntPtr L, int index)
        {
            return (uint)lua_toint64(L, index);
        }

        public static IntPtr lua_touserdata(IntPtr L, int index)
        {
            return State(L).ToUserData(index);
        }
    }
}

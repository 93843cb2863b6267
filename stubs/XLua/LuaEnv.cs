// Stand-in for xLua's LuaEnv: one Lua 5.4 state (KeraLua's), with the CS table that reaches the
// game's classes, xlua.hotfix that fills their hotfix fields, and DoString that runs a chunk.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    /// <summary>A Lua error, as C# code sees it; the message is Lua's, with its traceback.</summary>
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }

    public class LuaEnv : IDisposable
    {
        static readonly List<Action<LuaEnv, ObjectTranslator>> initers = new List<Action<LuaEnv, ObjectTranslator>>();

        internal IntPtr L;
        internal ObjectTranslator translator;
        internal readonly object luaEnvLock = new object();
        /// <summary>Registry reference of the error handler that every protected call uses.</summary>
        internal int errorFuncRef;
        KeraLua.Lua state;

        /// <summary>The bridge that each patched method (class, method name) calls, released when the patch goes.</summary>
        readonly Dictionary<(Type, string), DelegateBridge> hotfixes = new Dictionary<(Type, string), DelegateBridge>();

        static LuaEnv()
        {
            // The generated registration (src/CSObjectWrap) adds its initer from its static
            // constructor: run it before the first state is made.
            RuntimeHelpers.RunClassConstructor(typeof(CSObjectWrap.XLua_Gen_Initer_Register__).TypeHandle);
        }

        public LuaEnv()
        {
            state = new KeraLua.Lua(true);
            state.Encoding = Encoding.UTF8;
            L = state.Handle;
            translator = new ObjectTranslator(this, L);
            ObjectTranslatorPool.Instance.Add(L, translator);
            errorFuncRef = translator.HelperRef(L, "errorfunc");

            translator.PushNamespace(L, null);
            state.SetGlobal("CS");
            state.NewTable();
            LuaAPI.lua_pushstring(L, "hotfix");
            translator.PushCSFunction(L, Hotfix);
            state.RawSet(-3);
            state.SetGlobal("xlua");

            lock (initers)
            {
                foreach (Action<LuaEnv, ObjectTranslator> initer in initers)
                    initer(this, translator);
            }
        }

        /// <summary>Adds what to do to each LuaEnv made from now on (the generated wrappers' loaders).</summary>
        public static void AddIniter(Action<LuaEnv, ObjectTranslator> initer)
        {
            lock (initers)
                initers.Add(initer);
        }

        /// <summary>Runs chunk (named chunkName in errors, with env as its _ENV when given) and returns its results.</summary>
        public object[] DoString(string chunk, string chunkName = "chunk", LuaTable env = null)
        {
            lock (luaEnvLock)
            {
                int oldTop = LuaAPI.lua_gettop(L);
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                if (state.LoadBuffer(Encoding.UTF8.GetBytes(chunk), chunkName) != KeraLua.LuaStatus.OK)
                    ThrowExceptionFromError(oldTop);
                if (env != null)
                {
                    env.push(L);
                    if (state.SetUpValue(-2, 1) == null)
                        state.Pop(1);
                }
                if (LuaAPI.lua_pcall(L, 0, -1, errFunc) != 0)
                    ThrowExceptionFromError(oldTop);
                object[] results = new object[LuaAPI.lua_gettop(L) - errFunc];
                for (int i = 0; i < results.Length; i++)
                    results[i] = translator.GetObject(L, errFunc + 1 + i, typeof(object));
                LuaAPI.lua_settop(L, oldTop);
                return results;
            }
        }

        /// <summary>Takes the error object off the top of the stack, resets the stack to oldTop and throws it.</summary>
        public void ThrowExceptionFromError(int oldTop)
        {
            object error = translator.GetObject(L, -1, typeof(object));
            LuaAPI.lua_settop(L, oldTop);
            throw new LuaException(error == null ? "unknown Lua error" : error.ToString());
        }

        public void Dispose()
        {
            lock (luaEnvLock)
            {
                if (state == null)
                    return;
                // Closing runs the __gc of the objects still in Lua, which find their translator
                // in the pool: leave the pool after.
                state.Close();
                ObjectTranslatorPool.Instance.Remove(L);
                state = null;
                L = IntPtr.Zero;
            }
        }

        /// <summary>
        /// xlua.hotfix(CS.Class, 'Method', function or nil): sets (or clears) the class's static
        /// hotfix fields of that method, __Hotfix0_Method, __Hotfix1_Method (overloads), ..., or
        /// _c__Hotfix0_ctor for '.ctor', each to a delegate of its own type that calls the function.
        /// </summary>
        int Hotfix(IntPtr L)
        {
            Type type = translator.GetClassType(L, 1);
            string method = LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING ? LuaAPI.lua_tostring(L, 2) : null;
            LuaTypes patch = LuaAPI.lua_type(L, 3);
            if (type == null || method == null || (patch != LuaTypes.LUA_TFUNCTION && patch > LuaTypes.LUA_TNIL))
                return LuaAPI.luaL_error(L, "xlua.hotfix(CS.Class, 'Method', function or nil) expected");

            string prefix = method == ".ctor" ? "_c__Hotfix" : "__Hotfix";
            string suffix = method == ".ctor" ? "_ctor" : "_" + method;
            List<FieldInfo> fields = new List<FieldInfo>();
            for (FieldInfo field; (field = type.GetField(prefix + fields.Count + suffix,
                BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) != null; )
                fields.Add(field);
            if (fields.Count == 0)
                return LuaAPI.luaL_error(L, "xlua.hotfix: " + type + " has no hotfix field for " + method);

            DelegateBridge bridge = patch == LuaTypes.LUA_TFUNCTION ? translator.CreateDelegateBridge(L, 3) : null;
            foreach (FieldInfo field in fields)
                field.SetValue(null, bridge == null ? null : bridge.GetDelegateByType(field.FieldType));
            DelegateBridge old;
            if (hotfixes.Remove((type, method), out old))
                old.Dispose();
            if (bridge != null)
                hotfixes[(type, method)] = bridge;
            return 0;
        }
    }
}

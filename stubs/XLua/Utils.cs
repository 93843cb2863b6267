// Stand-in for xLua's Utils: the calls with which a generated wrapper (src/CSObjectWrap) registers
// its type. Between BeginObjectRegister and EndObjectRegister the stack holds the type's
// metatable and its method, getter and setter tables; between BeginClassRegister and
// EndClassRegister, the class table (CS.Name).
using System;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public static class Utils
    {
        public const int METHOD_IDX = -3;
        public const int GETTER_IDX = -2;
        public const int SETTER_IDX = -1;
        public const int CLS_IDX = -1;

        public static void BeginObjectRegister(Type type, IntPtr L, ObjectTranslator translator, int meta_count, int method_count, int getter_count, int setter_count, int type_id)
        {
            KeraLua.Lua s = LuaAPI.State(L);
            s.CreateTable(0, meta_count + 6);
            s.CreateTable(0, method_count);
            s.CreateTable(0, getter_count);
            s.CreateTable(0, setter_count);
        }

        /// <summary>
        /// Ends the object registration of type. csIndexer and csNewIndexer, when given, serve the
        /// names that the tables lack (else reflection does); the generated code passes null for
        /// them and for the base type and array indexers, which this stand-in does not use.
        /// </summary>
        public static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, lua_CSFunction csIndexer, lua_CSFunction csNewIndexer, Type base_type, lua_CSFunction arrayIndexer, lua_CSFunction arrayNewIndexer)
        {
            translator.EndObjectRegister(type, L, csIndexer, csNewIndexer);
        }

        /// <summary>Sets name to func in the table at idx (METHOD_IDX, GETTER_IDX, SETTER_IDX or CLS_IDX).</summary>
        public static void RegisterFunc(IntPtr L, int idx, string name, lua_CSFunction func)
        {
            KeraLua.Lua s = LuaAPI.State(L);
            idx = s.AbsIndex(idx);
            LuaAPI.lua_pushstring(L, name);
            ObjectTranslatorPool.Instance.Find(L).PushCSFunction(L, func);
            s.RawSet(idx);
        }

        public static void RegisterObject(IntPtr L, ObjectTranslator translator, int idx, string name, object obj)
        {
            KeraLua.Lua s = LuaAPI.State(L);
            idx = s.AbsIndex(idx);
            LuaAPI.lua_pushstring(L, name);
            translator.PushAny(L, obj);
            s.RawSet(idx);
        }

        /// <summary>Begins the class table of type; calling it runs creator (the constructor wrapper).</summary>
        public static void BeginClassRegister(Type type, IntPtr L, lua_CSFunction creator, int class_field_count, int static_getter_count, int static_setter_count)
        {
            ObjectTranslatorPool.Instance.Find(L).BeginClassRegister(L, creator, class_field_count);
        }

        public static void EndClassRegister(Type type, IntPtr L, ObjectTranslator translator)
        {
            translator.EndClassRegister(type, L);
        }
    }
}

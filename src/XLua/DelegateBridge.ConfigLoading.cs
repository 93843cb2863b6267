/*
 * Calls the Lua function held by this bridge from C# with typed arguments and converts its result
 * back into a C# value. Every method takes the environment's lock and follows the same stack
 * protocol. It pushes the error handler, then the function, then each argument left to right. It
 * then runs lua_pcall, reads any result at the slot just above the handler, and truncates the
 * stack back to its height before the call. The overloads differ only in which push and read
 * helpers match each parameter and return type.
 */
using RealStatePtr = System.IntPtr;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Pushes the two vectors through the translator's Vector3 helper and the flag as a Lua
        /// boolean, then calls with three arguments and one result. lua_toboolean follows Lua
        /// truthiness: nil and false give false, and any other value, including 0, gives true.
        /// </summary>
        public bool SystemBoolean(UnityEngine.Vector3 start, UnityEngine.Vector3 end, bool isFirstTime)
        {
			// A Lua state is not safe to use from several threads at once, so the whole push,
			// call, read and pop sequence stays under one lock; releasing it before lua_settop
			// would let another caller see this call's leftover slots.
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				// errFunc is the stack index of the pushed error handler and serves as the message
				// handler index for lua_pcall. For example, if the stack held 4 values, the
				// handler sits at 5, the function at 6 and the result later at 6.
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
// The function must be pushed directly after the handler so that it occupies errFunc + 1, the slot
// lua_pcall later fills with the first result.
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushUnityEngineVector3(L, start);
translator.PushUnityEngineVector3(L, end);
LuaDLL.Lua.lua_pushboolean(L, isFirstTime);

				// With one requested result, Lua replaces the function and its three arguments
				// with exactly one value at errFunc + 1. If the Lua function returns nothing, that
				// value is padded with nil; if it returns more, the extras are dropped.
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
				// On failure the exception is raised here, so the settop below does not run on
				// this path; the height before the handler push, errFunc - 1, is handed over
				// instead.
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
// Pops both the result and the handler. In the example above errFunc is 5, so the top returns to
// 4; without this, each call would leave two slots behind.
LuaDLL.Lua.lua_settop(L, errFunc - 1);
return __gen_ret;
			}
        }

        /// <summary>
        /// Both arguments go through PushAny, which chooses the Lua representation from each
        /// value's runtime type. The single result is read back as an integer.
        /// </summary>
        public int SystemInt32(object a, object b)
        {
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, a);
translator.PushAny(L, b);

				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
// The result is read from the same errFunc + 1 slot as in every method here, because the function
// was placed there before the call.
int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
LuaDLL.Lua.lua_settop(L, errFunc - 1);
return __gen_ret;
			}
        }

        /// <summary>
        /// Takes only a primitive argument and returns a string, so it never needs the translator
        /// and pushes the integer directly.
        /// </summary>
        public string SystemString(int timesecond)
        {
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
LuaDLL.Lua.lua_getref(L, luaReference);
LuaDLL.Lua.xlua_pushinteger(L, timesecond);

				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
// The string is copied out before lua_settop pops the slot it came from; reading it after the pop
// would see a different value.
string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
LuaDLL.Lua.lua_settop(L, errFunc - 1);
return __gen_ret;
			}
        }

        /// <summary>
        /// Calls the function with no arguments; the stack holds only the handler and the function
        /// before lua_pcall.
        /// </summary>
        public string[] SystemString__()
        {
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);

				int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
// The translator converts the Lua value to the requested array type, and the explicit cast also
// accepts a null result.
string[] __gen_ret = (string[])translator.GetObject(L, errFunc + 1, typeof(string[]));
LuaDLL.Lua.lua_settop(L, errFunc - 1);
return __gen_ret;
			}
        }

        /// <summary>
        /// The result is taken as raw bytes with lua_tobytes rather than as text, so binary content
        /// from a Lua string is not decoded.
        /// </summary>
        public byte[] SystemByte__(object self, object fileName)
        {
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, self);
translator.PushAny(L, fileName);

				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
byte[] __gen_ret = LuaDLL.Lua.lua_tobytes(L, errFunc + 1);
LuaDLL.Lua.lua_settop(L, errFunc - 1);
return __gen_ret;
			}
        }

        /// <summary>
        /// Asks lua_pcall for zero results, so nothing is read back. The settop is still required
        /// to pop the error handler.
        /// </summary>
        public void SystemVoid(object self, object fileName, bool geneClass, bool setDb, object obj)
        {
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, self);
translator.PushAny(L, fileName);
LuaDLL.Lua.lua_pushboolean(L, geneClass);
LuaDLL.Lua.lua_pushboolean(L, setDb);
translator.PushAny(L, obj);

				// Five arguments are passed in declaration order: the two objects, the two flags
				// and the last object. Changing the push order would shift the Lua function's
				// parameters.
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
LuaDLL.Lua.lua_settop(L, errFunc - 1);
}
        }

        /// <summary>
        /// Same shape as the five-argument overload, with bytes inserted as the third Lua argument,
        /// which moves both flags and the last object one position later.
        /// </summary>
        public void SystemVoid(object self, object fileName, object bytes, bool geneClass, bool setDb, object obj)
        {
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, self);
translator.PushAny(L, fileName);
translator.PushAny(L, bytes);
LuaDLL.Lua.lua_pushboolean(L, geneClass);
LuaDLL.Lua.lua_pushboolean(L, setDb);
translator.PushAny(L, obj);

				int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
LuaDLL.Lua.lua_settop(L, errFunc - 1);
}
        }

        /// <summary>
        /// Pushes seven arguments, mixing PushAny for objects with lua_pushboolean for the two
        /// flags, and expects one result. The translator converts that result to IEnumerator before
        /// the stack is restored.
        /// </summary>
        public System.Collections.IEnumerator SystemCollectionsIEnumerator(object self, object fileName, bool geneClass, bool setDb, object type, object ver, object obj)
        {
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, self);
translator.PushAny(L, fileName);
LuaDLL.Lua.lua_pushboolean(L, geneClass);
LuaDLL.Lua.lua_pushboolean(L, setDb);
translator.PushAny(L, type);
translator.PushAny(L, ver);
translator.PushAny(L, obj);

				int __gen_error = LuaDLL.Lua.lua_pcall(L, 7, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
// If the Lua value cannot be converted, the translator decides the outcome; the cast itself only
// throws when GetObject returns a non-null object of another type.
System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
LuaDLL.Lua.lua_settop(L, errFunc - 1);
return __gen_ret;
			}
        }

        /// <summary>
        /// The one-argument IEnumerator overload pushes only self, so the Lua function receives a
        /// single parameter.
        /// </summary>
        public System.Collections.IEnumerator SystemCollectionsIEnumerator(object self)
        {
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, self);

				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
LuaDLL.Lua.lua_settop(L, errFunc - 1);
return __gen_ret;
			}
        }

        /// <summary>
        /// Four object arguments, all pushed with PushAny, in the order self, fileName, type, ver.
        /// </summary>
        public System.Collections.IEnumerator SystemCollectionsIEnumerator(object self, object fileName, object type, object ver)
        {
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, self);
translator.PushAny(L, fileName);
translator.PushAny(L, type);
translator.PushAny(L, ver);

				int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
LuaDLL.Lua.lua_settop(L, errFunc - 1);
return __gen_ret;
			}
        }

        /// <summary>
        /// Two-argument IEnumerator overload; C# overload resolution picks it over the (object,
        /// bool) form when the second argument is not a bool.
        /// </summary>
        public System.Collections.IEnumerator SystemCollectionsIEnumerator(object self, object fileName)
        {
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, self);
translator.PushAny(L, fileName);

				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
LuaDLL.Lua.lua_settop(L, errFunc - 1);
return __gen_ret;
			}
        }

        /// <summary>
        /// The flag is pushed as a Lua boolean, not through PushAny, so the Lua side receives true
        /// or false rather than a boxed value.
        /// </summary>
        public System.Collections.IEnumerator SystemCollectionsIEnumerator(object self, bool opening)
        {
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, self);
LuaDLL.Lua.lua_pushboolean(L, opening);

				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
LuaDLL.Lua.lua_settop(L, errFunc - 1);
return __gen_ret;
			}
        }

        /// <summary>
        /// Both flags follow self as Lua booleans, in the order useLocal, then opening.
        /// </summary>
        public System.Collections.IEnumerator SystemCollectionsIEnumerator(object self, bool useLocal, bool opening)
        {
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, self);
LuaDLL.Lua.lua_pushboolean(L, useLocal);
LuaDLL.Lua.lua_pushboolean(L, opening);

				int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
LuaDLL.Lua.lua_settop(L, errFunc - 1);
return __gen_ret;
			}
        }

        /// <summary>
        /// The two integers are pushed as Lua integers after self. The result is converted by the
        /// translator to the configuration type of the same name.
        /// </summary>
        public cfg_carrlvl_carr cfg_carrlvl_carr(object self, int carr, int lvl)
        {
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, self);
LuaDLL.Lua.xlua_pushinteger(L, carr);
LuaDLL.Lua.xlua_pushinteger(L, lvl);

				int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
cfg_carrlvl_carr __gen_ret = (cfg_carrlvl_carr)translator.GetObject(L, errFunc + 1, typeof(cfg_carrlvl_carr));
LuaDLL.Lua.lua_settop(L, errFunc - 1);
return __gen_ret;
			}
        }

        /// <summary>
        /// The experience values use lua_pushint64 and the result is read back with lua_toint64, so
        /// 64-bit values keep their full range. The level and carr values still go through the
        /// 32-bit integer push.
        /// </summary>
        public long SystemInt64(object self, int carr, long oldexp, long nowexp, int oldlvl, int nowlvl)
        {
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, self);
LuaDLL.Lua.xlua_pushinteger(L, carr);
LuaDLL.Lua.lua_pushint64(L, oldexp);
LuaDLL.Lua.lua_pushint64(L, nowexp);
LuaDLL.Lua.xlua_pushinteger(L, oldlvl);
LuaDLL.Lua.xlua_pushinteger(L, nowlvl);

				int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
long __gen_ret = LuaDLL.Lua.lua_toint64(L, errFunc + 1);
LuaDLL.Lua.lua_settop(L, errFunc - 1);
return __gen_ret;
			}
        }

        /// <summary>
        /// Calls with self only and converts the returned Lua value to a List of Int32 through the
        /// translator.
        /// </summary>
        public System.Collections.Generic.List<System.Int32> SystemCollectionsGenericList_1SystemInt32(object self)
        {
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, self);

				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
System.Collections.Generic.List<System.Int32> __gen_ret = (System.Collections.Generic.List<System.Int32>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<System.Int32>));
LuaDLL.Lua.lua_settop(L, errFunc - 1);
return __gen_ret;
			}
        }

        /// <summary>
        /// The id is pushed with xlua_pushuint, so values above Int32.MaxValue arrive unchanged.
        /// The overload taking an int id is chosen only when the caller passes an int.
        /// </summary>
        public cfg_client_activityview_a cfg_client_activityview_a(object self, uint id)
        {
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, self);
LuaDLL.Lua.xlua_pushuint(L, id);

				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
cfg_client_activityview_a __gen_ret = (cfg_client_activityview_a)translator.GetObject(L, errFunc + 1, typeof(cfg_client_activityview_a));
LuaDLL.Lua.lua_settop(L, errFunc - 1);
return __gen_ret;
			}
        }

        /// <summary>
        /// Pushes self and an integer day and converts the result to a List of Variant.
        /// </summary>
        public System.Collections.Generic.List<Cross.Variant> SystemCollectionsGenericList_1CrossVariant(object self, int day)
        {
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, self);
LuaDLL.Lua.xlua_pushinteger(L, day);

				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
System.Collections.Generic.List<Cross.Variant> __gen_ret = (System.Collections.Generic.List<Cross.Variant>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Cross.Variant>));
LuaDLL.Lua.lua_settop(L, errFunc - 1);
return __gen_ret;
			}
        }

        /// <summary>
        /// Same argument shape as the day-based list overload, but the result is converted to a
        /// single configuration object instead.
        /// </summary>
        public cfg_client_activityview_t cfg_client_activityview_t(object self, int day)
        {
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, self);
LuaDLL.Lua.xlua_pushinteger(L, day);

				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
cfg_client_activityview_t __gen_ret = (cfg_client_activityview_t)translator.GetObject(L, errFunc + 1, typeof(cfg_client_activityview_t));
LuaDLL.Lua.lua_settop(L, errFunc - 1);
return __gen_ret;
			}
        }

        /// <summary>
        /// Identical to the uint overload except that the id is pushed as a signed integer.
        /// </summary>
        public cfg_client_activityview_a cfg_client_activityview_a(object self, int id)
        {
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, self);
LuaDLL.Lua.xlua_pushinteger(L, id);

				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
cfg_client_activityview_a __gen_ret = (cfg_client_activityview_a)translator.GetObject(L, errFunc + 1, typeof(cfg_client_activityview_a));
LuaDLL.Lua.lua_settop(L, errFunc - 1);
return __gen_ret;
			}
        }

        /// <summary>
        /// Both arguments go through PushAny; the second is whatever object the caller supplies,
        /// with its Lua form chosen from its runtime type.
        /// </summary>
        public System.Collections.Generic.List<Cross.Variant> SystemCollectionsGenericList_1CrossVariant(object self, object _ori_arr)
        {
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, self);
translator.PushAny(L, _ori_arr);

				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
System.Collections.Generic.List<Cross.Variant> __gen_ret = (System.Collections.Generic.List<Cross.Variant>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Cross.Variant>));
LuaDLL.Lua.lua_settop(L, errFunc - 1);
return __gen_ret;
			}
        }

        /// <summary>
        /// Three object arguments and a boolean result judged by Lua truthiness, as in the Vector3
        /// overload.
        /// </summary>
        public bool SystemBoolean(object self, object will_add, object target_com)
        {
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, self);
translator.PushAny(L, will_add);
translator.PushAny(L, target_com);

				int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
LuaDLL.Lua.lua_settop(L, errFunc - 1);
return __gen_ret;
			}
        }

        /// <summary>
        /// Same arguments as the boolean overload above; only the conversion of the single result
        /// differs, read here as an integer.
        /// </summary>
        public int SystemInt32(object self, object will_add, object target_com)
        {
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, self);
translator.PushAny(L, will_add);
translator.PushAny(L, target_com);

				int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
LuaDLL.Lua.lua_settop(L, errFunc - 1);
return __gen_ret;
			}
        }

        /// <summary>
        /// The second argument is an object pushed with PushAny. The result is converted to a List
        /// of Int32.
        /// </summary>
        public System.Collections.Generic.List<System.Int32> SystemCollectionsGenericList_1SystemInt32(object self, object id)
        {
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, self);
translator.PushAny(L, id);

				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
System.Collections.Generic.List<System.Int32> __gen_ret = (System.Collections.Generic.List<System.Int32>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<System.Int32>));
LuaDLL.Lua.lua_settop(L, errFunc - 1);
return __gen_ret;
			}
        }

        /// <summary>
        /// The final value is pushed as a Lua integer while the first two go through PushAny, and
        /// the result is read as a boolean.
        /// </summary>
        public bool SystemBoolean(object self, object id, int value)
        {
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, self);
translator.PushAny(L, id);
LuaDLL.Lua.xlua_pushinteger(L, value);

				int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
LuaDLL.Lua.lua_settop(L, errFunc - 1);
return __gen_ret;
			}
        }

        /// <summary>
        /// Same arguments as the Int32 list overload with an object id, but the result is converted
        /// to a List of String.
        /// </summary>
        public System.Collections.Generic.List<System.String> SystemCollectionsGenericList_1SystemString(object self, object id)
        {
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, self);
translator.PushAny(L, id);

				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
System.Collections.Generic.List<System.String> __gen_ret = (System.Collections.Generic.List<System.String>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<System.String>));
LuaDLL.Lua.lua_settop(L, errFunc - 1);
return __gen_ret;
			}
        }

        /// <summary>
        /// page and tp are pushed as Lua integers in that order after self, and the translator
        /// builds the List of items from the result.
        /// </summary>
        public System.Collections.Generic.List<cfg_client_general_tp_item> SystemCollectionsGenericList_1cfg_client_general_tp_item(object self, int page, int tp)
        {
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, self);
LuaDLL.Lua.xlua_pushinteger(L, page);
LuaDLL.Lua.xlua_pushinteger(L, tp);

				int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
System.Collections.Generic.List<cfg_client_general_tp_item> __gen_ret = (System.Collections.Generic.List<cfg_client_general_tp_item>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_tp_item>));
LuaDLL.Lua.lua_settop(L, errFunc - 1);
return __gen_ret;
			}
        }

        /// <summary>
        /// Pushes self and page and converts the result to a List of cfg_client_general_tp.
        /// </summary>
        public System.Collections.Generic.List<cfg_client_general_tp> SystemCollectionsGenericList_1cfg_client_general_tp(object self, int page)
        {
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, self);
LuaDLL.Lua.xlua_pushinteger(L, page);

				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
System.Collections.Generic.List<cfg_client_general_tp> __gen_ret = (System.Collections.Generic.List<cfg_client_general_tp>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_tp>));
LuaDLL.Lua.lua_settop(L, errFunc - 1);
return __gen_ret;
			}
        }

        /// <summary>
        /// page is pushed as a signed integer and tpid with xlua_pushuint, so large unsigned ids
        /// are not wrapped to negative values. The string result is copied out before the stack is
        /// cut back.
        /// </summary>
        public string SystemString(object self, int page, uint tpid)
        {
			lock (luaEnv.luaEnvLock)
			{
				RealStatePtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, self);
LuaDLL.Lua.xlua_pushinteger(L, page);
LuaDLL.Lua.xlua_pushuint(L, tpid);

				int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
LuaDLL.Lua.lua_settop(L, errFunc - 1);
return __gen_ret;
			}
        }
    }
}

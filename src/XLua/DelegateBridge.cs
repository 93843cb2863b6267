/*
 * Lets C# code call a Lua function held by reference as if it were an ordinary typed method, with
 * one public method per call shape that differ only in parameter and return types. Every method
 * runs the same sequence under the environment's lock: push the error handler, fetch the function
 * by its reference, push the arguments in order, run it with lua_pcall, turn a failure into a C#
 * exception, read any single result from the slot just above the handler, then trim the stack back
 * to its starting height. All methods share the Lua state and the ObjectTranslator owned by
 * luaEnv, so the lock and the stack trim keep calls from different threads, and nested calls, from
 * disturbing each other's stack slots. Which overload runs is decided by C# overload resolution on
 * the compile-time argument types.
 */
using System;
using UnityEngine;
using XLua;
using NetSocket.Request;
namespace XLua {
	public partial class DelegateBridge : DelegateBridgeBase {
        public static object DelegateBridgeLock = new object();
        /// <summary>
        /// Starts false and is set true by the static constructor, so it reads true from the first
        /// time the type is initialized onward.
        /// </summary>
        internal static bool Gen_Flag = false;
		/// <summary>
		/// Hands the reference and the environment to the base constructor; the methods below read
		/// luaEnv, luaReference and errorFuncRef, and add no state of their own.
		/// </summary>
		public DelegateBridge(int reference, LuaEnv luaenv)
			: base (reference, luaenv) {
		}
            /// <summary>
            /// Runs once, before the first instance is created or any static member is used, which
            /// is what flips Gen_Flag.
            /// </summary>
            static DelegateBridge() {
                Gen_Flag = true;
            }
		/// <summary>
		/// Calls the referenced Lua function with no arguments and no results; the later methods
		/// repeat this body and change only the push and read steps.
		/// </summary>
		public void SystemVoid() {
			object luaEnvLock = luaEnv.luaEnvLock;
			// The Lua state is not safe to use from two threads at once, so every call holds the
			// environment's lock for its whole stack use; Monitor is reentrant, so a Lua callback
			// into C# on the same thread that calls another bridge method does not deadlock.
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				// Pushes the error handler and returns its stack index. Example: with 4 values
				// already on the stack, errFunc is 5, the function goes to 6, any arguments to 7
				// and up, and errFunc - 1 (4) is the height to restore.
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				// The function must sit directly below its arguments, so it is fetched after the
				// handler and before any argument is pushed.
				LuaDLL.Lua.lua_getref(L, luaReference);
				// lua_pcall pops the function and its 0 arguments and, on success, pushes exactly
				// the requested 0 results; on failure the handler at errFunc runs and its error
				// value is left on the stack instead.
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 0, errFunc);
				// A nonzero status means the Lua function raised an error; it is reported with the
				// pre-call stack height so the error path knows where the caller's values end.
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				// Drops the handler and anything the call left, so the stack height matches what
				// it was on entry, e.g. back to 4 in the example above; skipping this would leak
				// one slot per call.
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
			}
			finally {
				// Released in finally so a thrown Lua error never leaves the environment locked
				// for other threads.
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public void SystemVoid(bool obj) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				LuaDLL.Lua.lua_getref(L, luaReference);
				// The bool is pushed as a Lua boolean, so the function receives true or false
				// rather than a number.
				LuaDLL.Lua.lua_pushboolean(L, obj);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public void SystemVoid(GuiBagItem obj) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				// The translator is needed only because this argument is a C# object rather than a
				// Lua primitive; the primitive overloads skip it.
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				// Push is resolved against the static type GuiBagItem, so the translator marshals
				// it as that type.
				translator.Push(L, obj);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public void SystemVoid(msg_arena_showinfos obj) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				// Same pattern as the other single-object overloads: one argument, no result,
				// stack trimmed to errFunc - 1 afterwards.
				translator.Push(L, obj);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public void SystemVoid(template_main_team obj) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				// The argument is pushed after the function so it lands in the first-parameter
				// slot, errFunc + 2.
				translator.Push(L, obj);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public void SystemVoid(float obj) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				LuaDLL.Lua.lua_getref(L, luaReference);
				// The float is widened to a Lua number (double), so a value such as 0.1f reaches
				// Lua as 0.100000001490116..., not as 0.1.
				LuaDLL.Lua.lua_pushnumber(L, obj);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public void SystemVoid(int obj) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				LuaDLL.Lua.lua_getref(L, luaReference);
				// The int is pushed through the integer-specific push, so the function receives it
				// as a Lua number equal to the C# value.
				LuaDLL.Lua.xlua_pushinteger(L, obj);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public void SystemVoid(SimpleJSON.JSONNode obj) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				// A JSONNode goes through the translator like any other C# object; Lua sees the C#
				// object, not a Lua table built from the JSON.
				translator.Push(L, obj);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public void SystemVoid(uint arg1, NetSocket.Request.s2c_query_ply_info_res arg2) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				// Arguments are pushed left to right, so in Lua the uint is the first parameter
				// and the response object the second.
				LuaDLL.Lua.xlua_pushuint(L, arg1);
				translator.Push(L, arg2);
				// The 2 here must match the number of pushes above; a mismatch would shift which
				// stack slot Lua treats as the function.
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public void SystemVoid(string arg1, uint arg2) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				LuaDLL.Lua.lua_getref(L, luaReference);
				// The string is pushed as a Lua string value before the uint, giving the function
				// (string, number).
				LuaDLL.Lua.lua_pushstring(L, arg1);
				LuaDLL.Lua.xlua_pushuint(L, arg2);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public void SystemVoid(uint arg1, clan_base_info arg2) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				// The uint uses the unsigned push so the full uint range is handed over without
				// going through int.
				LuaDLL.Lua.xlua_pushuint(L, arg1);
				translator.Push(L, arg2);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public void SystemVoid(NetSocket.Request.s2c_get_ply_auc_list_res obj) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				// Single response object in, nothing back; the caller learns of a Lua failure only
				// through the exception from the error check.
				translator.Push(L, obj);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public void SystemVoid(NetSocket.Request.s2c_clanter_res obj) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				// Same single-argument, no-result sequence as the other response-object overloads.
				translator.Push(L, obj);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public void SystemVoid(vip_info obj) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				// Pushed with the translator against its static type, as in the other typed
				// overloads.
				translator.Push(L, obj);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public void SystemVoid(UnityEngine.GameObject obj) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				// A GameObject is passed as a C# object reference, so Lua works on the same scene
				// object rather than a copy.
				translator.Push(L, obj);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public void SystemVoid(ModePanel obj) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				// The ModePanel reference is pushed through the translator, then the call and
				// stack trim follow the common pattern.
				translator.Push(L, obj);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public void SystemVoid(UIAtlas obj) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				// The UIAtlas reference is pushed through the translator; no result is requested.
				translator.Push(L, obj);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		/// <summary>
		/// Because the parameter is object, a call binds here only when no typed overload matches
		/// better at compile time.
		/// </summary>
		public void SystemVoid(object self) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				// PushAny picks the marshalling from the runtime type of self rather than the
				// static type, unlike Push in the typed overloads.
				translator.PushAny(L, self);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		/// <summary>
		/// Same call sequence as the void forms but asks lua_pcall for one result and converts it
		/// to APP.
		/// </summary>
		public APP APP() {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				// Requesting 1 result means Lua pads a missing return with nil or drops extra
				// returns, so exactly one value sits at errFunc + 1.
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				// The result is read before the trim because lua_settop below discards it; errFunc
				// + 1 is where the function itself stood before the call.
				APP __gen_ret = (APP)translator.GetObject(L, errFunc + 1, typeof(APP));
				// Removes both the handler and the read result, leaving the stack as it was on
				// entry.
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public DebugTrace DebugTrace() {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				// The returned Lua value is converted by the translator and then cast to
				// DebugTrace.
				DebugTrace __gen_ret = (DebugTrace)translator.GetObject(L, errFunc + 1, typeof(DebugTrace));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public void SystemVoid(object t, object tag) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				// Both values use PushAny, so each is marshalled by its own runtime type and
				// arrives in Lua as the first and second parameters.
				translator.PushAny(L, t);
				translator.PushAny(L, tag);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public UnityEngine.Vector3 UnityEngineVector3(UnityEngine.Vector3 pos) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				// Uses the Vector3-specific push instead of PushAny, so the struct is not boxed to
				// object before marshalling.
				translator.PushUnityEngineVector3(L, pos);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				// Reads the single result back into a Vector3 through the translator's
				// out-parameter overload before the stack is trimmed.
				UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public Cross.Variant CrossVariant(object ary, object keyName, uint type) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, ary);
				translator.PushAny(L, keyName);
				// type is the third Lua parameter and is pushed as an unsigned number; ary and
				// keyName before it are marshalled by runtime type.
				LuaDLL.Lua.xlua_pushuint(L, type);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				// The single Lua result is fetched as a C# object and cast to Cross.Variant.
				Cross.Variant __gen_ret = (Cross.Variant)translator.GetObject(L, errFunc + 1, typeof(Cross.Variant));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public Cross.Variant CrossVariant(object[] vals) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				// Each element becomes its own Lua argument in array order. Example: vals of
				// length 2 pushes two values and calls with 2 arguments; an empty array calls the
				// function with none.
				for (int _i = 0; _i < vals.Length; ++_i) {
				    translator.PushAny(L, vals[_i]);
				}
				// The argument count comes from the array length, so it always equals the number
				// of values pushed by the loop.
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 0 + vals.Length, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				Cross.Variant __gen_ret = (Cross.Variant)translator.GetObject(L, errFunc + 1, typeof(Cross.Variant));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public string SystemString(object data) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, data);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				// The result is read as a string while still on the stack; lua_tostring follows
				// Lua's own conversion rules for whatever the function returned.
				System.String __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		/// <summary>
		/// Three values marshalled by runtime type in the order self, data, show, with one string
		/// result read at errFunc + 1.
		/// </summary>
		public string SystemString(object self, object data, object show) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.PushAny(L, data);
				translator.PushAny(L, show);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				System.String __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public uint SystemUInt32(object self, uint clangld, uint clangyb, object data) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				LuaDLL.Lua.xlua_pushuint(L, clangld);
				LuaDLL.Lua.xlua_pushuint(L, clangyb);
				translator.PushAny(L, data);
				// Four arguments in push order self, clangld, clangyb, data; one result requested.
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				// The Lua result is converted to an unsigned 32-bit value before the stack is
				// trimmed.
				UInt32 __gen_ret = LuaDLL.Lua.xlua_touint(L, errFunc + 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public Cross.Variant CrossVariant(object self, object tmchks) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				// Two runtime-typed arguments, one Variant result, same read-then-trim order as
				// the other returning methods.
				translator.PushAny(L, tmchks);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				Cross.Variant __gen_ret = (Cross.Variant)translator.GetObject(L, errFunc + 1, typeof(Cross.Variant));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public Cross.Variant CrossVariant(object date) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				// One runtime-typed argument and one Variant result.
				translator.PushAny(L, date);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				Cross.Variant __gen_ret = (Cross.Variant)translator.GetObject(L, errFunc + 1, typeof(Cross.Variant));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public float SystemSingle(int ori) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				LuaDLL.Lua.lua_getref(L, luaReference);
				LuaDLL.Lua.xlua_pushinteger(L, ori);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				// lua_tonumber yields a double, which is narrowed to float here, so a result such
				// as 1.23456789 comes back as about 1.234568.
				float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		/// <summary>
		/// Zero-argument form of the float call: one result requested and narrowed to float.
		/// </summary>
		public float SystemSingle() {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				LuaDLL.Lua.lua_getref(L, luaReference);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public int SystemInt32(int startIndex, int endIndex) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				LuaDLL.Lua.lua_getref(L, luaReference);
				LuaDLL.Lua.xlua_pushinteger(L, startIndex);
				LuaDLL.Lua.xlua_pushinteger(L, endIndex);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				// The single result is read as an int at errFunc + 1, before the stack is trimmed.
				int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public void SystemVoid(object self, uint tp, object cb) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				// tp goes in as an unsigned number between the two runtime-typed values, so Lua
				// sees (self, tp, cb).
				LuaDLL.Lua.xlua_pushuint(L, tp);
				translator.PushAny(L, cb);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public void SystemVoid(object self, uint tp, uint cid, object cb) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				LuaDLL.Lua.xlua_pushuint(L, tp);
				// Two unsigned values sit between self and cb, giving Lua four parameters in this
				// order.
				LuaDLL.Lua.xlua_pushuint(L, cid);
				translator.PushAny(L, cb);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public void SystemVoid(object self, object cardid, object cardname, uint cid, object cb) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.PushAny(L, cardid);
				translator.PushAny(L, cardname);
				LuaDLL.Lua.xlua_pushuint(L, cid);
				translator.PushAny(L, cb);
				// Five arguments in push order; the count passed to lua_pcall must stay in step
				// with the pushes above.
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
		public void SystemVoid(object self, object param, object cb) {
			object luaEnvLock = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(luaEnvLock);
			try {
				IntPtr L = luaEnv.L;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				// Three runtime-typed arguments in order self, param, cb, and no result is
				// requested.
				translator.PushAny(L, self);
				translator.PushAny(L, param);
				translator.PushAny(L, cb);
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
				if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
			}
			finally {
				System.Threading.Monitor.Exit(luaEnvLock);
			}
		}
	}
}

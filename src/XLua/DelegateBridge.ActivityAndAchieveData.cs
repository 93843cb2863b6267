/*
 * Each method calls one Lua function, referenced by luaReference, from C#: it pushes the arguments
 * onto the shared Lua stack, runs the function under an error handler and converts any result back
 * to a C# value. All methods hold luaEnv.luaEnvLock for the whole call, because they share
 * luaEnv.L and its stack with every other caller. The sequence is the same in each: load the error
 * handler, push the function, push the arguments in parameter order, call lua_pcall, read the
 * result, then reset the stack. Overloads of the same name differ only in their parameter lists,
 * so the Lua function must expect exactly that order and count of arguments.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with two arbitrary objects and casts its single result to
        /// UIAtlas.
        /// </summary>
        public UIAtlas UIAtlas(object self, object name)
        {
		// The lock makes the push, call and pop sequence atomic with respect to other threads, so
		// no other caller can interleave values on the same Lua stack.
		lock (luaEnv.luaEnvLock)
		{
			RealStatePtr L = luaEnv.L;
			// Pushes the error handler and returns its stack index. For example, if the stack was
			// empty, errFunc is 1, so the function lands at 2, self at 3 and name at 4.
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			// The function must be pushed before its arguments, since lua_pcall expects the callee
			// just below the arguments it consumes.
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			translator.PushAny(L, name);
			
			
			// Two arguments, one result: with errFunc 1, lua_pcall pops indices 2 to 4 and leaves
			// the result at index 2, which is errFunc + 1. A nonzero status means the Lua code
			// raised an error; errFunc - 1 is the stack top as it was before this call began.
			if (LuaAPI.lua_pcall(L, 2, 1, errFunc) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			
			// The result must be read before the stack is reset. If GetObject yields an object of
			// another type, the cast throws InvalidCastException and the settop below is skipped.
			UIAtlas __gen_ret = (UIAtlas)translator.GetObject(L, errFunc + 1, typeof(UIAtlas));
			// Dropping back to errFunc - 1 removes both the result and the error handler, leaving
			// the stack as the caller found it.
			LuaAPI.lua_settop(L, errFunc - 1);
			
				return __gen_ret;
			
		}
        }
        /// <summary>
        /// Passes thirteen arguments in this exact order and expects no result, so the stack holds
        /// nothing above the handler after the call.
        /// </summary>
        public void SystemVoid(object self, object parent, int job, int sex, int clothid, int weaponId, float scale, bool isFashioncloth, bool isFashionWeapon, object doneAction, int posZ, bool playShowWhenSpanwed, bool playFunnyIdle)
        {
		lock (luaEnv.luaEnvLock)
		{
			RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			translator.PushAny(L, parent);
			// Integer parameters go through xlua_pushinteger and arrive in Lua as integers, unlike
			// the float parameters, which are pushed as numbers.
			LuaAPI.xlua_pushinteger(L, job);
			LuaAPI.xlua_pushinteger(L, sex);
			LuaAPI.xlua_pushinteger(L, clothid);
			LuaAPI.xlua_pushinteger(L, weaponId);
			// The float is widened to a Lua number (a double), so the value Lua sees is the
			// float's exact value, not its decimal text.
			LuaAPI.lua_pushnumber(L, scale);
			LuaAPI.lua_pushboolean(L, isFashioncloth);
			LuaAPI.lua_pushboolean(L, isFashionWeapon);
			translator.PushAny(L, doneAction);
			LuaAPI.xlua_pushinteger(L, posZ);
			LuaAPI.lua_pushboolean(L, playShowWhenSpanwed);
			LuaAPI.lua_pushboolean(L, playFunnyIdle);
			
			
			// nresults is 0, so any values the Lua function returns are discarded by lua_pcall
			// itself.
			if (LuaAPI.lua_pcall(L, 13, 0, errFunc) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			
			
			// With no result to read, resetting the stack right after the call is enough to clean
			// up.
			LuaAPI.lua_settop(L, errFunc - 1);
		}
        }
        /// <summary>
        /// Takes the same thirteen parameters as the void overload above but asks for one result
        /// and casts it to IEnumerator. Because the parameter types are identical, only the return
        /// type and method name tell the two apart at the call site.
        /// </summary>
        public System.Collections.IEnumerator SystemCollectionsIEnumerator(object self, object parent, int job, int sex, int clothid, int weaponId, float scale, bool isFashionCloth, bool isFashionWeapon, object doneaction, int posZ, bool playShowWhenSpanwed, bool playFunnyIdle)
        {
		lock (luaEnv.luaEnvLock)
		{
			RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			translator.PushAny(L, parent);
			LuaAPI.xlua_pushinteger(L, job);
			LuaAPI.xlua_pushinteger(L, sex);
			LuaAPI.xlua_pushinteger(L, clothid);
			LuaAPI.xlua_pushinteger(L, weaponId);
			LuaAPI.lua_pushnumber(L, scale);
			LuaAPI.lua_pushboolean(L, isFashionCloth);
			LuaAPI.lua_pushboolean(L, isFashionWeapon);
			translator.PushAny(L, doneaction);
			LuaAPI.xlua_pushinteger(L, posZ);
			LuaAPI.lua_pushboolean(L, playShowWhenSpanwed);
			LuaAPI.lua_pushboolean(L, playFunnyIdle);
			
			
			// Requests exactly one result; if the Lua function returns none, Lua fills the slot
			// with nil.
			if (LuaAPI.lua_pcall(L, 13, 1, errFunc) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			
			// A nil result converts to a null reference here, and the cast lets null pass through
			// unchanged.
			System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
			LuaAPI.lua_settop(L, errFunc - 1);
			
				return __gen_ret;
			
		}
        }
        /// <summary>
        /// Pushes ten arguments with doneaction in sixth place, after scale and rotate.
        /// </summary>
        public void SystemVoid(object self, object parent, int modelId, float scale, float rotate, object doneaction, float posY, float posX, bool playShowWhenSpawned, bool playFunnyIdle)
        {
		lock (luaEnv.luaEnvLock)
		{
			RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			translator.PushAny(L, parent);
			LuaAPI.xlua_pushinteger(L, modelId);
			LuaAPI.lua_pushnumber(L, scale);
			LuaAPI.lua_pushnumber(L, rotate);
			// doneaction goes through PushAny, so it can be any C# object, including a delegate or
			// null.
			translator.PushAny(L, doneaction);
			LuaAPI.lua_pushnumber(L, posY);
			LuaAPI.lua_pushnumber(L, posX);
			LuaAPI.lua_pushboolean(L, playShowWhenSpawned);
			LuaAPI.lua_pushboolean(L, playFunnyIdle);
			
			
			if (LuaAPI.lua_pcall(L, 10, 0, errFunc) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			
			
			LuaAPI.lua_settop(L, errFunc - 1);
		}
        }
        /// <summary>
        /// Same ten parameter types as the void overload above, but doneaction comes fourth and
        /// rotate fifth. Callers and the Lua function must agree on this order, because swapping
        /// two overloads' argument orders does not fail at compile time.
        /// </summary>
        public System.Collections.IEnumerator SystemCollectionsIEnumerator(object self, object parent, int modelId, float scale, object doneaction, float rotate, float posY, float posX, bool playShowWhenSpawned, bool playFunnyIdle)
        {
		lock (luaEnv.luaEnvLock)
		{
			RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			translator.PushAny(L, parent);
			LuaAPI.xlua_pushinteger(L, modelId);
			LuaAPI.lua_pushnumber(L, scale);
			// Pushing in this order puts doneaction at Lua argument position 5, not 6 as in the
			// overload above.
			translator.PushAny(L, doneaction);
			LuaAPI.lua_pushnumber(L, rotate);
			LuaAPI.lua_pushnumber(L, posY);
			LuaAPI.lua_pushnumber(L, posX);
			LuaAPI.lua_pushboolean(L, playShowWhenSpawned);
			LuaAPI.lua_pushboolean(L, playFunnyIdle);
			
			
			if (LuaAPI.lua_pcall(L, 10, 1, errFunc) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			
			System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
			LuaAPI.lua_settop(L, errFunc - 1);
			
				return __gen_ret;
			
		}
        }
        /// <summary>
        /// Sends five numeric values with no object other than self, all as Lua numbers, and
        /// expects no result.
        /// </summary>
        public void SystemVoid(object self, float scale, float rotate, float posY, float posZ, float posX)
        {
		lock (luaEnv.luaEnvLock)
		{
			RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			LuaAPI.lua_pushnumber(L, scale);
			LuaAPI.lua_pushnumber(L, rotate);
			LuaAPI.lua_pushnumber(L, posY);
			LuaAPI.lua_pushnumber(L, posZ);
			LuaAPI.lua_pushnumber(L, posX);
			
			
			if (LuaAPI.lua_pcall(L, 6, 0, errFunc) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			
			
			LuaAPI.lua_settop(L, errFunc - 1);
		}
        }
        /// <summary>
        /// One argument in, and the single result is cast to List&lt;msg_ach&gt;.
        /// </summary>
        public System.Collections.Generic.List<msg_ach> SystemCollectionsGenericList_1msg_ach(object self)
        {
		lock (luaEnv.luaEnvLock)
		{
			RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			
			
			if (LuaAPI.lua_pcall(L, 1, 1, errFunc) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			
			// The list is whatever object the translator returns for the result slot; a nil result
			// gives null, not an empty list.
			System.Collections.Generic.List<msg_ach> __gen_ret = (System.Collections.Generic.List<msg_ach>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<msg_ach>));
			LuaAPI.lua_settop(L, errFunc - 1);
			
				return __gen_ret;
			
		}
        }
        /// <summary>
        /// Passes id as a Lua integer alongside self and casts the single result to msg_ach.
        /// </summary>
        public msg_ach msg_ach(object self, int id)
        {
		lock (luaEnv.luaEnvLock)
		{
			RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			LuaAPI.xlua_pushinteger(L, id);
			
			
			if (LuaAPI.lua_pcall(L, 2, 1, errFunc) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			
			msg_ach __gen_ret = (msg_ach)translator.GetObject(L, errFunc + 1, typeof(msg_ach));
			LuaAPI.lua_settop(L, errFunc - 1);
			
				return __gen_ret;
			
		}
        }
        /// <summary>
        /// Same shape as the msg_ach list call: only self is passed and one result is read.
        /// </summary>
        public System.Collections.Generic.List<msg_curr> SystemCollectionsGenericList_1msg_curr(object self)
        {
		lock (luaEnv.luaEnvLock)
		{
			RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			
			
			if (LuaAPI.lua_pcall(L, 1, 1, errFunc) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			
			System.Collections.Generic.List<msg_curr> __gen_ret = (System.Collections.Generic.List<msg_curr>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<msg_curr>));
			LuaAPI.lua_settop(L, errFunc - 1);
			
				return __gen_ret;
			
		}
        }
        /// <summary>
        /// Pushes achieveid as an integer and expects one result convertible to msg_curr.
        /// </summary>
        public msg_curr msg_curr(object self, int achieveid)
        {
		lock (luaEnv.luaEnvLock)
		{
			RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			LuaAPI.xlua_pushinteger(L, achieveid);
			
			
			if (LuaAPI.lua_pcall(L, 2, 1, errFunc) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			
			msg_curr __gen_ret = (msg_curr)translator.GetObject(L, errFunc + 1, typeof(msg_curr));
			LuaAPI.lua_settop(L, errFunc - 1);
			
				return __gen_ret;
			
		}
        }
        /// <summary>
        /// Calls with self only and casts the result to List&lt;msg_achives&gt;.
        /// </summary>
        public System.Collections.Generic.List<msg_achives> SystemCollectionsGenericList_1msg_achives(object self)
        {
		lock (luaEnv.luaEnvLock)
		{
			RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			
			
			if (LuaAPI.lua_pcall(L, 1, 1, errFunc) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			
			System.Collections.Generic.List<msg_achives> __gen_ret = (System.Collections.Generic.List<msg_achives>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<msg_achives>));
			LuaAPI.lua_settop(L, errFunc - 1);
			
				return __gen_ret;
			
		}
        }
        /// <summary>
        /// Three unsigned values are pushed with xlua_pushuint so that values above int.MaxValue
        /// are not sent as negative numbers.
        /// </summary>
        public bool SystemBoolean(object self, uint cid, uint pos, uint subtp)
        {
		lock (luaEnv.luaEnvLock)
		{
			RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			LuaAPI.xlua_pushuint(L, cid);
			LuaAPI.xlua_pushuint(L, pos);
			LuaAPI.xlua_pushuint(L, subtp);
			
			
			if (LuaAPI.lua_pcall(L, 4, 1, errFunc) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			
			// lua_toboolean applies Lua truthiness: nil and false give false, and every other
			// value, including 0, gives true.
			bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
			LuaAPI.lua_settop(L, errFunc - 1);
			
				return __gen_ret;
			
		}
        }
        /// <summary>
        /// Overload taking an int actid; the overload further down takes three object arguments
        /// instead, and both read one result as re_obj_class.
        /// </summary>
        public re_obj_class re_obj_class(object self, int actid)
        {
		lock (luaEnv.luaEnvLock)
		{
			RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			LuaAPI.xlua_pushinteger(L, actid);
			
			
			if (LuaAPI.lua_pcall(L, 2, 1, errFunc) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			
			re_obj_class __gen_ret = (re_obj_class)translator.GetObject(L, errFunc + 1, typeof(re_obj_class));
			LuaAPI.lua_settop(L, errFunc - 1);
			
				return __gen_ret;
			
		}
        }
        /// <summary>
        /// Mixes an unsigned id with an arbitrary object tids; three arguments, one result cast to
        /// tar.
        /// </summary>
        public tar tar(object self, uint tid, object tids)
        {
		lock (luaEnv.luaEnvLock)
		{
			RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			LuaAPI.xlua_pushuint(L, tid);
			translator.PushAny(L, tids);
			
			
			if (LuaAPI.lua_pcall(L, 3, 1, errFunc) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			
			tar __gen_ret = (tar)translator.GetObject(L, errFunc + 1, typeof(tar));
			LuaAPI.lua_settop(L, errFunc - 1);
			
				return __gen_ret;
			
		}
        }
        /// <summary>
        /// First of four overloads returning List&lt;first_mode&gt;; they differ in argument count
        /// and types, so the Lua function must accept the shape each one sends.
        /// </summary>
        public System.Collections.Generic.List<first_mode> SystemCollectionsGenericList_1first_mode(object self, uint ractid, uint self_idx, int fget)
        {
		lock (luaEnv.luaEnvLock)
		{
			RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			LuaAPI.xlua_pushuint(L, ractid);
			LuaAPI.xlua_pushuint(L, self_idx);
			LuaAPI.xlua_pushinteger(L, fget);
			
			
			if (LuaAPI.lua_pcall(L, 4, 1, errFunc) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			
			System.Collections.Generic.List<first_mode> __gen_ret = (System.Collections.Generic.List<first_mode>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<first_mode>));
			LuaAPI.lua_settop(L, errFunc - 1);
			
				return __gen_ret;
			
		}
        }
        /// <summary>
        /// Five arguments: an object awdFinState sits between two unsigned values, and fget goes
        /// last as a signed integer.
        /// </summary>
        public System.Collections.Generic.List<first_mode> SystemCollectionsGenericList_1first_mode(object self, uint ractid, object awdFinState, uint rnkv, int fget)
        {
		lock (luaEnv.luaEnvLock)
		{
			RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			LuaAPI.xlua_pushuint(L, ractid);
			translator.PushAny(L, awdFinState);
			LuaAPI.xlua_pushuint(L, rnkv);
			LuaAPI.xlua_pushinteger(L, fget);
			
			
			if (LuaAPI.lua_pcall(L, 5, 1, errFunc) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			
			System.Collections.Generic.List<first_mode> __gen_ret = (System.Collections.Generic.List<first_mode>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<first_mode>));
			LuaAPI.lua_settop(L, errFunc - 1);
			
				return __gen_ret;
			
		}
        }
        /// <summary>
        /// Same count as the first overload but ends with a boolean instead of a signed integer, so
        /// the Lua function receives a Lua boolean in the fourth position.
        /// </summary>
        public System.Collections.Generic.List<first_mode> SystemCollectionsGenericList_1first_mode(object self, uint ractid, uint self_idx, bool gotawd)
        {
		lock (luaEnv.luaEnvLock)
		{
			RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			LuaAPI.xlua_pushuint(L, ractid);
			LuaAPI.xlua_pushuint(L, self_idx);
			LuaAPI.lua_pushboolean(L, gotawd);
			
			
			if (LuaAPI.lua_pcall(L, 4, 1, errFunc) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			
			System.Collections.Generic.List<first_mode> __gen_ret = (System.Collections.Generic.List<first_mode>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<first_mode>));
			LuaAPI.lua_settop(L, errFunc - 1);
			
				return __gen_ret;
			
		}
        }
        /// <summary>
        /// Passes data and awdFinState as objects followed by an unsigned rnk; four arguments, one
        /// result.
        /// </summary>
        public System.Collections.Generic.List<first_mode> SystemCollectionsGenericList_1first_mode(object self, object data, object awdFinState, uint rnk)
        {
		lock (luaEnv.luaEnvLock)
		{
			RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			translator.PushAny(L, data);
			translator.PushAny(L, awdFinState);
			LuaAPI.xlua_pushuint(L, rnk);
			
			
			if (LuaAPI.lua_pcall(L, 4, 1, errFunc) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			
			System.Collections.Generic.List<first_mode> __gen_ret = (System.Collections.Generic.List<first_mode>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<first_mode>));
			LuaAPI.lua_settop(L, errFunc - 1);
			
				return __gen_ret;
			
		}
        }
        /// <summary>
        /// Sends self and one object and casts the single result to act_tm_str.
        /// </summary>
        public act_tm_str act_tm_str(object self, object data)
        {
		lock (luaEnv.luaEnvLock)
		{
			RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			translator.PushAny(L, data);
			
			
			if (LuaAPI.lua_pcall(L, 2, 1, errFunc) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			
			act_tm_str __gen_ret = (act_tm_str)translator.GetObject(L, errFunc + 1, typeof(act_tm_str));
			LuaAPI.lua_settop(L, errFunc - 1);
			
				return __gen_ret;
			
		}
        }
        /// <summary>
        /// Pushes actid as an unsigned value and tarinfos as an object, then casts the result to
        /// awdacts.
        /// </summary>
        public awdacts awdacts(object self, uint actid, object tarinfos)
        {
		lock (luaEnv.luaEnvLock)
		{
			RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			LuaAPI.xlua_pushuint(L, actid);
			translator.PushAny(L, tarinfos);
			
			
			if (LuaAPI.lua_pcall(L, 3, 1, errFunc) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			
			awdacts __gen_ret = (awdacts)translator.GetObject(L, errFunc + 1, typeof(awdacts));
			LuaAPI.lua_settop(L, errFunc - 1);
			
				return __gen_ret;
			
		}
        }
        /// <summary>
        /// Four object arguments, each through PushAny, so null or any C# type can be passed; one
        /// result is read as re_obj_class.
        /// </summary>
        public re_obj_class re_obj_class(object self, object act, object actinfo, object tarinfo)
        {
		lock (luaEnv.luaEnvLock)
		{
			RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			translator.PushAny(L, act);
			translator.PushAny(L, actinfo);
			translator.PushAny(L, tarinfo);
			
			
			if (LuaAPI.lua_pcall(L, 4, 1, errFunc) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			
			re_obj_class __gen_ret = (re_obj_class)translator.GetObject(L, errFunc + 1, typeof(re_obj_class));
			LuaAPI.lua_settop(L, errFunc - 1);
			
				return __gen_ret;
			
		}
        }
        /// <summary>
        /// tp is pushed as a signed integer while begin_idx and cnt are unsigned; no result is
        /// read.
        /// </summary>
        public void SystemVoid(object self, int tp, uint begin_idx, uint cnt)
        {
		lock (luaEnv.luaEnvLock)
		{
			RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			LuaAPI.xlua_pushinteger(L, tp);
			LuaAPI.xlua_pushuint(L, begin_idx);
			LuaAPI.xlua_pushuint(L, cnt);
			
			
			if (LuaAPI.lua_pcall(L, 4, 0, errFunc) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			
			
			LuaAPI.lua_settop(L, errFunc - 1);
		}
        }
        /// <summary>
        /// Passes a 64-bit value with self and expects no result.
        /// </summary>
        public void SystemVoid(object self, long tm)
        {
		lock (luaEnv.luaEnvLock)
		{
			RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			// lua_pushint64 carries the full 64-bit value, so tm is not narrowed the way an int
			// push would narrow it.
			LuaAPI.lua_pushint64(L, tm);
			
			
			if (LuaAPI.lua_pcall(L, 2, 0, errFunc) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			
			
			LuaAPI.lua_settop(L, errFunc - 1);
		}
        }
        /// <summary>
        /// Pushes arenaid as unsigned and casts the result to NetSocket.Request.s2c_arena.
        /// </summary>
        public NetSocket.Request.s2c_arena NetSocketRequests2c_arena(object self, uint arenaid)
        {
		lock (luaEnv.luaEnvLock)
		{
			RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			LuaAPI.xlua_pushuint(L, arenaid);
			
			
			if (LuaAPI.lua_pcall(L, 2, 1, errFunc) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			
			NetSocket.Request.s2c_arena __gen_ret = (NetSocket.Request.s2c_arena)translator.GetObject(L, errFunc + 1, typeof(NetSocket.Request.s2c_arena));
			LuaAPI.lua_settop(L, errFunc - 1);
			
				return __gen_ret;
			
		}
        }
        /// <summary>
        /// Calls with self only and converts the one result to NetSocket.Request.s2c_award_res.
        /// </summary>
        public NetSocket.Request.s2c_award_res NetSocketRequests2c_award_res(object self)
        {
		lock (luaEnv.luaEnvLock)
		{
			RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			
			
			if (LuaAPI.lua_pcall(L, 1, 1, errFunc) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			
			NetSocket.Request.s2c_award_res __gen_ret = (NetSocket.Request.s2c_award_res)translator.GetObject(L, errFunc + 1, typeof(NetSocket.Request.s2c_award_res));
			LuaAPI.lua_settop(L, errFunc - 1);
			
				return __gen_ret;
			
		}
        }
        /// <summary>
        /// Sends a boolean and reads an integer back from the result slot instead of going through
        /// the translator.
        /// </summary>
        public int SystemInt32(object self, bool online)
        {
		lock (luaEnv.luaEnvLock)
		{
			RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			LuaAPI.lua_pushboolean(L, online);
			
			
			if (LuaAPI.lua_pcall(L, 2, 1, errFunc) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			
			// The result at errFunc + 1 is read as an integer before the stack is reset; reading
			// it after settop would read a slot that is no longer on the stack.
			int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
			LuaAPI.lua_settop(L, errFunc - 1);
			
				return __gen_ret;
			
		}
        }
    }
}

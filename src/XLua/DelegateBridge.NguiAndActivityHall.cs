/*
 * Each method calls one Lua function, stored in the registry under luaReference, with its C#
 * arguments and converts the Lua result back to a C# type. Every method runs the same sequence
 * inside luaEnv.luaEnvLock. It pushes the error handler with load_error_func, then the function,
 * then the arguments, and calls lua_pcall, throwing if the status is non-zero. It reads results
 * from the slots just above the handler and finally calls lua_settop to return the stack to its
 * height before the handler was pushed. Methods are named after their return type, so SystemVoid
 * and SystemBoolean are overloads told apart only by their parameter lists.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
		
		/// <summary>
		/// Calls the Lua function with three values and expects one result, read back as string[]
		/// through GetObject and a cast; the cast throws InvalidCastException if the converted
		/// object has another type, while a null result passes through.
		/// </summary>
		public string[] SystemString__(object added, object newLanguages, object languageIndices)
        {
            // The lock serialises use of the shared Lua state L; the whole push, call and pop
            // sequence has to stay inside it, because another thread pushing between these steps
            // would shift every stack index derived from errFunc.
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				// load_error_func pushes the error handler and returns its stack index. Example:
				// with 4 values already on the stack, the handler lands at 5, so errFunc is 5, the
				// function goes to 6 and the three arguments to 7, 8 and 9.
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                // The function must be pushed before its arguments, since lua_pcall takes the
                // callee from just below the top nargs values.
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, added);
				translator.PushAny(L, newLanguages);
				translator.PushAny(L, languageIndices);
				
                
                // lua_pcall pops the function and its 3 arguments and leaves exactly 1 result,
                // padding with nil or dropping extras; the handler at errFunc sees the error
                // message first if the call fails.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                // errFunc - 1 is the stack height before this method pushed anything, and it is
                // handed to the error path as the level to unwind to.
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // After the call, the first result occupies the slot the function held, one above
                // the handler, hence errFunc + 1; in the example above that is index 6.
                string[] __gen_ret = (string[])translator.GetObject(L, errFunc + 1, typeof(string[]));
				// Setting the top to errFunc - 1 removes both the result and the handler, leaving
				// the stack as the caller found it; without this step every call would leave two
				// extra slots behind.
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
		
		/// <summary>
		/// Variadic form: key is followed by each element of parameters, so the Lua function
		/// receives 1 + parameters.Length arguments. A null parameters array throws
		/// NullReferenceException in the loop, before lua_pcall runs.
		/// </summary>
		public string SystemString(object key, object[] parameters)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, key);
				// Elements are pushed in array order, so parameters[0] becomes the second Lua
				// argument after key.
				for(int i = 0; i < parameters.Length; ++i)
				{
					translator.PushAny(L, parameters[i]);
				}
				
                
                // The argument count must match what was pushed above. For example, two parameters
                // give nargs 3: key plus the two elements.
                int __gen_error = LuaAPI.lua_pcall(L, 1 + parameters.Length, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // The single result is converted by lua_tostring rather than through the
                // translator, so Lua's own string conversion decides what comes back.
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
		
		/// <summary>
		/// Returns the enum value the Lua function yields for self; value-type results in this file
		/// are read with the translator's typed Get overload into an out variable rather than
		/// through GetObject.
		/// </summary>
		public UIBasicSprite.Type UIBasicSpriteType(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
				
				// Declared unassigned because translator.Get assigns it through its out parameter.
				UIBasicSprite.Type __gen_ret;
                translator.Get(L, errFunc + 1, out __gen_ret);
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
		
		/// <summary>
		/// Setter counterpart of the getter above. It sends self and the enum through the typed
		/// Push overload and asks for 0 results, so nothing is read before the stack is reset.
		/// </summary>
		public void SystemVoid(object self, UIBasicSprite.Type value)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.Push(L, value);
				
                
                // With nresults 0, lua_pcall discards any values the Lua function returns, so the
                // top after the call is errFunc again.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
				LuaAPI.lua_settop(L, errFunc - 1);
				
            }
        }
		
		/// <summary>
		/// Same shape as the Type getter, but converts the result to the Flip enum.
		/// </summary>
		public UIBasicSprite.Flip UIBasicSpriteFlip(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
				
				UIBasicSprite.Flip __gen_ret;
                translator.Get(L, errFunc + 1, out __gen_ret);
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
		
		/// <summary>
		/// C# picks this overload over the other two-argument SystemVoid overloads by the static
		/// type of value, here UIBasicSprite.Flip.
		/// </summary>
		public void SystemVoid(object self, UIBasicSprite.Flip value)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.Push(L, value);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
				LuaAPI.lua_settop(L, errFunc - 1);
				
            }
        }
		
		/// <summary>
		/// Getter for the FillDirection enum, following the same single-result pattern.
		/// </summary>
		public UIBasicSprite.FillDirection UIBasicSpriteFillDirection(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
				
				UIBasicSprite.FillDirection __gen_ret;
                translator.Get(L, errFunc + 1, out __gen_ret);
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
		
		/// <summary>
		/// Setter for FillDirection; like the other setters it expects no return value from Lua.
		/// </summary>
		public void SystemVoid(object self, UIBasicSprite.FillDirection value)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.Push(L, value);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
				LuaAPI.lua_settop(L, errFunc - 1);
				
            }
        }
		
		/// <summary>
		/// Reads a Vector4 result through the typed Get overload.
		/// </summary>
		public UnityEngine.Vector4 UnityEngineVector4(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
				
				UnityEngine.Vector4 __gen_ret;
                translator.Get(L, errFunc + 1, out __gen_ret);
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
		
		/// <summary>
		/// Reads a Color32 result through the typed Get overload.
		/// </summary>
		public UnityEngine.Color32 UnityEngineColor32(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
				
				UnityEngine.Color32 __gen_ret;
                translator.Get(L, errFunc + 1, out __gen_ret);
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
		
		/// <summary>
		/// Sends six positional arguments: three reference values through PushAny and two Rects
		/// through the typed Push. The Lua function reads them by position, so the push order must
		/// stay aligned with the parameter order.
		/// </summary>
		public void SystemVoid(object self, object verts, object uvs, object cols, UnityEngine.Rect outer, UnityEngine.Rect inner)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.PushAny(L, verts);
				translator.PushAny(L, uvs);
				translator.PushAny(L, cols);
				translator.Push(L, outer);
				translator.Push(L, inner);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
				LuaAPI.lua_settop(L, errFunc - 1);
				
            }
        }
		
		/// <summary>
		/// Mixes push styles. The two objects go through the translator, fill goes through
		/// lua_pushnumber as a Lua number, invert goes as a Lua boolean, and corner goes through
		/// xlua_pushinteger.
		/// </summary>
		public bool SystemBoolean(object xy, object uv, float fill, bool invert, int corner)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, xy);
				translator.PushAny(L, uv);
				LuaAPI.lua_pushnumber(L, fill);
				LuaAPI.lua_pushboolean(L, invert);
				LuaAPI.xlua_pushinteger(L, corner);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // lua_toboolean follows Lua truthiness: only nil and false give false, so a Lua
                // result of 0 or an empty string returns true here.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
		
		/// <summary>
		/// Five arguments and no result; cos and sin are pushed as Lua numbers in that order, ahead
		/// of the flag and the integer.
		/// </summary>
		public void SystemVoid(object xy, float cos, float sin, bool invert, int corner)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, xy);
				LuaAPI.lua_pushnumber(L, cos);
				LuaAPI.lua_pushnumber(L, sin);
				LuaAPI.lua_pushboolean(L, invert);
				LuaAPI.xlua_pushinteger(L, corner);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
				LuaAPI.lua_settop(L, errFunc - 1);
				
            }
        }
		
		/// <summary>
		/// Twelve arguments. The eight floats are pushed as v0x, v1x, v0y, v1y, u0x, u1x, u0y, u1y,
		/// which is the x pair before the y pair for each set, and the Lua side must read them in
		/// exactly that order.
		/// </summary>
		public void SystemVoid(object verts, object uvs, object cols, float v0x, float v1x, float v0y, float v1y, float u0x, float u1x, float u0y, float u1y, UnityEngine.Color col)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, verts);
				translator.PushAny(L, uvs);
				translator.PushAny(L, cols);
				LuaAPI.lua_pushnumber(L, v0x);
				LuaAPI.lua_pushnumber(L, v1x);
				LuaAPI.lua_pushnumber(L, v0y);
				LuaAPI.lua_pushnumber(L, v1y);
				LuaAPI.lua_pushnumber(L, u0x);
				LuaAPI.lua_pushnumber(L, u1x);
				LuaAPI.lua_pushnumber(L, u0y);
				LuaAPI.lua_pushnumber(L, u1y);
				// The Color is pushed with a dedicated translator helper rather than the generic
				// Push overload.
				translator.PushUnityEngineColor(L, col);
				
                
                // 12 counts the three objects, the eight floats and the colour; it has to change
                // with any added or removed push.
                int __gen_error = LuaAPI.lua_pcall(L, 12, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
				LuaAPI.lua_settop(L, errFunc - 1);
				
            }
        }
		
		/// <summary>
		/// Returns a reference result through GetObject and a cast; a null result passes the cast,
		/// and an object of another type throws InvalidCastException.
		/// </summary>
		public UIRect UIRect(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
				UIRect __gen_ret = (UIRect)translator.GetObject(L, errFunc + 1, typeof(UIRect));
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
		
		/// <summary>
		/// Same reference-result pattern, converting to UIRoot.
		/// </summary>
		public UIRoot UIRoot(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
				UIRoot __gen_ret = (UIRoot)translator.GetObject(L, errFunc + 1, typeof(UIRoot));
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
		
		/// <summary>
		/// Single-argument overload; the two-argument version below differs only by relativeTo, and
		/// C# picks between them by argument count.
		/// </summary>
		public UnityEngine.Vector3[] UnityEngineVector3__(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
				// The array is whatever the translator builds for typeof(Vector3[]) from the Lua
				// result.
				UnityEngine.Vector3[] __gen_ret = (UnityEngine.Vector3[])translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Vector3[]));
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
		
		/// <summary>
		/// Sends relativeTo as the second Lua argument and otherwise matches the overload above.
		/// </summary>
		public UnityEngine.Vector3[] UnityEngineVector3__(object self, object relativeTo)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.PushAny(L, relativeTo);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
				UnityEngine.Vector3[] __gen_ret = (UnityEngine.Vector3[])translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Vector3[]));
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
		
		/// <summary>
		/// Three object arguments and one Vector3 result, read through the typed Get overload.
		/// </summary>
		public UnityEngine.Vector3 UnityEngineVector3(object self, object ac, object trans)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.PushAny(L, ac);
				translator.PushAny(L, trans);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
				
				UnityEngine.Vector3 __gen_ret;
                translator.Get(L, errFunc + 1, out __gen_ret);
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
		
		/// <summary>
		/// The four edge offsets are pushed as Lua integers in left, bottom, right, top order after
		/// self and go.
		/// </summary>
		public void SystemVoid(object self, object go, int left, int bottom, int right, int top)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.PushAny(L, go);
				LuaAPI.xlua_pushinteger(L, left);
				LuaAPI.xlua_pushinteger(L, bottom);
				LuaAPI.xlua_pushinteger(L, right);
				LuaAPI.xlua_pushinteger(L, top);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
				LuaAPI.lua_settop(L, errFunc - 1);
				
            }
        }
		
		/// <summary>
		/// Pushes the four floats in x, y, width, height order; no result is expected.
		/// </summary>
		public void SystemVoid(object self, float x, float y, float width, float height)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				LuaAPI.lua_pushnumber(L, x);
				LuaAPI.lua_pushnumber(L, y);
				LuaAPI.lua_pushnumber(L, width);
				LuaAPI.lua_pushnumber(L, height);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
				LuaAPI.lua_settop(L, errFunc - 1);
				
            }
        }
		
		/// <summary>
		/// Reads the Direction enum through the typed Get overload.
		/// </summary>
		public AnimationOrTween.Direction AnimationOrTweenDirection(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
				
				AnimationOrTween.Direction __gen_ret;
                translator.Get(L, errFunc + 1, out __gen_ret);
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
		
		/// <summary>
		/// Passes factor as a Lua number and isFinished as a Lua boolean; no result is expected.
		/// </summary>
		public void SystemVoid(object self, float factor, bool isFinished)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				LuaAPI.lua_pushnumber(L, factor);
				LuaAPI.lua_pushboolean(L, isFinished);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
				LuaAPI.lua_settop(L, errFunc - 1);
				
            }
        }
		
		/// <summary>
		/// The float argument is widened to a Lua number on push. The result comes back as a double
		/// from lua_tonumber and is cast to float, so it loses precision beyond about seven
		/// significant digits. Under the Lua API, a value that is not a number or a numeric string
		/// yields 0.
		/// </summary>
		public float SystemSingle(object self, float val)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				LuaAPI.lua_pushnumber(L, val);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                float __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
		
		/// <summary>
		/// Six arguments: self, words and onFinished go through PushAny, the two counts go as Lua
		/// integers, and needType goes as a boolean.
		/// </summary>
		public void SystemVoid(object self, object words, int charsPerSecond, int waitForTime, object onFinished, bool needType)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.PushAny(L, words);
				LuaAPI.xlua_pushinteger(L, charsPerSecond);
				LuaAPI.xlua_pushinteger(L, waitForTime);
				translator.PushAny(L, onFinished);
				LuaAPI.lua_pushboolean(L, needType);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
				LuaAPI.lua_settop(L, errFunc - 1);
				
            }
        }
		
		/// <summary>
		/// Asks lua_pcall for 2 results. The Lua function must return the boolean first and the
		/// index second, since the first result sits at errFunc + 1 and the second at errFunc + 2.
		/// With errFunc 5, the boolean is at 6 and the index at 7.
		/// </summary>
		public bool SystemBoolean(object self, object tempWord, out int index, int currentIndex)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.PushAny(L, tempWord);
				LuaAPI.xlua_pushinteger(L, currentIndex);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 2, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
				// Both results have to be read before lua_settop, because that call discards them
				// along with the handler.
				index = LuaAPI.xlua_tointeger(L, errFunc + 2);
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
		
		/// <summary>
		/// Reference result converted to LogTemplate through GetObject and a cast.
		/// </summary>
		public LogTemplate LogTemplate(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
				LogTemplate __gen_ret = (LogTemplate)translator.GetObject(L, errFunc + 1, typeof(LogTemplate));
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
		
		/// <summary>
		/// Reference result converted to TemplateReward through GetObject and a cast.
		/// </summary>
		public TemplateReward TemplateReward(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
				TemplateReward __gen_ret = (TemplateReward)translator.GetObject(L, errFunc + 1, typeof(TemplateReward));
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
		
		/// <summary>
		/// The DateTime is pushed through the translator's typed Push overload; no result is
		/// expected.
		/// </summary>
		public void SystemVoid(object self, System.DateTime now_date)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.Push(L, now_date);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
				LuaAPI.lua_settop(L, errFunc - 1);
				
            }
        }
		
		/// <summary>
		/// win_side is pushed as a Lua integer between the two objects. The List result comes from
		/// GetObject with typeof(List&lt;msg_pt_plys_ary&gt;) and a cast.
		/// </summary>
		public System.Collections.Generic.List<msg_pt_plys_ary> SystemCollectionsGenericList_1msg_pt_plys_ary(object self, int win_side, object arr)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				LuaAPI.xlua_pushinteger(L, win_side);
				translator.PushAny(L, arr);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
				System.Collections.Generic.List<msg_pt_plys_ary> __gen_ret = (System.Collections.Generic.List<msg_pt_plys_ary>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<msg_pt_plys_ary>));
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
		
		/// <summary>
		/// curtm is pushed with lua_pushint64 so the full 64-bit value reaches Lua; a
		/// lua_pushnumber double could not hold integers above 2^53 exactly.
		/// </summary>
		public int SystemInt32(object self, object actdata, long curtm)
        {
            lock (luaEnv.luaEnvLock)
            {
				var L = luaEnv.L;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.PushAny(L, actdata);
				LuaAPI.lua_pushint64(L, curtm);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
				// The single result is read as an int through xlua_tointeger.
				int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
            }
        }
		
	}
}

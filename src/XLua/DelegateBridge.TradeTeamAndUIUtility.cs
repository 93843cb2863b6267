/*
 * Each method calls the one Lua function this bridge holds and converts arguments and results
 * between C# and Lua, so that function can be called through a typed C# signature. Every call
 * takes the same path: take the environment lock, push the error handler from errorFuncRef, push
 * the function from luaReference, push the arguments left to right, run lua_pcall, turn a Lua
 * error into an exception, read the results just above the handler, then cut the stack back to its
 * height before the call. All methods share one Lua stack at luaEnv.L and the translator that maps
 * C# objects to Lua values, so the lock must cover the whole sequence. Methods are named after
 * their return type and told apart only by their parameter lists.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls the wrapped Lua function with no arguments and reads its single result as
        /// skillPiFengStr through the translator's type-directed GetObject.
        /// </summary>
        public skillPiFengStr skillPiFengStr()
        {
            // Every method here takes this same lock before touching L, because pushes and pops
            // from two threads on one Lua stack would interleave and each call would read the
            // wrong slots.
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                // load_error_func pushes the error handler and returns its stack index. All later
                // positions are counted from it: the function sits at errFunc+1, and after the
                // call the results start there too. For example, with 3 values already on the
                // stack, the handler lands at 4, the function at 5, and the result is read from 5.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // Pushes the function stored under luaReference directly above the handler. pcall
                // expects the callee to sit below its arguments, so this push must come before any
                // argument.
                LuaAPI.lua_getref(L, luaReference);
                
                // The three numbers are argument count, result count and handler index. With 0 and
                // 1, the function slot is replaced by exactly one value: Lua drops extra returns
                // and fills a missing one with nil.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                // A nonzero status means the Lua code raised an error. errFunc - 1 is the stack
                // height before this call, and the exception path gets it so the stack is not left
                // holding the handler and the error message.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                // GetObject converts the Lua value at errFunc+1 toward the requested type. The
                // cast then gives the C# static type, so a value of another type fails here and
                // not later in the caller.
                skillPiFengStr __gen_ret = (skillPiFengStr)translator.GetObject(L, errFunc+1, typeof(skillPiFengStr));
                // Setting the top to errFunc - 1 drops the handler and the result in one step. The
                // result is already copied into __gen_ret, so it no longer needs to be on the
                // stack.
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and cid as the Lua function's first and second parameters and reads one
        /// result as playerItem.
        /// </summary>
        public playerItem playerItem(object self, uint cid)
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // PushAny chooses how to represent self from its runtime type, so any C# object
                // can reach Lua through this untyped parameter.
                translator.PushAny(L, self);
                // cid goes through the unsigned push. A value such as 4000000000 therefore does
                // not pass through int, where an unchecked cast would turn it into -294967296.
                LuaAPI.xlua_pushuint(L, cid);
                
                // The argument count 2 must match the number of pushes after the function. If it
                // is too small, the handler-relative result index no longer points at the return
                // value.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                playerItem __gen_ret = (playerItem)translator.GetObject(L, errFunc+1, typeof(playerItem));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends six values in order and expects no result. The Lua function receives them
        /// positionally, so the order of the pushes must match its parameter list.
        /// </summary>
        public void SystemVoid(object self, object tf, int column, float width, int row, float height)
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, tf);
                // Integer parameters use the integer push, and the float parameters below use
                // lua_pushnumber. Each float is widened to double, so 0.1f arrives in Lua as
                // 0.100000001490116, not exactly 0.1.
                LuaAPI.xlua_pushinteger(L, column);
                LuaAPI.lua_pushnumber(L, width);
                LuaAPI.xlua_pushinteger(L, row);
                LuaAPI.lua_pushnumber(L, height);
                
                // A result count of 0 discards anything the Lua function returns. The handler
                // still sits on the stack after the call.
                int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                // No result is read, but this trim is still required to pop the handler. Without
                // it the stack would grow by one slot on every call.
                LuaAPI.lua_settop(L, errFunc-1);
            }
        }
        
        /// <summary>
        /// Passes self, a boolean and a trade_panel_type value. The enum goes through the
        /// translator's typed Push, while self uses PushAny.
        /// </summary>
        public void SystemVoid(object self, bool show, trade_panel_type type)
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // A C# bool arrives in Lua as true or false, not as 1 or 0.
                LuaAPI.lua_pushboolean(L, show);
                translator.Push(L, type);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                LuaAPI.lua_settop(L, errFunc-1);
            }
        }
        
        /// <summary>
        /// Four positional arguments with no result. str is typed object, so it travels through
        /// PushAny and not through the string push, and Lua sees whatever representation the
        /// translator picks for its runtime type.
        /// </summary>
        public void SystemVoid(object self, int step, object str, int _maxStep)
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, step);
                translator.PushAny(L, str);
                LuaAPI.xlua_pushinteger(L, _maxStep);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                LuaAPI.lua_settop(L, errFunc-1);
            }
        }
        
        /// <summary>
        /// Passes self, atts and nextatts, and converts the single Lua result to
        /// List&lt;ArrDescr&gt; through GetObject and a cast.
        /// </summary>
        public System.Collections.Generic.List<ArrDescr> SystemCollectionsGenericList_1ArrDescr(object self, object atts, object nextatts)
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, atts);
                translator.PushAny(L, nextatts);
                
                // Three arguments and one result. The list is read from errFunc+1, the slot where
                // pcall leaves its first return value.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                System.Collections.Generic.List<ArrDescr> __gen_ret = (System.Collections.Generic.List<ArrDescr>)translator.GetObject(L, errFunc+1, typeof(System.Collections.Generic.List<ArrDescr>));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and maildata and reads back one value typed as
        /// NetSocket.Request.s2c_get_mail.
        /// </summary>
        public NetSocket.Request.s2c_get_mail NetSocketRequests2c_get_mail(object self, object maildata)
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, maildata);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                NetSocket.Request.s2c_get_mail __gen_ret = (NetSocket.Request.s2c_get_mail)translator.GetObject(L, errFunc+1, typeof(NetSocket.Request.s2c_get_mail));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls Lua with seven arguments and expects two results. The first becomes the int return
        /// value, and the second is written back into the ref string.
        /// </summary>
        public int SystemInt32(object self, object vectList, object indexList, ref string str, int startIndex, float spriteHeight, bool isWrap)
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, vectList);
                translator.PushAny(L, indexList);
                // The current value of str is passed in as a Lua string, so the Lua side receives
                // the caller's text as its fourth parameter.
                LuaAPI.lua_pushstring(L, str);
                LuaAPI.xlua_pushinteger(L, startIndex);
                LuaAPI.lua_pushnumber(L, spriteHeight);
                LuaAPI.lua_pushboolean(L, isWrap);
                
                // Two results land at errFunc+1 and errFunc+2 in the order Lua returned them. The
                // function must return the integer first and the updated string second.
                int __gen_error = LuaAPI.lua_pcall(L, 7, 2, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The second Lua return replaces the caller's string. If Lua returns 7 and "ab",
                // this line sets str to "ab" and the method returns 7. If Lua returns a number as
                // the second value, Lua's conversion turns it into its string form.
                str = LuaAPI.lua_tostring(L, errFunc + 2);
                
                // Reading the integer after the string is harmless, because both values stay on
                // the stack until the trim below.
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self, str, an index and two float sizes, and reads a UnityEngine.Vector3 back
        /// from Lua.
        /// </summary>
        public UnityEngine.Vector3 UnityEngineVector3(object self, object str, int startIndex, float spriteWidth, float spriteHeight)
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, str);
                LuaAPI.xlua_pushinteger(L, startIndex);
                LuaAPI.lua_pushnumber(L, spriteWidth);
                LuaAPI.lua_pushnumber(L, spriteHeight);
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                // The out overload of Get fills a Vector3 directly, which avoids casting from an
                // object result as the reference-type returns in this class do.
                UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self, go and a Vector3 position with no result. The position uses the
        /// Vector3-specific push, not PushAny, so the struct is not boxed to object first.
        /// </summary>
        public void SystemVoid(object self, object go, UnityEngine.Vector3 position)
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, go);
                translator.PushUnityEngineVector3(L, position);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                LuaAPI.lua_settop(L, errFunc-1);
            }
        }
        
        /// <summary>
        /// Passes self and one float, widened to double, and reads one integer result.
        /// </summary>
        public int SystemInt32(object self, float spriteWidth)
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.lua_pushnumber(L, spriteWidth);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                // The single return at errFunc+1 is read with xLua's integer conversion, which
                // yields a C# int.
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two untyped lists and an index range, and reads a boolean result.
        /// </summary>
        public bool SystemBoolean(object self, object vecList, object indicList, int startIndex, int endIndex)
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, vecList);
                translator.PushAny(L, indicList);
                LuaAPI.xlua_pushinteger(L, startIndex);
                LuaAPI.xlua_pushinteger(L, endIndex);
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                // lua_toboolean follows Lua truth rules: only nil and false give false. A Lua
                // return of 0 or an empty string gives true, and a function that returns nothing
                // gives false.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Like the range overload above but with a single index. Four arguments, one boolean
        /// result under the same Lua truth rules.
        /// </summary>
        public bool SystemBoolean(object self, object vecList, object indicList, int index)
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, vecList);
                translator.PushAny(L, indicList);
                LuaAPI.xlua_pushinteger(L, index);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and str and fills two out lists from the function's two return values.
        /// </summary>
        public void SystemVoid(object self, object str, out BetterList<UnityEngine.Vector3> verts, out BetterList<int> indices)
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, str);
                
                // Two results are requested, so the first Lua return goes to errFunc+1 and the
                // second to errFunc+2. Lua must return the vertex list before the index list.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 2, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                // Both out parameters are assigned only after a successful pcall. If the call
                // throws, the caller never sees verts or indices.
                verts = (BetterList<UnityEngine.Vector3>)translator.GetObject(L, errFunc + 1, typeof(BetterList<UnityEngine.Vector3>));
                indices = (BetterList<int>)translator.GetObject(L, errFunc + 2, typeof(BetterList<int>));
                LuaAPI.lua_settop(L, errFunc-1);
            }
        }
        
        /// <summary>
        /// Passes only self and reads one teamTeamItem result.
        /// </summary>
        public teamTeamItem teamTeamItem(object self)
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                teamTeamItem __gen_ret = (teamTeamItem)translator.GetObject(L, errFunc+1, typeof(teamTeamItem));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No self parameter: tex is the Lua function's first argument and count its second.
        /// </summary>
        public LanTexture LanTexture(object tex, int count)
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, tex);
                LuaAPI.xlua_pushinteger(L, count);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                LanTexture __gen_ret = (LanTexture)translator.GetObject(L, errFunc+1, typeof(LanTexture));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four arguments and one string result. The string comes back through lua_tostring, so a
        /// numeric Lua result is converted to its string form.
        /// </summary>
        public string SystemString(object data, int lvl, object conf, bool isMainSkill)
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, data);
                LuaAPI.xlua_pushinteger(L, lvl);
                translator.PushAny(L, conf);
                LuaAPI.lua_pushboolean(L, isMainSkill);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc+1);
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Only a double is pushed, so no translator is fetched. The value reaches Lua without
        /// widening, and the result follows Lua truth rules, where 0 counts as true.
        /// </summary>
        public bool SystemBoolean(double value)
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushnumber(L, value);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes lvl as an integer and conf through PushAny, then returns the Lua result as a
        /// string.
        /// </summary>
        public string SystemString(int lvl, object conf)
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, lvl);
                translator.PushAny(L, conf);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc+1);
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Both arguments are primitive, so the translator is not needed. The int and the uint each
        /// use their own push, keeping a uint above int.MaxValue intact.
        /// </summary>
        public string SystemString(int _base_dmg, uint spt)
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, _base_dmg);
                LuaAPI.xlua_pushuint(L, spt);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc+1);
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two integers and one untyped value in, one integer out. The pushes follow the parameter
        /// order val, lv, name.
        /// </summary>
        public int SystemInt32(int val, int lv, object name)
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, val);
                LuaAPI.xlua_pushinteger(L, lv);
                translator.PushAny(L, name);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Mixes an unsigned value, an object and two 64-bit values. The longs use the int64 push,
        /// so values beyond int range are not cut to 32 bits on the way in.
        /// </summary>
        public Cross.Variant CrossVariant(uint tm_now, object tmchk, long firstracttmt, long combracttm)
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushuint(L, tm_now);
                translator.PushAny(L, tmchk);
                LuaAPI.lua_pushint64(L, firstracttmt);
                LuaAPI.lua_pushint64(L, combracttm);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                // The result is converted to Cross.Variant by GetObject.
                Cross.Variant __gen_ret = (Cross.Variant)translator.GetObject(L, errFunc+1, typeof(Cross.Variant));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The DateTime goes through the translator's typed Push, not PushAny, and the Lua result
        /// is read back as a string.
        /// </summary>
        public string SystemString(System.DateTime d)
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, d);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc+1);
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// An integer and a boolean in, one string out, with no translator because both arguments
        /// are primitive.
        /// </summary>
        public string SystemString(int qual, bool InChatData)
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, qual);
                LuaAPI.lua_pushboolean(L, InChatData);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc+1);
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No arguments. Lua returns one value, converted to List&lt;cfg_market_sell&gt;.
        /// </summary>
        public System.Collections.Generic.List<cfg_market_sell> SystemCollectionsGenericList_1cfg_market_sell()
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                System.Collections.Generic.List<cfg_market_sell> __gen_ret = (System.Collections.Generic.List<cfg_market_sell>)translator.GetObject(L, errFunc+1, typeof(System.Collections.Generic.List<cfg_market_sell>));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two unsigned values in, one Cross.Variant out. Same pattern as the four-argument
        /// overload above, distinguished only by its parameters.
        /// </summary>
        public Cross.Variant CrossVariant(uint lvl, uint camp)
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushuint(L, lvl);
                LuaAPI.xlua_pushuint(L, camp);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                Cross.Variant __gen_ret = (Cross.Variant)translator.GetObject(L, errFunc+1, typeof(Cross.Variant));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One integer and two untyped values in, one integer out.
        /// </summary>
        public int SystemInt32(int val, object adjust, object type)
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, val);
                translator.PushAny(L, adjust);
                translator.PushAny(L, type);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The first argument and the result are both unsigned. The return value is read with
        /// xlua_touint, so the method can return values above int.MaxValue.
        /// </summary>
        public uint SystemUInt32(uint exattCnt, object item, object conf, object bi)
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushuint(L, exattCnt);
                translator.PushAny(L, item);
                translator.PushAny(L, conf);
                translator.PushAny(L, bi);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                uint __gen_ret = LuaAPI.xlua_touint(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// An unsigned count and two booleans in, one string out.
        /// </summary>
        public string SystemString(uint sec, bool hashour, bool hasWords)
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushuint(L, sec);
                LuaAPI.lua_pushboolean(L, hashour);
                LuaAPI.lua_pushboolean(L, hasWords);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc+1);
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one untyped value and converts the single Lua result to BagItem. As with every
        /// method here, the stack is trimmed back before returning.
        /// </summary>
        public BagItem BagItem(object str)
        {
            lock(luaEnv.luaEnvLock)
            {
            
                IntPtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, str);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                BagItem __gen_ret = (BagItem)translator.GetObject(L, errFunc+1, typeof(BagItem));
                LuaAPI.lua_settop(L, errFunc-1);
                return __gen_ret;
            }
        }
        
	}
	
}

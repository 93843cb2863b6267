/*
 * Adds typed entry points to the partial DelegateBridge class, and each one calls the Lua function
 * held by luaReference with C# arguments and converts what it returns into a C# value. Every
 * method runs the same steps under luaEnv.luaEnvLock: it pushes the error handler, then the
 * function, then the arguments from left to right, runs lua_pcall, turns a nonzero status into an
 * exception, reads results starting just above the handler, and finally cuts the stack back to its
 * height before the call. The methods are overloads told apart by their parameter lists, and each
 * is named after its return type. Object-typed arguments go through translator.PushAny, while
 * primitives go through direct LuaAPI pushes, and returned objects come back through
 * translator.GetObject followed by a cast.
 */
using System;
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the referenced Lua function with self as its only argument and returns its single
        /// result as a List&lt;AttData&gt;. As an example, start with an empty stack: the handler
        /// lands at 1 (so error = 1), the function at 2 and self at 3. lua_pcall consumes the
        /// function and the argument and leaves one result at 2, which is error + 1. lua_settop(L,
        /// 0) then removes both the handler and the result, so the stack ends as it started.
        /// </summary>
        public System.Collections.Generic.List<AttData> SystemCollectionsGenericList_1AttData(System.Object self)
        {
            // L is the raw Lua state shared by every call on luaEnv, and in this method it is used
            // only inside the lock below.
            var L = luaEnv.L;
            // translator converts values in both directions: PushAny sends C# objects to Lua, and
            // GetObject brings the Lua result back as a C# object.
            var translator = luaEnv.translator;
            
            // The lock serialises use of the one Lua stack. Without it, two threads could
            // interleave their pushes, and each could read the other's result at error + 1.
            lock(luaEnv.luaEnvLock) {
                // load_error_func pushes the error handler, and its return value is used as the
                // handler's stack index. Every later stack position in the method is counted from
                // it, and lua_pcall is given it as the message handler.
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                // The function must sit directly above the handler and below its arguments,
                // because lua_pcall finds the function by counting back past the nargs values on
                // top.
                LuaAPI.lua_getref(L, luaReference);
                
                    // PushAny chooses the Lua representation from the runtime type of self, which
                    // is why a parameter typed only as object can be passed.
                    translator.PushAny(L, self);
                    
                // With one argument and one result, Lua fills a missing return with nil or drops
                // extra returns, so on success exactly one value sits at error + 1.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, error);
                
                // error - 1 is the stack height before this method pushed anything, and it is
                // handed over along with the failure.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                // GetObject converts the value at error + 1 toward the requested List<AttData>
                // type, and the cast then fixes it to the static return type.
                System.Collections.Generic.List<AttData> __gen_ret = (System.Collections.Generic.List<AttData>)translator.GetObject(L, error + 1, typeof(System.Collections.Generic.List<AttData>));
                // Setting the top to error - 1 pops the handler and the result together, so the
                // stack is left as it was found. The result is already converted by this point, so
                // nothing is lost.
                LuaAPI.lua_settop(L, error - 1);
                
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes four arguments and expects two results, which come back through out parameters
        /// instead of a return value.
        /// </summary>
        public void SystemVoid(System.Object self, System.Object allWingData, System.Int32 curGrade, System.Int32 curLvl, out System.Int32 nextLvl, out System.Int32 nextGrade)
        {
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            
            lock(luaEnv.luaEnvLock) {
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                    translator.PushAny(L, self);
                    
                        translator.PushAny(L, allWingData);
                        
                        // curGrade and curLvl are pushed as Lua integers directly, without the
                        // translator, after the two object arguments.
                        LuaAPI.xlua_pushinteger(L, curGrade);
                        
                        LuaAPI.xlua_pushinteger(L, curLvl);
                        
                // nresults 2 guarantees two stack slots after a successful call. They hold the Lua
                // function's first and second return values, and nil fills any the function does
                // not return.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 2, error);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                // The first result, at error + 1, goes to nextLvl, and the second, at error + 2,
                // goes to nextGrade. The Lua function therefore has to return the level before the
                // grade, which is the reverse of the argument order curGrade, curLvl.
                nextLvl = LuaAPI.xlua_tointeger(L, error + 1);
                nextGrade = LuaAPI.xlua_tointeger(L, error + 2);
                
                // A single settop removes the handler and both results at once.
                LuaAPI.lua_settop(L, error - 1);
            }
        }
        /// <summary>
        /// Overload of the List&lt;AttData&gt; bridge with four more arguments. The two booleans
        /// are pushed as Lua booleans after the object arguments, so the Lua side receives self,
        /// curAtt, nextAtt, notLearn, isMax in that order.
        /// </summary>
        public System.Collections.Generic.List<AttData> SystemCollectionsGenericList_1AttData(System.Object self, System.Object curAtt, System.Object nextAtt, System.Boolean notLearn, System.Boolean isMax)
        {
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            
            lock(luaEnv.luaEnvLock) {
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                    translator.PushAny(L, self);
                    
                        translator.PushAny(L, curAtt);
                        
                        translator.PushAny(L, nextAtt);
                        
                        LuaAPI.lua_pushboolean(L, notLearn);
                        
                        LuaAPI.lua_pushboolean(L, isMax);
                        
                // There are five arguments and one result. Before the call, error + 1 holds the
                // function; after it, the same slot holds the result.
                int __gen_error = LuaAPI.lua_pcall(L, 5, 1, error);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                System.Collections.Generic.List<AttData> __gen_ret = (System.Collections.Generic.List<AttData>)translator.GetObject(L, error + 1, typeof(System.Collections.Generic.List<AttData>));
                LuaAPI.lua_settop(L, error - 1);
                
                return __gen_ret;
            }
        }
        /// <summary>
        /// curGradeData and curlvl are pushed here in the reverse order of the Dictionary overload
        /// below, so the Lua function bound to this signature receives self, isUpGrade,
        /// curGradeData, curlvl.
        /// </summary>
        public System.Collections.Generic.List<WingAttchk> SystemCollectionsGenericList_1WingAttchk(System.Object self, System.Boolean isUpGrade, System.Object curGradeData, System.Int32 curlvl)
        {
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            
            lock(luaEnv.luaEnvLock) {
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                    translator.PushAny(L, self);
                    
                        LuaAPI.lua_pushboolean(L, isUpGrade);
                        
                        translator.PushAny(L, curGradeData);
                        
                        LuaAPI.xlua_pushinteger(L, curlvl);
                        
                // Four arguments sit above the function, and one List<WingAttchk> value is read
                // back from error + 1.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, error);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                System.Collections.Generic.List<WingAttchk> __gen_ret = (System.Collections.Generic.List<WingAttchk>)translator.GetObject(L, error + 1, typeof(System.Collections.Generic.List<WingAttchk>));
                LuaAPI.lua_settop(L, error - 1);
                
                return __gen_ret;
            }
        }
        /// <summary>
        /// Two-argument form: both self and attchks are passed as objects through PushAny, and one
        /// List&lt;WingAttchk&gt; is returned.
        /// </summary>
        public System.Collections.Generic.List<WingAttchk> SystemCollectionsGenericList_1WingAttchk(System.Object self, System.Object attchks)
        {
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            
            lock(luaEnv.luaEnvLock) {
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                    translator.PushAny(L, self);
                    
                        translator.PushAny(L, attchks);
                        
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, error);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                System.Collections.Generic.List<WingAttchk> __gen_ret = (System.Collections.Generic.List<WingAttchk>)translator.GetObject(L, error + 1, typeof(System.Collections.Generic.List<WingAttchk>));
                LuaAPI.lua_settop(L, error - 1);
                
                return __gen_ret;
            }
        }
        /// <summary>
        /// Returns a Dictionary&lt;uint, int&gt; that the translator builds from the Lua result.
        /// The argument order is self, isUpGrade, curlvl, curGradeData, with the integer before the
        /// object.
        /// </summary>
        public System.Collections.Generic.Dictionary<System.UInt32, System.Int32> SystemCollectionsGenericDictionary_2SystemUInt32SystemInt32(System.Object self, System.Boolean isUpGrade, System.Int32 curlvl, System.Object curGradeData)
        {
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            
            lock(luaEnv.luaEnvLock) {
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                    translator.PushAny(L, self);
                    
                        LuaAPI.lua_pushboolean(L, isUpGrade);
                        
                        LuaAPI.xlua_pushinteger(L, curlvl);
                        
                        translator.PushAny(L, curGradeData);
                        
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, error);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                // The translator is asked for the exact generic dictionary type, so the result
                // arrives already typed with uint keys and int values.
                System.Collections.Generic.Dictionary<System.UInt32, System.Int32> __gen_ret = (System.Collections.Generic.Dictionary<System.UInt32, System.Int32>)translator.GetObject(L, error + 1, typeof(System.Collections.Generic.Dictionary<System.UInt32, System.Int32>));
                LuaAPI.lua_settop(L, error - 1);
                
                return __gen_ret;
            }
        }
        /// <summary>
        /// Two-object form of the Dictionary&lt;uint, int&gt; bridge: it pushes self and items and
        /// reads one result.
        /// </summary>
        public System.Collections.Generic.Dictionary<System.UInt32, System.Int32> SystemCollectionsGenericDictionary_2SystemUInt32SystemInt32(System.Object self, System.Object items)
        {
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            
            lock(luaEnv.luaEnvLock) {
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                    translator.PushAny(L, self);
                    
                        translator.PushAny(L, items);
                        
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, error);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                System.Collections.Generic.Dictionary<System.UInt32, System.Int32> __gen_ret = (System.Collections.Generic.Dictionary<System.UInt32, System.Int32>)translator.GetObject(L, error + 1, typeof(System.Collections.Generic.Dictionary<System.UInt32, System.Int32>));
                LuaAPI.lua_settop(L, error - 1);
                
                return __gen_ret;
            }
        }
        /// <summary>
        /// Takes only primitives, so no translator is fetched. Every argument is pushed directly
        /// through LuaAPI, and no result is read back.
        /// </summary>
        public void SystemVoid(System.UInt32 ltpid, System.Int32 npcid, System.Int32 diff, System.Boolean buy_enter_lvl, System.Boolean isOffline)
        {
            var L = luaEnv.L;
            
            lock(luaEnv.luaEnvLock) {
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                    // xlua_pushuint keeps ltpid unsigned. For example, 3000000000 would wrap to
                    // -1294967296 if it went through the int push used for npcid and diff.
                    LuaAPI.xlua_pushuint(L, ltpid);
                    
                    LuaAPI.xlua_pushinteger(L, npcid);
                    
                    LuaAPI.xlua_pushinteger(L, diff);
                    
                    // The two flags go to Lua as booleans, in the order buy_enter_lvl, then
                    // isOffline.
                    LuaAPI.lua_pushboolean(L, buy_enter_lvl);
                    
                    LuaAPI.lua_pushboolean(L, isOffline);
                    
                // nresults 0 makes Lua discard whatever the function returns, so nothing is read
                // back before settop.
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, error);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                
                // With zero results, the only thing above error - 1 is the handler, and this
                // removes it.
                LuaAPI.lua_settop(L, error - 1);
            }
        }
        /// <summary>
        /// No arguments: only the function is pushed, and one LocalVirtualBroadcastControl comes
        /// back at error + 1.
        /// </summary>
        public LocalVirtualBroadcastControl LocalVirtualBroadcastControl()
        {
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            
            lock(luaEnv.luaEnvLock) {
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                // nargs 0 tells lua_pcall that the function itself is the top value on the stack.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, error);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                LocalVirtualBroadcastControl __gen_ret = (LocalVirtualBroadcastControl)translator.GetObject(L, error + 1, typeof(LocalVirtualBroadcastControl));
                LuaAPI.lua_settop(L, error - 1);
                
                return __gen_ret;
            }
        }
        /// <summary>
        /// Returns an int computed in Lua from self, a DateTime and an int timestamp.
        /// </summary>
        public System.Int32 SystemInt32(System.Object self, System.DateTime nowDateTime, System.Int32 timestamp)
        {
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            
            lock(luaEnv.luaEnvLock) {
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                    translator.PushAny(L, self);
                    
                        // nowDateTime is pushed with its static type through translator.Push,
                        // while self, typed only as object, goes through PushAny.
                        translator.Push(L, nowDateTime);
                        
                        LuaAPI.xlua_pushinteger(L, timestamp);
                        
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, error);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                // xlua_tointeger reads the single result at error + 1 as a C# int.
                System.Int32 __gen_ret = LuaAPI.xlua_tointeger(L, error + 1);
                LuaAPI.lua_settop(L, error - 1);
                
                return __gen_ret;
            }
        }
        /// <summary>
        /// The three KeyValuePair&lt;uint, LoaclBradcastData&gt; bridges that start here each push
        /// one pair through translator.Push. They differ only in how the result is read: as an int,
        /// a uint or a LoaclBradcastData.
        /// </summary>
        public System.Int32 SystemInt32(System.Collections.Generic.KeyValuePair<System.UInt32, LoaclBradcastData> n)
        {
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            
            lock(luaEnv.luaEnvLock) {
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                    // The pair is the only argument, so it is the value directly above the
                    // function.
                    translator.Push(L, n);
                    
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, error);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                System.Int32 __gen_ret = LuaAPI.xlua_tointeger(L, error + 1);
                LuaAPI.lua_settop(L, error - 1);
                
                return __gen_ret;
            }
        }
        /// <summary>
        /// Same single-pair call as the one above, but the Lua result is read back as an unsigned
        /// integer.
        /// </summary>
        public System.UInt32 SystemUInt32(System.Collections.Generic.KeyValuePair<System.UInt32, LoaclBradcastData> k)
        {
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            
            lock(luaEnv.luaEnvLock) {
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                    translator.Push(L, k);
                    
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, error);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                // xlua_touint mirrors xlua_pushuint, so a value above int.MaxValue comes back
                // unsigned instead of wrapped.
                System.UInt32 __gen_ret = LuaAPI.xlua_touint(L, error + 1);
                LuaAPI.lua_settop(L, error - 1);
                
                return __gen_ret;
            }
        }
        /// <summary>
        /// Same single-pair call, but the result is converted through GetObject and cast to
        /// LoaclBradcastData.
        /// </summary>
        public LoaclBradcastData LoaclBradcastData(System.Collections.Generic.KeyValuePair<System.UInt32, LoaclBradcastData> v)
        {
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            
            lock(luaEnv.luaEnvLock) {
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                    translator.Push(L, v);
                    
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, error);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                LoaclBradcastData __gen_ret = (LoaclBradcastData)translator.GetObject(L, error + 1, typeof(LoaclBradcastData));
                LuaAPI.lua_settop(L, error - 1);
                
                return __gen_ret;
            }
        }
        /// <summary>
        /// Same zero-argument pattern as the LocalVirtualBroadcastControl bridge, but typed for
        /// LoginPanel.
        /// </summary>
        public LoginPanel LoginPanel()
        {
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            
            lock(luaEnv.luaEnvLock) {
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, error);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                LoginPanel __gen_ret = (LoginPanel)translator.GetObject(L, error + 1, typeof(LoginPanel));
                LuaAPI.lua_settop(L, error - 1);
                
                return __gen_ret;
            }
        }
        /// <summary>
        /// type is pushed as a Lua integer between the object arguments, so the Lua side receives
        /// self, type, data, b. The result is cast to Crypt.
        /// </summary>
        public Crypt Crypt(System.Object self, System.Int32 type, System.Object data, System.Object b)
        {
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            
            lock(luaEnv.luaEnvLock) {
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                    translator.PushAny(L, self);
                    
                        LuaAPI.xlua_pushinteger(L, type);
                        
                        translator.PushAny(L, data);
                        
                        translator.PushAny(L, b);
                        
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, error);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                Crypt __gen_ret = (Crypt)translator.GetObject(L, error + 1, typeof(Crypt));
                LuaAPI.lua_settop(L, error - 1);
                
                return __gen_ret;
            }
        }
        /// <summary>
        /// Zero-argument bridge whose single result is converted and cast to MiniMap.
        /// </summary>
        public MiniMap MiniMap()
        {
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            
            lock(luaEnv.luaEnvLock) {
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, error);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                MiniMap __gen_ret = (MiniMap)translator.GetObject(L, error + 1, typeof(MiniMap));
                LuaAPI.lua_settop(L, error - 1);
                
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes an id, an ObjectType and a position and expects no result. ObjectType goes
        /// through translator.Push, and pos goes through the Vector3-specific push.
        /// </summary>
        public void SystemVoid(System.Object self, System.Int32 id, ObjectType type, UnityEngine.Vector3 pos)
        {
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            
            lock(luaEnv.luaEnvLock) {
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                    translator.PushAny(L, self);
                    
                        LuaAPI.xlua_pushinteger(L, id);
                        
                        translator.Push(L, type);
                        
                        // PushUnityEngineVector3 is the translator's dedicated push for Vector3
                        // values, used here instead of the general Push.
                        translator.PushUnityEngineVector3(L, pos);
                        
                // Four arguments and zero results, so the only thing left to clear after success
                // is the handler.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, error);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                
                LuaAPI.lua_settop(L, error - 1);
            }
        }
        /// <summary>
        /// Pushes self and list as objects and casts the single result to shopItem.
        /// </summary>
        public shopItem shopItem(System.Object self, System.Object list)
        {
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            
            lock(luaEnv.luaEnvLock) {
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                    translator.PushAny(L, self);
                    
                        translator.PushAny(L, list);
                        
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, error);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                shopItem __gen_ret = (shopItem)translator.GetObject(L, error + 1, typeof(shopItem));
                LuaAPI.lua_settop(L, error - 1);
                
                return __gen_ret;
            }
        }
        /// <summary>
        /// Pushes self and sellobj as objects and casts the single result to cfg_var_base.
        /// </summary>
        public cfg_var_base cfg_var_base(System.Object self, System.Object sellobj)
        {
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            
            lock(luaEnv.luaEnvLock) {
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                    translator.PushAny(L, self);
                    
                        translator.PushAny(L, sellobj);
                        
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, error);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                cfg_var_base __gen_ret = (cfg_var_base)translator.GetObject(L, error + 1, typeof(cfg_var_base));
                LuaAPI.lua_settop(L, error - 1);
                
                return __gen_ret;
            }
        }
        /// <summary>
        /// isHF is pushed as a Lua boolean after the items object, and the result is read as a
        /// List&lt;ShopItmsInfo&gt;.
        /// </summary>
        public System.Collections.Generic.List<ShopItmsInfo> SystemCollectionsGenericList_1ShopItmsInfo(System.Object self, System.Object items, System.Boolean isHF)
        {
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            
            lock(luaEnv.luaEnvLock) {
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                    translator.PushAny(L, self);
                    
                        translator.PushAny(L, items);
                        
                        LuaAPI.lua_pushboolean(L, isHF);
                        
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, error);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                System.Collections.Generic.List<ShopItmsInfo> __gen_ret = (System.Collections.Generic.List<ShopItmsInfo>)translator.GetObject(L, error + 1, typeof(System.Collections.Generic.List<ShopItmsInfo>));
                LuaAPI.lua_settop(L, error - 1);
                
                return __gen_ret;
            }
        }
        /// <summary>
        /// Two-object overload of the List&lt;ShopItmsInfo&gt; bridge: it pushes self and hotarr
        /// and has no boolean flag.
        /// </summary>
        public System.Collections.Generic.List<ShopItmsInfo> SystemCollectionsGenericList_1ShopItmsInfo(System.Object self, System.Object hotarr)
        {
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            
            lock(luaEnv.luaEnvLock) {
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                    translator.PushAny(L, self);
                    
                        translator.PushAny(L, hotarr);
                        
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, error);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                System.Collections.Generic.List<ShopItmsInfo> __gen_ret = (System.Collections.Generic.List<ShopItmsInfo>)translator.GetObject(L, error + 1, typeof(System.Collections.Generic.List<ShopItmsInfo>));
                LuaAPI.lua_settop(L, error - 1);
                
                return __gen_ret;
            }
        }
        /// <summary>
        /// itmid is pushed with xlua_pushuint, so an id above int.MaxValue reaches Lua with its
        /// unsigned value. One ShopItmsInfo comes back.
        /// </summary>
        public ShopItmsInfo ShopItmsInfo(System.Object self, System.UInt32 itmid)
        {
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            
            lock(luaEnv.luaEnvLock) {
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                    translator.PushAny(L, self);
                    
                        LuaAPI.xlua_pushuint(L, itmid);
                        
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, error);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                ShopItmsInfo __gen_ret = (ShopItmsInfo)translator.GetObject(L, error + 1, typeof(ShopItmsInfo));
                LuaAPI.lua_settop(L, error - 1);
                
                return __gen_ret;
            }
        }
        /// <summary>
        /// Looks up through Lua with self and an unsigned id, and casts the result to
        /// msg_recharge_continuity.
        /// </summary>
        public msg_recharge_continuity msg_recharge_continuity(System.Object self, System.UInt32 id)
        {
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            
            lock(luaEnv.luaEnvLock) {
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                    translator.PushAny(L, self);
                    
                        LuaAPI.xlua_pushuint(L, id);
                        
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, error);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                msg_recharge_continuity __gen_ret = (msg_recharge_continuity)translator.GetObject(L, error + 1, typeof(msg_recharge_continuity));
                LuaAPI.lua_settop(L, error - 1);
                
                return __gen_ret;
            }
        }
        /// <summary>
        /// Same self-plus-uint-id shape as the msg_recharge_continuity bridge above, but the result
        /// is cast to msg_recharge_info.
        /// </summary>
        public msg_recharge_info msg_recharge_info(System.Object self, System.UInt32 id)
        {
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            
            lock(luaEnv.luaEnvLock) {
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                    translator.PushAny(L, self);
                    
                        LuaAPI.xlua_pushuint(L, id);
                        
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, error);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                msg_recharge_info __gen_ret = (msg_recharge_info)translator.GetObject(L, error + 1, typeof(msg_recharge_info));
                LuaAPI.lua_settop(L, error - 1);
                
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes only self and reads back a List&lt;msg_recharge_info&gt;.
        /// </summary>
        public System.Collections.Generic.List<msg_recharge_info> SystemCollectionsGenericList_1msg_recharge_info(System.Object self)
        {
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            
            lock(luaEnv.luaEnvLock) {
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                    translator.PushAny(L, self);
                    
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, error);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                System.Collections.Generic.List<msg_recharge_info> __gen_ret = (System.Collections.Generic.List<msg_recharge_info>)translator.GetObject(L, error + 1, typeof(System.Collections.Generic.List<msg_recharge_info>));
                LuaAPI.lua_settop(L, error - 1);
                
                return __gen_ret;
            }
        }
        /// <summary>
        /// Pushes self and info as objects and casts the single result to RechargeShowInfo.
        /// </summary>
        public RechargeShowInfo RechargeShowInfo(System.Object self, System.Object info)
        {
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            
            lock(luaEnv.luaEnvLock) {
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                    translator.PushAny(L, self);
                    
                        translator.PushAny(L, info);
                        
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, error);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                RechargeShowInfo __gen_ret = (RechargeShowInfo)translator.GetObject(L, error + 1, typeof(RechargeShowInfo));
                LuaAPI.lua_settop(L, error - 1);
                
                return __gen_ret;
            }
        }
        /// <summary>
        /// Two uint arguments are pushed with xlua_pushuint before attchk, and the result is read
        /// as a string.
        /// </summary>
        public System.String SystemString(System.Object self, System.UInt32 id, System.UInt32 again, System.Object attchk)
        {
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            
            lock(luaEnv.luaEnvLock) {
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                    translator.PushAny(L, self);
                    
                        LuaAPI.xlua_pushuint(L, id);
                        
                        LuaAPI.xlua_pushuint(L, again);
                        
                        translator.PushAny(L, attchk);
                        
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, error);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                // lua_tostring reads the value at error + 1 as a C# string. In standard Lua, a
                // number result is also accepted and converted to its text form.
                System.String __gen_ret = LuaAPI.lua_tostring(L, error + 1);
                LuaAPI.lua_settop(L, error - 1);
                
                return __gen_ret;
            }
        }
        /// <summary>
        /// Overload of the msg_recharge_info bridge that passes only self, with no id.
        /// </summary>
        public msg_recharge_info msg_recharge_info(System.Object self)
        {
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            
            lock(luaEnv.luaEnvLock) {
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                    translator.PushAny(L, self);
                    
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, error);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                msg_recharge_info __gen_ret = (msg_recharge_info)translator.GetObject(L, error + 1, typeof(msg_recharge_info));
                LuaAPI.lua_settop(L, error - 1);
                
                return __gen_ret;
            }
        }
        /// <summary>
        /// Three floats go through lua_pushnumber, which widens each single to a Lua number. The
        /// function is called for its effect, and no result is expected.
        /// </summary>
        public void SystemVoid(System.Object self, System.Single _posX, System.Single _poxY, System.Single _scale)
        {
            var L = luaEnv.L;
            var translator = luaEnv.translator;
            
            lock(luaEnv.luaEnvLock) {
                int error = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                    translator.PushAny(L, self);
                    
                        LuaAPI.lua_pushnumber(L, _posX);
                        
                        LuaAPI.lua_pushnumber(L, _poxY);
                        
                        LuaAPI.lua_pushnumber(L, _scale);
                        
                // Four arguments and zero results, so a successful call leaves only the handler
                // above error - 1.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, error);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(error - 1);
                
                LuaAPI.lua_settop(L, error - 1);
            }
        }
        
    }
}

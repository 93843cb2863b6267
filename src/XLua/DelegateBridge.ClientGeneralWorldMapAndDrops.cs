/*
 * Bridges C# calls into a single Lua function: each method is a typed wrapper that pushes a
 * receiver object and its arguments onto the Lua stack, runs the function held by luaReference in
 * protected mode, and turns its one return value into the declared C# type. All methods share the
 * Lua state luaEnv.L and lock on luaEnv.luaEnvLock, so calls from different threads on the same
 * environment run one after another. Every call keeps the same order: load the error handler, push
 * the function, push self and the arguments, call, throw on error, read the result, then cut the
 * stack back to its height before the handler was loaded. Methods differ only in their parameter
 * lists and the type the result is converted to, and overloads that share a name are picked by the
 * C# argument types at the call site.
 */
namespace XLua
{
	using System;
	using System.Collections.Generic;
	using LuaAPI = XLua.LuaDLL.Lua;
	
	
	    public partial class DelegateBridge : DelegateBridgeBase
	    {
	        
	        
	        /// <summary>
	        /// Calls the bound Lua function with self, ltpid and camp and expects a List of
	        /// cfg_client_general_diff back; if the translator hands back a non-null object of any
	        /// other type, the explicit cast throws InvalidCastException.
	        /// </summary>
	        public System.Collections.Generic.List<cfg_client_general_diff> SystemCollectionsGenericList_1cfg_client_general_diff(object self, int ltpid, int camp)
	        {
	            // Holding luaEnvLock keeps other threads off the shared Lua stack from the first
	            // push to the final settop; without it two calls could interleave their pushes and
	            // read each other's results.
	            lock (luaEnv.luaEnvLock)
	            {
	                IntPtr L = luaEnv.L;
	                // The code treats errFunc as the stack slot of the error handler. Example:
	                // with 2 values already on the stack, the handler lands at 3 (errFunc = 3),
	                // the function at 4, self at 5, ltpid at 6 and camp at 7.
	                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	                ObjectTranslator translator = luaEnv.translator;
	                // The bound Lua function must sit directly above the handler, because after
	                // the call its slot is where the result is read from.
	                LuaAPI.lua_getref(L, luaReference);
	                // self goes first, so the Lua function receives it as its first parameter, as
	                // a function declared with a colon expects its receiver.
	                translator.PushAny(L, self);
	                LuaAPI.xlua_pushinteger(L, ltpid);
	                LuaAPI.xlua_pushinteger(L, camp);
	                
	                // 3 matches the three values pushed after the function, and 1 makes Lua keep
	                // exactly one result, padding with nil when the function returns nothing and
	                // dropping any extras. Adding or removing a push without changing this count
	                // makes Lua read the wrong values as function and arguments.
	                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
	                // A nonzero status means the Lua call raised an error. errFunc - 1 is the
	                // stack height before the handler was loaded, the same height the normal path
	                // restores below.
	                if (__gen_error != 0)
	                    luaEnv.ThrowExceptionFromError(errFunc - 1);
	                // pcall replaced the function and its three arguments with the single result,
	                // so in the example above the result sits at slot 4, which is errFunc + 1.
	                System.Collections.Generic.List<cfg_client_general_diff> __gen_ret = (System.Collections.Generic.List<cfg_client_general_diff>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_diff>));
	                // Drops the result and the handler together, so the stack is back at the
	                // height the caller left it; without this each call would leave two extra
	                // slots behind.
	                LuaAPI.lua_settop(L, errFunc - 1);
	                return __gen_ret;
	            }
	        }
	        
	        /// <summary>
	        /// Same arguments, in the same order, as the list-returning method above, but the
	        /// single result is converted to one cfg_client_general_diff.
	        /// </summary>
	        public cfg_client_general_diff cfg_client_general_diff(object self, int ltpid, int camp)
	        {
	            lock (luaEnv.luaEnvLock)
	            {
	                IntPtr L = luaEnv.L;
	                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	                ObjectTranslator translator = luaEnv.translator;
	                LuaAPI.lua_getref(L, luaReference);
	                translator.PushAny(L, self);
	                LuaAPI.xlua_pushinteger(L, ltpid);
	                LuaAPI.xlua_pushinteger(L, camp);
	                
	                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
	                if (__gen_error != 0)
	                    luaEnv.ThrowExceptionFromError(errFunc - 1);
	                // Only the type passed to GetObject and the cast differ from the list version;
	                // both must name the same type, or the cast fails at run time.
	                cfg_client_general_diff __gen_ret = (cfg_client_general_diff)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_diff));
	                LuaAPI.lua_settop(L, errFunc - 1);
	                return __gen_ret;
	            }
	        }
	        
	        /// <summary>
	        /// Int overload: a C# call whose fourth argument is statically an int binds here, and
	        /// one whose fourth argument has any other static type binds to the object overload
	        /// below. The result is read with lua_toboolean, with no translator conversion.
	        /// </summary>
	        public bool SystemBoolean(object self, int ltpid, int camp, int boss)
	        {
	            lock (luaEnv.luaEnvLock)
	            {
	                IntPtr L = luaEnv.L;
	                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	                ObjectTranslator translator = luaEnv.translator;
	                LuaAPI.lua_getref(L, luaReference);
	                translator.PushAny(L, self);
	                LuaAPI.xlua_pushinteger(L, ltpid);
	                LuaAPI.xlua_pushinteger(L, camp);
	                // boss is the fourth value after the function, which is why pcall is told 4
	                // arguments.
	                LuaAPI.xlua_pushinteger(L, boss);
	                
	                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
	                if (__gen_error != 0)
	                    luaEnv.ThrowExceptionFromError(errFunc - 1);
	                // Lua truthiness applies: only nil and false give false, so a Lua function
	                // that returns 0 makes this method return true.
	                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
	                LuaAPI.lua_settop(L, errFunc - 1);
	                return __gen_ret;
	            }
	        }
	        
	        /// <summary>
	        /// Object overload: bossList goes through PushAny, so what Lua receives depends on its
	        /// runtime type. A boxed int passed through an object-typed variable still binds here,
	        /// not to the int overload.
	        /// </summary>
	        public bool SystemBoolean(object self, int ltpid, int camp, object bossList)
	        {
	            lock (luaEnv.luaEnvLock)
	            {
	                IntPtr L = luaEnv.L;
	                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	                ObjectTranslator translator = luaEnv.translator;
	                LuaAPI.lua_getref(L, luaReference);
	                translator.PushAny(L, self);
	                LuaAPI.xlua_pushinteger(L, ltpid);
	                LuaAPI.xlua_pushinteger(L, camp);
	                translator.PushAny(L, bossList);
	                
	                // Four arguments again; the only difference from the int overload is how the
	                // last one is pushed.
	                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
	                if (__gen_error != 0)
	                    luaEnv.ThrowExceptionFromError(errFunc - 1);
	                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
	                LuaAPI.lua_settop(L, errFunc - 1);
	                return __gen_ret;
	            }
	        }
	        
	        /// <summary>
	        /// lvl is an object pushed with PushAny between self and the integer camp, so Lua
	        /// receives self, lvl, camp in that order.
	        /// </summary>
	        public cfg_client_general_camp cfg_client_general_camp(object self, object lvl, int camp)
	        {
	            lock (luaEnv.luaEnvLock)
	            {
	                IntPtr L = luaEnv.L;
	                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	                ObjectTranslator translator = luaEnv.translator;
	                LuaAPI.lua_getref(L, luaReference);
	                translator.PushAny(L, self);
	                translator.PushAny(L, lvl);
	                LuaAPI.xlua_pushinteger(L, camp);
	                
	                // Three values follow the function: self, lvl and camp.
	                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
	                if (__gen_error != 0)
	                    luaEnv.ThrowExceptionFromError(errFunc - 1);
	                cfg_client_general_camp __gen_ret = (cfg_client_general_camp)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_camp));
	                LuaAPI.lua_settop(L, errFunc - 1);
	                return __gen_ret;
	            }
	        }
	        
	        /// <summary>
	        /// Four-argument overload of this name: a call passing camp, isMid and isNotCamp binds
	        /// here, and a call with only self binds to the one-argument version further down.
	        /// </summary>
	        public System.Collections.Generic.List<Cross.Variant> SystemCollectionsGenericList_1CrossVariant(object self, int camp, bool isMid, bool isNotCamp)
	        {
	            lock (luaEnv.luaEnvLock)
	            {
	                IntPtr L = luaEnv.L;
	                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	                ObjectTranslator translator = luaEnv.translator;
	                LuaAPI.lua_getref(L, luaReference);
	                translator.PushAny(L, self);
	                LuaAPI.xlua_pushinteger(L, camp);
	                // lua_pushboolean pushes Lua booleans, so the function receives true or false
	                // rather than numbers; isMid is its third parameter and isNotCamp its fourth.
	                LuaAPI.lua_pushboolean(L, isMid);
	                LuaAPI.lua_pushboolean(L, isNotCamp);
	                
	                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
	                if (__gen_error != 0)
	                    luaEnv.ThrowExceptionFromError(errFunc - 1);
	                System.Collections.Generic.List<Cross.Variant> __gen_ret = (System.Collections.Generic.List<Cross.Variant>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Cross.Variant>));
	                LuaAPI.lua_settop(L, errFunc - 1);
	                return __gen_ret;
	            }
	        }
	        
	        /// <summary>
	        /// Takes nothing besides self, so pcall is told one argument and the stack holds only
	        /// handler, function and self before the call.
	        /// </summary>
	        public System.Collections.Generic.List<cfg_client_general_wm> SystemCollectionsGenericList_1cfg_client_general_wm(object self)
	        {
	            lock (luaEnv.luaEnvLock)
	            {
	                IntPtr L = luaEnv.L;
	                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	                ObjectTranslator translator = luaEnv.translator;
	                LuaAPI.lua_getref(L, luaReference);
	                translator.PushAny(L, self);
	                
	                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
	                if (__gen_error != 0)
	                    luaEnv.ThrowExceptionFromError(errFunc - 1);
	                // The List of cfg_client_general_wm is whatever the translator builds from the
	                // single Lua result at errFunc + 1.
	                System.Collections.Generic.List<cfg_client_general_wm> __gen_ret = (System.Collections.Generic.List<cfg_client_general_wm>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_wm>));
	                LuaAPI.lua_settop(L, errFunc - 1);
	                return __gen_ret;
	            }
	        }
	        
	        /// <summary>
	        /// Passes mpid as the second Lua parameter and converts the result to a single
	        /// cfg_client_general_wm, unlike the method above, which returns the whole list.
	        /// </summary>
	        public cfg_client_general_wm cfg_client_general_wm(object self, int mpid)
	        {
	            lock (luaEnv.luaEnvLock)
	            {
	                IntPtr L = luaEnv.L;
	                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	                ObjectTranslator translator = luaEnv.translator;
	                LuaAPI.lua_getref(L, luaReference);
	                translator.PushAny(L, self);
	                LuaAPI.xlua_pushinteger(L, mpid);
	                
	                // Two arguments: self and mpid.
	                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
	                if (__gen_error != 0)
	                    luaEnv.ThrowExceptionFromError(errFunc - 1);
	                cfg_client_general_wm __gen_ret = (cfg_client_general_wm)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_wm));
	                LuaAPI.lua_settop(L, errFunc - 1);
	                return __gen_ret;
	            }
	        }
	        
	        /// <summary>
	        /// Same shape as the method above with tpid as the integer key; the result is converted
	        /// to cfg_client_general_notifyWing_itm.
	        /// </summary>
	        public cfg_client_general_notifyWing_itm cfg_client_general_notifyWing_itm(object self, int tpid)
	        {
	            lock (luaEnv.luaEnvLock)
	            {
	                IntPtr L = luaEnv.L;
	                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	                ObjectTranslator translator = luaEnv.translator;
	                LuaAPI.lua_getref(L, luaReference);
	                translator.PushAny(L, self);
	                LuaAPI.xlua_pushinteger(L, tpid);
	                
	                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
	                if (__gen_error != 0)
	                    luaEnv.ThrowExceptionFromError(errFunc - 1);
	                cfg_client_general_notifyWing_itm __gen_ret = (cfg_client_general_notifyWing_itm)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_notifyWing_itm));
	                LuaAPI.lua_settop(L, errFunc - 1);
	                return __gen_ret;
	            }
	        }
	        
	        /// <summary>
	        /// Sends only self to Lua; the result must convert to cfg_client_general_mislinks for
	        /// the cast to succeed.
	        /// </summary>
	        public cfg_client_general_mislinks cfg_client_general_mislinks(object self)
	        {
	            lock (luaEnv.luaEnvLock)
	            {
	                IntPtr L = luaEnv.L;
	                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	                ObjectTranslator translator = luaEnv.translator;
	                LuaAPI.lua_getref(L, luaReference);
	                translator.PushAny(L, self);
	                
	                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
	                if (__gen_error != 0)
	                    luaEnv.ThrowExceptionFromError(errFunc - 1);
	                cfg_client_general_mislinks __gen_ret = (cfg_client_general_mislinks)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_mislinks));
	                LuaAPI.lua_settop(L, errFunc - 1);
	                return __gen_ret;
	            }
	        }
	        
	        /// <summary>
	        /// misid follows self as the second Lua parameter; the result becomes a
	        /// cfg_client_general_mislinks_mis.
	        /// </summary>
	        public cfg_client_general_mislinks_mis cfg_client_general_mislinks_mis(object self, int misid)
	        {
	            lock (luaEnv.luaEnvLock)
	            {
	                IntPtr L = luaEnv.L;
	                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	                ObjectTranslator translator = luaEnv.translator;
	                LuaAPI.lua_getref(L, luaReference);
	                translator.PushAny(L, self);
	                LuaAPI.xlua_pushinteger(L, misid);
	                
	                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
	                if (__gen_error != 0)
	                    luaEnv.ThrowExceptionFromError(errFunc - 1);
	                cfg_client_general_mislinks_mis __gen_ret = (cfg_client_general_mislinks_mis)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_mislinks_mis));
	                LuaAPI.lua_settop(L, errFunc - 1);
	                return __gen_ret;
	            }
	        }
	        
	        /// <summary>
	        /// dpid is a uint here and is pushed with xlua_pushuint, while the list method further
	        /// down takes dpid as an int and pushes it with xlua_pushinteger; the C# caller has to
	        /// pass the type each signature declares.
	        /// </summary>
	        public cfg_client_general_dropitmpkg cfg_client_general_dropitmpkg(object self, uint dpid)
	        {
	            lock (luaEnv.luaEnvLock)
	            {
	                IntPtr L = luaEnv.L;
	                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	                ObjectTranslator translator = luaEnv.translator;
	                LuaAPI.lua_getref(L, luaReference);
	                translator.PushAny(L, self);
	                LuaAPI.xlua_pushuint(L, dpid);
	                
	                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
	                if (__gen_error != 0)
	                    luaEnv.ThrowExceptionFromError(errFunc - 1);
	                cfg_client_general_dropitmpkg __gen_ret = (cfg_client_general_dropitmpkg)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_dropitmpkg));
	                LuaAPI.lua_settop(L, errFunc - 1);
	                return __gen_ret;
	            }
	        }
	        
	        /// <summary>
	        /// ltpid is a uint here, unlike the int ltpid of the first methods, so it goes through
	        /// xlua_pushuint.
	        /// </summary>
	        public cfg_client_general_autogamelvl cfg_client_general_autogamelvl(object self, uint ltpid)
	        {
	            lock (luaEnv.luaEnvLock)
	            {
	                IntPtr L = luaEnv.L;
	                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	                ObjectTranslator translator = luaEnv.translator;
	                LuaAPI.lua_getref(L, luaReference);
	                translator.PushAny(L, self);
	                LuaAPI.xlua_pushuint(L, ltpid);
	                
	                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
	                if (__gen_error != 0)
	                    luaEnv.ThrowExceptionFromError(errFunc - 1);
	                cfg_client_general_autogamelvl __gen_ret = (cfg_client_general_autogamelvl)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_autogamelvl));
	                LuaAPI.lua_settop(L, errFunc - 1);
	                return __gen_ret;
	            }
	        }
	        
	        /// <summary>
	        /// chkObj follows the integer dpid, so Lua receives it as the third parameter and pcall
	        /// counts three arguments.
	        /// </summary>
	        public System.Collections.Generic.List<cfg_client_general_dropitmpkg_itm> SystemCollectionsGenericList_1cfg_client_general_dropitmpkg_itm(object self, int dpid, object chkObj)
	        {
	            lock (luaEnv.luaEnvLock)
	            {
	                IntPtr L = luaEnv.L;
	                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	                ObjectTranslator translator = luaEnv.translator;
	                LuaAPI.lua_getref(L, luaReference);
	                translator.PushAny(L, self);
	                LuaAPI.xlua_pushinteger(L, dpid);
	                // PushAny picks how chkObj is represented in Lua from its runtime type, since
	                // its static type is object.
	                translator.PushAny(L, chkObj);
	                
	                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
	                if (__gen_error != 0)
	                    luaEnv.ThrowExceptionFromError(errFunc - 1);
	                // The translator is asked for a List of cfg_client_general_dropitmpkg_itm, and
	                // the cast then checks the object it returns.
	                System.Collections.Generic.List<cfg_client_general_dropitmpkg_itm> __gen_ret = (System.Collections.Generic.List<cfg_client_general_dropitmpkg_itm>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_dropitmpkg_itm>));
	                LuaAPI.lua_settop(L, errFunc - 1);
	                return __gen_ret;
	            }
	        }
	        
	        /// <summary>
	        /// id is pushed as a plain integer after self; the result converts to
	        /// cfg_client_general_bcase.
	        /// </summary>
	        public cfg_client_general_bcase cfg_client_general_bcase(object self, int id)
	        {
	            lock (luaEnv.luaEnvLock)
	            {
	                IntPtr L = luaEnv.L;
	                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	                ObjectTranslator translator = luaEnv.translator;
	                LuaAPI.lua_getref(L, luaReference);
	                translator.PushAny(L, self);
	                LuaAPI.xlua_pushinteger(L, id);
	                
	                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
	                if (__gen_error != 0)
	                    luaEnv.ThrowExceptionFromError(errFunc - 1);
	                cfg_client_general_bcase __gen_ret = (cfg_client_general_bcase)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_bcase));
	                LuaAPI.lua_settop(L, errFunc - 1);
	                return __gen_ret;
	            }
	        }
	        
	        /// <summary>
	        /// A parameterless getter: the stack peaks at the caller's height plus three slots
	        /// (handler, function, self), then the call shrinks it to handler plus one result.
	        /// </summary>
	        public System.Collections.Generic.List<cfg_client_general_clanWarConf> SystemCollectionsGenericList_1cfg_client_general_clanWarConf(object self)
	        {
	            lock (luaEnv.luaEnvLock)
	            {
	                IntPtr L = luaEnv.L;
	                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	                ObjectTranslator translator = luaEnv.translator;
	                LuaAPI.lua_getref(L, luaReference);
	                translator.PushAny(L, self);
	                
	                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
	                if (__gen_error != 0)
	                    luaEnv.ThrowExceptionFromError(errFunc - 1);
	                // GetObject is given the exact generic List type, which tells the translator
	                // which C# type to build from the Lua value.
	                System.Collections.Generic.List<cfg_client_general_clanWarConf> __gen_ret = (System.Collections.Generic.List<cfg_client_general_clanWarConf>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_clanWarConf>));
	                LuaAPI.lua_settop(L, errFunc - 1);
	                return __gen_ret;
	            }
	        }
	        
	        
	        /// <summary>
	        /// One-argument overload: a call with only self binds here, while a call that also
	        /// passes camp, isMid and isNotCamp binds to the four-argument version above.
	        /// </summary>
	        public System.Collections.Generic.List<Cross.Variant> SystemCollectionsGenericList_1CrossVariant(object self)
	        {
	            lock (luaEnv.luaEnvLock)
	            {
	                IntPtr L = luaEnv.L;
	                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	                ObjectTranslator translator = luaEnv.translator;
	                LuaAPI.lua_getref(L, luaReference);
	                translator.PushAny(L, self);
	                
	                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
	                if (__gen_error != 0)
	                    luaEnv.ThrowExceptionFromError(errFunc - 1);
	                // Same conversion target as the four-argument overload; only the arguments Lua
	                // receives differ.
	                System.Collections.Generic.List<Cross.Variant> __gen_ret = (System.Collections.Generic.List<Cross.Variant>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Cross.Variant>));
	                LuaAPI.lua_settop(L, errFunc - 1);
	                return __gen_ret;
	            }
	        }
	        
	        /// <summary>
	        /// tpid and diff_lvl go in as the second and third Lua parameters; both are plain
	        /// integers, so swapping the two push lines would swap them in Lua without any error.
	        /// </summary>
	        public cfg_client_general_lvldiff_diff cfg_client_general_lvldiff_diff(object self, int tpid, int diff_lvl)
	        {
	            lock (luaEnv.luaEnvLock)
	            {
	                IntPtr L = luaEnv.L;
	                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	                ObjectTranslator translator = luaEnv.translator;
	                LuaAPI.lua_getref(L, luaReference);
	                translator.PushAny(L, self);
	                LuaAPI.xlua_pushinteger(L, tpid);
	                LuaAPI.xlua_pushinteger(L, diff_lvl);
	                
	                // Three arguments: self, tpid and diff_lvl.
	                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
	                if (__gen_error != 0)
	                    luaEnv.ThrowExceptionFromError(errFunc - 1);
	                cfg_client_general_lvldiff_diff __gen_ret = (cfg_client_general_lvldiff_diff)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_lvldiff_diff));
	                LuaAPI.lua_settop(L, errFunc - 1);
	                return __gen_ret;
	            }
	        }
	        
	        /// <summary>
	        /// Int overload: CrossVariant(self, 5) binds here because the literal 5 is an int,
	        /// while a uint argument such as 5u binds to the uint overload below.
	        /// </summary>
	        public Cross.Variant CrossVariant(object self, int goalid)
	        {
	            lock (luaEnv.luaEnvLock)
	            {
	                IntPtr L = luaEnv.L;
	                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	                ObjectTranslator translator = luaEnv.translator;
	                LuaAPI.lua_getref(L, luaReference);
	                translator.PushAny(L, self);
	                LuaAPI.xlua_pushinteger(L, goalid);
	                
	                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
	                if (__gen_error != 0)
	                    luaEnv.ThrowExceptionFromError(errFunc - 1);
	                // The single result is converted to Cross.Variant with the same GetObject and
	                // cast step as the class-typed getters.
	                Cross.Variant __gen_ret = (Cross.Variant)translator.GetObject(L, errFunc + 1, typeof(Cross.Variant));
	                LuaAPI.lua_settop(L, errFunc - 1);
	                return __gen_ret;
	            }
	        }
	        
	        /// <summary>
	        /// type is a uint pushed with xlua_pushuint, and the translator is asked for a List of
	        /// int built from the Lua result.
	        /// </summary>
	        public System.Collections.Generic.List<int> SystemCollectionsGenericList_1SystemInt32(object self, uint type)
	        {
	            lock (luaEnv.luaEnvLock)
	            {
	                IntPtr L = luaEnv.L;
	                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	                ObjectTranslator translator = luaEnv.translator;
	                LuaAPI.lua_getref(L, luaReference);
	                translator.PushAny(L, self);
	                LuaAPI.xlua_pushuint(L, type);
	                
	                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
	                if (__gen_error != 0)
	                    luaEnv.ThrowExceptionFromError(errFunc - 1);
	                // The result is read from errFunc + 1 before settop, because settop removes
	                // that slot.
	                System.Collections.Generic.List<int> __gen_ret = (System.Collections.Generic.List<int>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<int>));
	                LuaAPI.lua_settop(L, errFunc - 1);
	                return __gen_ret;
	            }
	        }
	        
	        /// <summary>
	        /// id is an int here; compare the uint id of the CrossVariant overload right below.
	        /// </summary>
	        public cfg_client_general_d cfg_client_general_d(object self, int id)
	        {
	            lock (luaEnv.luaEnvLock)
	            {
	                IntPtr L = luaEnv.L;
	                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	                ObjectTranslator translator = luaEnv.translator;
	                LuaAPI.lua_getref(L, luaReference);
	                translator.PushAny(L, self);
	                LuaAPI.xlua_pushinteger(L, id);
	                
	                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
	                if (__gen_error != 0)
	                    luaEnv.ThrowExceptionFromError(errFunc - 1);
	                cfg_client_general_d __gen_ret = (cfg_client_general_d)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_d));
	                LuaAPI.lua_settop(L, errFunc - 1);
	                return __gen_ret;
	            }
	        }
	        
	        /// <summary>
	        /// Uint overload: only a call whose id argument is statically a uint, such as a uint
	        /// variable or 5u, binds here, and that id goes to Lua through xlua_pushuint.
	        /// </summary>
	        public Cross.Variant CrossVariant(object self, uint id)
	        {
	            lock (luaEnv.luaEnvLock)
	            {
	                IntPtr L = luaEnv.L;
	                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	                ObjectTranslator translator = luaEnv.translator;
	                LuaAPI.lua_getref(L, luaReference);
	                translator.PushAny(L, self);
	                LuaAPI.xlua_pushuint(L, id);
	                
	                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
	                if (__gen_error != 0)
	                    luaEnv.ThrowExceptionFromError(errFunc - 1);
	                Cross.Variant __gen_ret = (Cross.Variant)translator.GetObject(L, errFunc + 1, typeof(Cross.Variant));
	                LuaAPI.lua_settop(L, errFunc - 1);
	                return __gen_ret;
	            }
	        }
	        
	        /// <summary>
	        /// Parameterless list getter; apart from the type argument to GetObject and the cast,
	        /// its body matches the other getters that take only self.
	        /// </summary>
	        public System.Collections.Generic.List<cfg_client_general_actShopingConf> SystemCollectionsGenericList_1cfg_client_general_actShopingConf(object self)
	        {
	            lock (luaEnv.luaEnvLock)
	            {
	                IntPtr L = luaEnv.L;
	                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	                ObjectTranslator translator = luaEnv.translator;
	                LuaAPI.lua_getref(L, luaReference);
	                translator.PushAny(L, self);
	                
	                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
	                if (__gen_error != 0)
	                    luaEnv.ThrowExceptionFromError(errFunc - 1);
	                // If the Lua function raised an error, execution never gets here, because
	                // ThrowExceptionFromError runs first.
	                System.Collections.Generic.List<cfg_client_general_actShopingConf> __gen_ret = (System.Collections.Generic.List<cfg_client_general_actShopingConf>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_actShopingConf>));
	                LuaAPI.lua_settop(L, errFunc - 1);
	                return __gen_ret;
	            }
	        }
	        
	        /// <summary>
	        /// Sends only self and converts the result to a List of cfg_client_general_kfactConf.
	        /// </summary>
	        public System.Collections.Generic.List<cfg_client_general_kfactConf> SystemCollectionsGenericList_1cfg_client_general_kfactConf(object self)
	        {
	            lock (luaEnv.luaEnvLock)
	            {
	                IntPtr L = luaEnv.L;
	                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	                ObjectTranslator translator = luaEnv.translator;
	                LuaAPI.lua_getref(L, luaReference);
	                translator.PushAny(L, self);
	                
	                // One argument and one result, like the other self-only getters.
	                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
	                if (__gen_error != 0)
	                    luaEnv.ThrowExceptionFromError(errFunc - 1);
	                System.Collections.Generic.List<cfg_client_general_kfactConf> __gen_ret = (System.Collections.Generic.List<cfg_client_general_kfactConf>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_kfactConf>));
	                LuaAPI.lua_settop(L, errFunc - 1);
	                return __gen_ret;
	            }
	        }
	        
	        /// <summary>
	        /// An exception thrown from ThrowExceptionFromError leaves the lock statement, which
	        /// releases luaEnvLock on the way out, so a failing Lua call does not block later calls
	        /// on other threads.
	        /// </summary>
	        public System.Collections.Generic.List<cfg_client_general_hfactConf> SystemCollectionsGenericList_1cfg_client_general_hfactConf(object self)
	        {
	            lock (luaEnv.luaEnvLock)
	            {
	                IntPtr L = luaEnv.L;
	                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	                ObjectTranslator translator = luaEnv.translator;
	                LuaAPI.lua_getref(L, luaReference);
	                translator.PushAny(L, self);
	                
	                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
	                if (__gen_error != 0)
	                    luaEnv.ThrowExceptionFromError(errFunc - 1);
	                System.Collections.Generic.List<cfg_client_general_hfactConf> __gen_ret = (System.Collections.Generic.List<cfg_client_general_hfactConf>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_hfactConf>));
	                LuaAPI.lua_settop(L, errFunc - 1);
	                return __gen_ret;
	            }
	        }
	        
	        /// <summary>
	        /// A C# lock can be taken again by the thread that already holds it, so if the Lua
	        /// function calls back into this bridge on the same thread, entering this lock again
	        /// does not block.
	        /// </summary>
	        public System.Collections.Generic.List<cfg_client_general_hfacttmchk> SystemCollectionsGenericList_1cfg_client_general_hfacttmchk(object self)
	        {
	            lock (luaEnv.luaEnvLock)
	            {
	                IntPtr L = luaEnv.L;
	                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	                ObjectTranslator translator = luaEnv.translator;
	                LuaAPI.lua_getref(L, luaReference);
	                translator.PushAny(L, self);
	                
	                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
	                if (__gen_error != 0)
	                    luaEnv.ThrowExceptionFromError(errFunc - 1);
	                // The result is read from errFunc + 1 and converted to a List of
	                // cfg_client_general_hfacttmchk.
	                System.Collections.Generic.List<cfg_client_general_hfacttmchk> __gen_ret = (System.Collections.Generic.List<cfg_client_general_hfacttmchk>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_hfacttmchk>));
	                LuaAPI.lua_settop(L, errFunc - 1);
	                return __gen_ret;
	            }
	        }
	        
	        /// <summary>
	        /// Last of the self-only list getters; a new getter of this kind differs from it only
	        /// in the return type, the GetObject type argument and the cast.
	        /// </summary>
	        public System.Collections.Generic.List<cfg_client_general_act1Conf> SystemCollectionsGenericList_1cfg_client_general_act1Conf(object self)
	        {
	            lock (luaEnv.luaEnvLock)
	            {
	                IntPtr L = luaEnv.L;
	                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
	                ObjectTranslator translator = luaEnv.translator;
	                LuaAPI.lua_getref(L, luaReference);
	                translator.PushAny(L, self);
	                
	                // Like every method here, this passes errFunc as the handler index, so errors
	                // are routed through the handler before the status is checked.
	                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
	                if (__gen_error != 0)
	                    luaEnv.ThrowExceptionFromError(errFunc - 1);
	                System.Collections.Generic.List<cfg_client_general_act1Conf> __gen_ret = (System.Collections.Generic.List<cfg_client_general_act1Conf>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_act1Conf>));
	                // Restores the stack height the caller left, the same height passed to
	                // ThrowExceptionFromError on the error path.
	                LuaAPI.lua_settop(L, errFunc - 1);
	                return __gen_ret;
	            }
	        }
	    }
}

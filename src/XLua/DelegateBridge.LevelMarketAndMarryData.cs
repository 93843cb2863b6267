/*
 * Calls one Lua function, held by this bridge through luaReference, from C#. Each call passes a
 * self object and typed arguments, then turns the Lua result back into a C# value or discards it.
 * Every method runs the same sequence under luaEnv.luaEnvLock: push the error handler, push the
 * function, push self and the arguments in parameter order, run lua_pcall, raise on a nonzero
 * status, read any single result, then truncate the stack to its height before the handler was
 * pushed. The methods share only the state L, the translator and the references errorFuncRef and
 * luaReference, and keep nothing between calls. Same-named overloads differ only in parameter
 * types, and the push order must match what the Lua function expects.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with six values, self plus five parameters, and expects no
        /// result. The int goes through the signed push, the bool is pushed as a Lua boolean, and
        /// the three uint values go through the unsigned push.
        /// </summary>
        public void SystemVoid(object self, uint ltpid, uint diff_lvl, int marrytp, uint cost_tp, bool buy_enter_lvl)
        {
            // The lock serializes every use of the shared state L. C# Monitor locks are reentrant,
            // so Lua code that calls back into C# and enters another bridge method on the same
            // thread does not deadlock here.
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                // The handler's stack index kept in __gen_error anchors every later step. The
                // function lands at __gen_error + 1, a single result later sits in that same slot,
                // and __gen_error - 1 is the height to restore. Example: on an empty stack the
                // handler goes to index 1, the function to 2, and the six arguments to 3 through
                // 8.
                int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // The function has to be pushed before its arguments, because lua_pcall takes the
                // value just below the nargs arguments as the callee.
                LuaAPI.lua_getref(L, luaReference);
                // self goes through the translator, which picks its Lua form from the runtime
                // object, whereas numeric and boolean parameters use fixed-type pushes.
                translator.PushAny(L, self);
                // The unsigned push keeps values above int.MaxValue intact; a uint such as
                // 4000000000 cast to int would become -294967296.
                LuaAPI.xlua_pushuint(L, ltpid);
                LuaAPI.xlua_pushuint(L, diff_lvl);
                LuaAPI.xlua_pushinteger(L, marrytp);
                LuaAPI.xlua_pushuint(L, cost_tp);
                LuaAPI.lua_pushboolean(L, buy_enter_lvl);
                
                // nargs is 6, for self plus five parameters, and must equal the number of values
                // pushed after the function. nresults 0 makes Lua drop anything the function
                // returns, so afterwards the top is the handler at __gen_error.
                int __gen_ret = LuaAPI.lua_pcall(L, 6, 0, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // Truncating to __gen_error - 1 also removes the handler, leaving the stack
                // exactly as it was before load_error_func.
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Passes self and one uint and converts the single Lua result to msg_lvls through the
        /// translator.
        /// </summary>
        public msg_lvls msg_lvls(object self, uint ltpid)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, ltpid);
                
                // With nresults 1, Lua pads a missing return with nil or drops extra ones, so
                // exactly one value replaces the function at __gen_error + 1.
                int __gen_ret = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // The result must be read before the settop below, since truncating first would
                // discard it. The cast throws InvalidCastException if GetObject hands back an
                // object of another type.
                msg_lvls __gen_ret_ = (msg_lvls)translator.GetObject(L, __gen_error + 1, typeof(msg_lvls));
                LuaAPI.lua_settop(L, __gen_error - 1);
                
                return __gen_ret_;
            }
        }
        
        /// <summary>
        /// Same call shape as the method above, with a uint and a signed int argument, giving three
        /// Lua arguments and one converted result.
        /// </summary>
        public msg_clanter_office_awd msg_clanter_office_awd(object self, uint clteid, int cid)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, clteid);
                LuaAPI.xlua_pushinteger(L, cid);
                
                // Trace from an empty stack: handler 1, function 2, self 3, clteid 4, cid 5. After
                // the call only the result remains above the handler, at index 2.
                int __gen_ret = LuaAPI.lua_pcall(L, 3, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                msg_clanter_office_awd __gen_ret_ = (msg_clanter_office_awd)translator.GetObject(L, __gen_error + 1, typeof(msg_clanter_office_awd));
                LuaAPI.lua_settop(L, __gen_error - 1);
                
                return __gen_ret_;
            }
        }
        
        /// <summary>
        /// Passes self and one uint and reads one result as msg_buildhp; the stack steps match the
        /// two-argument methods in this class.
        /// </summary>
        public msg_buildhp msg_buildhp(object self, uint clteid)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, clteid);
                
                int __gen_ret = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // Index __gen_error + 1 is the slot the function occupied before the call, which
                // is where Lua leaves the first result.
                msg_buildhp __gen_ret_ = (msg_buildhp)translator.GetObject(L, __gen_error + 1, typeof(msg_buildhp));
                LuaAPI.lua_settop(L, __gen_error - 1);
                
                return __gen_ret_;
            }
        }
        
        /// <summary>
        /// Asks the Lua function for a value that the translator must convert to List&lt;uint&gt;;
        /// the conversion happens in GetObject, not in this method.
        /// </summary>
        public System.Collections.Generic.List<uint> SystemCollectionsGenericList_1SystemUInt32(object self, uint clteid)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, clteid);
                
                // Two arguments, self and clteid, and one expected result.
                int __gen_ret = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                System.Collections.Generic.List<uint> __gen_ret_ = (System.Collections.Generic.List<uint>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<uint>));
                LuaAPI.lua_settop(L, __gen_error - 1);
                
                return __gen_ret_;
            }
        }
        
        /// <summary>
        /// Besides the uint, the object parameter onfin is passed through the translator, so its
        /// Lua form depends on the runtime type supplied by the caller.
        /// </summary>
        public NetSocket.Request.s2c_clanter_res NetSocketRequests2c_clanter_res(object self, uint clteid, object onfin)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, clteid);
                translator.PushAny(L, onfin);
                
                // Three arguments, self, clteid and onfin, in that order, with one result kept for
                // conversion.
                int __gen_ret = LuaAPI.lua_pcall(L, 3, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                NetSocket.Request.s2c_clanter_res __gen_ret_ = (NetSocket.Request.s2c_clanter_res)translator.GetObject(L, __gen_error + 1, typeof(NetSocket.Request.s2c_clanter_res));
                LuaAPI.lua_settop(L, __gen_error - 1);
                
                return __gen_ret_;
            }
        }
        
        /// <summary>
        /// Also takes six values, but here the fifth parameter is an object pushed through the
        /// translator and the last is a uint. C# chooses between this and the first overload by the
        /// static argument types at the call site.
        /// </summary>
        public void SystemVoid(object self, uint slvl_diff, uint diff_lvl, uint cost_tp, object buy_enter_lvl, uint mapid)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, slvl_diff);
                LuaAPI.xlua_pushuint(L, diff_lvl);
                LuaAPI.xlua_pushuint(L, cost_tp);
                translator.PushAny(L, buy_enter_lvl);
                LuaAPI.xlua_pushuint(L, mapid);
                
                // Six arguments and no results, as in the first overload, so the stack again
                // returns to the handler before the settop.
                int __gen_ret = LuaAPI.lua_pcall(L, 6, 0, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Takes no arguments besides self, so the Lua function receives a single value.
        /// </summary>
        public System.Collections.Generic.List<kmtrigs> SystemCollectionsGenericList_1kmtrigs(object self)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                // nargs 1 covers only self; the single result is converted to a list of kmtrigs.
                int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                System.Collections.Generic.List<kmtrigs> __gen_ret_ = (System.Collections.Generic.List<kmtrigs>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<kmtrigs>));
                LuaAPI.lua_settop(L, __gen_error - 1);
                
                return __gen_ret_;
            }
        }
        
        /// <summary>
        /// Another self-only call; it differs from the previous one only in the list element type
        /// that GetObject is asked for.
        /// </summary>
        public System.Collections.Generic.List<msg_pvipinfo_board> SystemCollectionsGenericList_1msg_pvipinfo_board(object self)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // The translator is given the full generic list type, so the element type is part
                // of the conversion request.
                System.Collections.Generic.List<msg_pvipinfo_board> __gen_ret_ = (System.Collections.Generic.List<msg_pvipinfo_board>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<msg_pvipinfo_board>));
                LuaAPI.lua_settop(L, __gen_error - 1);
                
                return __gen_ret_;
            }
        }
        
        /// <summary>
        /// sideid is a signed int and goes through the signed push, unlike the uint parameters
        /// elsewhere.
        /// </summary>
        public sideclan sideclan(object self, int sideid)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, sideid);
                
                int __gen_ret = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // The Lua result is converted to sideclan and cast; a mismatched object makes the
                // cast throw.
                sideclan __gen_ret_ = (sideclan)translator.GetObject(L, __gen_error + 1, typeof(sideclan));
                LuaAPI.lua_settop(L, __gen_error - 1);
                
                return __gen_ret_;
            }
        }
        
        /// <summary>
        /// Two arguments, self and the uint tp, and one result converted to msg_lvlshare.
        /// </summary>
        public msg_lvlshare msg_lvlshare(object self, uint tp)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, tp);
                
                int __gen_ret = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                msg_lvlshare __gen_ret_ = (msg_lvlshare)translator.GetObject(L, __gen_error + 1, typeof(msg_lvlshare));
                LuaAPI.lua_settop(L, __gen_error - 1);
                
                return __gen_ret_;
            }
        }
        
        /// <summary>
        /// Unlike the other returning methods, this one reads its result directly as a 64-bit
        /// integer instead of going through the translator.
        /// </summary>
        public long SystemInt64(object self, int tpid)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, tpid);
                
                int __gen_ret = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // lua_toint64 converts the value at __gen_error + 1; it runs before settop so the
                // value is still on the stack.
                long __gen_ret_ = LuaAPI.lua_toint64(L, __gen_error + 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
                
                return __gen_ret_;
            }
        }
        
        /// <summary>
        /// Pushes self, a uint and a Lua boolean, then converts the single result to
        /// global::Cross.Variant.
        /// </summary>
        public global::Cross.Variant CrossVariant(object self, uint mid, bool force)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, mid);
                LuaAPI.lua_pushboolean(L, force);
                
                // Three arguments, with force as the last one, and one result.
                int __gen_ret = LuaAPI.lua_pcall(L, 3, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                global::Cross.Variant __gen_ret_ = (global::Cross.Variant)translator.GetObject(L, __gen_error + 1, typeof(global::Cross.Variant));
                LuaAPI.lua_settop(L, __gen_error - 1);
                
                return __gen_ret_;
            }
        }
        
        /// <summary>
        /// Four values, self plus a signed int, a boolean and another signed int, with nothing
        /// returned.
        /// </summary>
        public void SystemVoid(object self, int lolvl, bool allchange, int tpid)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, lolvl);
                LuaAPI.lua_pushboolean(L, allchange);
                LuaAPI.xlua_pushinteger(L, tpid);
                
                // nresults 0 means any return value of the Lua function is discarded by lua_pcall
                // itself.
                int __gen_ret = LuaAPI.lua_pcall(L, 4, 0, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Pushes two signed ints followed by one uint, in parameter order, and returns nothing.
        /// </summary>
        public void SystemVoid(object self, int begin, int cnt, uint glbmail)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, begin);
                LuaAPI.xlua_pushinteger(L, cnt);
                LuaAPI.xlua_pushuint(L, glbmail);
                
                // Four arguments, self, begin, cnt and glbmail, with no results kept.
                int __gen_ret = LuaAPI.lua_pcall(L, 4, 0, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Both self and data are objects, so every argument goes through the translator's
        /// runtime-type push.
        /// </summary>
        public global::sellItemInfo sellItemInfo(object self, object data)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, data);
                
                int __gen_ret = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // The result is converted with the global-qualified sellItemInfo type, so it
                // cannot resolve to a same-named type inside XLua.
                global::sellItemInfo __gen_ret_ = (global::sellItemInfo)translator.GetObject(L, __gen_error + 1, typeof(global::sellItemInfo));
                LuaAPI.lua_settop(L, __gen_error - 1);
                
                return __gen_ret_;
            }
        }
        
        /// <summary>
        /// Self-only call whose single result is converted to a list of global::sellItemInfo.
        /// </summary>
        public System.Collections.Generic.List<global::sellItemInfo> SystemCollectionsGenericList_1sellItemInfo(object self)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                System.Collections.Generic.List<global::sellItemInfo> __gen_ret_ = (System.Collections.Generic.List<global::sellItemInfo>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<global::sellItemInfo>));
                LuaAPI.lua_settop(L, __gen_error - 1);
                
                return __gen_ret_;
            }
        }
        
        /// <summary>
        /// itmArr is pushed as an object, and the returned value is converted to a list of
        /// global::ItemInfo.
        /// </summary>
        public System.Collections.Generic.List<global::ItemInfo> SystemCollectionsGenericList_1ItemInfo(object self, object itmArr)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, itmArr);
                
                // Two arguments and one result; an error raised in Lua surfaces as the exception
                // below instead of a return value.
                int __gen_ret = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                System.Collections.Generic.List<global::ItemInfo> __gen_ret_ = (System.Collections.Generic.List<global::ItemInfo>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<global::ItemInfo>));
                LuaAPI.lua_settop(L, __gen_error - 1);
                
                return __gen_ret_;
            }
        }
        
        /// <summary>
        /// Pushes self and items through the translator and itemid through the unsigned push, in
        /// that order.
        /// </summary>
        public global::NetSocket.Request.auc_itm NetSocketRequestauc_itm(object self, object items, uint itemid)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, items);
                LuaAPI.xlua_pushuint(L, itemid);
                
                // Three arguments: self, items and itemid.
                int __gen_ret = LuaAPI.lua_pcall(L, 3, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // The single result is converted to NetSocket.Request.auc_itm and cast before the
                // stack is truncated.
                global::NetSocket.Request.auc_itm __gen_ret_ = (global::NetSocket.Request.auc_itm)translator.GetObject(L, __gen_error + 1, typeof(global::NetSocket.Request.auc_itm));
                LuaAPI.lua_settop(L, __gen_error - 1);
                
                return __gen_ret_;
            }
        }
        
        /// <summary>
        /// Takes the same arguments as the ItemInfo list method above but asks for a list of
        /// NetSocket.Request.auc_itm instead.
        /// </summary>
        public System.Collections.Generic.List<global::NetSocket.Request.auc_itm> SystemCollectionsGenericList_1NetSocketRequestauc_itm(object self, object itmArr)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, itmArr);
                
                int __gen_ret = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                System.Collections.Generic.List<global::NetSocket.Request.auc_itm> __gen_ret_ = (System.Collections.Generic.List<global::NetSocket.Request.auc_itm>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<global::NetSocket.Request.auc_itm>));
                LuaAPI.lua_settop(L, __gen_error - 1);
                
                return __gen_ret_;
            }
        }
        
        /// <summary>
        /// Both search values are objects pushed through the translator, so strings and other
        /// objects reach Lua in whatever form the translator chooses.
        /// </summary>
        public global::NetSocket.Request.c2s_get_ply_auc_list NetSocketRequestc2s_get_ply_auc_list(object self, object searchObj, object searchStr)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, searchObj);
                translator.PushAny(L, searchStr);
                
                // Three arguments, self, searchObj and searchStr, and one result.
                int __gen_ret = LuaAPI.lua_pcall(L, 3, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                global::NetSocket.Request.c2s_get_ply_auc_list __gen_ret_ = (global::NetSocket.Request.c2s_get_ply_auc_list)translator.GetObject(L, __gen_error + 1, typeof(global::NetSocket.Request.c2s_get_ply_auc_list));
                LuaAPI.lua_settop(L, __gen_error - 1);
                
                return __gen_ret_;
            }
        }
        
        /// <summary>
        /// The largest argument list here: three objects, then a uint, a boolean and a signed int,
        /// all following self.
        /// </summary>
        public System.Collections.Generic.List<cfg_var_base> SystemCollectionsGenericList_1cfg_var_base(object self, object itemname, object sobj, uint camp, bool isSameName, int max_l)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, itemname);
                translator.PushAny(L, sobj);
                LuaAPI.xlua_pushuint(L, camp);
                LuaAPI.lua_pushboolean(L, isSameName);
                LuaAPI.xlua_pushinteger(L, max_l);
                
                // Trace from an empty stack: handler 1, function 2, then self through max_l at 3
                // through 8. The one result ends up at index 2.
                int __gen_ret = LuaAPI.lua_pcall(L, 6, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                System.Collections.Generic.List<cfg_var_base> __gen_ret_ = (System.Collections.Generic.List<cfg_var_base>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<cfg_var_base>));
                LuaAPI.lua_settop(L, __gen_error - 1);
                
                return __gen_ret_;
            }
        }
        
        /// <summary>
        /// Five values, self, a uint, a boolean and two uints, with nothing returned.
        /// </summary>
        public void SystemVoid(object self, uint cid, bool agree, uint id, uint cnt)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, cid);
                LuaAPI.lua_pushboolean(L, agree);
                LuaAPI.xlua_pushuint(L, id);
                LuaAPI.xlua_pushuint(L, cnt);
                
                // nargs 5 matches the five pushes after the function.
                int __gen_ret = LuaAPI.lua_pcall(L, 5, 0, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Same shape as the previous overload but with the boolean third instead of second.
        /// Swapping argument order in either would change which overload a caller binds to.
        /// </summary>
        public void SystemVoid(object self, uint tpid, uint cnt, bool autobuy, uint tarcid)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, tpid);
                LuaAPI.xlua_pushuint(L, cnt);
                LuaAPI.lua_pushboolean(L, autobuy);
                LuaAPI.xlua_pushuint(L, tarcid);
                
                // Five arguments and no results, after which only the handler remains above the
                // earlier stack.
                int __gen_ret = LuaAPI.lua_pcall(L, 5, 0, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
            }
        }
        
        /// <summary>
        /// Self-only call whose result is converted to a list of msg_marry_marryeqp.
        /// </summary>
        public System.Collections.Generic.List<msg_marry_marryeqp> SystemCollectionsGenericList_1msg_marry_marryeqp(object self)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                System.Collections.Generic.List<msg_marry_marryeqp> __gen_ret_ = (System.Collections.Generic.List<msg_marry_marryeqp>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<msg_marry_marryeqp>));
                LuaAPI.lua_settop(L, __gen_error - 1);
                
                return __gen_ret_;
            }
        }
        
        /// <summary>
        /// Self-only call converting its single result to msg_marry_mate.
        /// </summary>
        public msg_marry_mate msg_marry_mate(object self)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                // One argument and one result; the result replaces the function slot at
                // __gen_error + 1.
                int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                msg_marry_mate __gen_ret_ = (msg_marry_mate)translator.GetObject(L, __gen_error + 1, typeof(msg_marry_mate));
                LuaAPI.lua_settop(L, __gen_error - 1);
                
                return __gen_ret_;
            }
        }
        
        /// <summary>
        /// Self-only call whose result is converted to NetSocket.Request.s2c_marry_res.
        /// </summary>
        public NetSocket.Request.s2c_marry_res NetSocketRequests2c_marry_res(object self)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                NetSocket.Request.s2c_marry_res __gen_ret_ = (NetSocket.Request.s2c_marry_res)translator.GetObject(L, __gen_error + 1, typeof(NetSocket.Request.s2c_marry_res));
                LuaAPI.lua_settop(L, __gen_error - 1);
                
                return __gen_ret_;
            }
        }
        
        /// <summary>
        /// Self-only call converting the result to a list of msg_marry_marry_levels.
        /// </summary>
        public System.Collections.Generic.List<msg_marry_marry_levels> SystemCollectionsGenericList_1msg_marry_marry_levels(object self)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // The value is read while the handler is still below it; the following settop
                // clears both the result and the handler.
                System.Collections.Generic.List<msg_marry_marry_levels> __gen_ret_ = (System.Collections.Generic.List<msg_marry_marry_levels>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<msg_marry_marry_levels>));
                LuaAPI.lua_settop(L, __gen_error - 1);
                
                return __gen_ret_;
            }
        }
        
    }
}

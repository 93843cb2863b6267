/*
 * Lets C# code call one Lua function as if it were a typed C# method. Each method here takes the
 * shared lock and pushes the error handler, the referenced Lua function and its arguments onto the
 * Lua stack. It then runs the function in protected mode, converts the single result to the
 * declared C# type and trims the stack back to its starting height. Every method follows that same
 * order of steps and differs only in how many arguments it passes, how each one is pushed and how
 * the result is read. Each method's name spells its return type, so methods with the same return
 * type are told apart only by their parameter lists.
 */
using System;
using System.Collections.Generic;
using XLua;
using System.Collections.Concurrent;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls the wrapped Lua function with self and tpid and returns its one result as
        /// cfg_client_general_clkuseitem. It shows the full sequence that every later method
        /// repeats, so the step comments below apply to all of them.
        /// </summary>
        public cfg_client_general_clkuseitem cfg_client_general_clkuseitem (System.Object self, UInt32 tpid)
        {
            
            // All stack work happens under luaEnv.luaEnvLock because every method on this
            // environment shares one Lua stack, and interleaved pushes would corrupt each other's
            // slots. The lock statement releases the lock even if an exception leaves the block.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                // load_error_func pushes the handler named by errorFuncRef and returns its stack
                // index. So errFunc - 1 is the height before this call and errFunc + 1 is where
                // the function, and later its result, sits. Example: with 4 slots in use, the
                // handler lands at 5, the function at 6, self at 7 and tpid at 8.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                // The function must be pushed before its arguments, because lua_pcall expects the
                // callee directly below them in call order.
                LuaAPI.lua_getref(L, luaReference);
                // PushAny lets self be an object of any C# type; it is always the first Lua
                // argument.
                translator.PushAny(L, self);
                // The push call matches the C# parameter type: xlua_pushuint for UInt32 here,
                // xlua_pushinteger for Int32 in other methods.
                LuaAPI.xlua_pushuint(L, tpid);
                
                // The count 2 includes self as well as tpid, and 1 requests exactly one result.
                // pcall replaces the function and its arguments with that result, so in the
                // example above it sits at slot 6, which is errFunc + 1. Passing errFunc routes a
                // Lua error through the handler.
                int err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                // A nonzero code means the Lua call failed; ThrowExceptionFromError is handed
                // errFunc - 1, the stack height from before the call.
                if (err != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // GetObject reads slot errFunc + 1 and converts it to the requested type; the cast
                // gives the caller that static type.
                cfg_client_general_clkuseitem __gen_ret = (cfg_client_general_clkuseitem)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_clkuseitem));
                // Resetting the top to errFunc - 1 drops the result and the error handler
                // together, leaving the stack as this method found it. The value has already been
                // read into __gen_ret by this point.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Calls the Lua function with self as the only argument and returns the result converted
        /// to a List of UInt32.
        /// </summary>
        public System.Collections.Generic.List<UInt32> SystemCollectionsGenericList_1SystemUInt32 (System.Object self)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                // With one argument the function still sits at errFunc + 1, so the result lands in
                // the same slot as in the multi-argument calls. Example: handler at 5, function at
                // 6, self at 7, result at 6.
                int err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The list is produced by GetObject for the List<UInt32> type rather than read
                // element by element here.
                System.Collections.Generic.List<UInt32> __gen_ret = (System.Collections.Generic.List<UInt32>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<UInt32>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Passes self, id and line, and reads the one result directly off the stack as a UInt32.
        /// </summary>
        public UInt32 SystemUInt32 (System.Object self, UInt32 id, UInt32 line)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, id);
                LuaAPI.xlua_pushuint(L, line);
                
                // Three Lua arguments in push order: self, id, line. Swapping the two pushes above
                // would swap id and line as the Lua function sees them.
                int err = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (err != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // A primitive result is read with xlua_touint instead of translator.GetObject, so
                // no cast is needed.
                UInt32 __gen_ret = LuaAPI.xlua_touint(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Calls the Lua function with self and monid and returns the result as
        /// cfg_client_general_kfAutoKillMon.
        /// </summary>
        public cfg_client_general_kfAutoKillMon cfg_client_general_kfAutoKillMon (System.Object self, UInt32 monid)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // monid is UInt32, so it goes through xlua_pushuint like tpid in the first method.
                LuaAPI.xlua_pushuint(L, monid);
                
                int err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (err != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_client_general_kfAutoKillMon __gen_ret = (cfg_client_general_kfAutoKillMon)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_kfAutoKillMon));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Passes self and type and returns cfg_client_general_tp.
        /// </summary>
        public cfg_client_general_tp cfg_client_general_tp (System.Object self, System.Object type)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // type is a System.Object here rather than a number, so it goes through PushAny,
                // and its Lua form depends on its runtime type.
                translator.PushAny(L, type);
                
                int err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (err != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_client_general_tp __gen_ret = (cfg_client_general_tp)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_tp));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Passes self and a signed ltpid and returns cfg_client_general_openpkmode_lvl.
        /// </summary>
        public cfg_client_general_openpkmode_lvl cfg_client_general_openpkmode_lvl (System.Object self, Int32 ltpid)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // ltpid is Int32 here, so it uses xlua_pushinteger, whereas the
                // cfg_client_general_lvl method below takes a UInt32 ltpid and uses xlua_pushuint.
                LuaAPI.xlua_pushinteger(L, ltpid);
                
                int err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (err != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_client_general_openpkmode_lvl __gen_ret = (cfg_client_general_openpkmode_lvl)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_openpkmode_lvl));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Passes self, name and val and returns the Lua result as a double.
        /// </summary>
        public double SystemDouble (System.Object self, System.Object name, Int32 val)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, name);
                // Push order sets the Lua parameter order: self, then name as any object, then val
                // as an integer.
                LuaAPI.xlua_pushinteger(L, val);
                
                int err = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (err != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_tonumber reads the result as a double directly from errFunc + 1; the
                // translator is not involved.
                double __gen_ret = LuaAPI.lua_tonumber(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Passes self, att and grade and returns the result as an Int32.
        /// </summary>
        public Int32 SystemInt32 (System.Object self, Int32 att, Int32 grade)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, att);
                LuaAPI.xlua_pushinteger(L, grade);
                
                int err = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (err != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // xlua_tointeger reads the result slot as Int32, mirroring xlua_pushinteger on the
                // way in.
                Int32 __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Calls the Lua function with only self and returns a List of cfg_client_general_combpt
        /// built by the translator.
        /// </summary>
        public System.Collections.Generic.List<cfg_client_general_combpt> SystemCollectionsGenericList_1cfg_client_general_combpt (System.Object self)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                // One argument, one result, as in the other self-only calls.
                int err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<cfg_client_general_combpt> __gen_ret = (System.Collections.Generic.List<cfg_client_general_combpt>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_combpt>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Passes self and id and returns cfg_client_general_open.
        /// </summary>
        public cfg_client_general_open cfg_client_general_open (System.Object self, System.Object id)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // id is a System.Object, pushed with PushAny like type in cfg_client_general_tp.
                translator.PushAny(L, id);
                
                int err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (err != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_client_general_open __gen_ret = (cfg_client_general_open)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_open));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Calls with only self and returns a List of cfg_client_general_openui.
        /// </summary>
        public System.Collections.Generic.List<cfg_client_general_openui> SystemCollectionsGenericList_1cfg_client_general_openui (System.Object self)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Conversion into the list type happens inside GetObject; this method only casts
                // the returned object.
                System.Collections.Generic.List<cfg_client_general_openui> __gen_ret = (System.Collections.Generic.List<cfg_client_general_openui>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_openui>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Shares its name and return type with the three-argument SystemUInt32 above. C# chooses
        /// between the two by parameter list; this one takes self and an object name.
        /// </summary>
        public UInt32 SystemUInt32 (System.Object self, System.Object name)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, name);
                
                // Two arguments here against three in the other overload; the count passed to
                // lua_pcall must match the number of values pushed after the function.
                int err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (err != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result is read with xlua_touint, as in the other SystemUInt32 overload.
                UInt32 __gen_ret = LuaAPI.xlua_touint(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Passes self, camp and lvl and returns cfg_client_general_wm.
        /// </summary>
        public cfg_client_general_wm cfg_client_general_wm (System.Object self, Int32 camp, Int32 lvl)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, camp);
                // camp is pushed before lvl, so the Lua function receives them in that order after
                // self.
                LuaAPI.xlua_pushinteger(L, lvl);
                
                int err = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (err != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_client_general_wm __gen_ret = (cfg_client_general_wm)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_wm));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Passes self and num and returns a List of cfg_client_general_lvl.
        /// </summary>
        public System.Collections.Generic.List<cfg_client_general_lvl> SystemCollectionsGenericList_1cfg_client_general_lvl (System.Object self, Int32 num)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, num);
                
                int err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (err != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // GetObject is asked for the List<cfg_client_general_lvl> type at errFunc + 1,
                // then the stack is trimmed below.
                System.Collections.Generic.List<cfg_client_general_lvl> __gen_ret = (System.Collections.Generic.List<cfg_client_general_lvl>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_lvl>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// One of two List&lt;Int32&gt; overloads; this one passes self, num and lvl_index, while
        /// the one further down passes self and a single id.
        /// </summary>
        public System.Collections.Generic.List<Int32> SystemCollectionsGenericList_1SystemInt32 (System.Object self, Int32 num, Int32 lvl_index)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, num);
                LuaAPI.xlua_pushinteger(L, lvl_index);
                
                // Three arguments: self, num, lvl_index.
                int err = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (err != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<Int32> __gen_ret = (System.Collections.Generic.List<Int32>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Int32>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Passes self and an unsigned ltpid and returns cfg_client_general_lvl.
        /// </summary>
        public cfg_client_general_lvl cfg_client_general_lvl (System.Object self, UInt32 ltpid)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // UInt32 ltpid goes through xlua_pushuint, in contrast to the Int32 ltpid in
                // cfg_client_general_openpkmode_lvl.
                LuaAPI.xlua_pushuint(L, ltpid);
                
                int err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (err != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_client_general_lvl __gen_ret = (cfg_client_general_lvl)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_lvl));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// UInt32 overload of cfg_client_general_level. A call with a uint argument binds here,
        /// while a plain int literal binds to the Int32 overload that follows.
        /// </summary>
        public cfg_client_general_level cfg_client_general_level (System.Object self, UInt32 tpid)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // The only difference from the next overload is this push: xlua_pushuint instead
                // of xlua_pushinteger.
                LuaAPI.xlua_pushuint(L, tpid);
                
                int err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (err != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_client_general_level __gen_ret = (cfg_client_general_level)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_level));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Int32 overload of cfg_client_general_level; apart from how tpid is pushed, it is the
        /// same as the one above.
        /// </summary>
        public cfg_client_general_level cfg_client_general_level (System.Object self, Int32 tpid)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, tpid);
                
                int err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (err != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_client_general_level __gen_ret = (cfg_client_general_level)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_level));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Passes self, tpid and diffid and returns cfg_client_general_level_diff.
        /// </summary>
        public cfg_client_general_level_diff cfg_client_general_level_diff (System.Object self, Int32 tpid, Int32 diffid)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, tpid);
                LuaAPI.xlua_pushinteger(L, diffid);
                
                // Three arguments: self, tpid, then diffid.
                int err = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (err != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_client_general_level_diff __gen_ret = (cfg_client_general_level_diff)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_level_diff));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Passes self, tpid and diff and returns the result converted to Cross.Variant.
        /// </summary>
        public Cross.Variant CrossVariant (System.Object self, Int32 tpid, Int32 diff)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, tpid);
                LuaAPI.xlua_pushinteger(L, diff);
                
                int err = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (err != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The conversion target is typeof(Cross.Variant); the cast then gives the declared
                // return type.
                Cross.Variant __gen_ret = (Cross.Variant)translator.GetObject(L, errFunc + 1, typeof(Cross.Variant));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Passes self and an unsigned mapid and returns cfg_client_general_mapLimit.
        /// </summary>
        public cfg_client_general_mapLimit cfg_client_general_mapLimit (System.Object self, UInt32 mapid)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, mapid);
                
                int err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (err != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_client_general_mapLimit __gen_ret = (cfg_client_general_mapLimit)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_mapLimit));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Passes self and id and returns cfg_client_general_auto.
        /// </summary>
        public cfg_client_general_auto cfg_client_general_auto (System.Object self, Int32 id)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, id);
                
                int err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (err != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_client_general_auto __gen_ret = (cfg_client_general_auto)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_auto));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Passes self and a signed mapid and returns cfg_client_general_map. The mapid here is
        /// Int32 and pushed with xlua_pushinteger, unlike the UInt32 mapid of
        /// cfg_client_general_mapLimit.
        /// </summary>
        public cfg_client_general_map cfg_client_general_map (System.Object self, Int32 mapid)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, mapid);
                
                int err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (err != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_client_general_map __gen_ret = (cfg_client_general_map)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_map));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Second List&lt;Int32&gt; overload, taking only self and id; it differs from the earlier
        /// one by the parameter list alone.
        /// </summary>
        public System.Collections.Generic.List<Int32> SystemCollectionsGenericList_1SystemInt32 (System.Object self, Int32 id)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, id);
                
                // Argument count 2 here against 3 in the num/lvl_index overload.
                int err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (err != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<Int32> __gen_ret = (System.Collections.Generic.List<Int32>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Int32>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Calls with only self and returns cfg_client_general_ColorSet.
        /// </summary>
        public cfg_client_general_ColorSet cfg_client_general_ColorSet (System.Object self)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_client_general_ColorSet __gen_ret = (cfg_client_general_ColorSet)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_ColorSet));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Calls with only self and returns cfg_client_general_misTrackShowLevel, following the
        /// same single-argument sequence as cfg_client_general_ColorSet.
        /// </summary>
        public cfg_client_general_misTrackShowLevel cfg_client_general_misTrackShowLevel (System.Object self)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_client_general_misTrackShowLevel __gen_ret = (cfg_client_general_misTrackShowLevel)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_misTrackShowLevel));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Passes self, bkid and index and returns a List of cfg_client_general_id.
        /// </summary>
        public System.Collections.Generic.List<cfg_client_general_id> SystemCollectionsGenericList_1cfg_client_general_id (System.Object self, Int32 bkid, Int32 index)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, bkid);
                LuaAPI.xlua_pushinteger(L, index);
                
                // Three arguments: self, bkid, index.
                int err = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (err != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<cfg_client_general_id> __gen_ret = (System.Collections.Generic.List<cfg_client_general_id>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_id>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        /// <summary>
        /// Calls with only self and returns a List of cfg_client_general_link.
        /// </summary>
        public System.Collections.Generic.List<cfg_client_general_link> SystemCollectionsGenericList_1cfg_client_general_link (System.Object self)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<cfg_client_general_link> __gen_ret = (System.Collections.Generic.List<cfg_client_general_link>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_link>));
                // As in every method, the stack is cut back to errFunc - 1 before returning, so
                // the next call under the lock starts from the same height.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            
        }
        
        
        
    }
}

/*
 * Each method calls one Lua function held by this bridge through luaReference and turns that
 * function's single return value into a C# value. Every call takes the same path under
 * luaEnv.luaEnvLock. It pushes the message handler from errorFuncRef, then the function, then self
 * and any extra arguments (an object type, an int or a uint key). It then runs lua_pcall and hands
 * any Lua error to luaEnv.ThrowExceptionFromError. Finally it reads the result just above the
 * handler and cuts the stack back to its height on entry. Methods differ only in their argument
 * lists and return types. All but SystemInt32 convert the result through translator.GetObject and
 * a cast.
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
        /// Calls the referenced Lua function with self as its only argument and returns its one
        /// result as cfg_general_rankact_dict. The steps below set the stack layout that every
        /// other method here repeats.
        /// </summary>
        public cfg_general_rankact_dict cfg_general_rankact_dict(System.Object self)
        {
            // The whole push, call, read and reset sequence stays inside the lock, because every
            // method works on the one shared state L. Two threads pushing at once would shift each
            // other's stack indices and read the wrong slot.
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            // The code treats errFunc as the stack slot of the message handler: the function goes
            // at errFunc + 1 and the arguments above it. For example, with 3 values already on the
            // stack, the handler is at 4, the function at 5 and self at 6.
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            // The function is fetched only after the handler is pushed. lua_pcall needs the
            // function directly below its arguments, and the handler index passed to it must stay
            // fixed beneath both.
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
// PushAny picks the Lua form from self's runtime type; self becomes the Lua function's first
// parameter.
translator.PushAny(L, self);
            
            // The argument count 1 + 0 covers self alone, and exactly one result is requested, so
            // Lua drops extra returns or pads with nil. On success the function and self are
            // removed and the single value lands at errFunc + 1, which is slot 5 in the example.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1 + 0, 1 + 0, errFunc);
            // A nonzero status means the Lua side raised an error, and errFunc - 1, the stack
            // height before this call, goes to ThrowExceptionFromError. On success the result at
            // errFunc + 1 is converted by GetObject and cast; the cast throws InvalidCastException
            // if GetObject yields an object of another type.
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);cfg_general_rankact_dict __gen_ret = (cfg_general_rankact_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_general_rankact_dict));
            // Setting the top to errFunc - 1 drops both the result and the handler, restoring the
            // height on entry (3 in the example). Without this, each call would leave two slots
            // behind and later indices would drift.
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same single-argument path as cfg_general_rankact_dict, with the result cast to
        /// cfg_general_csract_dict.
        /// </summary>
        public cfg_general_csract_dict cfg_general_csract_dict(System.Object self)
        {
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, self);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1 + 0, 1 + 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);cfg_general_csract_dict __gen_ret = (cfg_general_csract_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_general_csract_dict));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with self and an integer id and returns the result as
        /// cfg_general_ybract.
        /// </summary>
        public cfg_general_ybract cfg_general_ybract(System.Object self, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            // id is pushed after self so that it arrives as the second Lua parameter; swapping the
            // two pushes would swap the parameters.
            LuaAPI.xlua_pushinteger(L, id);
            
            // The argument count is 2 + 0, for self and id. With 3 values on entry, the handler is
            // at 4, the function at 5, self at 6 and id at 7. After the call the one result
            // replaces slots 5 to 7 and sits at slot 5.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2 + 0, 1 + 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);cfg_general_ybract __gen_ret = (cfg_general_ybract)translator.GetObject(L, errFunc + 1, typeof(cfg_general_ybract));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument call (self, id) returning cfg_general_awdact, with the same stack handling
        /// as cfg_general_ybract.
        /// </summary>
        public cfg_general_awdact cfg_general_awdact(System.Object self, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            LuaAPI.xlua_pushinteger(L, id);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2 + 0, 1 + 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);cfg_general_awdact __gen_ret = (cfg_general_awdact)translator.GetObject(L, errFunc + 1, typeof(cfg_general_awdact));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument call (self, id) whose result is cast to cfg_general_rankact.
        /// </summary>
        public cfg_general_rankact cfg_general_rankact(System.Object self, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            LuaAPI.xlua_pushinteger(L, id);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2 + 0, 1 + 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);cfg_general_rankact __gen_ret = (cfg_general_rankact)translator.GetObject(L, errFunc + 1, typeof(cfg_general_rankact));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument call (self, id) whose result is cast to cfg_general_csract.
        /// </summary>
        public cfg_general_csract cfg_general_csract(System.Object self, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            LuaAPI.xlua_pushinteger(L, id);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2 + 0, 1 + 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);cfg_general_csract __gen_ret = (cfg_general_csract)translator.GetObject(L, errFunc + 1, typeof(cfg_general_csract));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument call (self, id) whose result is cast to cfg_general_festact.
        /// </summary>
        public cfg_general_festact cfg_general_festact(System.Object self, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            LuaAPI.xlua_pushinteger(L, id);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2 + 0, 1 + 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);cfg_general_festact __gen_ret = (cfg_general_festact)translator.GetObject(L, errFunc + 1, typeof(cfg_general_festact));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument call (self, id) whose result is cast to cfg_general_shoppingact.
        /// </summary>
        public cfg_general_shoppingact cfg_general_shoppingact(System.Object self, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            LuaAPI.xlua_pushinteger(L, id);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2 + 0, 1 + 0, errFunc);
            // Any status other than zero stops before the conversion; errFunc - 1 again marks the
            // entry height.
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);cfg_general_shoppingact __gen_ret = (cfg_general_shoppingact)translator.GetObject(L, errFunc + 1, typeof(cfg_general_shoppingact));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three-argument form: self, then the object type, then the integer id, with the result
        /// cast to cfg_tmchk.
        /// </summary>
        public cfg_tmchk cfg_tmchk(System.Object self, System.Object type, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, self);
            // type goes through PushAny like self, so its Lua form depends on its runtime C# type.
            // It must be pushed between self and id to keep the parameter order.
            translator.PushAny(L, type);
            
            LuaAPI.xlua_pushinteger(L, id);
            
            // The argument count is 3 + 0. With 3 values on entry, the handler is at 4, the
            // function at 5, self at 6, type at 7 and id at 8. After the call the single result is
            // at 5.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3 + 0, 1 + 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);cfg_tmchk __gen_ret = (cfg_tmchk)translator.GetObject(L, errFunc + 1, typeof(cfg_tmchk));
            // Dropping to errFunc - 1 removes the handler and the result together, whatever the
            // argument count was.
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes the same three arguments as cfg_tmchk but returns a plain int instead of an
        /// object.
        /// </summary>
        public  int SystemInt32(System.Object self, System.Object type, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, self);
            translator.PushAny(L, type);
            
            LuaAPI.xlua_pushinteger(L, id);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3 + 0, 1 + 0, errFunc);
            // The result at errFunc + 1 is read with xlua_tointeger rather than
            // translator.GetObject, so no cast takes place.
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three-argument call (self, type, id) whose result is cast to
        /// cfg_general_awdact_target_dict.
        /// </summary>
        public cfg_general_awdact_target_dict cfg_general_awdact_target_dict(System.Object self, System.Object type, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, self);
            translator.PushAny(L, type);
            
            LuaAPI.xlua_pushinteger(L, id);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3 + 0, 1 + 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);cfg_general_awdact_target_dict __gen_ret = (cfg_general_awdact_target_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_general_awdact_target_dict));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three-argument call (self, type, id) whose result is cast to cfg_general_target_dict.
        /// </summary>
        public cfg_general_target_dict cfg_general_target_dict(System.Object self, System.Object type, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, self);
            translator.PushAny(L, type);
            
            LuaAPI.xlua_pushinteger(L, id);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3 + 0, 1 + 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);cfg_general_target_dict __gen_ret = (cfg_general_target_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_general_target_dict));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three-argument call (self, type, id) whose result GetObject converts for the type
        /// List&lt;cfg_general_finawds&gt;, then casts.
        /// </summary>
        public System.Collections.Generic.List<cfg_general_finawds> SystemCollectionsGenericList_1cfg_general_finawds(System.Object self, System.Object type, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, self);
            translator.PushAny(L, type);
            
            LuaAPI.xlua_pushinteger(L, id);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3 + 0, 1 + 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);System.Collections.Generic.List<cfg_general_finawds> __gen_ret = (System.Collections.Generic.List<cfg_general_finawds>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_general_finawds>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three-argument call (self, type, id) whose result GetObject converts for the type
        /// List&lt;cfg_general_encourage_awd&gt;.
        /// </summary>
        public System.Collections.Generic.List<cfg_general_encourage_awd> SystemCollectionsGenericList_1cfg_general_encourage_awd(System.Object self, System.Object type, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, self);
            translator.PushAny(L, type);
            
            LuaAPI.xlua_pushinteger(L, id);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3 + 0, 1 + 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);System.Collections.Generic.List<cfg_general_encourage_awd> __gen_ret = (System.Collections.Generic.List<cfg_general_encourage_awd>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_general_encourage_awd>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single-argument call with self only, returning a List&lt;cfg_general_signin_awd&gt;; its
        /// stack layout matches cfg_general_rankact_dict.
        /// </summary>
        public System.Collections.Generic.List<cfg_general_signin_awd> SystemCollectionsGenericList_1cfg_general_signin_awd(System.Object self)
        {
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, self);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1 + 0, 1 + 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);System.Collections.Generic.List<cfg_general_signin_awd> __gen_ret = (System.Collections.Generic.List<cfg_general_signin_awd>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_general_signin_awd>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three-argument call (self, type, id) whose result is cast to DBActConf.
        /// </summary>
        public DBActConf DBActConf(System.Object self, System.Object type, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, self);
            translator.PushAny(L, type);
            
            LuaAPI.xlua_pushinteger(L, id);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3 + 0, 1 + 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);DBActConf __gen_ret = (DBActConf)translator.GetObject(L, errFunc + 1, typeof(DBActConf));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument call (self, id) whose result is cast to cfg_general_once_awd.
        /// </summary>
        public cfg_general_once_awd cfg_general_once_awd(System.Object self, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            LuaAPI.xlua_pushinteger(L, id);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2 + 0, 1 + 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);cfg_general_once_awd __gen_ret = (cfg_general_once_awd)translator.GetObject(L, errFunc + 1, typeof(cfg_general_once_awd));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        /// <summary>
        /// Two-argument call whose integer parameter is named index; it is pushed in id's place,
        /// second after self.
        /// </summary>
        public cfg_general_active_hole cfg_general_active_hole(System.Object self, int index)
        {
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            LuaAPI.xlua_pushinteger(L, index);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2 + 0, 1 + 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);cfg_general_active_hole __gen_ret = (cfg_general_active_hole)translator.GetObject(L, errFunc + 1, typeof(cfg_general_active_hole));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single-argument call with self only, returning cfg_general_mount.
        /// </summary>
        public cfg_general_mount cfg_general_mount(System.Object self)
        {
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, self);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1 + 0, 1 + 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);cfg_general_mount __gen_ret = (cfg_general_mount)translator.GetObject(L, errFunc + 1, typeof(cfg_general_mount));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single-argument call with self only, returning cfg_si_dict.
        /// </summary>
        public cfg_si_dict cfg_si_dict(System.Object self)
        {
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, self);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1 + 0, 1 + 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);cfg_si_dict __gen_ret = (cfg_si_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_si_dict));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single-argument call with self only, returning cfg_general_room_dict.
        /// </summary>
        public cfg_general_room_dict cfg_general_room_dict(System.Object self)
        {
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, self);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1 + 0, 1 + 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);cfg_general_room_dict __gen_ret = (cfg_general_room_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_general_room_dict));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single-argument call with self only, returning cfg_general_uplvlinvest.
        /// </summary>
        public cfg_general_uplvlinvest cfg_general_uplvlinvest(System.Object self)
        {
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, self);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1 + 0, 1 + 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);cfg_general_uplvlinvest __gen_ret = (cfg_general_uplvlinvest)translator.GetObject(L, errFunc + 1, typeof(cfg_general_uplvlinvest));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single-argument call with self only, returning a List&lt;cfg_general_arena_cwin_awd&gt;.
        /// </summary>
        public System.Collections.Generic.List<cfg_general_arena_cwin_awd> SystemCollectionsGenericList_1cfg_general_arena_cwin_awd(System.Object self)
        {
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, self);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1 + 0, 1 + 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);System.Collections.Generic.List<cfg_general_arena_cwin_awd> __gen_ret = (System.Collections.Generic.List<cfg_general_arena_cwin_awd>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_general_arena_cwin_awd>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single-argument call with self only, returning cfg_general_arena_grade_awd_dict.
        /// </summary>
        public cfg_general_arena_grade_awd_dict cfg_general_arena_grade_awd_dict(System.Object self)
        {
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, self);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1 + 0, 1 + 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);cfg_general_arena_grade_awd_dict __gen_ret = (cfg_general_arena_grade_awd_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_general_arena_grade_awd_dict));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument call whose second argument, tp, is an unsigned key; the result is cast to
        /// cfg_general_level_share.
        /// </summary>
        public cfg_general_level_share cfg_general_level_share(System.Object self, uint tp)
        {
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            // The uint key is pushed with xlua_pushuint, which matches its unsigned type. A tp
            // such as 3000000000 is valid here even though it is above int.MaxValue.
            LuaAPI.xlua_pushuint(L, tp);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2 + 0, 1 + 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);cfg_general_level_share __gen_ret = (cfg_general_level_share)translator.GetObject(L, errFunc + 1, typeof(cfg_general_level_share));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single-argument call with self only, returning cfg_general_ofl_exp_dict.
        /// </summary>
        public cfg_general_ofl_exp_dict cfg_general_ofl_exp_dict(System.Object self)
        {
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, self);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1 + 0, 1 + 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);cfg_general_ofl_exp_dict __gen_ret = (cfg_general_ofl_exp_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_general_ofl_exp_dict));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single-argument call with self only, returning cfg_general_education_dict.
        /// </summary>
        public cfg_general_education_dict cfg_general_education_dict(System.Object self)
        {
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, self);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1 + 0, 1 + 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);cfg_general_education_dict __gen_ret = (cfg_general_education_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_general_education_dict));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument call with an unsigned id pushed by xlua_pushuint; the result is cast to
        /// cfg_general_education.
        /// </summary>
        public cfg_general_education cfg_general_education(System.Object self, uint id)
        {
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            LuaAPI.xlua_pushuint(L, id);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2 + 0, 1 + 0, errFunc);
            // On error the result slot is never read; the top passed on is still errFunc - 1.
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);cfg_general_education __gen_ret = (cfg_general_education)translator.GetObject(L, errFunc + 1, typeof(cfg_general_education));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument call whose integer parameter is lvl; it is pushed second, after self, and
        /// the result is cast to cfg_general_pet_breeder.
        /// </summary>
        public cfg_general_pet_breeder cfg_general_pet_breeder(System.Object self, int lvl)
        {
            lock (luaEnv.luaEnvLock)
            {
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            LuaAPI.xlua_pushinteger(L, lvl);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2 + 0, 1 + 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);cfg_general_pet_breeder __gen_ret = (cfg_general_pet_breeder)translator.GetObject(L, errFunc + 1, typeof(cfg_general_pet_breeder));
            // The reset runs before the return, so the converted value must already be held in a
            // C# local by this point.
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
    }
}

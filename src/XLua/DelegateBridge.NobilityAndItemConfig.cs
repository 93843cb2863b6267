/*
 * Each method calls one Lua function, held through luaReference, and converts its single result
 * back into a typed C# value. Every method follows the same sequence under luaEnv.luaEnvLock. It
 * pushes the error handler, then the function, then self and any further arguments. It then runs
 * lua_pcall expecting one result, converts that result, and resets the stack top to where it stood
 * on entry. The handler's stack slot, errFunc, anchors every other index: the result is read at
 * errFunc + 1 and the stack is restored to errFunc - 1. The methods differ only in how many
 * arguments they push, how each argument is pushed, and how the result is converted.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the referenced Lua function with self as its only argument. The value it returns
        /// is converted through the translator into cfg_general_line_ex_dict.
        /// </summary>
        public cfg_general_line_ex_dict cfg_general_line_ex_dict(object self)
        {
        	// The lock serialises use of the shared Lua state L across threads. The stack indices
        	// computed below stay valid only if no other thread pushes or pops between the pcall
        	// and the settop. Monitor locks are reentrant, so a Lua callback on the same thread
        	// that enters another bridge method does not block on this lock.
        	lock (luaEnv.luaEnvLock)
            {
            
            IntPtr L = luaEnv.L;
            // load_error_func pushes the handler stored under errorFuncRef, and the returned value
            // is used as that handler's stack index. Example: with 5 values already on the stack
            // on entry, errFunc is 6, the Lua function lands at 7 and self at 8.
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            // The function has to sit directly above the handler and below its arguments.
            // lua_pcall takes the function from just beneath the nargs topmost values, so
            // reordering these pushes would call the wrong value.
            LuaAPI.lua_getref(L, luaReference); 
            // PushAny picks the Lua representation from the runtime type of self, so one method
            // serves any kind of caller object.
            translator.PushAny(L, self);
            
            // nargs is 1 for self alone and nresults is 1. On success the function and its
            // argument are replaced by exactly one value at errFunc + 1. Passing errFunc makes
            // lua_pcall run that handler when the Lua code raises an error.
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            // A non-zero status means the Lua call failed. ThrowExceptionFromError receives
            // errFunc - 1, the same stack height that the success path restores below.
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                // This line is not governed by the if above despite its indentation; it runs
                // whenever the status was 0. With the example stack, the result is read from index
                // 7. The cast requires GetObject to hand back an instance of the requested type.
                cfg_general_line_ex_dict __gen_ret = (cfg_general_line_ex_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_general_line_ex_dict));
            // Setting the top to errFunc - 1 removes the handler and the result in one step,
            // returning the stack to its height on entry (5 in the example). Without it, every
            // call would leave two extra slots on the shared stack.
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same single-argument shape as cfg_general_line_ex_dict; only the type passed to
        /// GetObject and the cast differ.
        /// </summary>
        public cfg_general_new_flvl cfg_general_new_flvl(object self)
        {
        	lock (luaEnv.luaEnvLock)
            {
            
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference); 
            translator.PushAny(L, self);
            
            // One argument, one result. The stack layout and the restore height match the method
            // above exactly.
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_general_new_flvl __gen_ret = (cfg_general_new_flvl)translator.GetObject(L, errFunc + 1, typeof(cfg_general_new_flvl));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and two unsigned values and reads a number back, so nargs is 3. The Lua
        /// function receives self, carr and lvl in push order.
        /// </summary>
        public int SystemInt32(object self, uint carr, uint lvl)
        {
        	lock (luaEnv.luaEnvLock)
            {
            
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference); 
            translator.PushAny(L, self);
            // Push order is the parameter order inside Lua; swapping these two pushes would swap
            // carr and lvl for the Lua function without any error.
            LuaAPI.xlua_pushuint(L, carr);
                LuaAPI.xlua_pushuint(L, lvl);
                
            // With errFunc at 6, self sits at 8, carr at 9 and lvl at 10. After the call, the
            // single result replaces all of them at 7.
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The return type is int, so the result is read directly as a Lua integer instead
                // of going through the translator.
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single-argument call returning cfg_general_nobility_skill_dict. The stack handling
        /// matches the first method of this class.
        /// </summary>
        public cfg_general_nobility_skill_dict cfg_general_nobility_skill_dict(object self)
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
                cfg_general_nobility_skill_dict __gen_ret = (cfg_general_nobility_skill_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_general_nobility_skill_dict));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes self and carr, so nargs is 2. The result is converted into a List of
        /// cfg_general_nobility_skill by passing the constructed generic type to GetObject.
        /// </summary>
        public System.Collections.Generic.List<cfg_general_nobility_skill> SystemCollectionsGenericList_1cfg_general_nobility_skill(object self, uint carr)
        {
        	lock (luaEnv.luaEnvLock)
            {
            
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference); 
            translator.PushAny(L, self);
            LuaAPI.xlua_pushuint(L, carr);
                
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The Type handed to GetObject and the cast name the same list type. If they
                // differed, a successful Lua call could still end in an invalid cast here.
                System.Collections.Generic.List<cfg_general_nobility_skill> __gen_ret = (System.Collections.Generic.List<cfg_general_nobility_skill>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_general_nobility_skill>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Overload taking three uints. C# picks between this and the next overload by the static
        /// type of the fourth argument: uint here, bool there. Both invoke the same luaReference
        /// with four arguments.
        /// </summary>
        public Cross.Variant CrossVariant(object self, uint noblvl, uint carr, uint sublvl)
        {
        	lock (luaEnv.luaEnvLock)
            {
            
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference); 
            translator.PushAny(L, self);
            LuaAPI.xlua_pushuint(L, noblvl);
                LuaAPI.xlua_pushuint(L, carr);
                LuaAPI.xlua_pushuint(L, sublvl);
                
            // nargs is 4: self, noblvl, carr and sublvl, occupying errFunc + 2 through errFunc +
            // 5.
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                Cross.Variant __gen_ret = (Cross.Variant)translator.GetObject(L, errFunc + 1, typeof(Cross.Variant));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Differs from the previous overload only in its fourth argument. lua_pushboolean makes
        /// that argument reach Lua as a boolean rather than a number. A call with an integer
        /// literal there binds to the uint overload, because int does not convert to bool.
        /// </summary>
        public Cross.Variant CrossVariant(object self, uint nobbreaklvl, uint carr, bool onlyRead)
        {
        	lock (luaEnv.luaEnvLock)
            {
            
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference); 
            translator.PushAny(L, self);
            LuaAPI.xlua_pushuint(L, nobbreaklvl);
                LuaAPI.xlua_pushuint(L, carr);
                // The boolean fills the last argument slot, errFunc + 5 (11 when errFunc is 6).
                LuaAPI.lua_pushboolean(L, onlyRead);
                
            // Still four arguments, so the count passed to lua_pcall is the same as in the uint
            // overload even though the last value's Lua type differs.
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                Cross.Variant __gen_ret = (Cross.Variant)translator.GetObject(L, errFunc + 1, typeof(Cross.Variant));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        
        /// <summary>
        /// Single-argument call returning cfg_general_nobility_break_dict; nargs is 1.
        /// </summary>
        public cfg_general_nobility_break_dict cfg_general_nobility_break_dict(object self)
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
                cfg_general_nobility_break_dict __gen_ret = (cfg_general_nobility_break_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_general_nobility_break_dict));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes the same three uint parameters as the first CrossVariant overload and pushes them
        /// in the same order. It converts the result into a Dictionary from uint to uint instead.
        /// </summary>
        public System.Collections.Generic.Dictionary<uint, uint> SystemCollectionsGenericDictionary_2SystemUInt32SystemUInt32(object self, uint noblvl, uint carr, uint sublvl)
        {
        	lock (luaEnv.luaEnvLock)
            {
            
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference); 
            translator.PushAny(L, self);
            LuaAPI.xlua_pushuint(L, noblvl);
                LuaAPI.xlua_pushuint(L, carr);
                LuaAPI.xlua_pushuint(L, sublvl);
                
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Turning the Lua value into the dictionary is left entirely to the translator;
                // this method only names the target type.
                System.Collections.Generic.Dictionary<uint, uint> __gen_ret = (System.Collections.Generic.Dictionary<uint, uint>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<uint, uint>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        
        /// <summary>
        /// itemid is a signed int, so it is pushed with xlua_pushinteger rather than xlua_pushuint.
        /// nargs is 2.
        /// </summary>
        public cfg_general_dmispt_itm_conf cfg_general_dmispt_itm_conf(object self, int itemid)
        {
        	lock (luaEnv.luaEnvLock)
            {
            
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference); 
            translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, itemid);
                
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_general_dmispt_itm_conf __gen_ret = (cfg_general_dmispt_itm_conf)translator.GetObject(L, errFunc + 1, typeof(cfg_general_dmispt_itm_conf));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same two-argument pattern with a signed int key, returning cfg_general_yb_give_yb.
        /// </summary>
        public cfg_general_yb_give_yb cfg_general_yb_give_yb(object self, int yb)
        {
        	lock (luaEnv.luaEnvLock)
            {
            
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference); 
            translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, yb);
                
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_general_yb_give_yb __gen_ret = (cfg_general_yb_give_yb)translator.GetObject(L, errFunc + 1, typeof(cfg_general_yb_give_yb));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes self and the signed itemid. The result is converted to
        /// cfg_general_yb_change_item.
        /// </summary>
        public cfg_general_yb_change_item cfg_general_yb_change_item(object self, int itemid)
        {
        	lock (luaEnv.luaEnvLock)
            {
            
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference); 
            translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, itemid);
                
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_general_yb_change_item __gen_ret = (cfg_general_yb_change_item)translator.GetObject(L, errFunc + 1, typeof(cfg_general_yb_change_item));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// tpid is pushed as an unsigned value after self, giving nargs 2 and a single cfg_var_base
        /// result at errFunc + 1.
        /// </summary>
        public cfg_var_base cfg_var_base(object self, uint tpid)
        {
        	lock (luaEnv.luaEnvLock)
            {
            
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference); 
            translator.PushAny(L, self);
            LuaAPI.xlua_pushuint(L, tpid);
                
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_var_base __gen_ret = (cfg_var_base)translator.GetObject(L, errFunc + 1, typeof(cfg_var_base));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Unsigned id after self. The result is converted to cfg_item_ex_att_grp.
        /// </summary>
        public cfg_item_ex_att_grp cfg_item_ex_att_grp(object self, uint id)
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
                cfg_item_ex_att_grp __gen_ret = (cfg_item_ex_att_grp)translator.GetObject(L, errFunc + 1, typeof(cfg_item_ex_att_grp));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single-argument call whose result becomes a List of cfg_var_base. No key is passed, so
        /// the Lua function sees only self.
        /// </summary>
        public System.Collections.Generic.List<cfg_var_base> SystemCollectionsGenericList_1cfg_var_base(object self)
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
                System.Collections.Generic.List<cfg_var_base> __gen_ret = (System.Collections.Generic.List<cfg_var_base>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_var_base>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Unsigned tpid after self, returning cfg_item_itm_merge_grp through the translator.
        /// </summary>
        public cfg_item_itm_merge_grp cfg_item_itm_merge_grp(object self, uint tpid)
        {
        	lock (luaEnv.luaEnvLock)
            {
            
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference); 
            translator.PushAny(L, self);
            LuaAPI.xlua_pushuint(L, tpid);
                
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_item_itm_merge_grp __gen_ret = (cfg_item_itm_merge_grp)translator.GetObject(L, errFunc + 1, typeof(cfg_item_itm_merge_grp));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// One argument, one result converted to cfg_item_attchk_adjust.
        /// </summary>
        public cfg_item_attchk_adjust cfg_item_attchk_adjust(object self)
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
                cfg_item_attchk_adjust __gen_ret = (cfg_item_attchk_adjust)translator.GetObject(L, errFunc + 1, typeof(cfg_item_attchk_adjust));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single-argument call whose result is converted into a List of cfg_item_ex_att.
        /// </summary>
        public System.Collections.Generic.List<cfg_item_ex_att> SystemCollectionsGenericList_1cfg_item_ex_att(object self)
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
                System.Collections.Generic.List<cfg_item_ex_att> __gen_ret = (System.Collections.Generic.List<cfg_item_ex_att>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_item_ex_att>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single-argument call returning cfg_item_add_att_dict; the stack returns to errFunc - 1
        /// afterwards as in every method here.
        /// </summary>
        public cfg_item_add_att_dict cfg_item_add_att_dict(object self)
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
                cfg_item_add_att_dict __gen_ret = (cfg_item_add_att_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_item_add_att_dict));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single-argument call returning cfg_item_add_att_grp_dict.
        /// </summary>
        public cfg_item_add_att_grp_dict cfg_item_add_att_grp_dict(object self)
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
                cfg_item_add_att_grp_dict __gen_ret = (cfg_item_add_att_grp_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_item_add_att_grp_dict));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Both self and conf go through PushAny, so conf reaches Lua in whatever form its runtime
        /// type maps to. The result becomes a List of cfg_item_add_att.
        /// </summary>
        public System.Collections.Generic.List<cfg_item_add_att> SystemCollectionsGenericList_1cfg_item_add_att(object self, object conf)
        {
        	lock (luaEnv.luaEnvLock)
            {
            
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference); 
            translator.PushAny(L, self);
            // conf is the second Lua argument, giving nargs 2. With errFunc at 6 it sits at index
            // 9.
            translator.PushAny(L, conf);
                
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<cfg_item_add_att> __gen_ret = (System.Collections.Generic.List<cfg_item_add_att>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_item_add_att>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single-argument call returning cfg_item_flag_ex_att_dict.
        /// </summary>
        public cfg_item_flag_ex_att_dict cfg_item_flag_ex_att_dict(object self)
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
                cfg_item_flag_ex_att_dict __gen_ret = (cfg_item_flag_ex_att_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_item_flag_ex_att_dict));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Signed id pushed with xlua_pushinteger after self. The result is converted to
        /// cfg_item_flag_ex_att.
        /// </summary>
        public cfg_item_flag_ex_att cfg_item_flag_ex_att(object self, int id)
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
                cfg_item_flag_ex_att __gen_ret = (cfg_item_flag_ex_att)translator.GetObject(L, errFunc + 1, typeof(cfg_item_flag_ex_att));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single-argument call returning cfg_item_flag_ex_grp_dict.
        /// </summary>
        public cfg_item_flag_ex_grp_dict cfg_item_flag_ex_grp_dict(object self)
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
                cfg_item_flag_ex_grp_dict __gen_ret = (cfg_item_flag_ex_grp_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_item_flag_ex_grp_dict));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Signed id after self, nargs 2, returning cfg_item_flag_ex_grp.
        /// </summary>
        public cfg_item_flag_ex_grp cfg_item_flag_ex_grp(object self, int id)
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
                cfg_item_flag_ex_grp __gen_ret = (cfg_item_flag_ex_grp)translator.GetObject(L, errFunc + 1, typeof(cfg_item_flag_ex_grp));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Unlike the other keyed calls, id is typed object and pushed through PushAny. Its Lua
        /// type therefore follows the caller's runtime value rather than being fixed as an integer.
        /// </summary>
        public cfg_item_forge_att_lvl cfg_item_forge_att_lvl(object self, object id)
        {
        	lock (luaEnv.luaEnvLock)
            {
            
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference); 
            translator.PushAny(L, self);
            // The key's Lua type decides how the Lua function sees it, so callers must pass a
            // value whose runtime type matches what that function expects.
            translator.PushAny(L, id);
                
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_item_forge_att_lvl __gen_ret = (cfg_item_forge_att_lvl)translator.GetObject(L, errFunc + 1, typeof(cfg_item_forge_att_lvl));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Signed grpid pushed after self. The single result is converted to cfg_item_awaken.
        /// </summary>
        public cfg_item_awaken cfg_item_awaken(object self, int grpid)
        {
        	lock (luaEnv.luaEnvLock)
            {
            
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference); 
            translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, grpid);
                
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_item_awaken __gen_ret = (cfg_item_awaken)translator.GetObject(L, errFunc + 1, typeof(cfg_item_awaken));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same two-argument pattern with a signed grpid, returning cfg_item_eqp_forge_grp. The
        /// stack is restored to errFunc - 1 before returning, as in every other method.
        /// </summary>
        public cfg_item_eqp_forge_grp cfg_item_eqp_forge_grp(object self, int grpid)
        {
        	lock (luaEnv.luaEnvLock)
            {
            
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference); 
            translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, grpid);
                
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_item_eqp_forge_grp __gen_ret = (cfg_item_eqp_forge_grp)translator.GetObject(L, errFunc + 1, typeof(cfg_item_eqp_forge_grp));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
    }
}

/*
 * Each method calls the single Lua function held by luaReference, passes it self plus its own
 * fixed arguments, and converts that function's one return value to a specific C# type, so that
 * one Lua function can serve behind a typed C# signature. Every method follows the same order of
 * steps under luaEnv.luaEnvLock. It pushes the error handler from errorFuncRef, then the Lua
 * function, then the arguments in declared order. It then runs lua_pcall, raises a C# exception on
 * failure, converts the value in the result slot, and cuts the stack back to its height before the
 * call. All methods share luaEnv's state L and its translator, so every stack access happens
 * inside the lock.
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
        /// Calls the Lua function with self and step and returns the result as
        /// cfg_client_general_richman_info. The int step is pushed with xlua_pushinteger, while
        /// self is declared as object and so is pushed through the translator.
        /// </summary>
        public cfg_client_general_richman_info cfg_client_general_richman_info(object self, int step)
        {
            cfg_client_general_richman_info __gen_ret = default(cfg_client_general_richman_info);
          // Every method here shares one Lua state, and a Lua state must not be used by two
          // threads at once, so the whole push, call and pop sequence runs under luaEnvLock. An
          // exception thrown inside still releases the lock, because lock expands to try/finally.
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            // The returned value is used as the stack index of the error handler, and every later
            // index is relative to it: the Lua function lands at __gen_error + 1 and its arguments
            // follow in the slots after that.
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        // The function must be pushed before its arguments, because lua_pcall finds the function
        // by counting nargs slots down from the top of the stack.
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        LuaAPI.xlua_pushinteger(L, step);
        
        // Say the stack holds 3 entries beforehand: the handler is at 4, the function at 5, self
        // at 6 and step at 7. lua_pcall with 2 arguments consumes slots 5 through 7. With nresults
        // 1 it leaves exactly one value at slot 5, padding with nil if the function returns
        // nothing and dropping any extra values.
        int __gen_op_error = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
        // A nonzero status means the Lua function raised an error. __gen_error - 1 is the stack
        // height from before this call and is passed on so the error path can restore it.
        // ThrowExceptionFromError raises a C# exception, so the conversion below is not reached.
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                // The single result now sits in the slot the function occupied, __gen_error + 1.
                // GetObject converts it to the requested type, and the cast has to name the same
                // type as the typeof argument.
                __gen_ret = (cfg_client_general_richman_info)translator.GetObject(L, __gen_error + 1, typeof(cfg_client_general_richman_info));
                // Setting the top to __gen_error - 1 removes both the result and the error
                // handler, which leaves the stack as it was before the call. Without this, each
                // call would leave two extra slots on the shared state.
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
        /// <summary>
        /// Takes only self, so lua_pcall is told there is 1 argument. This count must match the
        /// number of values pushed after the function, or lua_pcall would treat a different slot as
        /// the function to call.
        /// </summary>
        public cfg_client_general_lvl_add_time cfg_client_general_lvl_add_time(object self)
        {
            cfg_client_general_lvl_add_time __gen_ret = default(cfg_client_general_lvl_add_time);
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        
        // Handler at e, function at e + 1, self at e + 2. One argument is consumed and the result
        // returns to e + 1.
        int __gen_op_error = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                __gen_ret = (cfg_client_general_lvl_add_time)translator.GetObject(L, __gen_error + 1, typeof(cfg_client_general_lvl_add_time));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
        /// <summary>
        /// Returns the Lua result converted to List&lt;cfg_client_general_login&gt;. How a Lua
        /// value becomes that list is left to GetObject, which is given the full closed generic
        /// type.
        /// </summary>
        public List<cfg_client_general_login> SystemCollectionsGenericList_1cfg_client_general_login(object self)
        {
            List<cfg_client_general_login> __gen_ret = default(List<cfg_client_general_login>);
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        
        int __gen_op_error = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                __gen_ret = (List<cfg_client_general_login>)translator.GetObject(L, __gen_error + 1, typeof(List<cfg_client_general_login>));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
        /// <summary>
        /// Has the same shape as the richman call: self plus one int, so two arguments go to
        /// lua_pcall. index is pushed after self and arrives as the Lua function's second
        /// parameter.
        /// </summary>
        public cfg_client_general_login cfg_client_general_login(object self, int index)
        {
            cfg_client_general_login __gen_ret = default(cfg_client_general_login);
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        LuaAPI.xlua_pushinteger(L, index);
        
        int __gen_op_error = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                __gen_ret = (cfg_client_general_login)translator.GetObject(L, __gen_error + 1, typeof(cfg_client_general_login));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
        /// <summary>
        /// Only self is passed, and the result is requested as
        /// List&lt;cfg_client_general_market&gt;. Only the conversion target distinguishes this
        /// method from the other self-only list calls.
        /// </summary>
        public List<cfg_client_general_market> SystemCollectionsGenericList_1cfg_client_general_market(object self)
        {
            List<cfg_client_general_market> __gen_ret = default(List<cfg_client_general_market>);
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        
        int __gen_op_error = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                __gen_ret = (List<cfg_client_general_market>)translator.GetObject(L, __gen_error + 1, typeof(List<cfg_client_general_market>));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
        /// <summary>
        /// Both parameters are declared as object, so both go through translator.PushAny. The Lua
        /// value that is pushed therefore depends on the runtime object passed in, not on a fixed
        /// push call.
        /// </summary>
        public List<cfg_client_general_mdlg_chainfo_show_buy_item_tp_item> SystemCollectionsGenericList_1cfg_client_general_mdlg_chainfo_show_buy_item_tp_item(object self, object tp)
        {
            List<cfg_client_general_mdlg_chainfo_show_buy_item_tp_item> __gen_ret = default(List<cfg_client_general_mdlg_chainfo_show_buy_item_tp_item>);
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        // tp is pushed after self, so the Lua function receives self as its first parameter and tp
        // as its second. This gives two arguments, matching the count in lua_pcall.
        translator.PushAny(L, tp);
        
        int __gen_op_error = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                __gen_ret = (List<cfg_client_general_mdlg_chainfo_show_buy_item_tp_item>)translator.GetObject(L, __gen_error + 1, typeof(List<cfg_client_general_mdlg_chainfo_show_buy_item_tp_item>));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
        /// <summary>
        /// Self-only call whose result is converted to List&lt;cfg_client_general_info&gt;. The
        /// handler, function and result slots line up exactly as in the other one-argument methods.
        /// </summary>
        public List<cfg_client_general_info> SystemCollectionsGenericList_1cfg_client_general_info(object self)
        {
            List<cfg_client_general_info> __gen_ret = default(List<cfg_client_general_info>);
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        
        int __gen_op_error = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                __gen_ret = (List<cfg_client_general_info>)translator.GetObject(L, __gen_error + 1, typeof(List<cfg_client_general_info>));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
        /// <summary>
        /// Returns one cfg_client_general_mis, converted from the value the Lua function leaves in
        /// the result slot after being called with self alone.
        /// </summary>
        public cfg_client_general_mis cfg_client_general_mis(object self)
        {
            cfg_client_general_mis __gen_ret = default(cfg_client_general_mis);
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        
        int __gen_op_error = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                __gen_ret = (cfg_client_general_mis)translator.GetObject(L, __gen_error + 1, typeof(cfg_client_general_mis));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
        /// <summary>
        /// Uses the same element type as the previous method but takes an extra int and asks
        /// GetObject for a List of that type. index is pushed as a Lua integer after self.
        /// </summary>
        public List<cfg_client_general_mis> SystemCollectionsGenericList_1cfg_client_general_mis(object self, int index)
        {
            List<cfg_client_general_mis> __gen_ret = default(List<cfg_client_general_mis>);
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        LuaAPI.xlua_pushinteger(L, index);
        
        int __gen_op_error = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                __gen_ret = (List<cfg_client_general_mis>)translator.GetObject(L, __gen_error + 1, typeof(List<cfg_client_general_mis>));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
        /// <summary>
        /// This is the widest call in the file. self, carr, camp and carrlvl are pushed in that
        /// order, so the Lua function receives them as its parameters one to four.
        /// </summary>
        public List<cfg_client_general_fragment> SystemCollectionsGenericList_1cfg_client_general_fragment(object self, int carr, int camp, int carrlvl)
        {
            List<cfg_client_general_fragment> __gen_ret = default(List<cfg_client_general_fragment>);
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        LuaAPI.xlua_pushinteger(L, carr);
        LuaAPI.xlua_pushinteger(L, camp);
        LuaAPI.xlua_pushinteger(L, carrlvl);
        
        // With the handler at e, the function sits at e + 1 and the four arguments at e + 2
        // through e + 5. nargs 4 makes lua_pcall pick up the function at e + 1, and the one result
        // returns to that slot.
        int __gen_op_error = LuaAPI.lua_pcall(L, 4, 1, __gen_error);
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                __gen_ret = (List<cfg_client_general_fragment>)translator.GetObject(L, __gen_error + 1, typeof(List<cfg_client_general_fragment>));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
        /// <summary>
        /// tpid is a uint, so it is pushed with xlua_pushuint rather than the int push used for
        /// other keys. This avoids casting to int, which would turn values above int.MaxValue, such
        /// as 3000000000, negative.
        /// </summary>
        public cfg_client_item_item cfg_client_item_item(object self, uint tpid)
        {
            cfg_client_item_item __gen_ret = default(cfg_client_item_item);
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        LuaAPI.xlua_pushuint(L, tpid);
        
        int __gen_op_error = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                // The result type here is cfg_client_item_item, with the same slot arithmetic as
                // the other two-argument calls.
                __gen_ret = (cfg_client_item_item)translator.GetObject(L, __gen_error + 1, typeof(cfg_client_item_item));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
        /// <summary>
        /// idx is pushed as a Lua integer after self, making two arguments. The result is converted
        /// to cfg_general_buy_lvlmis_reset_cnt.
        /// </summary>
        public cfg_general_buy_lvlmis_reset_cnt cfg_general_buy_lvlmis_reset_cnt(object self, int idx)
        {
            cfg_general_buy_lvlmis_reset_cnt __gen_ret = default(cfg_general_buy_lvlmis_reset_cnt);
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        LuaAPI.xlua_pushinteger(L, idx);
        
        int __gen_op_error = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                __gen_ret = (cfg_general_buy_lvlmis_reset_cnt)translator.GetObject(L, __gen_error + 1, typeof(cfg_general_buy_lvlmis_reset_cnt));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
        /// <summary>
        /// Takes nothing beyond self, so whatever single value the Lua function returns is
        /// converted to cfg_general_rename_cost.
        /// </summary>
        public cfg_general_rename_cost cfg_general_rename_cost(object self)
        {
            cfg_general_rename_cost __gen_ret = default(cfg_general_rename_cost);
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        
        int __gen_op_error = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                __gen_ret = (cfg_general_rename_cost)translator.GetObject(L, __gen_error + 1, typeof(cfg_general_rename_cost));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
        /// <summary>
        /// level is the only extra argument and is pushed as a Lua integer. The converted result
        /// comes from the slot the function occupied.
        /// </summary>
        public cfg_general_vip cfg_general_vip(object self, int level)
        {
            cfg_general_vip __gen_ret = default(cfg_general_vip);
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        LuaAPI.xlua_pushinteger(L, level);
        
        int __gen_op_error = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                __gen_ret = (cfg_general_vip)translator.GetObject(L, __gen_error + 1, typeof(cfg_general_vip));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
        /// <summary>
        /// Another self-only call. Only the typeof and the cast, cfg_general_pvip_lmawd_dict,
        /// differ from the other such methods.
        /// </summary>
        public cfg_general_pvip_lmawd_dict cfg_general_pvip_lmawd_dict(object self)
        {
            cfg_general_pvip_lmawd_dict __gen_ret = default(cfg_general_pvip_lmawd_dict);
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        
        int __gen_op_error = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                __gen_ret = (cfg_general_pvip_lmawd_dict)translator.GetObject(L, __gen_error + 1, typeof(cfg_general_pvip_lmawd_dict));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
        /// <summary>
        /// lv is pushed as a Lua integer after self. The cfg_general_lottery result is read from
        /// __gen_error + 1.
        /// </summary>
        public cfg_general_lottery cfg_general_lottery(object self, int lv)
        {
            cfg_general_lottery __gen_ret = default(cfg_general_lottery);
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        LuaAPI.xlua_pushinteger(L, lv);
        
        int __gen_op_error = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                __gen_ret = (cfg_general_lottery)translator.GetObject(L, __gen_error + 1, typeof(cfg_general_lottery));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
        /// <summary>
        /// Returns a float instead of an object: the result is read with lua_tonumber and not
        /// through the translator. self and name are both object, so both are pushed with PushAny.
        /// </summary>
        public float SystemSingle(object self, object name)
        {
            float __gen_ret = default(float);
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        translator.PushAny(L, name);
        
        int __gen_op_error = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                // lua_tonumber yields a double and gives 0 for a value that is neither a number
                // nor a numeric string, so a nil result becomes 0f rather than an exception. The
                // cast to float drops precision; for example, 0.1 comes back as 0.100000001490116
                // when widened again.
                __gen_ret = (float)LuaAPI.lua_tonumber(L, __gen_error + 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
        /// <summary>
        /// Here tp is an int pushed with xlua_pushinteger, unlike the object tp of the list method
        /// above, which goes through PushAny.
        /// </summary>
        public cfg_general_auc cfg_general_auc(object self, int tp)
        {
            cfg_general_auc __gen_ret = default(cfg_general_auc);
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        LuaAPI.xlua_pushinteger(L, tp);
        
        int __gen_op_error = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                __gen_ret = (cfg_general_auc)translator.GetObject(L, __gen_error + 1, typeof(cfg_general_auc));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
        /// <summary>
        /// Self-only call converted to cfg_general_nobility_dict. The next method takes an int
        /// level and returns a cfg_general_nobility.
        /// </summary>
        public cfg_general_nobility_dict cfg_general_nobility_dict(object self)
        {
            cfg_general_nobility_dict __gen_ret = default(cfg_general_nobility_dict);
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        
        int __gen_op_error = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                __gen_ret = (cfg_general_nobility_dict)translator.GetObject(L, __gen_error + 1, typeof(cfg_general_nobility_dict));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
        /// <summary>
        /// lvl is pushed as a Lua integer, giving two arguments in total.
        /// </summary>
        public cfg_general_nobility cfg_general_nobility(object self, int lvl)
        {
            cfg_general_nobility __gen_ret = default(cfg_general_nobility);
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        LuaAPI.xlua_pushinteger(L, lvl);
        
        int __gen_op_error = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                __gen_ret = (cfg_general_nobility)translator.GetObject(L, __gen_error + 1, typeof(cfg_general_nobility));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
        /// <summary>
        /// Self-only call whose result is converted to cfg_general_achive_dict.
        /// </summary>
        public cfg_general_achive_dict cfg_general_achive_dict(object self)
        {
            cfg_general_achive_dict __gen_ret = default(cfg_general_achive_dict);
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        
        int __gen_op_error = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                __gen_ret = (cfg_general_achive_dict)translator.GetObject(L, __gen_error + 1, typeof(cfg_general_achive_dict));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
        /// <summary>
        /// id is pushed as a Lua integer after self, and the result is converted to
        /// cfg_general_achive.
        /// </summary>
        public cfg_general_achive cfg_general_achive(object self, int id)
        {
            cfg_general_achive __gen_ret = default(cfg_general_achive);
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        LuaAPI.xlua_pushinteger(L, id);
        
        int __gen_op_error = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                __gen_ret = (cfg_general_achive)translator.GetObject(L, __gen_error + 1, typeof(cfg_general_achive));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
        /// <summary>
        /// Mixes argument kinds: lvl is a uint pushed with xlua_pushuint, and name is an object
        /// pushed through the translator. Both come after self, so lua_pcall is told there are 3
        /// arguments.
        /// </summary>
        public uint SystemUInt32(object self, uint lvl, object name)
        {
            uint __gen_ret = default(uint);
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        LuaAPI.xlua_pushuint(L, lvl);
        translator.PushAny(L, name);
        
        int __gen_op_error = LuaAPI.lua_pcall(L, 3, 1, __gen_error);
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                // The result is read directly with xlua_touint instead of through GetObject, so
                // this primitive return is not boxed into an object and then cast back.
                __gen_ret = LuaAPI.xlua_touint(L, __gen_error + 1);
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
        /// <summary>
        /// lvl is a uint here, unlike the int lvl of cfg_general_nobility, so it uses the unsigned
        /// push.
        /// </summary>
        public cfg_general_clan cfg_general_clan(object self, uint lvl)
        {
            cfg_general_clan __gen_ret = default(cfg_general_clan);
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        LuaAPI.xlua_pushuint(L, lvl);
        
        int __gen_op_error = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                __gen_ret = (cfg_general_clan)translator.GetObject(L, __gen_error + 1, typeof(cfg_general_clan));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
        /// <summary>
        /// carr is pushed as a Lua integer, and the result is converted to cfg_general_carr.
        /// </summary>
        public cfg_general_carr cfg_general_carr(object self, int carr)
        {
            cfg_general_carr __gen_ret = default(cfg_general_carr);
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        LuaAPI.xlua_pushinteger(L, carr);
        
        int __gen_op_error = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                __gen_ret = (cfg_general_carr)translator.GetObject(L, __gen_error + 1, typeof(cfg_general_carr));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
        /// <summary>
        /// Self-only call converted to cfg_general_vip_dict. The per-level lookup of this family,
        /// cfg_general_vip, takes an int level.
        /// </summary>
        public cfg_general_vip_dict cfg_general_vip_dict(object self)
        {
            cfg_general_vip_dict __gen_ret = default(cfg_general_vip_dict);
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        
        int __gen_op_error = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                __gen_ret = (cfg_general_vip_dict)translator.GetObject(L, __gen_error + 1, typeof(cfg_general_vip_dict));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
        /// <summary>
        /// mpid is a uint pushed with xlua_pushuint, so values above int.MaxValue reach Lua without
        /// being cast to int.
        /// </summary>
        public cfg_general_mapex cfg_general_mapex(object self, uint mpid)
        {
            cfg_general_mapex __gen_ret = default(cfg_general_mapex);
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        LuaAPI.xlua_pushuint(L, mpid);
        
        int __gen_op_error = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                __gen_ret = (cfg_general_mapex)translator.GetObject(L, __gen_error + 1, typeof(cfg_general_mapex));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
        /// <summary>
        /// Self-only call converted to cfg_general_ybract_dict.
        /// </summary>
        public cfg_general_ybract_dict cfg_general_ybract_dict(object self)
        {
            cfg_general_ybract_dict __gen_ret = default(cfg_general_ybract_dict);
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        
        int __gen_op_error = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                __gen_ret = (cfg_general_ybract_dict)translator.GetObject(L, __gen_error + 1, typeof(cfg_general_ybract_dict));
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
        /// <summary>
        /// Self-only call converted to cfg_general_awdact_dict, following the same lock, push,
        /// pcall and settop sequence.
        /// </summary>
        public cfg_general_awdact_dict cfg_general_awdact_dict(object self)
        {
            cfg_general_awdact_dict __gen_ret = default(cfg_general_awdact_dict);
          lock (luaEnv.luaEnvLock)
          {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaAPI.lua_getref(L, luaReference);
        translator.PushAny(L, self);
        
        int __gen_op_error = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
        if(__gen_op_error != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
        
                __gen_ret = (cfg_general_awdact_dict)translator.GetObject(L, __gen_error + 1, typeof(cfg_general_awdact_dict));
                // After this settop the stack is back at its pre-call height, so the next call on
                // the shared state starts from the same top.
                LuaAPI.lua_settop(L, __gen_error - 1);
                return __gen_ret;
          }
        }
        
    }
}

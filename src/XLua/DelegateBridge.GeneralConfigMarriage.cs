/*
 * Calls one Lua function, held by luaReference, from C# and returns its single result as a typed
 * C# value. Every method follows the same sequence. It takes luaEnv.luaEnvLock, pushes the error
 * handler, the function, self and then its own arguments, and runs lua_pcall for one result. It
 * converts that result, then resets the stack to its height on entry. The methods differ only in
 * how many arguments they push, how each is pushed and how the result is read, so the stack
 * positions shown in the first method hold for all of them.
 */
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Passes only self and converts the result into a List of cfg_general_pet_breeder through
        /// the translator. The steps below are explained once here and apply unchanged to the later
        /// methods, which differ only in what they push and how they read the result.
        /// </summary>
        public System.Collections.Generic.List<cfg_general_pet_breeder> SystemCollectionsGenericList_1cfg_general_pet_breeder(object self)
        {
            // The lock serializes use of the single shared Lua state L. C# locks are reentrant, so
            // a Lua function that calls back into another bridge method on the same thread does
            // not block itself.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                // The error handler is pushed first and its stack index is kept in errFunc, and
                // every later position is counted from it. For example, with 3 values on the stack
                // before the call, errFunc is 4, the function goes to 5 and self goes to 6.
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                // The wrapped Lua function must sit directly above the handler and below its
                // arguments, because lua_pcall looks for it just under the arguments it is told to
                // take.
                LuaAPI.lua_getref(L, luaReference);
                // self is always the first Lua argument, so the argument count given to lua_pcall
                // is one more than the number of C# parameters after self.
                translator.PushAny(L, self);

                // Here there is 1 argument and 1 result. Passing errFunc makes Lua run the handler
                // on an error before the stack unwinds.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                // On failure the error value sits at errFunc + 1, and errFunc - 1 is the stack
                // height from before the call, which the exception helper receives. If the helper
                // throws, the lock statement still releases the lock as the exception leaves the
                // block.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_pcall replaces the function and its arguments with the one result, so the
                // result lands where the function was, at errFunc + 1. In the example above that
                // is index 5, while self at 6 is gone.
                System.Collections.Generic.List<cfg_general_pet_breeder> __gen_ret = (System.Collections.Generic.List<cfg_general_pet_breeder>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_general_pet_breeder>));
                // Resetting to errFunc - 1 removes both the result and the handler beneath it,
                // leaving the stack at its entry height (3 in the example). Without this, each
                // call would leave two extra values on the stack.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes self and then tarid as a Lua integer, so lua_pcall takes 2 arguments. The result
        /// at errFunc + 1 is converted to cfg_general_mission_tar by the translator.
        /// </summary>
        public cfg_general_mission_tar cfg_general_mission_tar(object self, int tarid)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, tarid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_general_mission_tar __gen_ret = (cfg_general_mission_tar)translator.GetObject(L, errFunc + 1, typeof(cfg_general_mission_tar));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes only self (1 argument) and converts the single result to
        /// cfg_general_cross_collision_dict.
        /// </summary>
        public cfg_general_cross_collision_dict cfg_general_cross_collision_dict(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);

                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_general_cross_collision_dict __gen_ret = (cfg_general_cross_collision_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_general_cross_collision_dict));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// id is pushed with xlua_pushinteger after self, for 2 arguments in all, and the result is
        /// converted to cfg_general_world_army.
        /// </summary>
        public cfg_general_world_army cfg_general_world_army(object self, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, id);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_general_world_army __gen_ret = (cfg_general_world_army)translator.GetObject(L, errFunc + 1, typeof(cfg_general_world_army));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// type is typed object, so it goes through PushAny like self, while cnt is pushed as an
        /// integer. The stack order self, type, cnt is the order in which the Lua function receives
        /// its parameters, giving 3 arguments and a cfg_general_auc_add_price_value result.
        /// </summary>
        public cfg_general_auc_add_price_value cfg_general_auc_add_price_value(object self, object type, int cnt)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, type);
                LuaAPI.xlua_pushinteger(L, cnt);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_general_auc_add_price_value __gen_ret = (cfg_general_auc_add_price_value)translator.GetObject(L, errFunc + 1, typeof(cfg_general_auc_add_price_value));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes only self and converts the result to cfg_general_get_undo_exp; apart from the
        /// result type, it matches the first method step for step.
        /// </summary>
        public cfg_general_get_undo_exp cfg_general_get_undo_exp(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);

                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_general_get_undo_exp __gen_ret = (cfg_general_get_undo_exp)translator.GetObject(L, errFunc + 1, typeof(cfg_general_get_undo_exp));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes only self (1 argument) and converts the result to cfg_general_richman.
        /// </summary>
        public cfg_general_richman cfg_general_richman(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);

                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_general_richman __gen_ret = (cfg_general_richman)translator.GetObject(L, errFunc + 1, typeof(cfg_general_richman));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes only self (1 argument) and converts the result to cfg_general_marryseek.
        /// </summary>
        public cfg_general_marryseek cfg_general_marryseek(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);

                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_general_marryseek __gen_ret = (cfg_general_marryseek)translator.GetObject(L, errFunc + 1, typeof(cfg_general_marryseek));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// tpid goes on the stack as a Lua integer after self, for 2 arguments, and the result is
        /// converted to cfg_general_att.
        /// </summary>
        public cfg_general_att cfg_general_att(object self, int tpid)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, tpid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_general_att __gen_ret = (cfg_general_att)translator.GetObject(L, errFunc + 1, typeof(cfg_general_att));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes only self and converts the result to cfg_general_marrydlg_dict.
        /// </summary>
        public cfg_general_marrydlg_dict cfg_general_marrydlg_dict(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);

                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_general_marrydlg_dict __gen_ret = (cfg_general_marrydlg_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_general_marrydlg_dict));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes only self and converts the result into a List of cfg_general_marrylvl, so the
        /// translator has to build the generic list type from the Lua value.
        /// </summary>
        public System.Collections.Generic.List<cfg_general_marrylvl> SystemCollectionsGenericList_1cfg_general_marrylvl(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);

                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<cfg_general_marrylvl> __gen_ret = (System.Collections.Generic.List<cfg_general_marrylvl>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_general_marrylvl>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes only self (1 argument) and converts the result to cfg_general_sweetlvl_dict.
        /// </summary>
        public cfg_general_sweetlvl_dict cfg_general_sweetlvl_dict(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);

                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_general_sweetlvl_dict __gen_ret = (cfg_general_sweetlvl_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_general_sweetlvl_dict));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes only self (1 argument) and converts the result to
        /// cfg_general_sweet_total_lvl_dict.
        /// </summary>
        public cfg_general_sweet_total_lvl_dict cfg_general_sweet_total_lvl_dict(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);

                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_general_sweet_total_lvl_dict __gen_ret = (cfg_general_sweet_total_lvl_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_general_sweet_total_lvl_dict));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes only self (1 argument) and converts the result to cfg_general_floweract.
        /// </summary>
        public cfg_general_floweract cfg_general_floweract(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);

                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_general_floweract __gen_ret = (cfg_general_floweract)translator.GetObject(L, errFunc + 1, typeof(cfg_general_floweract));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Unlike the methods that return config types, this one reads its uint result straight off
        /// the stack with xlua_touint rather than through the translator. Its four uint parameters
        /// plus self make 5 arguments for lua_pcall.
        /// </summary>
        public uint SystemUInt32(object self, uint ltpid, uint cnt, uint id, uint tp)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // The push order sets which Lua parameter gets which value. All four are uint, so
                // swapping two of these lines would still compile but hand the Lua function
                // mixed-up values.
                LuaAPI.xlua_pushuint(L, ltpid);
                LuaAPI.xlua_pushuint(L, cnt);
                LuaAPI.xlua_pushuint(L, id);
                LuaAPI.xlua_pushuint(L, tp);
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result is still read at errFunc + 1. Only the conversion differs from the
                // other methods, so the stack reset that follows is unchanged.
                uint __gen_ret = LuaAPI.xlua_touint(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// clanlvl is pushed with xlua_pushuint, matching its uint type, for 2 arguments, and the
        /// result is converted to cfg_general_clan_pl_lvl.
        /// </summary>
        public cfg_general_clan_pl_lvl cfg_general_clan_pl_lvl(object self, uint clanlvl)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, clanlvl);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_general_clan_pl_lvl __gen_ret = (cfg_general_clan_pl_lvl)translator.GetObject(L, errFunc + 1, typeof(cfg_general_clan_pl_lvl));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// rank is a uint and is pushed with xlua_pushuint after self, and the single result is
        /// converted to cfg_general_rnk_awd.
        /// </summary>
        public cfg_general_rnk_awd cfg_general_rnk_awd(object self, uint rank)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, rank);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_general_rnk_awd __gen_ret = (cfg_general_rnk_awd)translator.GetObject(L, errFunc + 1, typeof(cfg_general_rnk_awd));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes only self (1 argument) and converts the result to cfg_general_olarena_rankawd.
        /// </summary>
        public cfg_general_olarena_rankawd cfg_general_olarena_rankawd(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);

                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_general_olarena_rankawd __gen_ret = (cfg_general_olarena_rankawd)translator.GetObject(L, errFunc + 1, typeof(cfg_general_olarena_rankawd));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// lvl is pushed as a Lua integer after self, for 2 arguments, and the result is converted
        /// to cfg_general_chess_game.
        /// </summary>
        public cfg_general_chess_game cfg_general_chess_game(object self, int lvl)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, lvl);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_general_chess_game __gen_ret = (cfg_general_chess_game)translator.GetObject(L, errFunc + 1, typeof(cfg_general_chess_game));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// mon and then day are pushed as uints, so the Lua function receives self, mon, day in
        /// that order (3 arguments). The result is converted to cfg_general_awd.
        /// </summary>
        public cfg_general_awd cfg_general_awd(object self, uint mon, uint day)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, mon);
                LuaAPI.xlua_pushuint(L, day);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_general_awd __gen_ret = (cfg_general_awd)translator.GetObject(L, errFunc + 1, typeof(cfg_general_awd));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// line is pushed as an integer, and shieldStr, typed object, goes through PushAny after
        /// it, for 3 arguments. The result is converted to cfg_general_line.
        /// </summary>
        public cfg_general_line cfg_general_line(object self, int line, object shieldStr)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, line);
                translator.PushAny(L, shieldStr);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_general_line __gen_ret = (cfg_general_line)translator.GetObject(L, errFunc + 1, typeof(cfg_general_line));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes 4 arguments: self, then line and line_lvl as integers, then sheildStr through
        /// PushAny. The count given to lua_pcall must match these four pushes, or the function
        /// would be looked for at the wrong stack slot. The result is converted to cfg_general_lvl.
        /// </summary>
        public cfg_general_lvl cfg_general_lvl(object self, int line, int line_lvl, object sheildStr)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, line);
                LuaAPI.xlua_pushinteger(L, line_lvl);
                translator.PushAny(L, sheildStr);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_general_lvl __gen_ret = (cfg_general_lvl)translator.GetObject(L, errFunc + 1, typeof(cfg_general_lvl));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes the same arguments as the method at 405 (self, line as an integer and an object
        /// pushed last), but returns an int. That int is read directly with xlua_tointeger instead
        /// of being converted by the translator.
        /// </summary>
        public int SystemInt32(object self, int line, object SheildStr)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, line);
                translator.PushAny(L, SheildStr);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// This overload takes an int and pushes it with xlua_pushinteger, while the overload at
        /// 508 takes a uint and pushes it with xlua_pushuint. C# picks between them by the
        /// argument's static type: an int argument selects this one and a uint selects the other.
        /// Both call the same luaReference function.
        /// </summary>
        public cfg_general_wboss_dmg_sort cfg_general_wboss_dmg_sort(object self, int bossMid)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, bossMid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_general_wboss_dmg_sort __gen_ret = (cfg_general_wboss_dmg_sort)translator.GetObject(L, errFunc + 1, typeof(cfg_general_wboss_dmg_sort));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes only self and converts the result into a List of cfg_general_w_hexp_rnk_awd.
        /// </summary>
        public System.Collections.Generic.List<cfg_general_w_hexp_rnk_awd> SystemCollectionsGenericList_1cfg_general_w_hexp_rnk_awd(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);

                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<cfg_general_w_hexp_rnk_awd> __gen_ret = (System.Collections.Generic.List<cfg_general_w_hexp_rnk_awd>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_general_w_hexp_rnk_awd>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// This is the uint overload of cfg_general_wboss_dmg_sort. mid is pushed with
        /// xlua_pushuint, and otherwise the steps and the result conversion are the same as in the
        /// int overload.
        /// </summary>
        public cfg_general_wboss_dmg_sort cfg_general_wboss_dmg_sort(object self, uint mid)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, mid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_general_wboss_dmg_sort __gen_ret = (cfg_general_wboss_dmg_sort)translator.GetObject(L, errFunc + 1, typeof(cfg_general_wboss_dmg_sort));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes only self (1 argument) and converts the result to
        /// cfg_general_level_sell_plan_dict.
        /// </summary>
        public cfg_general_level_sell_plan_dict cfg_general_level_sell_plan_dict(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);

                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_general_level_sell_plan_dict __gen_ret = (cfg_general_level_sell_plan_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_general_level_sell_plan_dict));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes only self and converts the result into a List of cfg_general_marry_tree.
        /// </summary>
        public System.Collections.Generic.List<cfg_general_marry_tree> SystemCollectionsGenericList_1cfg_general_marry_tree(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);

                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<cfg_general_marry_tree> __gen_ret = (System.Collections.Generic.List<cfg_general_marry_tree>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_general_marry_tree>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes only self and converts the result into a List of cfg_general_dayret. As in every
        /// method here, the stack is reset to errFunc - 1 before returning.
        /// </summary>
        public System.Collections.Generic.List<cfg_general_dayret> SystemCollectionsGenericList_1cfg_general_dayret(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);

                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<cfg_general_dayret> __gen_ret = (System.Collections.Generic.List<cfg_general_dayret>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_general_dayret>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
    }
}

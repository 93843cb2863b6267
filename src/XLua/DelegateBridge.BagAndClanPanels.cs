/*
 * Lets C# callers invoke the one Lua function this bridge holds by reference. Each method turns
 * its C# arguments into Lua values, calls the function and turns its results back into the C#
 * return type or out parameter. Every method does this in the same order while holding the
 * environment's lock. First it pushes the error handler, then the referenced function, then the
 * arguments one by one by C# type. It calls with a fixed argument and result count, reads the
 * results, and finally cuts the stack back to its height before the call. The overloads differ
 * only in their parameter lists and in which push or read routine matches each type. The state
 * they share is luaEnv (its lock, its Lua state and its translator), together with the bridge's
 * errorFuncRef and luaReference fields.
 */
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls the function with self, day_t_data and c_tm and converts its single result to
        /// Cross.Variant. As an example, suppose the stack holds 3 slots on entry. The error
        /// handler lands at 4, which is errFunc, the function at 5 and the three arguments at 6 to
        /// 8. pcall replaces slots 5 to 8 with one result at 5, which is errFunc + 1, and settop(3)
        /// then drops both the result and the handler.
        /// </summary>
        public Cross.Variant CrossVariant(object self, object day_t_data, long c_tm)        
        {
            
            
            // Every bridge of this environment works on the same Lua state. The lock keeps another
            // thread from pushing or popping between load_error_func and the final settop, which
            // would shift every slot computed from errFunc.
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            // errFunc is the stack index of the error handler just pushed, and all later indexes
            // are relative to it. The function is placed at errFunc + 1, its first result appears
            // there after the call, and errFunc - 1 is the height the stack had before this method
            // touched it.
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            // The function has to be pushed before its arguments, because pcall takes the function
            // from the slot just below the topmost nargs values.
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            translator.PushAny(L, day_t_data);
            // c_tm is pushed as a 64-bit integer, so it is the third value after self that the Lua
            // function receives.
            LuaAPI.lua_pushint64(L, c_tm);
            // The 3 has to match the number of values pushed after the function: self, day_t_data
            // and c_tm. The 1 is the result count. Lua pads missing results with nil and drops
            // extra ones, so exactly one slot exists at errFunc + 1 after a successful call.
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            // The if guards only the call to ThrowExceptionFromError, which is given errFunc - 1,
            // the stack height before this call.
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                        // GetObject converts the value at the result slot to the requested type,
                        // and the cast must name the same type as the typeof argument.
                        var __gen_ret = (Cross.Variant)translator.GetObject(L, errFunc + 1, typeof(Cross.Variant));
                        // Setting the top to errFunc - 1 removes the result and the error handler
                        // together. The value is already held in __gen_ret, and without this step
                        // each call would leave two extra slots behind.
                        LuaAPI.lua_settop(L, errFunc - 1);
                        return __gen_ret;
                    
                    
                }
                
            }
        }
        
        
        /// <summary>
        /// Pushes self through PushAny, ltpid as an unsigned integer, then npcid, _curdif and rank
        /// as signed integers, and asks for no result.
        /// </summary>
        public void SystemVoid(object self, uint ltpid, int npcid, int _curdif, int rank)        
        {
            
            
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            LuaAPI.xlua_pushuint(L, ltpid);
            LuaAPI.xlua_pushinteger(L, npcid);
            LuaAPI.xlua_pushinteger(L, _curdif);
            LuaAPI.xlua_pushinteger(L, rank);
            // Five arguments are self plus the four parameters. Because zero results are
            // requested, a successful pcall leaves only the error handler above the old height,
            // and the settop below removes just that slot.
            int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    LuaAPI.lua_settop(L, errFunc - 1);
                    
                    
                    
                }
                
            }
        }
        
        /// <summary>
        /// Lua receives the arguments by position: self, ltpid, npcid, diff, buy_enter_lvl,
        /// isOffline, rank and mapid. Reordering the pushes would hand Lua different parameters
        /// without any error on the C# side.
        /// </summary>
        public void SystemVoid(object self, uint ltpid, int npcid, int diff, bool buy_enter_lvl, bool isOffline, int rank, uint mapid)        
        {
            
            
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            LuaAPI.xlua_pushuint(L, ltpid);
            LuaAPI.xlua_pushinteger(L, npcid);
            LuaAPI.xlua_pushinteger(L, diff);
            // The two flags are pushed as Lua booleans, so the Lua side sees true or false, not
            // numbers.
            LuaAPI.lua_pushboolean(L, buy_enter_lvl);
            LuaAPI.lua_pushboolean(L, isOffline);
            LuaAPI.xlua_pushinteger(L, rank);
            LuaAPI.xlua_pushuint(L, mapid);
            // The 8 is self plus seven parameters. If a push is added or removed, this count has
            // to change with it, or pcall would treat the wrong slot as the function.
            int __gen_error = LuaAPI.lua_pcall(L, 8, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    LuaAPI.lua_settop(L, errFunc - 1);
                    
                    
                    
                }
                
            }
        }
        
        
        /// <summary>
        /// Returns the truth value of the single Lua result. nil and false give false, and any
        /// other value, including the number 0, gives true.
        /// </summary>
        public bool SystemBoolean(object self, uint tpid, uint lmtp, uint diff, bool buy_enter_lvl, uint mapid)        
        {
            
            
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            LuaAPI.xlua_pushuint(L, tpid);
            LuaAPI.xlua_pushuint(L, lmtp);
            LuaAPI.xlua_pushuint(L, diff);
            LuaAPI.lua_pushboolean(L, buy_enter_lvl);
            LuaAPI.xlua_pushuint(L, mapid);
            // If the Lua function returns nothing, pcall pads the one requested result with nil,
            // so this method returns false.
            int __gen_error = LuaAPI.lua_pcall(L, 6, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                        // The result is read before settop because afterwards errFunc + 1 lies
                        // above the stack top.
                        var __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                        LuaAPI.lua_settop(L, errFunc - 1);
                        return __gen_ret;
                    
                    
                }
                
            }
        }
        
        /// <summary>
        /// selfplayer and tiledata go through PushAny, while hasTitle and isSelf are pushed as
        /// booleans. The single result is read as a string.
        /// </summary>
        public string SystemString(object self, object selfplayer, object tiledata, bool hasTitle, bool isSelf)        
        {
            
            
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            translator.PushAny(L, selfplayer);
            translator.PushAny(L, tiledata);
            LuaAPI.lua_pushboolean(L, hasTitle);
            LuaAPI.lua_pushboolean(L, isSelf);
            // Five arguments and one result. On success the string result sits at errFunc + 1 and
            // nothing else remains above the handler.
            int __gen_error = LuaAPI.lua_pcall(L, 5, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                        // The string is taken while its slot is still on the stack. The settop on
                        // the next line discards the Lua value.
                        var __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                        LuaAPI.lua_settop(L, errFunc - 1);
                        return __gen_ret;
                    
                    
                }
                
            }
        }
        
        
        
        
        /// <summary>
        /// All four arguments are objects passed through PushAny. The result is converted to
        /// cfg_item_lvl by the translator, which is asked for exactly that type.
        /// </summary>
        public cfg_item_lvl cfg_item_lvl(object self, object svrItemConf, object selfplayer, object type)        
        {
            
            
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            translator.PushAny(L, svrItemConf);
            translator.PushAny(L, selfplayer);
            translator.PushAny(L, type);
            // 4 is the count of PushAny calls above. The overload below takes one argument fewer
            // and therefore passes 3.
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                        var __gen_ret = (cfg_item_lvl)translator.GetObject(L, errFunc + 1, typeof(cfg_item_lvl));
                        LuaAPI.lua_settop(L, errFunc - 1);
                        return __gen_ret;
                    
                    
                }
                
            }
        }
        
        /// <summary>
        /// Same as the previous overload without svrItemConf. The two are told apart only by their
        /// parameter lists, so the Lua function receives self, selfplayer and type in positions one
        /// to three.
        /// </summary>
        public cfg_item_lvl cfg_item_lvl(object self, object selfplayer, object type)        
        {
            
            
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            translator.PushAny(L, selfplayer);
            translator.PushAny(L, type);
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                        var __gen_ret = (cfg_item_lvl)translator.GetObject(L, errFunc + 1, typeof(cfg_item_lvl));
                        LuaAPI.lua_settop(L, errFunc - 1);
                        return __gen_ret;
                    
                    
                }
                
            }
        }
        
        
        
        /// <summary>
        /// Passes only self and converts the one result to UIAtlas.
        /// </summary>
        public UIAtlas UIAtlas(object self)        
        {
            
            
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            // One argument and one result. Starting from height h, the handler is at h + 1, the
            // function and then the result at h + 2, and settop(h) clears both.
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                        var __gen_ret = (UIAtlas)translator.GetObject(L, errFunc + 1, typeof(UIAtlas));
                        LuaAPI.lua_settop(L, errFunc - 1);
                        return __gen_ret;
                    
                    
                }
                
            }
        }
        
        /// <summary>
        /// The result is converted by GetObject with the exact List&lt;ArrDescr&gt; type, so the
        /// translator decides how the Lua value becomes that list.
        /// </summary>
        public System.Collections.Generic.List<ArrDescr> SystemCollectionsGenericList_1ArrDescr(object self, object atts)        
        {
            
            
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            translator.PushAny(L, atts);
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                        var __gen_ret = (System.Collections.Generic.List<ArrDescr>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ArrDescr>));
                        LuaAPI.lua_settop(L, errFunc - 1);
                        return __gen_ret;
                    
                    
                }
                
            }
        }
        
        
        
        
        /// <summary>
        /// Passes self and data and converts the single result to AchiveTips.
        /// </summary>
        public AchiveTips AchiveTips(object self, object data)        
        {
            
            
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            translator.PushAny(L, data);
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                        var __gen_ret = (AchiveTips)translator.GetObject(L, errFunc + 1, typeof(AchiveTips));
                        LuaAPI.lua_settop(L, errFunc - 1);
                        return __gen_ret;
                    
                    
                }
                
            }
        }
        
        
        /// <summary>
        /// begin_idx and total_cnt are pushed as unsigned integers with the object clans between
        /// them. Lua receives them in the order self, begin_idx, clans, total_cnt.
        /// </summary>
        public void SystemVoid(object self, uint begin_idx, object clans, uint total_cnt)        
        {
            
            
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            LuaAPI.xlua_pushuint(L, begin_idx);
            translator.PushAny(L, clans);
            LuaAPI.xlua_pushuint(L, total_cnt);
            // Four arguments and no result, so only the error handler is left to remove
            // afterwards.
            int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    LuaAPI.lua_settop(L, errFunc - 1);
                    
                    
                    
                }
                
            }
        }
        
        /// <summary>
        /// Passes self and clanlist and converts the result to List&lt;clan_listC&gt; through the
        /// translator.
        /// </summary>
        public System.Collections.Generic.List<clan_listC> SystemCollectionsGenericList_1clan_listC(object self, object clanlist)        
        {
            
            
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            translator.PushAny(L, clanlist);
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                        var __gen_ret = (System.Collections.Generic.List<clan_listC>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<clan_listC>));
                        LuaAPI.lua_settop(L, errFunc - 1);
                        return __gen_ret;
                    
                    
                }
                
            }
        }
        
        /// <summary>
        /// cid is pushed as an unsigned integer, name goes through PushAny as an object and forced
        /// is pushed as a boolean. No result is requested.
        /// </summary>
        public void SystemVoid(object self, uint cid, object name, bool forced)        
        {
            
            
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            LuaAPI.xlua_pushuint(L, cid);
            translator.PushAny(L, name);
            LuaAPI.lua_pushboolean(L, forced);
            int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    LuaAPI.lua_settop(L, errFunc - 1);
                    
                    
                    
                    
                }
                
            }
        }
        
        /// <summary>
        /// time is pushed as a 64-bit integer after self, and the single result is read back as a
        /// string.
        /// </summary>
        public string SystemString(object self, long time)        
        {
            
            
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            LuaAPI.lua_pushint64(L, time);
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                        var __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                        LuaAPI.lua_settop(L, errFunc - 1);
                        return __gen_ret;
                    
                    
                }
                
            }
        }
        
        /// <summary>
        /// Passes self and an unsigned cid and converts the result to clan_plysC.
        /// </summary>
        public clan_plysC clan_plysC(object self, uint cid)        
        {
            
            
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            LuaAPI.xlua_pushuint(L, cid);
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                        var __gen_ret = (clan_plysC)translator.GetObject(L, errFunc + 1, typeof(clan_plysC));
                        LuaAPI.lua_settop(L, errFunc - 1);
                        return __gen_ret;
                    
                    
                }
                
            }
        }
        
        /// <summary>
        /// This method pushes no self, so the first value the Lua function receives is tm_now,
        /// followed by tmchks, firstopentm and combracttm. The result is read as a 64-bit integer.
        /// </summary>
        public long SystemInt64(long tm_now, object tmchks, long firstopentm, long combracttm)        
        {
            
            
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.lua_pushint64(L, tm_now);
            translator.PushAny(L, tmchks);
            LuaAPI.lua_pushint64(L, firstopentm);
            LuaAPI.lua_pushint64(L, combracttm);
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                        // The result is read with lua_toint64 so that a long is returned without
                        // narrowing.
                        var __gen_ret = LuaAPI.lua_toint64(L, errFunc + 1);
                        LuaAPI.lua_settop(L, errFunc - 1);
                        return __gen_ret;
                    
                    
                }
                
            }
        }
        
        /// <summary>
        /// Takes the same argument list as the method above but reads the result as an int through
        /// xlua_tointeger.
        /// </summary>
        public int SystemInt32(long tm_now, object tmchk, long firstopentm, long combracttm)        
        {
            
            
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.lua_pushint64(L, tm_now);
            translator.PushAny(L, tmchk);
            LuaAPI.lua_pushint64(L, firstopentm);
            LuaAPI.lua_pushint64(L, combracttm);
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                        var __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                        LuaAPI.lua_settop(L, errFunc - 1);
                        return __gen_ret;
                    
                    
                }
                
            }
        }
        
        /// <summary>
        /// Unlike the two methods above, firstopentm and cbtm are int here and are pushed with
        /// xlua_pushinteger. Only tm_now is pushed as 64-bit, and the result is converted to
        /// start_end_tm.
        /// </summary>
        public start_end_tm start_end_tm(long tm_now, object tmchk, int firstopentm, int cbtm)        
        {
            
            
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.lua_pushint64(L, tm_now);
            translator.PushAny(L, tmchk);
            LuaAPI.xlua_pushinteger(L, firstopentm);
            LuaAPI.xlua_pushinteger(L, cbtm);
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                        var __gen_ret = (start_end_tm)translator.GetObject(L, errFunc + 1, typeof(start_end_tm));
                        LuaAPI.lua_settop(L, errFunc - 1);
                        return __gen_ret;
                    
                    
                }
                
            }
        }
        
        /// <summary>
        /// Passes only self and converts the result to team_teammate.
        /// </summary>
        public team_teammate team_teammate(object self)        
        {
            
            
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                        var __gen_ret = (team_teammate)translator.GetObject(L, errFunc + 1, typeof(team_teammate));
                        LuaAPI.lua_settop(L, errFunc - 1);
                        return __gen_ret;
                    
                    
                }
                
            }
        }
        
        
        
        /// <summary>
        /// Passes self and data and converts the result to cfg_client_general_diff.
        /// </summary>
        public cfg_client_general_diff cfg_client_general_diff(object self, object data)        
        {
            
            
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            translator.PushAny(L, data);
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                        var __gen_ret = (cfg_client_general_diff)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_diff));
                        LuaAPI.lua_settop(L, errFunc - 1);
                        return __gen_ret;
                    
                    
                }
                
            }
        }
        
        /// <summary>
        /// Passes only self. The result is converted by the translator to
        /// List&lt;cfg_client_general_drop_itm&gt;.
        /// </summary>
        public System.Collections.Generic.List<cfg_client_general_drop_itm> SystemCollectionsGenericList_1cfg_client_general_drop_itm(object self)        
        {
            
            
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                        var __gen_ret = (System.Collections.Generic.List<cfg_client_general_drop_itm>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_drop_itm>));
                        LuaAPI.lua_settop(L, errFunc - 1);
                        return __gen_ret;
                    
                    
                }
                
            }
        }
        /// <summary>
        /// name is passed as an object, while rank, score and camp are pushed as unsigned integers.
        /// The call has five arguments and no result.
        /// </summary>
        public void SystemVoid(object self, object name, uint rank, uint score, uint camp)        
        {
            
            
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            translator.PushAny(L, name);
            LuaAPI.xlua_pushuint(L, rank);
            LuaAPI.xlua_pushuint(L, score);
            LuaAPI.xlua_pushuint(L, camp);
            int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    LuaAPI.lua_settop(L, errFunc - 1);
                    
                    
                    
                    
                    
                }
                
            }
        }
        /// <summary>
        /// EffectName goes through PushAny, followed by the isSucc and IsEquip booleans in that
        /// order. No result is returned.
        /// </summary>
        public void SystemVoid(object self, object EffectName, bool isSucc, bool IsEquip)        
        {
            
            
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            translator.PushAny(L, EffectName);
            LuaAPI.lua_pushboolean(L, isSucc);
            LuaAPI.lua_pushboolean(L, IsEquip);
            int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    LuaAPI.lua_settop(L, errFunc - 1);
                    
                    
                    
                    
                }
                
            }
        }
        /// <summary>
        /// Passes only self and converts the result to msg_wing_info.
        /// </summary>
        public msg_wing_info msg_wing_info(object self)        
        {
            
            
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                        var __gen_ret = (msg_wing_info)translator.GetObject(L, errFunc + 1, typeof(msg_wing_info));
                        LuaAPI.lua_settop(L, errFunc - 1);
                        return __gen_ret;
                    
                    
                }
                
            }
        }
        
        /// <summary>
        /// isshow is pushed as a boolean, then curLucky and maxLucky as signed integers. No result
        /// is requested.
        /// </summary>
        public void SystemVoid(object self, bool isshow, int curLucky, int maxLucky)        
        {
            
            
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            LuaAPI.lua_pushboolean(L, isshow);
            LuaAPI.xlua_pushinteger(L, curLucky);
            LuaAPI.xlua_pushinteger(L, maxLucky);
            int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    LuaAPI.lua_settop(L, errFunc - 1);
                    
                    
                    
                    
                }
                
            }
        }
        
        /// <summary>
        /// Requests two results. The first, at errFunc + 1, becomes the return value, and the
        /// second, at errFunc + 2, becomes ErrorText. With 3 slots on entry, the handler is at 4
        /// and the results land at 5 and 6.
        /// </summary>
        public bool SystemBoolean(object self, out string ErrorText)        
        {
            
            
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            int __gen_error = LuaAPI.lua_pcall(L, 1, 2, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    // Both results are read before settop, because cutting to errFunc - 1 removes
                    // both slots at once.
                    ErrorText = LuaAPI.lua_tostring(L, errFunc + 2);
                        var __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                        LuaAPI.lua_settop(L, errFunc - 1);
                        return __gen_ret;
                    
                    
                }
            }
        }
        
        /// <summary>
        /// Pushes idx as a signed integer and isServerday as a boolean after self. The single
        /// result is read by its truth value.
        /// </summary>
        public bool SystemBoolean(object self, int idx, bool isServerday)        
        {
            
            
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, idx);
            LuaAPI.lua_pushboolean(L, isServerday);
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                        var __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                        LuaAPI.lua_settop(L, errFunc - 1);
                        return __gen_ret;
                    
                    
                }
                
            }
        }
        /// <summary>
        /// Passes only self and converts the result to List&lt;WingAttchk&gt; through the
        /// translator.
        /// </summary>
        public System.Collections.Generic.List<WingAttchk> SystemCollectionsGenericList_1WingAttchk(object self)        
        {
            
            
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                        var __gen_ret = (System.Collections.Generic.List<WingAttchk>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<WingAttchk>));
                        LuaAPI.lua_settop(L, errFunc - 1);
                        return __gen_ret;
                    
                    
                }
                
            }
        }
        
        
        
        /// <summary>
        /// Passes only self. The result is converted to a Dictionary keyed by uint with int values,
        /// using exactly that type as the target of GetObject.
        /// </summary>
        public System.Collections.Generic.Dictionary<uint, int> SystemCollectionsGenericDictionary_2SystemUInt32SystemInt32(object self)        
        {
            
            
            lock (luaEnv.luaEnvLock)
            {
                {
                    
                    
            var L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                        var __gen_ret = (System.Collections.Generic.Dictionary<uint, int>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<uint, int>));
                        // This is the last cleanup in the class. As in every method above, the
                        // stack returns to the height it had before load_error_func.
                        LuaAPI.lua_settop(L, errFunc - 1);
                        return __gen_ret;
                    
                    
                }
                
            }
        }
    }
}

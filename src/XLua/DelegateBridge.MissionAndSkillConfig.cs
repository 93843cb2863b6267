/*
 * Exposes one Lua function, held by luaReference, through typed C# methods: each method pushes its
 * C# arguments, runs the function in a protected call and converts the single result to the
 * declared return type. All methods share luaEnv's lock, the Lua state L, the translator and the
 * handler loaded from errorFuncRef. Each method follows the same order: lock, push handler, push
 * function, push arguments, lua_pcall, check status, read result, reset stack, unlock. The methods
 * differ in what they push (PushAny, xlua_pushinteger for int, xlua_pushuint for uint) and in how
 * they read the result: GetObject plus a cast, the typed Get, lua_tostring, or nothing in the void
 * method.
 */
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls the referenced function with self alone and converts its one result to
        /// cfg_market_root. As a worked trace, suppose 3 slots are on the stack at entry. The
        /// handler then sits at 4, the function at 5 and self at 6. After lua_pcall(1, 1) the
        /// result replaces the function and self at 5, and lua_settop(3) restores the entry height.
        /// </summary>
        public cfg_market_root cfg_market_root(object self)
        {
            // Every bridge method follows one pattern: take the engine lock, push the handler,
            // function and arguments, call, read one result, reset the stack, release the lock.
            // The Lua state is not re-entrant across threads, so no stack operation may happen
            // outside this lock.
            var _thisLock = luaEnv.luaEnvLock;
            // Enter is outside the try on purpose. If Enter itself throws, the finally block must
            // not call Exit on a lock this thread never took. Monitor is re-entrant, so a nested
            // bridge call on the same thread does not deadlock.
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                // L is read once, after the lock is held, and every stack call below uses this
                // same state.
                var L = luaEnv.L;
                // The error handler is pushed first and its stack index is kept. Every later
                // position is computed from it: the function lands at errFunc + 1, and after the
                // call the single result takes that same slot.
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                // The translator works in both directions in this method: PushAny converts C#
                // values onto the stack, and GetObject converts the result back.
                var translator = luaEnv.translator;
                // The referenced Lua function must be pushed before its arguments, because
                // lua_pcall expects the function directly below them.
                LuaAPI.lua_getref(L, luaReference);
                // self is the first Lua argument, so the argument count passed to lua_pcall is one
                // more than the C# parameters after it.
                translator.PushAny(L, self);
                
                // Arguments 1 and results 1 must match the pushes above. A wrong count shifts the
                // result slot off errFunc + 1.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                // On a nonzero status the method passes errFunc - 1, the height seen on entry, to
                // ThrowExceptionFromError. On that path neither the GetObject read nor the
                // lua_settop below runs.
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result is read before the stack is reset, because lua_settop below discards
                // the slot that holds it.
                cfg_market_root __gen_ret = (cfg_market_root)translator.GetObject(L, errFunc + 1, typeof(cfg_market_root));
                // This drops both the result and the error handler, returning the stack to its
                // height on entry. Skipping it would leak two slots on every call.
                LuaAPI.lua_settop(L, errFunc - 1);
                // The return sits inside the try, so the finally block releases the lock after
                // __gen_ret is computed and before control reaches the caller.
                return __gen_ret;
            }
            finally
            {
                // Exit runs on every path, including Lua errors and a failing conversion of the
                // result, so a throw never leaves the engine locked.
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// Calls the referenced function with self and an int tpid, then converts the result to
        /// cfg_market_bndsell. The id travels through xlua_pushinteger, so a negative tpid such as
        /// -1 reaches Lua as -1. The uint-taking bridges further down use xlua_pushuint instead.
        /// </summary>
        public cfg_market_bndsell cfg_market_bndsell(object self, int tpid)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // tpid goes in as a Lua integer, after self, as the second argument. This makes
                // two arguments in all.
                LuaAPI.xlua_pushinteger(L, tpid);
                
                // The argument count is 2: self plus tpid.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                // A failed call throws here, so the conversion and stack reset below are reached
                // only when lua_pcall returns 0.
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result index is errFunc + 1 whatever the argument count, because lua_pcall
                // removes the function and both arguments and leaves its one result where the
                // function was.
                cfg_market_bndsell __gen_ret = (cfg_market_bndsell)translator.GetObject(L, errFunc + 1, typeof(cfg_market_bndsell));
                // With two arguments the stack peaks at errFunc + 3 before the call. Afterwards
                // only errFunc and errFunc + 1 remain above the entry height, and this line
                // removes both.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// This bridge has the same shape as the bndsell bridge: self plus an int tpid, and one
        /// result. The two methods differ only in the type passed to GetObject and used in the
        /// cast.
        /// </summary>
        public cfg_market_hsell cfg_market_hsell(object self, int tpid)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // The argument order self, tpid must match the parameter order of the Lua
                // function.
                LuaAPI.xlua_pushinteger(L, tpid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // GetObject is given typeof(cfg_market_hsell) as its target, and the explicit cast
                // turns its object result into that type. A returned object of another type fails
                // the cast with InvalidCastException, and the finally block still releases the
                // lock.
                cfg_market_hsell __gen_ret = (cfg_market_hsell)translator.GetObject(L, errFunc + 1, typeof(cfg_market_hsell));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// Takes self only, so the call is lua_pcall(1, 1), and the result is converted to
        /// cfg_market_clan_dict.
        /// </summary>
        public cfg_market_clan_dict cfg_market_clan_dict(object self)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_market_clan_dict __gen_ret = (cfg_market_clan_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_market_clan_dict));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// Passes self, misid and camp, both unsigned, and converts the one result to cfg_var_base.
        /// With 5 slots on entry, the handler is at 6, the function at 7 and the arguments at 8 to
        /// 10. After the call the result is at 7, and lua_settop(5) clears it together with the
        /// handler.
        /// </summary>
        public cfg_var_base cfg_var_base(object self, uint misid, uint camp)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // Both uint values are pushed with xlua_pushuint, so values above int.MaxValue
                // reach Lua without turning negative. For example, 3000000000 stays 3000000000.
                LuaAPI.xlua_pushuint(L, misid);
                // camp is the third argument.
                LuaAPI.xlua_pushuint(L, camp);
                
                // The argument count is 3: self, misid, camp.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result slot stays errFunc + 1 even with three arguments, because lua_pcall
                // pops all of them along with the function.
                cfg_var_base __gen_ret = (cfg_var_base)translator.GetObject(L, errFunc + 1, typeof(cfg_var_base));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// A lookup with self only; its one result is converted to cfg_mission_mission_dict through
        /// GetObject and a cast.
        /// </summary>
        public cfg_mission_mission_dict cfg_mission_mission_dict(object self)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_mission_mission_dict __gen_ret = (cfg_mission_mission_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_mission_mission_dict));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// The method is named after its return type, a Dictionary from int to cfg_mission_mission,
        /// like the List-returning bridges below. It pushes self and mis_line, calls with two
        /// arguments, and converts the one result into that Dictionary.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, cfg_mission_mission> SystemCollectionsGenericDictionary_2SystemInt32cfg_mission_mission(object self, uint mis_line)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // mis_line is pushed as an unsigned value. The result is converted to the
                // Dictionary type named in the signature.
                LuaAPI.xlua_pushuint(L, mis_line);
                
                // The argument count is 2: self and mis_line.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result slot is converted into the dictionary type the caller expects. It is
                // still read at errFunc + 1, because only one result was requested.
                System.Collections.Generic.Dictionary<int, cfg_mission_mission> __gen_ret = (System.Collections.Generic.Dictionary<int, cfg_mission_mission>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, cfg_mission_mission>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// A lookup with self only, converted to cfg_mission_rmis_dict. Its flow matches the other
        /// self-only getters in this class; only the target type differs.
        /// </summary>
        public cfg_mission_rmis_dict cfg_mission_rmis_dict(object self)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_mission_rmis_dict __gen_ret = (cfg_mission_rmis_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_mission_rmis_dict));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// Takes self plus an int rmis, pushed with xlua_pushinteger, and converts the result to
        /// cfg_mission_rmis. cfg_mission_rmis_share below takes a uint id, so the two push their
        /// key through different calls.
        /// </summary>
        public cfg_mission_rmis cfg_mission_rmis(object self, int rmis)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, rmis);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Only one result was requested, so anything more the Lua function returns is
                // dropped by lua_pcall before this read.
                cfg_mission_rmis __gen_ret = (cfg_mission_rmis)translator.GetObject(L, errFunc + 1, typeof(cfg_mission_rmis));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// A lookup with self only; the one result is converted to cfg_mission_rmisarry_dict.
        /// </summary>
        public cfg_mission_rmisarry_dict cfg_mission_rmisarry_dict(object self)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_mission_rmisarry_dict __gen_ret = (cfg_mission_rmisarry_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_mission_rmisarry_dict));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// Takes self plus a uint id through xlua_pushuint. For example, id 4294967295 stays that
        /// value in Lua instead of the -1 a signed push of the same bits would give.
        /// </summary>
        public cfg_mission_rmis_share cfg_mission_rmis_share(object self, uint id)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, id);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_mission_rmis_share __gen_ret = (cfg_mission_rmis_share)translator.GetObject(L, errFunc + 1, typeof(cfg_mission_rmis_share));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// Same signature as cfg_mission_rmis_share: self plus a uint id, pushed through
        /// xlua_pushuint. It differs only in the target type, cfg_mission_appawd.
        /// </summary>
        public cfg_mission_appawd cfg_mission_appawd(object self, uint id)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, id);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_mission_appawd __gen_ret = (cfg_mission_appawd)translator.GetObject(L, errFunc + 1, typeof(cfg_mission_appawd));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// Takes self plus a signed id. It is the int counterpart of the uint-id lookups beside it.
        /// Changing the parameter to uint would also mean switching the push below to
        /// xlua_pushuint.
        /// </summary>
        public cfg_mission_dmis cfg_mission_dmis(object self, int id)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, id);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_mission_dmis __gen_ret = (cfg_mission_dmis)translator.GetObject(L, errFunc + 1, typeof(cfg_mission_dmis));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// A lookup with self only, returning cfg_mission_dmis_awd_dict from the one result slot.
        /// </summary>
        public cfg_mission_dmis_awd_dict cfg_mission_dmis_awd_dict(object self)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_mission_dmis_awd_dict __gen_ret = (cfg_mission_dmis_awd_dict)translator.GetObject(L, errFunc + 1, typeof(cfg_mission_dmis_awd_dict));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// A call with self only, whose result is converted into a List of cfg_mission_mlineawd.
        /// Like the Dictionary bridge, its name spells out the generic return type.
        /// </summary>
        public System.Collections.Generic.List<cfg_mission_mlineawd> SystemCollectionsGenericList_1cfg_mission_mlineawd(object self)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                // No argument follows self here, so the count is 1, and the result again lands at
                // errFunc + 1.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The Lua result is converted to a List of the element type. The slot and cleanup
                // are the same as for single-object results.
                System.Collections.Generic.List<cfg_mission_mlineawd> __gen_ret = (System.Collections.Generic.List<cfg_mission_mlineawd>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_mission_mlineawd>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// Takes self plus a uint mid, pushed unsigned, and converts the one result to
        /// cfg_monster_mon.
        /// </summary>
        public cfg_monster_mon cfg_monster_mon(object self, uint mid)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, mid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_monster_mon __gen_ret = (cfg_monster_mon)translator.GetObject(L, errFunc + 1, typeof(cfg_monster_mon));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// Takes self plus a uint npcid, pushed unsigned, and converts the one result to
        /// cfg_npc_npc.
        /// </summary>
        public cfg_npc_npc cfg_npc_npc(object self, uint npcid)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, npcid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_npc_npc __gen_ret = (cfg_npc_npc)translator.GetObject(L, errFunc + 1, typeof(cfg_npc_npc));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// Takes self plus an int bookid through xlua_pushinteger, and converts the result to
        /// cfg_skill_skill_book.
        /// </summary>
        public cfg_skill_skill_book cfg_skill_skill_book(object self, int bookid)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, bookid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_skill_skill_book __gen_ret = (cfg_skill_skill_book)translator.GetObject(L, errFunc + 1, typeof(cfg_skill_skill_book));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// The next three bridges, for cfg_skill_skill, cfg_skill_state and cfg_skill_bstate, share
        /// one shape: self plus one int pushed with xlua_pushinteger, two arguments and one result.
        /// Here the int is skill_id.
        /// </summary>
        public cfg_skill_skill cfg_skill_skill(object self, int skill_id)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, skill_id);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_skill_skill __gen_ret = (cfg_skill_skill)translator.GetObject(L, errFunc + 1, typeof(cfg_skill_skill));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// Same shape as the bridge above, keyed by an int state_id and converted to
        /// cfg_skill_state.
        /// </summary>
        public cfg_skill_state cfg_skill_state(object self, int state_id)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, state_id);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_skill_state __gen_ret = (cfg_skill_state)translator.GetObject(L, errFunc + 1, typeof(cfg_skill_state));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// Same shape again, keyed by an int blessid and converted to cfg_skill_bstate.
        /// </summary>
        public cfg_skill_bstate cfg_skill_bstate(object self, int blessid)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, blessid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_skill_bstate __gen_ret = (cfg_skill_bstate)translator.GetObject(L, errFunc + 1, typeof(cfg_skill_bstate));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// Pushes self, carr_lvl and carr_id and converts the result into a List of skillsInfo.
        /// With 2 slots on entry, the handler is at 3, the function at 4, self at 5, carr_lvl at 6
        /// and carr_id at 7. After lua_pcall(3, 1) the list sits at 4, and lua_settop(2) clears it
        /// and the handler.
        /// </summary>
        public System.Collections.Generic.List<skillsInfo> SystemCollectionsGenericList_1skillsInfo(object self, int carr_lvl, int carr_id)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // carr_lvl and carr_id follow self in this order. Swapping the two pushes would
                // swap their meaning on the Lua side without any error.
                LuaAPI.xlua_pushinteger(L, carr_lvl);
                LuaAPI.xlua_pushinteger(L, carr_id);
                
                // The argument count is 3: self, carr_lvl, carr_id.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The List is built by GetObject from the result slot before the reset on the next
                // line removes that slot.
                System.Collections.Generic.List<skillsInfo> __gen_ret = (System.Collections.Generic.List<skillsInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<skillsInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// A call with self only that returns a List of cfg_skill_clanskill. The single-item lookup
        /// right after it takes a uint skid.
        /// </summary>
        public System.Collections.Generic.List<cfg_skill_clanskill> SystemCollectionsGenericList_1cfg_skill_clanskill(object self)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<cfg_skill_clanskill> __gen_ret = (System.Collections.Generic.List<cfg_skill_clanskill>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_skill_clanskill>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// Takes self plus a uint skid through xlua_pushuint, and converts the one result to
        /// cfg_skill_clanskill.
        /// </summary>
        public cfg_skill_clanskill cfg_skill_clanskill(object self, uint skid)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, skid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_skill_clanskill __gen_ret = (cfg_skill_clanskill)translator.GetObject(L, errFunc + 1, typeof(cfg_skill_clanskill));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// Passes self and three object-typed values, all through PushAny. The result is read
        /// through the out overload of translator.Get, typed to ParseVariantBase.VarType.
        /// </summary>
        public ParseVariantBase.VarType ParseVariantBaseVarType(object self, object v, object vName, object parentName)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // All three extra arguments are pushed with PushAny, so any C# value, including
                // null, is accepted and converted by the translator.
                translator.PushAny(L, v);
                translator.PushAny(L, vName);
                translator.PushAny(L, parentName);
                
                // The argument count is 4: self, v, vName, parentName.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The enum result uses the typed Get overload instead of GetObject plus a cast, so
                // the value is converted to the enum type directly.
                ParseVariantBase.VarType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                // The typed Get has already filled __gen_ret from the slot, so dropping the slot
                // here does not affect the returned value.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// Takes the same four arguments as the bridge above, but reads the result with
        /// lua_tostring instead of the translator, so a Lua string comes back as a C# string.
        /// </summary>
        public string SystemString(object self, object v, object vName, object parentName)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, v);
                translator.PushAny(L, vName);
                translator.PushAny(L, parentName);
                
                // The argument count is 4 here too: self, v, vName and parentName.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Under standard Lua rules, lua_tostring converts a numeric result to its string
                // form and gives null for other non-string values. The caller must therefore
                // handle null.
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                // The result is already a C# string at this point, so the reset that follows
                // leaves the returned value as it is.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// This overload has no self parameter. inst is the first Lua argument, so the argument
        /// count is 2.
        /// </summary>
        public object SystemObject(object inst, object propName)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // inst takes the first argument slot that self fills in the other bridges, so the
                // Lua function receives inst where they pass self.
                translator.PushAny(L, inst);
                translator.PushAny(L, propName);
                
                // The argument count is 2: inst, propName.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The target type is object, so the result is converted without a type
                // restriction.
                object __gen_ret = translator.GetObject(L, errFunc + 1, typeof(object));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// This is the one-argument overload of SystemObject. className is the only Lua argument.
        /// </summary>
        public object SystemObject(object className)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // className is pushed straight after the function. With 3 slots at entry it lands
                // at 6, and the result later sits at 5.
                translator.PushAny(L, className);
                
                // The argument count is 1, for className alone.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result is converted with typeof(object), so the caller gets whatever value
                // the translator produces for that slot, with no cast applied.
                object __gen_ret = translator.GetObject(L, errFunc + 1, typeof(object));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// This is the three-argument overload of SystemObject, again without self. Overloads are
        /// told apart only by arity.
        /// </summary>
        public object SystemObject(object genericType, object typeName, object typeName1)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // genericType, typeName and typeName1 fill argument slots one to three in that
                // order. The call carries no receiver object.
                translator.PushAny(L, genericType);
                translator.PushAny(L, typeName);
                translator.PushAny(L, typeName1);
                
                // The argument count is 3: genericType, typeName, typeName1.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // As in the other SystemObject overloads, typeof(object) puts no restriction on
                // the conversion, and the value goes back to the caller without a cast.
                object __gen_ret = translator.GetObject(L, errFunc + 1, typeof(object));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
        /// <summary>
        /// Passes self plus four PushAny values and asks lua_pcall for no results, so nothing is
        /// read back; the method is called only for what the Lua function does. With 1 slot at
        /// entry, the handler is at 2, the function at 3 and the arguments at 4 to 8. After
        /// lua_pcall(5, 0) only the handler remains above the entry height.
        /// </summary>
        public void SystemVoid(object self, object className, object memberType, object memberNameOld, object memberNameNew)
        {
            var _thisLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_thisLock);
            try
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, className);
                translator.PushAny(L, memberType);
                translator.PushAny(L, memberNameOld);
                // memberNameNew is the fifth argument. The pushes match the 5 given to lua_pcall
                // below.
                translator.PushAny(L, memberNameNew);
                
                // No result is requested, so nothing sits above the handler after a successful
                // call.
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                // On a nonzero status the exception leaves the method here, before the reset below
                // runs, and the finally block releases the lock.
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Even with no result, this reset is still required to pop the error handler
                // pushed on entry.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
            finally
            {
                // The lock is released on both the normal and the error path.
                System.Threading.Monitor.Exit(_thisLock);
            }
        }
        
    }
}

/*
 * Forwards C# calls to the Lua function held by luaReference, with one method per call signature.
 * Every method runs the same steps while holding luaEnv.luaEnvLock. It pushes the error handler,
 * then the function, then each argument with the pusher for its C# type, and runs lua_pcall. A
 * non-zero status is handed to the error path; otherwise results are read from just above the
 * handler and the stack is cut back to where it started. The methods share only the Lua state, the
 * translator and the class's two references, and they are overloads picked by parameter list, not
 * steps to be called in order.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with four arguments and returns its single result as an
        /// IEnumerator. self, info and doneaction go through PushAny, so how they appear in Lua
        /// follows their runtime type, not the declared object type.
        /// </summary>
        public System.Collections.IEnumerator SystemCollectionsIEnumerator(object self, object info, object doneaction, bool isfake)
        {
            // The lock serializes all use of the shared Lua state. Two threads pushing at once
            // would interleave their values and break the fixed index arithmetic on errFunc below.
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                // The handler is pushed first and its index kept, so it sits beneath the function
                // and arguments and outlives the call. Example: on an empty stack the handler
                // lands at 1, the function at 2 and the four arguments at 3 to 6. After the call,
                // the single result replaces the function and arguments at 2, which is errFunc +
                // 1.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // The function must go on before its arguments, because lua_pcall takes it from
                // just below the nargs topmost values.
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, info);
                translator.PushAny(L, doneaction);
                LuaAPI.lua_pushboolean(L, isfake);
                // Four arguments and exactly one result are requested. Lua drops extra return
                // values and fills a missing one with nil, so on success the result slot is there
                // to read.
                int error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (error != 0)
                {
                    // errFunc - 1 is the stack height before this call began, passed so the error
                    // path can bring the stack back to it.
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // The result is read before the stack is trimmed, because the trim removes its
                // slot. A non-null object of another type would fail this cast with
                // InvalidCastException.
                System.Collections.IEnumerator result = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                // Setting the top to errFunc - 1 removes both the result and the error handler,
                // leaving the stack at the height the caller had.
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Zero-argument variant: only the function is pushed, so lua_pcall gets 0 arguments and
        /// the result lands directly above the handler.
        /// </summary>
        public PlayController PlayController()
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // With no arguments, the function itself sits at errFunc + 1 and the one requested
                // result replaces it there.
                int error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                PlayController result = (PlayController)translator.GetObject(L, errFunc + 1, typeof(PlayController));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Sends self, a Vector3 and three flags, and returns the Lua result as a bool.
        /// </summary>
        public bool SystemBoolean(object self, UnityEngine.Vector3 targetPos, bool isRocker, bool endMove, bool isSkillMove)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // Vector3 goes through its own pusher instead of PushAny, so the struct is sent by
                // its type-specific path.
                translator.PushUnityEngineVector3(L, targetPos);
                LuaAPI.lua_pushboolean(L, isRocker);
                LuaAPI.lua_pushboolean(L, endMove);
                LuaAPI.lua_pushboolean(L, isSkillMove);
                // Five values follow the function (self, the vector and three booleans), matching
                // the count 5 given here. A wrong count would change which stack value Lua takes
                // as the function.
                int error = LuaAPI.lua_pcall(L, 5, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // lua_toboolean follows Lua truthiness: nil and false give false, and any other
                // value gives true. A Lua function that returns nothing therefore yields false
                // here.
                bool result = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Ten-argument void call. The push order is the order in which the Lua function receives
        /// its parameters, so reordering these pushes changes their meaning on the Lua side.
        /// </summary>
        public void SystemVoid(object self, uint frm_iid, uint to_iid, uint skillid, int hp, object jump, object fly, object telep, uint targetx, uint targety)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, frm_iid);
                LuaAPI.xlua_pushuint(L, to_iid);
                LuaAPI.xlua_pushuint(L, skillid);
                // hp is a signed int and uses the integer pusher, while the uint ids and
                // coordinates around it use the unsigned pusher.
                LuaAPI.xlua_pushinteger(L, hp);
                translator.PushAny(L, jump);
                translator.PushAny(L, fly);
                translator.PushAny(L, telep);
                LuaAPI.xlua_pushuint(L, targetx);
                LuaAPI.xlua_pushuint(L, targety);
                // No results are requested, so after a successful call only the handler is left
                // above the starting height and nothing is read back.
                int error = LuaAPI.lua_pcall(L, 10, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Void call taking four uint values after self. Each uses the unsigned pusher rather than
        /// being narrowed through int.
        /// </summary>
        public void SystemVoid(object self, uint iid, uint to_x, uint to_y, uint face)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, iid);
                LuaAPI.xlua_pushuint(L, to_x);
                LuaAPI.xlua_pushuint(L, to_y);
                LuaAPI.xlua_pushuint(L, face);
                // Five values precede the call: self plus the four uints.
                int error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Getter that takes only self. The Lua result at errFunc + 1 is converted by the
        /// translator to BaseAttrInfo.
        /// </summary>
        public BaseAttrInfo BaseAttrInfo(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                BaseAttrInfo result = (BaseAttrInfo)translator.GetObject(L, errFunc + 1, typeof(BaseAttrInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Returns a Dictionary&lt;string, uint&gt;. The exact constructed type handed to GetObject
        /// decides how the returned Lua value is converted.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, uint> SystemCollectionsGenericDictionary_2SystemStringSystemUInt32(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                System.Collections.Generic.Dictionary<string, uint> result = (System.Collections.Generic.Dictionary<string, uint>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string, uint>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Void call with a mixed payload: Iid as uint, data through PushAny and tp as a signed
        /// int.
        /// </summary>
        public void SystemVoid(object self, uint Iid, object data, int tp)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, Iid);
                translator.PushAny(L, data);
                LuaAPI.xlua_pushinteger(L, tp);
                // The four values after the function (self, Iid, data, tp) match the count given
                // here.
                int error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Sends self and three uint codes, and returns the Lua result as a string.
        /// </summary>
        public string SystemString(object self, uint _camp, uint _carr, uint _carrlvl)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, _camp);
                LuaAPI.xlua_pushuint(L, _carr);
                LuaAPI.xlua_pushuint(L, _carrlvl);
                int error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // The value is read into a managed string before lua_settop discards its slot.
                string result = LuaAPI.lua_tostring(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Returns a List&lt;EquipInfo&gt;; as in the other getters, self is the only argument.
        /// </summary>
        public System.Collections.Generic.List<EquipInfo> SystemCollectionsGenericList_1EquipInfo(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                System.Collections.Generic.List<EquipInfo> result = (System.Collections.Generic.List<EquipInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<EquipInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// No self is pushed: two uints and three ref values go in. The Lua function's three
        /// results are written back into the same ref parameters, so the caller's references are
        /// replaced by whatever Lua returns.
        /// </summary>
        public void SystemVoid(uint id, uint line, ref cfg_client_general_line cliconf, ref System.Collections.Generic.List<cfg_client_general_ava> avalist, ref cfg_general_education svrconf)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushuint(L, id);
                LuaAPI.xlua_pushuint(L, line);
                // These three use Push rather than PushAny, so the static type of each value picks
                // its pusher.
                translator.Push(L, cliconf);
                translator.Push(L, avalist);
                translator.Push(L, svrconf);
                // Three results are requested to match the three ref parameters. Lua pads missing
                // results with nil, so slots errFunc + 1 to errFunc + 3 exist even if the function
                // returns fewer.
                int error = LuaAPI.lua_pcall(L, 5, 3, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // Results map in order: the first goes to cliconf, the second to avalist and the
                // third to svrconf.
                cliconf = (cfg_client_general_line)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_line));
                avalist = (System.Collections.Generic.List<cfg_client_general_ava>)translator.GetObject(L, errFunc + 2, typeof(System.Collections.Generic.List<cfg_client_general_ava>));
                svrconf = (cfg_general_education)translator.GetObject(L, errFunc + 3, typeof(cfg_general_education));
                // Trimming to errFunc - 1 drops all three results and the handler in one step.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Bool query taking self, a Vector3 and a signed int range. The result follows the same
        /// truthiness rule as the other bool methods.
        /// </summary>
        public bool SystemBoolean(object self, UnityEngine.Vector3 targetPos, int range)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushUnityEngineVector3(L, targetPos);
                LuaAPI.xlua_pushinteger(L, range);
                int error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                bool result = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Returns a msg_state_par for self. It is overloaded with the next method, which adds a
        /// uint parameter.
        /// </summary>
        public msg_state_par msg_state_par(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                msg_state_par result = (msg_state_par)translator.GetObject(L, errFunc + 1, typeof(msg_state_par));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Same return as the one-argument variant, but tpid is also pushed, so two values precede
        /// the call.
        /// </summary>
        public msg_state_par msg_state_par(object self, uint tpid)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, tpid);
                int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                msg_state_par result = (msg_state_par)translator.GetObject(L, errFunc + 1, typeof(msg_state_par));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Converts the single Lua result into a List&lt;msg_state_par&gt;.
        /// </summary>
        public System.Collections.Generic.List<msg_state_par> SystemCollectionsGenericList_1msg_state_par(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                System.Collections.Generic.List<msg_state_par> result = (System.Collections.Generic.List<msg_state_par>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<msg_state_par>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Returns a single EquipInfo converted from the Lua result.
        /// </summary>
        public EquipInfo EquipInfo(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                EquipInfo result = (EquipInfo)translator.GetObject(L, errFunc + 1, typeof(EquipInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// No self is pushed. The three longs go through lua_pushint64, which keeps them as 64-bit
        /// values; only tmchk goes through PushAny.
        /// </summary>
        public bool SystemBoolean(long tm_now, object tmchk, long firstopentm, long cbtm)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, tm_now);
                translator.PushAny(L, tmchk);
                LuaAPI.lua_pushint64(L, firstopentm);
                LuaAPI.lua_pushint64(L, cbtm);
                int error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                bool result = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Bool query with self, an object and two uints.
        /// </summary>
        public bool SystemBoolean(object self, object prop, uint value, uint cnt)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, prop);
                LuaAPI.xlua_pushuint(L, value);
                LuaAPI.xlua_pushuint(L, cnt);
                int error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                bool result = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Bool query with three objects and a flag. No self is pushed, so attchk is the Lua
        /// function's first parameter.
        /// </summary>
        public bool SystemBoolean(object attchk, object atts, object meri, bool isclcak)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, attchk);
                translator.PushAny(L, atts);
                translator.PushAny(L, meri);
                LuaAPI.lua_pushboolean(L, isclcak);
                int error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                bool result = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Two-argument bool query. The SystemInt32 method below takes the same parameters and
        /// differs only in how the result is read.
        /// </summary>
        public bool SystemBoolean(uint carr, object atts)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushuint(L, carr);
                translator.PushAny(L, atts);
                int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                bool result = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Same pushes as the bool variant above, but the result is read with xlua_tointeger as an
        /// int.
        /// </summary>
        public int SystemInt32(uint carr, object atts)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushuint(L, carr);
                translator.PushAny(L, atts);
                int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                int result = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Zero-argument getter shaped like PlayController: only the function is pushed and one
        /// result comes back.
        /// </summary>
        public BossGraveManager BossGraveManager()
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                int error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                BossGraveManager result = (BossGraveManager)translator.GetObject(L, errFunc + 1, typeof(BossGraveManager));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Passes self and bossArr, then converts the result into a List&lt;boss_spawn&gt;.
        /// </summary>
        public System.Collections.Generic.List<boss_spawn> SystemCollectionsGenericList_1boss_spawn(object self, object bossArr)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, bossArr);
                int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                System.Collections.Generic.List<boss_spawn> result = (System.Collections.Generic.List<boss_spawn>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<boss_spawn>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Int query taking self, two signed ints and two flags, in that order.
        /// </summary>
        public int SystemInt32(object self, int job, int sex, bool isNGUI, bool isMajor)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, job);
                LuaAPI.xlua_pushinteger(L, sex);
                LuaAPI.lua_pushboolean(L, isNGUI);
                LuaAPI.lua_pushboolean(L, isMajor);
                int error = LuaAPI.lua_pcall(L, 5, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                int result = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Takes the same arguments as the IEnumerator method below (self, modelid and two flags)
        /// but requests no result.
        /// </summary>
        public void SystemVoid(object self, int modelid, bool isNGUI, bool isMajor)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, modelid);
                LuaAPI.lua_pushboolean(L, isNGUI);
                LuaAPI.lua_pushboolean(L, isMajor);
                int error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Same four arguments as the void variant above; here one result is requested and returned
        /// as an IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator SystemCollectionsIEnumerator(object self, int modelid, bool isNGUI, bool isMajor)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, modelid);
                LuaAPI.lua_pushboolean(L, isNGUI);
                LuaAPI.lua_pushboolean(L, isMajor);
                int error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                System.Collections.IEnumerator result = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Returns a UnityEngine.SkinnedMeshRenderer taken straight from the Lua result through the
        /// translator.
        /// </summary>
        public UnityEngine.SkinnedMeshRenderer UnityEngineSkinnedMeshRenderer(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                UnityEngine.SkinnedMeshRenderer result = (UnityEngine.SkinnedMeshRenderer)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.SkinnedMeshRenderer));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Void call whose last argument, doneact, goes through PushAny, so its Lua form follows
        /// its runtime type.
        /// </summary>
        public void SystemVoid(object self, int clothid, bool isNgui, object doneact)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, clothid);
                LuaAPI.lua_pushboolean(L, isNgui);
                translator.PushAny(L, doneact);
                int error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // After a zero-result call only the handler sits above the starting height, and
                // this line removes it.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
    }
}

/*
 * Wraps a Lua function as typed C# methods of the DelegateBridge partial class, one method per
 * argument list and return type. Each method takes the shared environment lock and pushes an error
 * handler, then the function held by luaReference, then self and its arguments. It runs a
 * protected call, converts the single result (if any) to the declared CLR type, and trims the
 * stack back to its height at entry. Every method shares luaEnv, its Lua state, the translator,
 * errorFuncRef and luaReference, so the lock must be held from the first push until the stack is
 * restored. A Lua error is turned into an exception, and the lock is released on both the normal
 * and the exception path.
 */
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Passes self and cur_act to the wrapped Lua function and reads one result back as a List
        /// of msg_php_itm. Every other method below follows the same steps, changing only the
        /// pushes, the argument count and the result type.
        /// </summary>
        public System.Collections.Generic.List<msg_php_itm> SystemCollectionsGenericList_1msg_php_itm(object self, object cur_act)
        {
            // The lock is taken before the try, so if Enter throws, the finally never calls Exit
            // on a lock this thread does not hold. Monitor is reentrant, so if Lua calls back into
            // C# on the same thread and reaches another method here, it does not block itself.
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                // L is the one Lua state owned by luaEnv, and every push, call and pop below acts
                // on it. That shared state is why all of these steps sit inside the lock.
                RealStatePtr L = luaEnv.L;
                // Pushes the handler stored under errorFuncRef and returns its stack index. Worked
                // example: with 3 values already on the stack at entry, errFunc is 4, so the entry
                // height is errFunc - 1 = 3.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                // The translator converts in both directions: CLR objects to Lua values for the
                // pushes, and the Lua result back to a CLR object.
                ObjectTranslator translator = luaEnv.translator;
                // Pushes the Lua function this bridge holds by reference. It lands at errFunc + 1,
                // which is index 5 in the example.
                LuaAPI.lua_getref(L, luaReference);
                // PushAny picks the Lua form from the runtime type of the object. Here self goes
                // to index 6 and cur_act to index 7.
                translator.PushAny(L, self);
                translator.PushAny(L, cur_act);
                
                // Requests 2 arguments and 1 result and uses errFunc as the handler. On success
                // Lua replaces the function and both arguments with one value at errFunc + 1. If
                // the Lua function returned nothing, that value is nil.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                // A nonzero code means the Lua side raised an error. The entry height errFunc - 1
                // is passed along with it. The exception thrown from there skips the settop and
                // return below, but the finally still releases the lock.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Reads the result at errFunc + 1 (index 5 in the example) and converts it to the
                // List type. It is read before settop because afterwards that slot is gone.
                System.Collections.Generic.List<msg_php_itm> __gen_ret = (System.Collections.Generic.List<msg_php_itm>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<msg_php_itm>));
                // Pops the result and the handler, leaving exactly the values present at entry (3
                // in the example). Leaving these off would grow the shared stack by two slots on
                // every call.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                // Pairs with the Enter above on every exit path, including an exception from the
                // call or from the result cast.
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Sends self and six uint values to Lua, with no result. The Lua function receives them in
        /// push order, so swapping two pushes swaps the values its parameters get.
        /// </summary>
        public void SystemVoid(object self, uint subtp, uint lstp, uint opregtm, uint idx, uint gearIdx, uint cnt)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // The uint values go through xlua_pushuint rather than the signed int path used
                // for day in the next overload.
                LuaAPI.xlua_pushuint(L, subtp);
                LuaAPI.xlua_pushuint(L, lstp);
                LuaAPI.xlua_pushuint(L, opregtm);
                LuaAPI.xlua_pushuint(L, idx);
                LuaAPI.xlua_pushuint(L, gearIdx);
                LuaAPI.xlua_pushuint(L, cnt);
                
                // The argument count is 7: self plus six uints. Zero results are requested, so on
                // success only the handler is left above the entry height.
                int __gen_error = LuaAPI.lua_pcall(L, 7, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Removes the handler. With no result to read, this is the whole cleanup on the
                // success path.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Second SystemVoid overload, chosen by C# from the argument list. It sends self, subtp
        /// and tartp as uint, par as any object, equal as uint and day as a signed int, with no
        /// result.
        /// </summary>
        public void SystemVoid(object self, uint subtp, uint tartp, object par, uint equal, int day)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, subtp);
                LuaAPI.xlua_pushuint(L, tartp);
                // par goes through PushAny, so its Lua form depends on its runtime type, unlike
                // the fixed uint pushes around it.
                translator.PushAny(L, par);
                LuaAPI.xlua_pushuint(L, equal);
                // day is the one signed integer in this file and is pushed with xlua_pushinteger,
                // so a negative day such as -2 reaches Lua as -2.
                LuaAPI.xlua_pushinteger(L, day);
                
                // The argument count is 6: self, subtp, tartp, par, equal and day. It must match
                // the number of pushes above, or the call takes the wrong slots as its arguments.
                int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Passes self and goals to Lua and converts the single result to msg_ugoal. The stack
        /// layout is the same as in the first method.
        /// </summary>
        public msg_ugoal msg_ugoal(object self, object goals)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, goals);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // When the Lua function returns nothing, the nil left at errFunc + 1 is what gets
                // converted here.
                msg_ugoal __gen_ret = (msg_ugoal)translator.GetObject(L, errFunc + 1, typeof(msg_ugoal));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Same two-object call as above, but the result is read as a List of msg_seven_goal_res.
        /// </summary>
        public System.Collections.Generic.List<msg_seven_goal_res> SystemCollectionsGenericList_1msg_seven_goal_res(object self, object goals)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, goals);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<msg_seven_goal_res> __gen_ret = (System.Collections.Generic.List<msg_seven_goal_res>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<msg_seven_goal_res>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Passes self and awds and converts the one result to msg_seven_loginawd.
        /// </summary>
        public msg_seven_loginawd msg_seven_loginawd(object self, object awds)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, awds);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                msg_seven_loginawd __gen_ret = (msg_seven_loginawd)translator.GetObject(L, errFunc + 1, typeof(msg_seven_loginawd));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Passes self and goals and converts the one result to msg_seven_loginawd_goal.
        /// </summary>
        public msg_seven_loginawd_goal msg_seven_loginawd_goal(object self, object goals)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, goals);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                msg_seven_loginawd_goal __gen_ret = (msg_seven_loginawd_goal)translator.GetObject(L, errFunc + 1, typeof(msg_seven_loginawd_goal));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Sends two objects, then opregtm as uint, and reads the result as a uint-keyed dictionary
        /// of uint-keyed dictionaries of SevenTargetData. The cast succeeds only if GetObject
        /// yields that nested type, or null.
        /// </summary>
        public System.Collections.Generic.Dictionary<uint, System.Collections.Generic.Dictionary<uint, SevenTargetData>> SystemCollectionsGenericDictionary_2SystemUInt32SystemCollectionsGenericDictionary_2SystemUInt32SevenTargetData(object self, object loginawdData, uint opregtm)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, loginawdData);
                // opregtm is the third argument and sits at errFunc + 4: index 8 when errFunc is
                // 4.
                LuaAPI.xlua_pushuint(L, opregtm);
                
                // The argument count is 3: self, loginawdData and opregtm.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.Dictionary<uint, System.Collections.Generic.Dictionary<uint, SevenTargetData>> __gen_ret = (System.Collections.Generic.Dictionary<uint, System.Collections.Generic.Dictionary<uint, SevenTargetData>>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<uint, System.Collections.Generic.Dictionary<uint, SevenTargetData>>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// This three-argument overload is picked over the two-argument SevenTargetData further
        /// down by argument count. The wrapped Lua function gets opregtm as its third value here,
        /// and no third value there.
        /// </summary>
        public SevenTargetData SevenTargetData(object self, object curDayAct, uint opregtm)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, curDayAct);
                LuaAPI.xlua_pushuint(L, opregtm);
                
                // Requests 3 arguments and 1 result. In the example the stack during the call
                // holds the handler at 4, the function at 5, and arguments at 6 to 8.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SevenTargetData __gen_ret = (SevenTargetData)translator.GetObject(L, errFunc + 1, typeof(SevenTargetData));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes the same values as the SevenTargetData overload just above. Only the type the
        /// result is converted to differs.
        /// </summary>
        public System.Collections.Generic.List<TargetData> SystemCollectionsGenericList_1TargetData(object self, object curDayAct, uint opregtm)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, curDayAct);
                LuaAPI.xlua_pushuint(L, opregtm);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result is converted to a List of TargetData. If the Lua side returns
                // something the translator cannot turn into that list, the cast here fails after
                // the protected call has already succeeded.
                System.Collections.Generic.List<TargetData> __gen_ret = (System.Collections.Generic.List<TargetData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<TargetData>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Passes self and awdtems and reads the result as a dictionary from uint to
        /// msg_ugoal_item.
        /// </summary>
        public System.Collections.Generic.Dictionary<uint, msg_ugoal_item> SystemCollectionsGenericDictionary_2SystemUInt32msg_ugoal_item(object self, object awdtems)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, awdtems);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.Dictionary<uint, msg_ugoal_item> __gen_ret = (System.Collections.Generic.Dictionary<uint, msg_ugoal_item>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<uint, msg_ugoal_item>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Two-argument overload: opregtm is not pushed, so any third parameter the Lua function
        /// declares receives nil.
        /// </summary>
        public SevenTargetData SevenTargetData(object self, object curDayAct)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, curDayAct);
                
                // Requests 2 arguments and 1 result. The result again ends at errFunc + 1 because
                // the function slot is reused for it.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SevenTargetData __gen_ret = (SevenTargetData)translator.GetObject(L, errFunc + 1, typeof(SevenTargetData));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Overload of the List of TargetData method that takes recharge alone instead of curDayAct
        /// and opregtm. It sends 2 arguments instead of 3.
        /// </summary>
        public System.Collections.Generic.List<TargetData> SystemCollectionsGenericList_1TargetData(object self, object recharge)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, recharge);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<TargetData> __gen_ret = (System.Collections.Generic.List<TargetData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<TargetData>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Passes self and items and converts the one result to TargetMarketItem.
        /// </summary>
        public TargetMarketItem TargetMarketItem(object self, object items)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, items);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                TargetMarketItem __gen_ret = (TargetMarketItem)translator.GetObject(L, errFunc + 1, typeof(TargetMarketItem));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Passes self and items like the method above, but reads the result as a List of
        /// msg_ugoal_item.
        /// </summary>
        public System.Collections.Generic.List<msg_ugoal_item> SystemCollectionsGenericList_1msg_ugoal_item(object self, object items)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, items);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<msg_ugoal_item> __gen_ret = (System.Collections.Generic.List<msg_ugoal_item>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<msg_ugoal_item>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Passes self and curDayAct and reads the result as a List of SevenTargetData, unlike the
        /// overloads above that read a single SevenTargetData.
        /// </summary>
        public System.Collections.Generic.List<SevenTargetData> SystemCollectionsGenericList_1SevenTargetData(object self, object curDayAct)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, curDayAct);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<SevenTargetData> __gen_ret = (System.Collections.Generic.List<SevenTargetData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<SevenTargetData>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Sends four objects through PushAny, in the order self, data, key, value, and converts
        /// the one result to cfg_mission_rqual.
        /// </summary>
        public cfg_mission_rqual cfg_mission_rqual(object self, object data, object key, object value)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, data);
                translator.PushAny(L, key);
                translator.PushAny(L, value);
                
                // The argument count is 4. In the example the arguments fill indexes 6 to 9 and
                // the single result still lands at 5.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_mission_rqual __gen_ret = (cfg_mission_rqual)translator.GetObject(L, errFunc + 1, typeof(cfg_mission_rqual));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Passes self and arr and converts the one result to cfg_mission_rmisarry.
        /// </summary>
        public cfg_mission_rmisarry cfg_mission_rmisarry(object self, object arr)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, arr);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_mission_rmisarry __gen_ret = (cfg_mission_rmisarry)translator.GetObject(L, errFunc + 1, typeof(cfg_mission_rmisarry));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Passes self and clanlvl and converts the one result to cfg_mission_rmis. clanlvl is a
        /// plain uint, so it is pushed with xlua_pushuint instead of PushAny.
        /// </summary>
        public cfg_mission_rmis cfg_mission_rmis(object self, uint clanlvl)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, clanlvl);
                
                // The argument count is 2: self at errFunc + 2 and clanlvl at errFunc + 3.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                cfg_mission_rmis __gen_ret = (cfg_mission_rmis)translator.GetObject(L, errFunc + 1, typeof(cfg_mission_rmis));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Passes only self and converts the one result to NetSocket.Request.s2c_get_rank_info_res.
        /// </summary>
        public NetSocket.Request.s2c_get_rank_info_res NetSocketRequests2c_get_rank_info_res(object self)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                // The argument count is 1. With errFunc at 4, the handler is at 4, the function at
                // 5 and self at 6, and the result replaces the function at 5.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                NetSocket.Request.s2c_get_rank_info_res __gen_ret = (NetSocket.Request.s2c_get_rank_info_res)translator.GetObject(L, errFunc + 1, typeof(NetSocket.Request.s2c_get_rank_info_res));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Self-only call whose result is read as a List of singleBoss_spawn.
        /// </summary>
        public System.Collections.Generic.List<singleBoss_spawn> SystemCollectionsGenericList_1singleBoss_spawn(object self)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<singleBoss_spawn> __gen_ret = (System.Collections.Generic.List<singleBoss_spawn>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<singleBoss_spawn>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Passes self and mid as a uint and converts the one result to singleBoss_spawn.
        /// </summary>
        public singleBoss_spawn singleBoss_spawn(object self, uint mid)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, mid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                singleBoss_spawn __gen_ret = (singleBoss_spawn)translator.GetObject(L, errFunc + 1, typeof(singleBoss_spawn));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Self-only call whose result is read as a dictionary from uint to skillbooks.
        /// </summary>
        public System.Collections.Generic.Dictionary<uint, skillbooks> SystemCollectionsGenericDictionary_2SystemUInt32skillbooks(object self)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.Dictionary<uint, skillbooks> __gen_ret = (System.Collections.Generic.Dictionary<uint, skillbooks>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<uint, skillbooks>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Self-only call whose result is read as a dictionary from uint to skillsInfo.
        /// </summary>
        public System.Collections.Generic.Dictionary<uint, skillsInfo> SystemCollectionsGenericDictionary_2SystemUInt32skillsInfo(object self)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.Dictionary<uint, skillsInfo> __gen_ret = (System.Collections.Generic.Dictionary<uint, skillsInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<uint, skillsInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Self-only call whose result is read as a dictionary from uint to eqp_add_skill_lvl.
        /// </summary>
        public System.Collections.Generic.Dictionary<uint, eqp_add_skill_lvl> SystemCollectionsGenericDictionary_2SystemUInt32eqp_add_skill_lvl(object self)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.Dictionary<uint, eqp_add_skill_lvl> __gen_ret = (System.Collections.Generic.Dictionary<uint, eqp_add_skill_lvl>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<uint, eqp_add_skill_lvl>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Self-only call whose result is read as a dictionary from uint to stone_add_skill_lvl.
        /// </summary>
        public System.Collections.Generic.Dictionary<uint, stone_add_skill_lvl> SystemCollectionsGenericDictionary_2SystemUInt32stone_add_skill_lvl(object self)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.Dictionary<uint, stone_add_skill_lvl> __gen_ret = (System.Collections.Generic.Dictionary<uint, stone_add_skill_lvl>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<uint, stone_add_skill_lvl>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Self-only call whose result is read as a dictionary from uint to baseSkillInfo. Like
        /// every method here, it leaves the stack at its entry height and releases the lock in
        /// finally.
        /// </summary>
        public System.Collections.Generic.Dictionary<uint, baseSkillInfo> SystemCollectionsGenericDictionary_2SystemUInt32baseSkillInfo(object self)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.Dictionary<uint, baseSkillInfo> __gen_ret = (System.Collections.Generic.Dictionary<uint, baseSkillInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<uint, baseSkillInfo>));
                // Restores the entry height after the result has been read. A later call that
                // loads the handler then gets the same errFunc again.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
    }
}

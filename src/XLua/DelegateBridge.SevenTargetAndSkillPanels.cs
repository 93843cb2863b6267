/*
 * Lets C# code call one Lua function, held by reference, through ordinary typed methods; each
 * method adapts one C# signature. Every method runs the same sequence inside luaEnv.luaEnvLock. It
 * pushes the error handler, then the function found through luaReference, then the arguments in
 * declared order, each with a push call that matches its C# type. It then runs lua_pcall with
 * fixed argument and result counts, converts the results sitting right above the handler, and
 * resets the stack top to just below the handler. Ref and out parameters come back as extra Lua
 * return values after the main one.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua
{    
    public partial class DelegateBridge : DelegateBridgeBase
    {
        

        /// <summary>
        /// Calls the referenced Lua function with self, info and curDay and converts its single
        /// result to uint. Every method here keeps the stack the same way. If the stack is empty on
        /// entry, the handler goes to index 1, so errFunc is 1; the function goes to 2 and the
        /// three arguments to 3..5. lua_pcall then consumes the function and arguments and leaves
        /// one result at 2, which is errFunc + 1.
        /// </summary>
        public uint SystemUInt32(object self, object info, uint curDay)
        {
            uint gen_ret;
            // The lock keeps the push, call, read and reset sequence whole with respect to other
            // threads using the same Lua state. Pushes from another thread in between would shift
            // every index computed from errFunc.
            lock (luaEnv.luaEnvLock)
            {
            
            
            RealStatePtr L = luaEnv.L;
            // errFunc is the stack index where the error handler now sits. Every later index in
            // this method is computed from it, so it must be taken before anything else is pushed.
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            // The translator is needed only for PushAny, Push and GetObject; numeric and string
            // pushes go through LuaAPI directly.
            ObjectTranslator translator = luaEnv.translator;
                // The callee must be pushed before its arguments, because lua_pcall takes the
                // function from the slot just below the argument block.
                LuaAPI.lua_getref(L, luaReference);
                // self and info go through PushAny, so their Lua form is picked from the runtime
                // type; curDay uses the dedicated unsigned push.
                translator.PushAny(L, self);
                translator.PushAny(L, info);
                LuaAPI.xlua_pushuint(L, curDay);
                
                
                // The 3 must equal the number of values pushed after the function, and 1 is the
                // fixed number of results. Lua pads missing results with nil and drops extra ones,
                // so the result slot exists after any successful call.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                // Only the ThrowExceptionFromError call depends on this check; the read and the
                // stack reset below are outside the if. errFunc - 1 is the stack height from
                // before the handler was pushed.
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                    // The result is read in place at errFunc + 1 rather than popped, so the reset
                    // that follows clears it together with the handler.
                    gen_ret = LuaAPI.xlua_touint(L, errFunc + 1);
                    // Resets the top to errFunc - 1, removing both the handler and the result; in
                    // the example above that is 0, the height on entry. Without this step each
                    // call would leave two slots behind on the shared stack.
                    LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            return gen_ret;
        }
        
        /// <summary>
        /// Same pattern with four arguments and an int result. Arguments go in declared order
        /// (self, target, day, info), and the Lua side receives them positionally in that order;
        /// day is pushed as unsigned and the rest through PushAny.
        /// </summary>
        public int SystemInt32(object self, object target, uint day, object info)
        {
            int gen_ret;
            lock (luaEnv.luaEnvLock)
            {
            
            
            RealStatePtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, target);
                LuaAPI.xlua_pushuint(L, day);
                translator.PushAny(L, info);
                
                
                // The 4 matches the four pushes after the function. Changing the parameter list
                // means changing this count and the push sequence together.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                    // Reads the single result as an integer from the slot just above the handler.
                    gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                    LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            return gen_ret;
        }
        
        /// <summary>
        /// Returns a SevenChildTarget converted by the translator from the Lua result. The
        /// arguments are self, data, info and day, and day is the only unsigned value.
        /// </summary>
        public global::SevenChildTarget SevenChildTarget(object self, object data, object info, uint day)
        {
            global::SevenChildTarget gen_ret;
            lock (luaEnv.luaEnvLock)
            {
            
            
            RealStatePtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, data);
                translator.PushAny(L, info);
                LuaAPI.xlua_pushuint(L, day);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                    // GetObject converts the value at errFunc + 1 to the requested type, and the
                    // cast sets the static type. The conversion must happen before lua_settop,
                    // because the slot is released afterwards.
                    gen_ret = (global::SevenChildTarget)translator.GetObject(L, errFunc + 1, typeof(global::SevenChildTarget));
                    LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            return gen_ret;
        }
        
        /// <summary>
        /// Sends levelStr and gradeStr into Lua as plain strings and takes their new values back as
        /// the function's two return values, since Lua has no by-reference arguments. Pushing self,
        /// data, levelStr, gradeStr and cnt gives five arguments, and the call requests exactly two
        /// results.
        /// </summary>
        public void SystemVoid(object self, object data, ref string levelStr, ref string gradeStr, int cnt)
        {
            lock (luaEnv.luaEnvLock)
            {
            
            
            RealStatePtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, data);
                // The current values of the ref strings are sent in, so the Lua function can read
                // them before returning replacements.
                LuaAPI.lua_pushstring(L, levelStr);
                LuaAPI.lua_pushstring(L, gradeStr);
                LuaAPI.xlua_pushinteger(L, cnt);
                
                
                // Five arguments and two results. If the Lua function returns only one value, Lua
                // pads the second slot with nil rather than leaving it missing.
                int __gen_error = LuaAPI.lua_pcall(L, 5, 2, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                    // The first result, at errFunc + 1, replaces levelStr.
                    levelStr = LuaAPI.lua_tostring(L, errFunc + 1);
                // The second result, at errFunc + 2, replaces gradeStr, so the order of the Lua
                // return values must match the order of the ref parameters.
                gradeStr = LuaAPI.lua_tostring(L, errFunc + 2);
                // Clears the handler and both results in one step. The method is void, so its
                // outputs travel only through the ref parameters.
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Calls Lua with self, days and the 64-bit curTm and converts the single result to
        /// msg_seven_day_res.
        /// </summary>
        public global::msg_seven_day_res msg_seven_day_res(object self, object days, long curTm)
        {
            global::msg_seven_day_res gen_ret;
            lock (luaEnv.luaEnvLock)
            {
            
            
            RealStatePtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, days);
                // curTm goes through the 64-bit push that matches its long type, while uint values
                // in this class use xlua_pushuint.
                LuaAPI.lua_pushint64(L, curTm);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                    gen_ret = (global::msg_seven_day_res)translator.GetObject(L, errFunc + 1, typeof(global::msg_seven_day_res));
                    LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            return gen_ret;
        }
        
        /// <summary>
        /// Same shape as the method above plus an unsigned idx as the fourth argument; the result
        /// is converted to msg_seven_recharge_grade.
        /// </summary>
        public global::msg_seven_recharge_grade msg_seven_recharge_grade(object self, object recharge, long curTme, uint idx)
        {
            global::msg_seven_recharge_grade gen_ret;
            lock (luaEnv.luaEnvLock)
            {
            
            
            RealStatePtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, recharge);
                LuaAPI.lua_pushint64(L, curTme);
                // idx is pushed last, so it is the fourth positional argument on the Lua side.
                LuaAPI.xlua_pushuint(L, idx);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                    gen_ret = (global::msg_seven_recharge_grade)translator.GetObject(L, errFunc + 1, typeof(global::msg_seven_recharge_grade));
                    LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            return gen_ret;
        }
        
        /// <summary>
        /// Returns the Lua result as a string; falg is pushed as unsigned and type as a
        /// SevenTargetType.
        /// </summary>
        public string SystemString(object self, uint falg, global::SevenTargetType type)
        {
            string gen_ret;
            lock (luaEnv.luaEnvLock)
            {
            
            
            RealStatePtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, falg);
                // The enum goes through the typed Push overload rather than PushAny, so its static
                // enum type picks how it is represented in Lua.
                translator.Push(L, type);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                    // lua_tostring converts the result slot to a C# string. It is read before the
                    // reset, because the stack slot is released afterwards.
                    gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                    LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            return gen_ret;
        }
        
        /// <summary>
        /// Same argument layout as the recharge-grade call (self, market, curTme, idx); only the
        /// conversion of the result, to TargetTime, differs.
        /// </summary>
        public global::TargetTime TargetTime(object self, object market, long curTme, uint idx)
        {
            global::TargetTime gen_ret;
            lock (luaEnv.luaEnvLock)
            {
            
            
            RealStatePtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, market);
                LuaAPI.lua_pushint64(L, curTme);
                LuaAPI.xlua_pushuint(L, idx);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                    gen_ret = (global::TargetTime)translator.GetObject(L, errFunc + 1, typeof(global::TargetTime));
                    LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            return gen_ret;
        }
        
        /// <summary>
        /// Same four arguments as TargetTime; the return type msg_seven_market_items is the only
        /// difference, so each distinct return type has its own method.
        /// </summary>
        public global::msg_seven_market_items msg_seven_market_items(object self, object market, long curTme, uint idx)
        {
            global::msg_seven_market_items gen_ret;
            lock (luaEnv.luaEnvLock)
            {
            
            
            RealStatePtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, market);
                LuaAPI.lua_pushint64(L, curTme);
                LuaAPI.xlua_pushuint(L, idx);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                    gen_ret = (global::msg_seven_market_items)translator.GetObject(L, errFunc + 1, typeof(global::msg_seven_market_items));
                    LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            return gen_ret;
        }
        
        /// <summary>
        /// Here the 64-bit time is the third argument and data the fourth, and the Lua function
        /// must read them positionally in that order.
        /// </summary>
        public global::msg_seven_target_res msg_seven_target_res(object self, object target, long curTme, object data)
        {
            global::msg_seven_target_res gen_ret;
            lock (luaEnv.luaEnvLock)
            {
            
            
            RealStatePtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, target);
                LuaAPI.lua_pushint64(L, curTme);
                // data is pushed after the time value, unlike the methods above, where the object
                // argument comes second.
                translator.PushAny(L, data);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                    gen_ret = (global::msg_seven_target_res)translator.GetObject(L, errFunc + 1, typeof(global::msg_seven_target_res));
                    LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            return gen_ret;
        }
        
        /// <summary>
        /// Two arguments: self and an int Id sent with the integer push. The result is converted to
        /// a UISprite.
        /// </summary>
        public global::UISprite UISprite(object self, int Id)
        {
            global::UISprite gen_ret;
            lock (luaEnv.luaEnvLock)
            {
            
            
            RealStatePtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // Id is signed, so it uses xlua_pushinteger rather than the unsigned push.
                LuaAPI.xlua_pushinteger(L, Id);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                    gen_ret = (global::UISprite)translator.GetObject(L, errFunc + 1, typeof(global::UISprite));
                    LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            return gen_ret;
        }
        
        /// <summary>
        /// Single-argument form: only self is pushed, so lua_pcall receives 1 argument.
        /// </summary>
        public global::msg_pro_shield msg_pro_shield(object self)
        {
            global::msg_pro_shield gen_ret;
            lock (luaEnv.luaEnvLock)
            {
            
            
            RealStatePtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                
                // One argument and one result. After the call the handler is at errFunc and the
                // result at errFunc + 1, just as in the longer calls.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                    gen_ret = (global::msg_pro_shield)translator.GetObject(L, errFunc + 1, typeof(global::msg_pro_shield));
                    LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            return gen_ret;
        }
        
        /// <summary>
        /// No-argument form: only the function is pushed, and the translator is used only to
        /// convert the result.
        /// </summary>
        public global::CloakTips CloakTips()
        {
            global::CloakTips gen_ret;
            lock (luaEnv.luaEnvLock)
            {
            
            
            RealStatePtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                
                // With zero arguments, lua_pcall takes the function from the top of the stack,
                // directly above the handler.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                    gen_ret = (global::CloakTips)translator.GetObject(L, errFunc + 1, typeof(global::CloakTips));
                    LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            return gen_ret;
        }
        
        /// <summary>
        /// Same zero-argument shape as CloakTips, converting the result to PlayerSkillInfo.
        /// </summary>
        public global::PlayerSkillInfo PlayerSkillInfo()
        {
            global::PlayerSkillInfo gen_ret;
            lock (luaEnv.luaEnvLock)
            {
            
            
            RealStatePtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                    gen_ret = (global::PlayerSkillInfo)translator.GetObject(L, errFunc + 1, typeof(global::PlayerSkillInfo));
                    LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            return gen_ret;
        }
        
        /// <summary>
        /// Pushes only self and converts the result to QiskillPrefab; its stack use is the same as
        /// msg_pro_shield.
        /// </summary>
        public global::QiskillPrefab QiskillPrefab(object self)
        {
            global::QiskillPrefab gen_ret;
            lock (luaEnv.luaEnvLock)
            {
            
            
            RealStatePtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                    gen_ret = (global::QiskillPrefab)translator.GetObject(L, errFunc + 1, typeof(global::QiskillPrefab));
                    LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            return gen_ret;
        }
        
        /// <summary>
        /// Pushes only self and converts the result to GuiSkillTemple.
        /// </summary>
        public global::GuiSkillTemple GuiSkillTemple(object self)
        {
            global::GuiSkillTemple gen_ret;
            lock (luaEnv.luaEnvLock)
            {
            
            
            RealStatePtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                    gen_ret = (global::GuiSkillTemple)translator.GetObject(L, errFunc + 1, typeof(global::GuiSkillTemple));
                    LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            return gen_ret;
        }
        
        /// <summary>
        /// Sends self and books and converts the single Lua result to a Dictionary from int to
        /// List&lt;skillsInfo&gt;. The method name spells out the generic return type in full.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<skillsInfo>> SystemCollectionsGenericDictionary_2SystemInt32SystemCollectionsGenericList_1skillsInfo(object self, object books)
        {
            System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<skillsInfo>> gen_ret;
            lock (luaEnv.luaEnvLock)
            {
            
            
            RealStatePtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, books);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                    // One GetObject call on the result slot produces the whole dictionary, with
                    // the closed generic type as the target.
                    gen_ret = (System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<skillsInfo>>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<skillsInfo>>));
                    LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            return gen_ret;
        }
        
        /// <summary>
        /// Sends self and bkdata and converts the result to a List&lt;skillsInfo&gt;.
        /// </summary>
        public System.Collections.Generic.List<skillsInfo> SystemCollectionsGenericList_1skillsInfo(object self, object bkdata)
        {
            System.Collections.Generic.List<skillsInfo> gen_ret;
            lock (luaEnv.luaEnvLock)
            {
            
            
            RealStatePtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, bkdata);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                    gen_ret = (System.Collections.Generic.List<skillsInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<skillsInfo>));
                    LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            return gen_ret;
        }
        
        /// <summary>
        /// Four arguments with mixed numeric types; the result becomes a PlayerSkills.MultiNeed.
        /// curbooklvl is unsigned and nextbookLvl is signed, so each uses its own push.
        /// </summary>
        public global::PlayerSkills.MultiNeed PlayerSkillsMultiNeed(object self, uint curbooklvl, int nextbookLvl, object bookConf)
        {
            global::PlayerSkills.MultiNeed gen_ret;
            lock (luaEnv.luaEnvLock)
            {
            
            
            RealStatePtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // The two level values use different push calls that match their C# types, uint
                // then int.
                LuaAPI.xlua_pushuint(L, curbooklvl);
                LuaAPI.xlua_pushinteger(L, nextbookLvl);
                translator.PushAny(L, bookConf);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                    gen_ret = (global::PlayerSkills.MultiNeed)translator.GetObject(L, errFunc + 1, typeof(global::PlayerSkills.MultiNeed));
                    LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            return gen_ret;
        }
        
        /// <summary>
        /// Sends self, bookConf and an unsigned bookLvl and converts the result to
        /// cfg_skill_bk_lvl.
        /// </summary>
        public global::cfg_skill_bk_lvl cfg_skill_bk_lvl(object self, object bookConf, uint bookLvl)
        {
            global::cfg_skill_bk_lvl gen_ret;
            lock (luaEnv.luaEnvLock)
            {
            
            
            RealStatePtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, bookConf);
                LuaAPI.xlua_pushuint(L, bookLvl);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                    gen_ret = (global::cfg_skill_bk_lvl)translator.GetObject(L, errFunc + 1, typeof(global::cfg_skill_bk_lvl));
                    LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            return gen_ret;
        }
        
        /// <summary>
        /// Returns the Lua result as a bool. The arguments are self, objSkillUpRequire, a signed
        /// maxlvl and an unsigned CurSkillLvl.
        /// </summary>
        public bool SystemBoolean(object self, object objSkillUpRequire, int maxlvl, uint CurSkillLvl)
        {
            bool gen_ret;
            lock (luaEnv.luaEnvLock)
            {
            
            
            RealStatePtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, objSkillUpRequire);
                LuaAPI.xlua_pushinteger(L, maxlvl);
                LuaAPI.xlua_pushuint(L, CurSkillLvl);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                    // lua_toboolean follows Lua truthiness: nil and false give false, and any
                    // other value gives true. A Lua function that returns nothing therefore yields
                    // false here.
                    gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                    LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            return gen_ret;
        }
        
        /// <summary>
        /// Overload of the method above with an out list. The same four values are pushed, since an
        /// out parameter carries no input, and two results are requested, the bool first and the
        /// list second.
        /// </summary>
        public bool SystemBoolean(object self, object objSkillUpRequire, out System.Collections.Generic.List<string> arrFailedMsg, int maxlvl, uint CurSkillLvl)
        {
            bool gen_ret;
            lock (luaEnv.luaEnvLock)
            {
            
            
            RealStatePtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, objSkillUpRequire);
                LuaAPI.xlua_pushinteger(L, maxlvl);
                LuaAPI.xlua_pushuint(L, CurSkillLvl);
                
                
                // nresults is 2, because the out parameter comes back as a second Lua return
                // value.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 2, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                    // arrFailedMsg is filled from the second result at errFunc + 2. As an out
                    // parameter, it must be assigned on every path that returns normally.
                    arrFailedMsg = (System.Collections.Generic.List<string>)translator.GetObject(L, errFunc + 2, typeof(System.Collections.Generic.List<string>));
                    // The bool comes from the first result. Both slots are read before the reset,
                    // so the order of these two reads does not matter.
                    gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                    LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            return gen_ret;
        }
        
        /// <summary>
        /// Overload with three arguments (self, objSkillConf and an unsigned uintLvl) that converts
        /// the result to PlayerSkills.MultiNeed.
        /// </summary>
        public global::PlayerSkills.MultiNeed PlayerSkillsMultiNeed(object self, object objSkillConf, uint uintLvl)
        {
            global::PlayerSkills.MultiNeed gen_ret;
            lock (luaEnv.luaEnvLock)
            {
            
            
            RealStatePtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, objSkillConf);
                LuaAPI.xlua_pushuint(L, uintLvl);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                    gen_ret = (global::PlayerSkills.MultiNeed)translator.GetObject(L, errFunc + 1, typeof(global::PlayerSkills.MultiNeed));
                    LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            return gen_ret;
        }
        
        /// <summary>
        /// Sends self, objSkillConf and an int level and converts the result to cfg_skill_lv.
        /// </summary>
        public global::cfg_skill_lv cfg_skill_lv(object self, object objSkillConf, int uintLvl)
        {
            global::cfg_skill_lv gen_ret;
            lock (luaEnv.luaEnvLock)
            {
            
            
            RealStatePtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, objSkillConf);
                // uintLvl is declared int in this method, so it takes the signed integer push
                // rather than the unsigned one used in the overload above.
                LuaAPI.xlua_pushinteger(L, uintLvl);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                    gen_ret = (global::cfg_skill_lv)translator.GetObject(L, errFunc + 1, typeof(global::cfg_skill_lv));
                    LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            return gen_ret;
        }
        
        /// <summary>
        /// Two-argument form returning TipDatas.
        /// </summary>
        public global::TipDatas TipDatas(object self, object data)
        {
            global::TipDatas gen_ret;
            lock (luaEnv.luaEnvLock)
            {
            
            
            RealStatePtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, data);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                    gen_ret = (global::TipDatas)translator.GetObject(L, errFunc + 1, typeof(global::TipDatas));
                    LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            return gen_ret;
        }
        
        /// <summary>
        /// Overload that adds arr as a third PushAny argument, which raises the argument count
        /// passed to lua_pcall to 3.
        /// </summary>
        public global::TipDatas TipDatas(object self, object data, object arr)
        {
            global::TipDatas gen_ret;
            lock (luaEnv.luaEnvLock)
            {
            
            
            RealStatePtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, data);
                translator.PushAny(L, arr);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                    gen_ret = (global::TipDatas)translator.GetObject(L, errFunc + 1, typeof(global::TipDatas));
                    LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            return gen_ret;
        }
        
        /// <summary>
        /// Sends self, bookConf and an int lvl and converts the result to a
        /// List&lt;cfg_skill_bk_skill&gt;.
        /// </summary>
        public System.Collections.Generic.List<cfg_skill_bk_skill> SystemCollectionsGenericList_1cfg_skill_bk_skill(object self, object bookConf, int lvl)
        {
            System.Collections.Generic.List<cfg_skill_bk_skill> gen_ret;
            lock (luaEnv.luaEnvLock)
            {
            
            
            RealStatePtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, bookConf);
                LuaAPI.xlua_pushinteger(L, lvl);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                    gen_ret = (System.Collections.Generic.List<cfg_skill_bk_skill>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_skill_bk_skill>));
                    LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            return gen_ret;
        }
        
        /// <summary>
        /// Sends self and showArr and converts the result to a
        /// List&lt;PlayerSkills.cur_process&gt;.
        /// </summary>
        public System.Collections.Generic.List<PlayerSkills.cur_process> SystemCollectionsGenericList_1PlayerSkillscur_process(object self, object showArr)
        {
            System.Collections.Generic.List<PlayerSkills.cur_process> gen_ret;
            lock (luaEnv.luaEnvLock)
            {
            
            
            RealStatePtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, showArr);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                    gen_ret = (System.Collections.Generic.List<PlayerSkills.cur_process>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<PlayerSkills.cur_process>));
                    LuaAPI.lua_settop(L, errFunc - 1);
                
            }
            // Returned after the lock is released. The value was captured before the stack reset,
            // so it no longer depends on the Lua stack.
            return gen_ret;
        }
        
    }
    
}

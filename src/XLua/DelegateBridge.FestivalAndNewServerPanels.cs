/*
 * Forwards C# calls into a single referenced Lua function (luaReference) on the shared Lua state,
 * one method per call signature, each returning that function's result in a C# type. Every method
 * follows the same order: take the environment lock, push the error handler from errorFuncRef,
 * push the function, then push self and the parameters in declaration order. It then runs a
 * protected call and turns a nonzero status into a C# exception. On success it reads at most one
 * result and resets the stack to its height on entry. The methods share only luaEnv, its state L,
 * its translator and the two references.
 */
#pragma warning disable 219, 414
using System;
using System.Collections.Generic;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {

        /// <summary>
        /// Calls the referenced Lua function with self, transferArr and lvl, and converts its
        /// single result to a string-to-int dictionary through the translator. Because every method
        /// here leaves the stack at the height it found, calls can be nested or repeated without
        /// the stack drifting.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, int> SystemCollectionsGenericDictionary_2SystemStringSystemInt32(object self, object transferArr, int lvl) {
            // The lock object belongs to the whole Lua environment, so it serialises this call
            // against every other bridge that uses the same state. Monitor locks are re-entrant,
            // so if Lua code calls back into C# that enters another bridge on the same thread, it
            // will not deadlock.
            object _luaEnvLock = luaEnv.luaEnvLock;
            // Enter runs before the try so that a failed Enter never reaches the finally and
            // releases a lock this thread does not hold.
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                // load_error_func pushes the error handler and returns its stack slot, which
                // anchors all later arithmetic. Example: with 2 values already on the stack, the
                // handler lands at 3 and errFunc is 3. The function then sits at 4 (errFunc + 1),
                // and errFunc - 1 = 2 is the height to restore.
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				// The function must sit directly above the handler and below its arguments,
				// because lua_pcall finds it by counting back from the top past the number of
				// arguments.
				LuaDLL.Lua.lua_getref(L, luaReference);
				// self is always pushed first, so on the Lua side it is the function's first
				// parameter and the C# parameters follow in the order they are declared.
				translator.PushAny(L, self);
				translator.PushAny(L, transferArr);
				
				// lvl travels as a Lua integer. The three values pushed (self, transferArr, lvl)
				// are what the 3 in the next call counts.
				LuaDLL.Lua.xlua_pushinteger(L, lvl);
				
                // The 3 is the number of pushed arguments and the 1 is the number of results to
                // keep. Passing errFunc as the message handler lets the handler process a Lua
                // error before the error value is returned.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                // Any nonzero status means the Lua function raised an error.
                // ThrowExceptionFromError is given errFunc - 1, the stack height on entry, and
                // control leaves through the finally without reading a result.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    // After pcall, the function and its arguments are replaced by the one
                    // requested result in the function's old slot. In the example above that is 4,
                    // which is errFunc + 1. GetObject converts it for the requested type, and the
                    // cast gives it the declared return type.
                    System.Collections.Generic.Dictionary<string, int> __gen_ret = (System.Collections.Generic.Dictionary<string, int>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string, int>));
                    // Dropping to errFunc - 1 pops both the result and the error handler. The
                    // result is already held in a C# variable, so nothing is lost. Without this
                    // step each call would leave two values behind on the shared stack.
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            } finally {
                // Exit runs on both the normal return and the exception path, so a Lua error never
                // leaves the environment locked.
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with four arguments (self, index, text, tpid) and returns nothing
        /// to C#.
        /// </summary>
        public void SystemVoid(object self, int index, object text, uint tpid) {
            object _luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
				LuaDLL.Lua.xlua_pushinteger(L, index);
				translator.PushAny(L, text);
				// tpid goes through the unsigned push, so values above int.MaxValue (for example
				// 3000000000) arrive in Lua as positive numbers rather than being reinterpreted as
				// a signed int.
				LuaDLL.Lua.xlua_pushuint(L, tpid);
				
                // Zero results are requested, so once pcall succeeds only the error handler
                // remains above the entry height.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    // This reset is still needed when nothing is returned, because it is what pops
                    // the error handler pushed by load_error_func.
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            } finally {
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Passes self, modelid, parent and doneaction to Lua and returns the Lua result as an
        /// IEnumerator. The cast applies to whatever object GetObject produces for that type.
        /// </summary>
        public System.Collections.IEnumerator SystemCollectionsIEnumerator(object self, int modelid, object parent, object doneaction) {
            object _luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
				LuaDLL.Lua.xlua_pushinteger(L, modelid);
				translator.PushAny(L, parent);
				// doneaction is pushed with PushAny like any other object. The Lua side receives
				// whatever representation the translator gives it, not a specially wrapped
				// callback.
				translator.PushAny(L, doneaction);
				
                // Four arguments: self plus modelid, parent and doneaction. One result is kept for
                // the IEnumerator conversion.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            } finally {
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
        
        /// <summary>
        /// The widest void overload in this group: self plus seven values, mixing ints, unsigned
        /// coordinates and an object name.
        /// </summary>
        public void SystemVoid(object self, int index, int itemId, int mapid, object mapName, uint x, uint y, int level) {
            object _luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
				LuaDLL.Lua.xlua_pushinteger(L, index);
				LuaDLL.Lua.xlua_pushinteger(L, itemId);
				LuaDLL.Lua.xlua_pushinteger(L, mapid);
				translator.PushAny(L, mapName);
				// x and y use the unsigned push while index, itemId, mapid and level use the
				// signed one. The choice follows each parameter's C# type, not its meaning.
				LuaDLL.Lua.xlua_pushuint(L, x);
				LuaDLL.Lua.xlua_pushuint(L, y);
				LuaDLL.Lua.xlua_pushinteger(L, level);
				
                // 8 = self + index + itemId + mapid + mapName + x + y + level. If a parameter is
                // added or removed, this count must change with it, or Lua receives the wrong
                // values.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 8, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            } finally {
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Calls Lua with four object arguments followed by an integer taskId, all after self. No
        /// value comes back.
        /// </summary>
        public void SystemVoid(object self, object title, object content, object add, int taskId) {
            object _luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.PushAny(L, title);
				translator.PushAny(L, content);
				translator.PushAny(L, add);
				LuaDLL.Lua.xlua_pushinteger(L, taskId);
				
                // Five arguments, no results. The count again includes self.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            } finally {
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Returns the Lua result converted to prog_ex. The method shares its name with its return
        /// type, which C# permits because the method and the type live in different scopes.
        /// </summary>
        public prog_ex prog_ex(object self, object conf, bool isfin, int curCnt) {
            object _luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.PushAny(L, conf);
				// isfin becomes a real Lua boolean, so Lua code testing it sees true or false
				// rather than a number.
				LuaDLL.Lua.lua_pushboolean(L, isfin);
				
				LuaDLL.Lua.xlua_pushinteger(L, curCnt);
				
                // self, conf, isfin and curCnt make four arguments, and one result is converted to
                // prog_ex.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    // The result is read from errFunc + 1 as in the other returning methods. If
                    // the Lua function returns nothing while one result is requested, that slot
                    // holds nil, and the conversion handles nil.
                    prog_ex __gen_ret = (prog_ex)translator.GetObject(L, errFunc + 1, typeof(prog_ex));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            } finally {
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Passes self, an integer id and a Vector3 position to Lua and returns nothing.
        /// </summary>
        public void SystemVoid(object self, int id, UnityEngine.Vector3 pos) {
            object _luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
				LuaDLL.Lua.xlua_pushinteger(L, id);
				// The vector is pushed with the translator's Vector3-specific method instead of
				// PushAny, so the struct does not need to be boxed as an object first.
				translator.PushUnityEngineVector3(L, pos);
				
                // Three arguments: self, id and the vector, which counts as one value.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            } finally {
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Passes self, lv and the integer sklvl, and converts the single Lua result to
        /// loveTreeSkillInfo.
        /// </summary>
        public loveTreeSkillInfo loveTreeSkillInfo(object self, object lv, int sklvl) {
            object _luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.PushAny(L, lv);
				
				LuaDLL.Lua.xlua_pushinteger(L, sklvl);
				
                // Three arguments, one result. The result is taken from errFunc + 1 before the
                // stack is reset.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    loveTreeSkillInfo __gen_ret = (loveTreeSkillInfo)translator.GetObject(L, errFunc + 1, typeof(loveTreeSkillInfo));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            } finally {
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Passes self, atts, an integer percent and a boolean toint, and converts the Lua result
        /// to Cross.Variant.
        /// </summary>
        public Cross.Variant CrossVariant(object self, object atts, int percent, bool toint) {
            object _luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.PushAny(L, atts);
				
				LuaDLL.Lua.xlua_pushinteger(L, percent);
				// The boolean comes last, so on the Lua side it is the fourth parameter after
				// self, atts and percent.
				LuaDLL.Lua.lua_pushboolean(L, toint);
				
                // Four arguments, one result.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    Cross.Variant __gen_ret = (Cross.Variant)translator.GetObject(L, errFunc + 1, typeof(Cross.Variant));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            } finally {
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Calls Lua with self, att, the integers swpt and combpt, and next. No result is read.
        /// </summary>
        public void SystemVoid(object self, object att, int swpt, int combpt, object next) {
            object _luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.PushAny(L, att);
				
				LuaDLL.Lua.xlua_pushinteger(L, swpt);
				LuaDLL.Lua.xlua_pushinteger(L, combpt);
				translator.PushAny(L, next);
				
                // Five arguments; next, the last one pushed, is counted too.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            } finally {
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Seven arguments: self, three message objects, the integer msgIndex, then thridMode and
        /// level as objects. Only msgIndex gets a typed integer push.
        /// </summary>
        public void SystemVoid(object self, object msg, object msg_card, object msgyb, int msgIndex, object thridMode, object level) {
            object _luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.PushAny(L, msg);
				translator.PushAny(L, msg_card);
				translator.PushAny(L, msgyb);
				LuaDLL.Lua.xlua_pushinteger(L, msgIndex);
				translator.PushAny(L, thridMode);
				translator.PushAny(L, level);
				
                // 7 = self + msg + msg_card + msgyb + msgIndex + thridMode + level.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 7, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            } finally {
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
        
        /// <summary>
        /// The smallest returning call with a parameter: self and an integer id in, one value out,
        /// converted to msg_app_act.
        /// </summary>
        public msg_app_act msg_app_act(object self, int id) {
            object _luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
				LuaDLL.Lua.xlua_pushinteger(L, id);
				
                // Two arguments and one result.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    msg_app_act __gen_ret = (msg_app_act)translator.GetObject(L, errFunc + 1, typeof(msg_app_act));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            } finally {
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Same argument order as the seven-argument overload above, with landing_act appended at
        /// the end. The Lua function therefore sees one extra trailing parameter.
        /// </summary>
        public void SystemVoid(object self, object msg, object msg_card, object msgyb, int msgIndex, object thridMode, object level, object landing_act) {
            object _luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.PushAny(L, msg);
				translator.PushAny(L, msg_card);
				translator.PushAny(L, msgyb);
				LuaDLL.Lua.xlua_pushinteger(L, msgIndex);
				translator.PushAny(L, thridMode);
				translator.PushAny(L, level);
				translator.PushAny(L, landing_act);
				
                // 8 = the seven values of the shorter overload plus landing_act.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 8, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            } finally {
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Passes self, msg, the float MovePos and the integer i, and returns a float computed in
        /// Lua.
        /// </summary>
        public float SystemSingle(object self, object msg, float MovePos, int i) {
            object _luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.PushAny(L, msg);
				// MovePos is pushed as a Lua number. The float widens to double exactly on the way
				// in.
				LuaDLL.Lua.lua_pushnumber(L, MovePos);
				LuaDLL.Lua.xlua_pushinteger(L, i);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    // lua_tonumber returns a double, which the cast narrows to float, so precision
                    // beyond float's range is dropped. If the result is not a number or numeric
                    // string, the standard Lua API yields 0.
                    float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            } finally {
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Calls Lua with self, lab, atrlab and an unsigned day count, and returns nothing.
        /// </summary>
        public void SystemVoid(object self, object lab, object atrlab, uint day) {
            object _luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.PushAny(L, lab);
				translator.PushAny(L, atrlab);
				
				// day uses the unsigned push to match its uint parameter type.
				LuaDLL.Lua.xlua_pushuint(L, day);
				
                // Four arguments, no results.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            } finally {
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Passes self, actid, plslist, list, endTime and myRank, and returns the Lua result as a
        /// C# string.
        /// </summary>
        public string SystemString(object self, int actid, object plslist, object list, int endTime, object myRank) {
            object _luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
				LuaDLL.Lua.xlua_pushinteger(L, actid);
				translator.PushAny(L, plslist);
				translator.PushAny(L, list);
				LuaDLL.Lua.xlua_pushinteger(L, endTime);
				translator.PushAny(L, myRank);
				
                // 6 = self + actid + plslist + list + endTime + myRank.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    // The string is read straight from the result slot with lua_tostring rather
                    // than through GetObject, before the stack reset removes that slot.
                    string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            } finally {
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Passes self and type, and converts the single Lua result to NewServerAct.
        /// </summary>
        public NewServerAct NewServerAct(object self, object type) {
            object _luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.PushAny(L, type);
				
                // Two arguments and one result.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    NewServerAct __gen_ret = (NewServerAct)translator.GetObject(L, errFunc + 1, typeof(NewServerAct));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            } finally {
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Calls Lua with self, the integers id and mode, then type, info and ybact as objects.
        /// Nothing is returned.
        /// </summary>
        public void SystemVoid(object self, int id, int mode, object type, object info, object ybact) {
            object _luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
				LuaDLL.Lua.xlua_pushinteger(L, id);
				LuaDLL.Lua.xlua_pushinteger(L, mode);
				translator.PushAny(L, type);
				translator.PushAny(L, info);
				translator.PushAny(L, ybact);
				
                // Six arguments, no results.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            } finally {
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Calls Lua with self as its only argument and converts the result to a list of
        /// Pad_NewServerActive.InvestMent.
        /// </summary>
        public System.Collections.Generic.List<Pad_NewServerActive.InvestMent> SystemCollectionsGenericList_1Pad_NewServerActiveInvestMent(object self) {
            object _luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
                // One argument (self) and one result.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    // The list type is requested explicitly from GetObject, so the conversion
                    // targets that generic list type before the cast.
                    System.Collections.Generic.List<Pad_NewServerActive.InvestMent> __gen_ret = (System.Collections.Generic.List<Pad_NewServerActive.InvestMent>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Pad_NewServerActive.InvestMent>));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            } finally {
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Passes self, a 64-bit act_start and an integer day, and returns a 64-bit value from Lua.
        /// </summary>
        public Int64 SystemInt64(object self, Int64 act_start, int day) {
            object _luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
				// act_start uses the 64-bit push rather than xlua_pushinteger, which takes an int
				// and could not carry values outside the 32-bit range.
				LuaDLL.Lua.lua_pushint64(L, act_start);
				LuaDLL.Lua.xlua_pushinteger(L, day);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    // The result is read with the matching 64-bit reader, keeping the full Int64
                    // range on the way back.
                    Int64 __gen_ret = LuaDLL.Lua.lua_toint64(L, errFunc + 1);
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            } finally {
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Calls Lua with only self and converts the result to an array of NewServerActiveData.
        /// </summary>
        public NewServerActiveData[] NewServerActiveData__(object self) {
            object _luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
                // One argument, one result. The array conversion is done by GetObject with the
                // array type.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    NewServerActiveData[] __gen_ret = (NewServerActiveData[])translator.GetObject(L, errFunc + 1, typeof(NewServerActiveData[]));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            } finally {
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Calls Lua with self, the unsigned id and mode, a NewServerActType value and an integer
        /// config id. Nothing is returned.
        /// </summary>
        public void SystemVoid(object self, uint id, uint mode, NewServerActType tpType, int clientConfgId) {
            object _luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
				LuaDLL.Lua.xlua_pushuint(L, id);
				LuaDLL.Lua.xlua_pushuint(L, mode);
				// tpType goes through the translator's typed Push rather than PushAny, so it is
				// pushed according to its static type.
				translator.Push(L, tpType);
				LuaDLL.Lua.xlua_pushinteger(L, clientConfgId);
				
                // Five arguments: self, id, mode, tpType and clientConfgId.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            } finally {
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Calls Lua with only self and converts the result to RoleInfo.
        /// </summary>
        public RoleInfo RoleInfo(object self) {
            object _luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
                // One argument and one result.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    RoleInfo __gen_ret = (RoleInfo)translator.GetObject(L, errFunc + 1, typeof(RoleInfo));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            } finally {
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Calls Lua with only self and converts the result to cfg_client_general_login.
        /// </summary>
        public cfg_client_general_login cfg_client_general_login(object self) {
            object _luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
                // One argument, one result, read at errFunc + 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    cfg_client_general_login __gen_ret = (cfg_client_general_login)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_login));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            } finally {
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Calls Lua with only self and returns the Lua result as an EventDelegate.Callback
        /// delegate.
        /// </summary>
        public EventDelegate.Callback EventDelegateCallback(object self) {
            object _luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    // GetDelegate is used instead of GetObject, so the Lua value in the result
                    // slot is turned into a callable delegate of the requested type.
                    EventDelegate.Callback __gen_ret = translator.GetDelegate<EventDelegate.Callback>(L, errFunc + 1);
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                
            } finally {
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Passes self, goals, ugoal and three unsigned counters, and returns nothing.
        /// </summary>
        public void SystemVoid(object self, object goals, object ugoal, uint goalGetCnt, uint ugoaGetlCnt, uint allFinishCnt) {
            object _luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.PushAny(L, goals);
				translator.PushAny(L, ugoal);
				LuaDLL.Lua.xlua_pushuint(L, goalGetCnt);
				LuaDLL.Lua.xlua_pushuint(L, ugoaGetlCnt);
				LuaDLL.Lua.xlua_pushuint(L, allFinishCnt);
				
                // 6 = self + goals + ugoal + goalGetCnt + ugoaGetlCnt + allFinishCnt.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            } finally {
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
        
        /// <summary>
        /// This overload and the next differ only in whether Index is int or uint. C# overload
        /// resolution picks between them by the static type of the last argument.
        /// </summary>
        public void SystemVoid(object self, uint day, object sevesnTargetData, object info, int Index) {
            object _luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
				LuaDLL.Lua.xlua_pushuint(L, day);
				translator.PushAny(L, sevesnTargetData);
				translator.PushAny(L, info);
				// Index is pushed signed here, which is the only difference from the uint overload
				// below.
				LuaDLL.Lua.xlua_pushinteger(L, Index);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            } finally {
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Twin of the previous method with an unsigned Index. Argument order and count are the
        /// same.
        /// </summary>
        public void SystemVoid(object self, uint day, object sevesnTargetData, object info, uint Index) {
            object _luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
				LuaDLL.Lua.xlua_pushuint(L, day);
				translator.PushAny(L, sevesnTargetData);
				translator.PushAny(L, info);
				// The unsigned push keeps an Index above int.MaxValue positive in Lua.
				LuaDLL.Lua.xlua_pushuint(L, Index);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            } finally {
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Calls Lua with self, dayData, info, the unsigned tp and equal, and par. Nothing is
        /// returned.
        /// </summary>
        public void SystemVoid(object self, object dayData, object info, uint tp, uint equal, object par) {
            object _luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_luaEnvLock);
            
            try {
                IntPtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.PushAny(L, dayData);
				translator.PushAny(L, info);
				LuaDLL.Lua.xlua_pushuint(L, tp);
				LuaDLL.Lua.xlua_pushuint(L, equal);
				translator.PushAny(L, par);
				
                // Six arguments, no results. As in every method here, the reset that follows pops
                // only the error handler.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            } finally {
                System.Threading.Monitor.Exit(_luaEnvLock);
            }
        }
    }
}

/*
 * Forwards C# delegate calls to one Lua function held by this bridge and returns its result. Each
 * method takes the values a delegate of one particular signature would receive. It pushes them
 * onto the shared environment's Lua stack, calls the referenced function in protected mode, and
 * converts the single result, if there is one, back to the declared C# type. Methods are named
 * after their return type, and overloads with the same name differ only in the arguments they
 * forward. Every stack position is computed from the error handler's index, so the push order
 * (handler, function, arguments) has to stay as it is.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Forwards an (object, float) call and returns the Lua result as an IEnumerator. Its steps
        /// are the pattern every method in this class repeats, so the reasoning below applies to
        /// all of them.
        /// </summary>
        public System.Collections.IEnumerator SystemCollectionsIEnumerator(object self, float delayTime)
        {
            // Holding the environment lock serializes every bridge call on this Lua state across
            // threads. C# locks are re-entrant, so a Lua callback into C# on the same thread can
            // call another bridge without deadlocking.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                // The error handler is pushed first, and its stack index is kept. For example, if
                // the stack top was 3 before the call, the handler sits at 4 and errFunc is 4.
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                // The referenced Lua function is pushed just above the handler, at errFunc + 1.
                // This is the slot its first result will occupy after the call.
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // lua_pushnumber takes a double, so the float widens to double exactly with no
                // loss.
                LuaAPI.lua_pushnumber(L, delayTime);
                
                // The call takes 2 arguments and asks for exactly 1 result. Lua pops the function
                // and its arguments, puts the result at errFunc + 1, and fills in nil if the
                // function returned nothing.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                
                // A non-zero status means the Lua function raised an error.
                // ThrowExceptionFromError is given the index just below the handler, so the
                // exception is built from the error state rather than from a result.
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Reads the single result from the slot above the handler and casts it to the
                // declared return type.
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                // Resets the stack top to errFunc - 1, which removes the result and the handler
                // together. In the example above, top returns to 3, exactly as it was before the
                // call.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same call shape as the float overload. The index, however, is pushed with
        /// xlua_pushinteger, so Lua receives an integer rather than a floating-point number.
        /// </summary>
        public UnityEngine.GameObject UnityEngineGameObject(object self, int index)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, index);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments at all, not even a self value, and returns its
        /// result as PadBase.
        /// </summary>
        public PadBase PadBase()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                // An argument count of 0 means the function slot at errFunc + 1 is replaced
                // directly by the result.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                PadBase __gen_ret = (PadBase)translator.GetObject(L, errFunc + 1, typeof(PadBase));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The three-argument IEnumerator overload. The callback object goes through PushAny, so
        /// whatever runtime type it has is converted for Lua.
        /// </summary>
        public System.Collections.IEnumerator SystemCollectionsIEnumerator(object self, int framTimes, object action)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, framTimes);
                translator.PushAny(L, action);
                
                // The argument count of 3 must match the three pushes above it: self, framTimes
                // and action.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Spreads the array into separate Lua arguments instead of passing it as one table, so the
        /// Lua function receives self followed by each pad in order.
        /// </summary>
        public void SystemVoid(object self, PadBase[] pads)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // Every element is pushed with the typed Push for PadBase, one stack slot per
                // element.
                for (int gen_idx = 0; gen_idx < pads.Length; ++gen_idx) {
                translator.Push(L, pads[gen_idx]);
                }
                
                // The argument count is computed from the array length. For example, 3 pads give 1
                // + 3 = 4 arguments, and an empty array gives just self, so the count is 1.
                int __gen_error = LuaAPI.lua_pcall(L, 1 + pads.Length, 0, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // With 0 results requested, only the handler remains above the original top after
                // the call, and this reset removes it.
                LuaAPI.lua_settop(L, errFunc - 1);
                return ;
            }
        }
        
        /// <summary>
        /// The Rect goes through the typed Push overload rather than PushAny, so the value is
        /// converted according to its declared struct type.
        /// </summary>
        public void SystemVoid(object self, UnityEngine.Rect value)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.Push(L, value);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return ;
            }
        }
        
        /// <summary>
        /// The bool and the int are pushed directly as a Lua boolean and a Lua integer, in that
        /// order after self.
        /// </summary>
        public void SystemVoid(object self, bool isShow, int type)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.lua_pushboolean(L, isShow);
                LuaAPI.xlua_pushinteger(L, type);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return ;
            }
        }
        
        /// <summary>
        /// Passes the KeyValuePair as a single argument with no self, and reads the result as a Lua
        /// truth value.
        /// </summary>
        public bool SystemBoolean(KeyValuePair<PadBase,int> formInstance)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, formInstance);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_toboolean follows Lua truthiness: only nil and false give false, so a result
                // of 0 or an empty string reads as true. A function that returns nothing yields
                // nil, which reads as false.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same argument as the boolean overload, but the result is read as a number.
        /// </summary>
        public float SystemSingle(KeyValuePair<PadBase,int> formInstance)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, formInstance);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_tonumber returns 0 when the result is neither a number nor a numeric string.
                // The double is then narrowed to float, so 0.1 becomes the nearest float value.
                float __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends the same KeyValuePair shape and converts the Lua result to PadBase through the
        /// translator.
        /// </summary>
        public PadBase PadBase(KeyValuePair<PadBase,int> dic)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, dic);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                PadBase __gen_ret = (PadBase)translator.GetObject(L, errFunc + 1, typeof(PadBase));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Reads the result with xlua_tointeger rather than through the translator, so no object
        /// lookup or cast is involved.
        /// </summary>
        public int SystemInt32(KeyValuePair<PadBase,int> dic)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, dic);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Distinguished from the other ABInfo overloads by taking an int model id first, followed
        /// by two flags.
        /// </summary>
        public ABInfo ABInfo(object self, int modelId, bool disableInst, bool isPublicObj)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, modelId);
                LuaAPI.lua_pushboolean(L, disableInst);
                LuaAPI.lua_pushboolean(L, isPublicObj);
                
                // Four arguments in the order self, modelId, disableInst, isPublicObj. The Lua
                // side receives them by position, so reordering the pushes would swap their
                // meaning.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                ABInfo __gen_ret = (ABInfo)translator.GetObject(L, errFunc + 1, typeof(ABInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The shortest ABInfo overload: self plus a name passed as object and converted by
        /// PushAny.
        /// </summary>
        public ABInfo ABInfo(object self, object name)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, name);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                ABInfo __gen_ret = (ABInfo)translator.GetObject(L, errFunc + 1, typeof(ABInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Adds one flag after the name. Its argument count of 3 must match the three pushes.
        /// </summary>
        public ABInfo ABInfo(object self, object name, bool isPublicObj)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, name);
                LuaAPI.lua_pushboolean(L, isPublicObj);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                ABInfo __gen_ret = (ABInfo)translator.GetObject(L, errFunc + 1, typeof(ABInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public UnityEngine.WWW UnityEngineWWW(object resourceName)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, resourceName);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.WWW __gen_ret = (UnityEngine.WWW)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.WWW));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Like the (object, int, bool, bool) overload, but the second argument is an object name
        /// instead of an int id. C# picks between them by the static type of that argument.
        /// </summary>
        public ABInfo ABInfo(object self, object name, bool disableInst, bool isPublicObj)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, name);
                LuaAPI.lua_pushboolean(L, disableInst);
                LuaAPI.lua_pushboolean(L, isPublicObj);
                
                // The four pushes are self, name, disableInst and isPublicObj, in that positional
                // order.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                ABInfo __gen_ret = (ABInfo)translator.GetObject(L, errFunc + 1, typeof(ABInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A third IEnumerator overload. It differs from the float-delay overload only in argument
        /// type, so an int argument binds here and a float binds there.
        /// </summary>
        public System.Collections.IEnumerator SystemCollectionsIEnumerator(object self, int modelId)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, modelId);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The Vector3 is pushed with its dedicated translator method rather than the general Push.
        /// </summary>
        public UnityEngine.GameObject UnityEngineGameObject(object self, object name, UnityEngine.Vector3 pos)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, name);
                translator.PushUnityEngineVector3(L, pos);
                
                // Three arguments: self, name, pos.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns an array result. The translator converts whatever Lua returned into
        /// MeshRenderer[], and the cast then applies.
        /// </summary>
        public UnityEngine.MeshRenderer[] UnityEngineMeshRenderer__(object go)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, go);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.MeshRenderer[] __gen_ret = (UnityEngine.MeshRenderer[])translator.GetObject(L, errFunc + 1, typeof(UnityEngine.MeshRenderer[]));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same shape as the MeshRenderer overload, converting the Lua result to a Material array
        /// instead.
        /// </summary>
        public UnityEngine.Material[] UnityEngineMaterial__(object go)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, go);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.Material[] __gen_ret = (UnityEngine.Material[])translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Material[]));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A no-argument call that returns a ConfirmDialogUpdate, built on the same pattern as the
        /// no-argument PadBase method.
        /// </summary>
        public ConfirmDialogUpdate ConfirmDialogUpdate()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                ConfirmDialogUpdate __gen_ret = (ConfirmDialogUpdate)translator.GetObject(L, errFunc + 1, typeof(ConfirmDialogUpdate));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Seven positional arguments, all pushed with PushAny. The callbacks are converted as
        /// objects, and their Lua form depends on the translator.
        /// </summary>
        public void SystemVoid(object self, object title, object content, object confirmText, object confirmAction, object cancelText, object cancelAction)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, title);
                translator.PushAny(L, content);
                translator.PushAny(L, confirmText);
                translator.PushAny(L, confirmAction);
                translator.PushAny(L, cancelText);
                translator.PushAny(L, cancelAction);
                
                // The count of 7 covers self plus the six dialog values. Adding or removing a push
                // requires changing this number too.
                int __gen_error = LuaAPI.lua_pcall(L, 7, 0, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return ;
            }
        }
        
        /// <summary>
        /// Passes only self and converts the result to a generic List of GameFileVersionConfig.
        /// </summary>
        public List<GameFileVersionConfig> SystemCollectionsGenericList_1GameFileVersionConfig(object self)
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
                // The target type handed to GetObject is the closed generic List type, so
                // conversion aims at that exact type.
                List<GameFileVersionConfig> __gen_ret = (List<GameFileVersionConfig>)translator.GetObject(L, errFunc + 1, typeof(List<GameFileVersionConfig>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns an interface type. The translator is asked for IPlatformUpdate and the result is
        /// cast to that interface.
        /// </summary>
        public IPlatformUpdate IPlatformUpdate(object platfrom)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, platfrom);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                IPlatformUpdate __gen_ret = (IPlatformUpdate)translator.GetObject(L, errFunc + 1, typeof(IPlatformUpdate));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The nested enum value goes through the typed Push, so it is converted according to its
        /// enum type rather than as an untyped object.
        /// </summary>
        public void SystemVoid(object self, UpdateStep_Base.Step step)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.Push(L, step);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return ;
            }
        }
        
        /// <summary>
        /// A six-argument dialog call. It differs from the seven-argument one by having a single
        /// log-content value in place of the cancel text and cancel action.
        /// </summary>
        public void SystemVoid(object self, object title, object content, object confirmText, object confirmAction, object str_logContent)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, title);
                translator.PushAny(L, content);
                translator.PushAny(L, confirmText);
                translator.PushAny(L, confirmAction);
                translator.PushAny(L, str_logContent);
                
                // The count of 6 must match the six pushes above it.
                int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return ;
            }
        }
        
        /// <summary>
        /// The float amount is widened to a double Lua number, and the description is pushed after
        /// it as an object.
        /// </summary>
        public void SystemVoid(object self, float add, object desc)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.lua_pushnumber(L, add);
                translator.PushAny(L, desc);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return ;
            }
        }
        
        /// <summary>
        /// The byte payload is passed as an object through PushAny and followed by an integer. The
        /// result is requested as an array of GameFileVersionConfig.
        /// </summary>
        public GameFileVersionConfig[] GameFileVersionConfig__(object bytes, int local)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, bytes);
                LuaAPI.xlua_pushinteger(L, local);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The element type and array rank come from the typeof argument. The translator
                // performs the conversion before the cast.
                GameFileVersionConfig[] __gen_ret = (GameFileVersionConfig[])translator.GetObject(L, errFunc + 1, typeof(GameFileVersionConfig[]));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The Vector2 uses its dedicated push method, just as the Vector3 overload does.
        /// </summary>
        public void SystemVoid(object self, UnityEngine.Vector2 targetPos)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushUnityEngineVector2(L, targetPos);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return ;
            }
        }
        
        /// <summary>
        /// The enum is pushed with Push and the parameter with PushAny, so the two non-self
        /// arguments go through different conversion paths.
        /// </summary>
        public void SystemVoid(object self, CSEventConditionManager.EventType type, object param)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.Push(L, type);
                translator.PushAny(L, param);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return ;
            }
        }
        
        /// <summary>
        /// Takes a single object with no self and returns the Lua result converted to
        /// RectTransform.
        /// </summary>
        public UnityEngine.RectTransform UnityEngineRectTransform(object cp)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, cp);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result is read from errFunc + 1 before the stack is reset, because that
                // reset removes the slot.
                UnityEngine.RectTransform __gen_ret = (UnityEngine.RectTransform)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.RectTransform));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
    }
}

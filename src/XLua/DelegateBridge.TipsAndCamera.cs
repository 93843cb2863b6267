/*
 * Calls one Lua function, held by luaReference, from C# with typed arguments, and converts its
 * single result back when there is one; each method covers one parameter-and-return shape. Every
 * method follows the same sequence: take luaEnv.luaEnvLock, push the error handler, push the
 * function and then its arguments in declaration order, run lua_pcall, turn a nonzero status into
 * a thrown exception, read any result from the slot just above the handler, and reset the stack
 * top to below the handler. The lock, the state pointer luaEnv.L, the translator and the
 * references errorFuncRef and luaReference are shared by all methods, so the stack arithmetic has
 * to stay the same in each.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        
        /// <summary>
        /// Invokes the referenced Lua function with eight arguments and returns its result as an
        /// int. It differs from the SystemInt32 overload further down only in where the extra int
        /// sits. Here it is last (flvl); there it follows val (addval). C# picks an overload by
        /// argument positions and types, and the Lua side receives the values in whatever order
        /// they are pushed below.
        /// </summary>
        public int SystemInt32(object self, object itemData, object confData, object name, int val, bool isexatt, bool isthousand, int flvl)
        {
            // Entering before the try means the finally only runs Exit after the lock was actually
            // taken. Monitor is reentrant, so a Lua callback that re-enters another bridge method
            // on the same thread does not block itself.
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                // Pushes the error handler held by errorFuncRef, and the returned value is used as
                // that handler's stack index. Worked example: on an empty stack errorFunc is 1,
                // the function lands at 2, and the eight arguments occupy 3 through 10.
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                // The Lua function must sit directly above the handler and below its arguments,
                // because lua_pcall finds it by counting nargs slots down from the top.
                LuaAPI.lua_getref(L, luaReference);
                // Reference-typed parameters go through PushAny. The push order here is the Lua
                // parameter order, so reordering these lines silently shifts every argument the
                // Lua function sees.
                _translator.PushAny(L, self);
                _translator.PushAny(L, itemData);
                _translator.PushAny(L, confData);
                _translator.PushAny(L, name);
                // The int parameters become Lua integers and the bools become Lua booleans. flvl
                // is pushed last to match its position in the signature.
                LuaAPI.xlua_pushinteger(L, val);
                LuaAPI.lua_pushboolean(L, isexatt);
                LuaAPI.lua_pushboolean(L, isthousand);
                LuaAPI.xlua_pushinteger(L, flvl);
                
                // Pops the function and its 8 arguments. With nresults 1 it leaves exactly one
                // value where the function was, at errorFunc + 1, padding with nil if Lua returns
                // nothing and dropping any extras. Continuing the example, the result ends up at
                // index 2 and the top is 2.
                int __gen_error = LuaAPI.lua_pcall(L, 8, 1, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                // Reads the single result as an int. No type check is made here, so the native
                // conversion decides what a non-number result yields.
                int __gen_ret = LuaAPI.xlua_tointeger(L, errorFunc + 1);
                // Cuts the stack back to errorFunc - 1, removing the result and the handler in one
                // step; in the example that height is 0, the height before the call. Without this,
                // every call would leave two extra slots on the shared stack.
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
            finally
            {
                // Releases the lock on every exit path, including the exception thrown after a
                // failed pcall.
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Four-argument call whose single result is converted to Cross.Variant. self and key go
        /// through PushAny, and the two ints go through xlua_pushinteger.
        /// </summary>
        public Cross.Variant CrossVariant(object self, object key, int val, int index)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _translator.PushAny(L, self);
                _translator.PushAny(L, key);
                LuaAPI.xlua_pushinteger(L, val);
                LuaAPI.xlua_pushinteger(L, index);
                
                // On an empty starting stack the handler is at 1, the function at 2 and the
                // arguments at 3 to 6. After the call, only the handler and the result (at 2)
                // remain.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                // GetObject converts the result slot using Cross.Variant as the target type, and
                // the cast expects that type back. The read has to happen before settop, because
                // afterwards the slot is no longer on the stack.
                Cross.Variant __gen_ret = (Cross.Variant)_translator.GetObject(L, errorFunc + 1, typeof(Cross.Variant));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Takes the same kind of eight inputs as the int overload that follows, but reads the
        /// result as a string instead of an int.
        /// </summary>
        public string SystemString(object self, object itemData, object confData, object name, int val, int addval, bool isexatt, bool isthousand)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _translator.PushAny(L, self);
                _translator.PushAny(L, itemData);
                _translator.PushAny(L, confData);
                _translator.PushAny(L, name);
                LuaAPI.xlua_pushinteger(L, val);
                LuaAPI.xlua_pushinteger(L, addval);
                LuaAPI.lua_pushboolean(L, isexatt);
                LuaAPI.lua_pushboolean(L, isthousand);
                
                // The eight pushes above (four reference values, two ints and two bools) must
                // match the nargs of 8 here, or lua_pcall would treat an argument as the function.
                int __gen_error = LuaAPI.lua_pcall(L, 8, 1, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                // Reads the result as a .NET string. A numeric Lua result comes back in its text
                // form through the native conversion.
                string __gen_ret = LuaAPI.lua_tostring(L, errorFunc + 1);
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Overload of the earlier SystemInt32 with addval in the sixth position and no trailing
        /// flvl. Both push eight values, and the 8 passed to pcall must match that count to keep
        /// the function slot where pcall looks for it.
        /// </summary>
        public int SystemInt32(object self, object itemData, object confData, object name, int val, int addval, bool isexatt, bool isthousand)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _translator.PushAny(L, self);
                _translator.PushAny(L, itemData);
                _translator.PushAny(L, confData);
                _translator.PushAny(L, name);
                LuaAPI.xlua_pushinteger(L, val);
                LuaAPI.xlua_pushinteger(L, addval);
                LuaAPI.lua_pushboolean(L, isexatt);
                LuaAPI.lua_pushboolean(L, isthousand);
                
                int __gen_error = LuaAPI.lua_pcall(L, 8, 1, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                int __gen_ret = LuaAPI.xlua_tointeger(L, errorFunc + 1);
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Parameterless call. Only the function is pushed, so nargs is 0, and the function itself
        /// sits at errorFunc + 1 until pcall replaces it with the result.
        /// </summary>
        public UIToolTipManager UIToolTipManager()
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                // nresults 1 with nargs 0: the function slot is consumed and one value, or nil if
                // nothing is returned, takes its place.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                // Converts the returned value with UIToolTipManager as the target type, before the
                // stack is reset.
                UIToolTipManager __gen_ret = (UIToolTipManager)_translator.GetObject(L, errorFunc + 1, typeof(UIToolTipManager));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Four-argument call with no return value. self and bi go through PushAny, and the two
        /// bools are pushed in their declared positions 2 and 4.
        /// </summary>
        public void SystemVoid(object self, bool isShow, object bi, bool notToolTextTip)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _translator.PushAny(L, self);
                LuaAPI.lua_pushboolean(L, isShow);
                _translator.PushAny(L, bi);
                LuaAPI.lua_pushboolean(L, notToolTextTip);
                
                // With nresults 0, every Lua return value is discarded and the handler is left at
                // the top. The settop below then removes just the handler.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                LuaAPI.lua_settop(L, errorFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Five-argument call with no return value, mixing reference values, an enum, an int and a
        /// bool.
        /// </summary>
        public void SystemVoid(object self, object msg, PopTipMsgType type, int TipsType, bool isMon)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _translator.PushAny(L, self);
                _translator.PushAny(L, msg);
                // The enum goes through the translator's typed Push overload, chosen at compile
                // time for PopTipMsgType, while the int TipsType goes through xlua_pushinteger.
                _translator.Push(L, type);
                LuaAPI.xlua_pushinteger(L, TipsType);
                LuaAPI.lua_pushboolean(L, isMon);
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                LuaAPI.lua_settop(L, errorFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Six-argument call with no return value. Five reference values go through PushAny, and
        /// the final bool is pushed as a Lua boolean, matching nargs 6.
        /// </summary>
        public void SystemVoid(object self, object title, object titleBtn, object msg, object act, bool isFirsst)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _translator.PushAny(L, self);
                _translator.PushAny(L, title);
                _translator.PushAny(L, titleBtn);
                _translator.PushAny(L, msg);
                _translator.PushAny(L, act);
                LuaAPI.lua_pushboolean(L, isFirsst);
                
                int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                LuaAPI.lua_settop(L, errorFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Converts the Lua result to an IEnumerator and returns it. The lock is released in the
        /// finally as soon as this method returns, so it is not held while the caller iterates the
        /// enumerator.
        /// </summary>
        public System.Collections.IEnumerator SystemCollectionsIEnumerator(object self, object Sisterdata, bool IsShow)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _translator.PushAny(L, self);
                _translator.PushAny(L, Sisterdata);
                LuaAPI.lua_pushboolean(L, IsShow);
                
                // Three arguments: self, Sisterdata and the IsShow flag, in that order.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)_translator.GetObject(L, errorFunc + 1, typeof(System.Collections.IEnumerator));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Two-argument call whose result is converted to List&lt;ProcessIcon&gt;.
        /// </summary>
        public System.Collections.Generic.List<ProcessIcon> SystemCollectionsGenericList_1ProcessIcon(object self, object vrt)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _translator.PushAny(L, self);
                _translator.PushAny(L, vrt);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                // The list is taken from the result slot with the list type as the target, and the
                // cast expects that exact generic type.
                System.Collections.Generic.List<ProcessIcon> __gen_ret = (System.Collections.Generic.List<ProcessIcon>)_translator.GetObject(L, errorFunc + 1, typeof(System.Collections.Generic.List<ProcessIcon>));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Five-argument call with no return value. The two bools sit at Lua positions 2 and 5,
        /// with self first as in every method that takes it here.
        /// </summary>
        public void SystemVoid(object self, bool isShow, object o, object pos, bool Start)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _translator.PushAny(L, self);
                LuaAPI.lua_pushboolean(L, isShow);
                _translator.PushAny(L, o);
                _translator.PushAny(L, pos);
                LuaAPI.lua_pushboolean(L, Start);
                
                // nargs 5 counts self, isShow, o, pos and Start. Adding or removing a push
                // requires changing this count to match.
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                LuaAPI.lua_settop(L, errorFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes self, two reference arguments and the int itemid. The four values match nargs 4,
        /// and nothing is returned.
        /// </summary>
        public void SystemVoid(object self, object conf, object itemName, int itemid)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _translator.PushAny(L, self);
                _translator.PushAny(L, conf);
                _translator.PushAny(L, itemName);
                LuaAPI.xlua_pushinteger(L, itemid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                LuaAPI.lua_settop(L, errorFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Two-argument call whose result is converted to List&lt;BagItem&gt;.
        /// </summary>
        public System.Collections.Generic.List<BagItem> SystemCollectionsGenericList_1BagItem(object self, object ids)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _translator.PushAny(L, self);
                _translator.PushAny(L, ids);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                // The conversion targets List<BagItem>, and the cast expects that type back before
                // the stack is reset.
                System.Collections.Generic.List<BagItem> __gen_ret = (System.Collections.Generic.List<BagItem>)_translator.GetObject(L, errorFunc + 1, typeof(System.Collections.Generic.List<BagItem>));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Five-argument call with no return value. The last argument is a float.
        /// </summary>
        public void SystemVoid(object self, object text, object sure, object cancel, float time)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _translator.PushAny(L, self);
                _translator.PushAny(L, text);
                _translator.PushAny(L, sure);
                _translator.PushAny(L, cancel);
                // The float is widened to double by lua_pushnumber, so it arrives as the exact
                // float value: 0.1f becomes 0.100000001490116..., not 0.1.
                LuaAPI.lua_pushnumber(L, time);
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                LuaAPI.lua_settop(L, errorFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Returns a bool computed by Lua from self and four Vector2 values.
        /// </summary>
        public bool SystemBoolean(object self, UnityEngine.Vector2 oP1, UnityEngine.Vector2 oP2, UnityEngine.Vector2 nP1, UnityEngine.Vector2 nP2)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _translator.PushAny(L, self);
                // The Vector2 values go through PushUnityEngineVector2, a typed call that takes
                // the struct directly, so these call sites do not box them as passing them to
                // PushAny(object) would.
                _translator.PushUnityEngineVector2(L, oP1);
                _translator.PushUnityEngineVector2(L, oP2);
                _translator.PushUnityEngineVector2(L, nP1);
                _translator.PushUnityEngineVector2(L, nP2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 1, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                // lua_toboolean yields false only for nil and false. Any other result, including
                // the number 0, reads as true.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errorFunc + 1);
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Seven-argument call with no return value, mixing reference values, two Vector3 structs,
        /// an int and a float. doneaction is pushed last, after lockstayTime.
        /// </summary>
        public void SystemVoid(object self, object newTarget, UnityEngine.Vector3 relatePos, UnityEngine.Vector3 angle, int fieldview, float lockstayTime, object doneaction)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _translator.PushAny(L, self);
                _translator.PushAny(L, newTarget);
                _translator.PushUnityEngineVector3(L, relatePos);
                _translator.PushUnityEngineVector3(L, angle);
                LuaAPI.xlua_pushinteger(L, fieldview);
                LuaAPI.lua_pushnumber(L, lockstayTime);
                _translator.PushAny(L, doneaction);
                
                // nargs 7 counts self, so the Lua function sees seven parameters with self first.
                int __gen_error = LuaAPI.lua_pcall(L, 7, 0, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                LuaAPI.lua_settop(L, errorFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Takes the same leading five arguments as the seven-argument overload above, without
        /// lockstayTime and doneaction. C# separates the two by parameter count.
        /// </summary>
        public void SystemVoid(object self, object newTarget, UnityEngine.Vector3 relatePos, UnityEngine.Vector3 angle, int fieldview)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _translator.PushAny(L, self);
                _translator.PushAny(L, newTarget);
                _translator.PushUnityEngineVector3(L, relatePos);
                _translator.PushUnityEngineVector3(L, angle);
                LuaAPI.xlua_pushinteger(L, fieldview);
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                LuaAPI.lua_settop(L, errorFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Four floats are pushed as Lua numbers in declaration order, followed by the action and
        /// the keepStay flag, seven values in all.
        /// </summary>
        public void SystemVoid(object self, float targetView, float tspeed, float bspeed, float stay, object action, bool keepStay)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _translator.PushAny(L, self);
                LuaAPI.lua_pushnumber(L, targetView);
                LuaAPI.lua_pushnumber(L, tspeed);
                LuaAPI.lua_pushnumber(L, bspeed);
                LuaAPI.lua_pushnumber(L, stay);
                _translator.PushAny(L, action);
                LuaAPI.lua_pushboolean(L, keepStay);
                
                int __gen_error = LuaAPI.lua_pcall(L, 7, 0, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                LuaAPI.lua_settop(L, errorFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Six values are pushed: self, two Vector3 structs, two floats and doneAction. No result
        /// is read.
        /// </summary>
        public void SystemVoid(object self, UnityEngine.Vector3 targetPos, UnityEngine.Vector3 targetAngle, float totaltime, float stayTime, object doneAction)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _translator.PushAny(L, self);
                _translator.PushUnityEngineVector3(L, targetPos);
                _translator.PushUnityEngineVector3(L, targetAngle);
                LuaAPI.lua_pushnumber(L, totaltime);
                LuaAPI.lua_pushnumber(L, stayTime);
                _translator.PushAny(L, doneAction);
                
                int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                LuaAPI.lua_settop(L, errorFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Five-argument call with no return value, where the first value after self is a uint.
        /// </summary>
        public void SystemVoid(object self, uint mid, int type, object doneaction, bool showInfo)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _translator.PushAny(L, self);
                // mid is pushed with xlua_pushuint rather than cast to int. An unchecked cast
                // would turn 3000000000 into -1294967296.
                LuaAPI.xlua_pushuint(L, mid);
                LuaAPI.xlua_pushinteger(L, type);
                _translator.PushAny(L, doneaction);
                LuaAPI.lua_pushboolean(L, showInfo);
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                LuaAPI.lua_settop(L, errorFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Differs from the overload above only in the third parameter: a float time pushed with
        /// lua_pushnumber instead of an int type pushed with xlua_pushinteger. Passing 2 selects
        /// the int overload and 2f selects this one.
        /// </summary>
        public void SystemVoid(object self, uint mid, float time, object doneaction, bool showInfo)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, mid);
                LuaAPI.lua_pushnumber(L, time);
                _translator.PushAny(L, doneaction);
                LuaAPI.lua_pushboolean(L, showInfo);
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                LuaAPI.lua_settop(L, errorFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Zero-argument call returning a PlayerControllerSimple converted from the single Lua
        /// result.
        /// </summary>
        public PlayerControllerSimple PlayerControllerSimple()
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                PlayerControllerSimple __gen_ret = (PlayerControllerSimple)_translator.GetObject(L, errorFunc + 1, typeof(PlayerControllerSimple));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes two ints and a Vector3 after self and reads nothing back. The next method takes
        /// the same parameters but returns a value.
        /// </summary>
        public void SystemVoid(object self, int carr, int sex, UnityEngine.Vector3 pos)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, carr);
                LuaAPI.xlua_pushinteger(L, sex);
                _translator.PushUnityEngineVector3(L, pos);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                LuaAPI.lua_settop(L, errorFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Takes the same four arguments as the method above, but nresults is 1 and the result is
        /// read back as an IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator SystemCollectionsIEnumerator(object self, int carr, int sex, UnityEngine.Vector3 pos)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, carr);
                LuaAPI.xlua_pushinteger(L, sex);
                _translator.PushUnityEngineVector3(L, pos);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)_translator.GetObject(L, errorFunc + 1, typeof(System.Collections.IEnumerator));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Zero-argument call whose result slot is converted with CharbuilderManager as the target
        /// type.
        /// </summary>
        public CharbuilderManager CharbuilderManager()
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                CharbuilderManager __gen_ret = (CharbuilderManager)_translator.GetObject(L, errorFunc + 1, typeof(CharbuilderManager));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Same zero-argument shape as the call above, returning a DLManager.
        /// </summary>
        public DLManager DLManager()
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                DLManager __gen_ret = (DLManager)_translator.GetObject(L, errorFunc + 1, typeof(DLManager));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Three arguments: self, str, and usrLocal pushed as a Lua integer. The result is
        /// converted into List&lt;GameFileVersionConfig&gt;.
        /// </summary>
        public System.Collections.Generic.List<GameFileVersionConfig> SystemCollectionsGenericList_1GameFileVersionConfig(object self, object str, int usrLocal)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _translator.PushAny(L, self);
                _translator.PushAny(L, str);
                LuaAPI.xlua_pushinteger(L, usrLocal);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                System.Collections.Generic.List<GameFileVersionConfig> __gen_ret = (System.Collections.Generic.List<GameFileVersionConfig>)_translator.GetObject(L, errorFunc + 1, typeof(System.Collections.Generic.List<GameFileVersionConfig>));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Zero-argument call returning a GUIManager, with the same stack layout as the other
        /// parameterless methods.
        /// </summary>
        public GUIManager GUIManager()
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                GUIManager __gen_ret = (GUIManager)_translator.GetObject(L, errorFunc + 1, typeof(GUIManager));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes self, the open_window_type value through the translator's typed Push, and a bool.
        /// nargs 3 matches those three pushes, and no result is read.
        /// </summary>
        public void SystemVoid(object self, open_window_type wt, bool show)
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            try
            {
                RealStatePtr L = luaEnv.L;
                int errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator _translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _translator.PushAny(L, self);
                _translator.Push(L, wt);
                LuaAPI.lua_pushboolean(L, show);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errorFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                LuaAPI.lua_settop(L, errorFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
            }
        }
    }
}

/*
 * Lets C# code call one Lua function, held by luaReference, through typed methods. Each method
 * takes luaEnv.luaEnvLock, pushes an error handler, then the function, then its arguments onto the
 * shared Lua stack. It runs the function with lua_pcall and turns the single result, if there is
 * one, back into a C# value. All methods share luaEnv.L, the translator, errorFuncRef and
 * luaReference, so the lock keeps other threads off the stack during a call. The stack goes back
 * to its height from before the call, through lua_settop on success and ThrowExceptionFromError on
 * a Lua error.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua
{
    using LuaDLL;
    using UnityEngine;
    
    
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Passes one int and reads the result back as Cross.Variant through the translator. Its
        /// call sequence is the pattern that every later method in this class repeats, changing
        /// only the argument pushes, the counts given to lua_pcall and the way the result is read.
        /// </summary>
        public Cross.Variant CrossVariant(int values)
        {
            // The lock is taken before luaEnv.L is touched because the Lua stack is one shared
            // structure. Monitor is reentrant, so if the Lua function calls back into C# on this
            // same thread, these methods can be entered again without deadlock. Other threads wait
            // until the lock is released.
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            // The try/finally pairs each Monitor.Enter with an Exit, so the lock is released even
            // when ThrowExceptionFromError raises an exception.
            try
            {
                RealStatePtr L = luaEnv.L;
                // errFunc is the stack index where the error handler now sits, and everything for
                // this call is stacked above it. Example: if the stack top was 3, the handler
                // lands at 4, so errFunc is 4, the function goes to 5 and the argument to 6.
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                // The function must be pushed after the handler and before the arguments, because
                // lua_pcall takes the callee from the slot just below its arguments.
                LuaDLL.Lua.lua_getref(L, luaReference);
				// The int goes across as a Lua integer, so the Lua side sees the exact value with
				// no float rounding.
				LuaDLL.Lua.xlua_pushinteger(L, values);
                
                // The arguments are 1 argument and 1 result. Lua pads missing results with nil and
                // drops any extra ones, so exactly one value sits at errFunc+1 afterwards. If the
                // call raises an error, the handler at errFunc runs and a nonzero status comes
                // back.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                // On a nonzero status, ThrowExceptionFromError is given errFunc - 1, the height
                // from before the handler was pushed. That clears this call's slots from the stack
                // before the exception leaves the method.
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
				// pcall replaces the function and its argument with the result in the function's
				// old slot, which is errFunc+1. In the example above, that is slot 5.
				Cross.Variant __gen_ret = (Cross.Variant)translator.GetObject(L, errFunc + 1, typeof(Cross.Variant));
                // The stack is reset only after the result has been converted, since the
                // translator reads from the stack. Setting the top to errFunc - 1 removes both the
                // result and the handler. In the example, the top goes back to 3.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            } 
            finally
            {
                // The lock is released only after the stack has been rebalanced, so the next
                // caller finds it at the expected height.
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Both arguments are pushed with PushAny, which picks a Lua representation from each
        /// object's runtime type. Their order must match the Lua function's parameters: c_conf
        /// first, detail_info second.
        /// </summary>
        public System.Collections.Generic.List<EquipInfo> SystemCollectionsGenericList_1EquipInfo(System.Object c_conf, System.Object detail_info)
        {
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, c_conf);
				translator.PushAny(L, detail_info);
                
                // Two arguments are on the stack, and one result is requested, which lands at
                // errFunc+1 to be read as a List<EquipInfo>.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
					// The translator converts the Lua value into the requested list type, and the
					// explicit cast gives it the declared return type.
					System.Collections.Generic.List<EquipInfo> __gen_ret = (System.Collections.Generic.List<EquipInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<EquipInfo>));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            } 
            finally
            {
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
        /// <summary>
        /// The uint tpid is pushed with xlua_pushuint, and the object name is pushed through the
        /// translator. The string result is read directly with lua_tostring, without going through
        /// the translator.
        /// </summary>
        public System.String SystemString(uint tpid, System.Object name)
        {
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				LuaDLL.Lua.xlua_pushuint(L, tpid);
				translator.PushAny(L, name);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    // The string is read from errFunc+1 before the stack is cut back, because the
                    // slot is discarded once lua_settop runs.
                    System.String __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            } 
            finally
            {
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Does not fetch the translator, since the only argument is a uint and the result is an
        /// int, and both use direct xLua push and read calls.
        /// </summary>
        public System.Int32 SystemInt32(uint educationId)
        {
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				LuaDLL.Lua.lua_getref(L, luaReference);
				LuaDLL.Lua.xlua_pushuint(L, educationId);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    // The returned Lua value is read as an int with xlua_tointeger. If the Lua
                    // function returns nothing, the pcall padding places nil here instead.
                    int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            } 
            finally
            {
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes four ints in the order gld, yb, tpid, itemcnt, and this order must match the Lua
        /// function's parameter order. Swapping two pushes would still run, but the values would
        /// reach the wrong parameters.
        /// </summary>
        public System.Int32 SystemInt32(int gld, int yb, int tpid, int itemcnt)
        {
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				LuaDLL.Lua.lua_getref(L, luaReference);
				LuaDLL.Lua.xlua_pushinteger(L, gld);
				LuaDLL.Lua.xlua_pushinteger(L, yb);
				LuaDLL.Lua.xlua_pushinteger(L, tpid);
				LuaDLL.Lua.xlua_pushinteger(L, itemcnt);
                
                // Four arguments and one result. After the call, the four arguments and the
                // function slot collapse into the single result at errFunc+1.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            } 
            finally
            {
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
        /// <summary>
        /// A method with no result: lua_pcall asks for zero results, so nothing is read back and
        /// only the cleanup remains.
        /// </summary>
        public void SystemVoid(uint ID, bool flag)
        {
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				LuaDLL.Lua.lua_getref(L, luaReference);
				LuaDLL.Lua.xlua_pushuint(L, ID);
                // The bool is pushed as a Lua boolean, so the Lua side receives true or false
                // rather than a number.
                LuaAPI.lua_pushboolean(L, flag);
                
                // With zero requested results, Lua discards whatever the function returns, so the
                // stack top right after the call is errFunc.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                // Even with no result, lua_settop is still needed to pop the error handler that
                // load_error_func left at errFunc.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            } 
            finally
            {
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Mixes an object pushed through PushAny with an int pushed directly. The result is
        /// converted by the translator into a Dictionary&lt;string,int&gt;.
        /// </summary>
        public System.Collections.Generic.Dictionary<string,int> SystemCollectionsGenericDictionary_2SystemStringSystemInt32(System.Object confdata, int itemfp)
        {
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, confdata);
				LuaDLL.Lua.xlua_pushinteger(L, itemfp);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
					// The Lua value at errFunc+1 is handed to GetObject with the dictionary type,
					// so the translator decides how to build the dictionary from whatever the
					// function returned.
					System.Collections.Generic.Dictionary<string,int> __gen_ret = (System.Collections.Generic.Dictionary<string,int>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string,int>));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            } 
            finally
            {
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Both uint arguments are pushed with xlua_pushuint, and the result is read back with
        /// xlua_touint, so the whole call stays in unsigned values on the C# side.
        /// </summary>
        public System.UInt32 SystemUInt32(uint tb, uint startTm)
        {
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				LuaDLL.Lua.lua_getref(L, luaReference);
				LuaDLL.Lua.xlua_pushuint(L, tb);
				LuaDLL.Lua.xlua_pushuint(L, startTm);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    // xlua_touint reads the single result slot as a uint.
                    System.UInt32 __gen_ret = LuaDLL.Lua.xlua_touint(L, errFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            } 
            finally
            {
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Two ints, Own then Need, go in as Lua integers, and the result comes back as a string
        /// read straight from the stack.
        /// </summary>
        public System.String SystemString(int Own, int Need)
        {
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				LuaDLL.Lua.lua_getref(L, luaReference);
				LuaDLL.Lua.xlua_pushinteger(L, Own);
				LuaDLL.Lua.xlua_pushinteger(L, Need);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    System.String __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            } 
            finally
            {
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
        /// <summary>
        /// This overload of SystemInt32 is told apart from the others only by taking two uints. It
        /// pushes starTm then appSartTme and reads an int result.
        /// </summary>
        public System.Int32 SystemInt32(uint starTm, uint appSartTme)
        {
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				LuaDLL.Lua.lua_getref(L, luaReference);
				LuaDLL.Lua.xlua_pushuint(L, starTm);
				LuaDLL.Lua.xlua_pushuint(L, appSartTme);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            } 
            finally
            {
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
        /// <summary>
        /// The single object argument is pushed through PushAny. The result is converted to
        /// OpenSystemData by the translator rather than read directly.
        /// </summary>
        public OpenSystemData OpenSystemData(System.Object name)
        {
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, name);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
					// The cast assumes the translator produced an OpenSystemData for the requested
					// type.
					OpenSystemData __gen_ret = (OpenSystemData)translator.GetObject(L, errFunc + 1, typeof(OpenSystemData));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            } 
            finally
            {
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes numerator then denominator as uints and returns the Lua function's string result.
        /// Nothing in C# checks the denominator before the call.
        /// </summary>
        public System.String SystemString(uint numerator, uint denominator)
        {
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				LuaDLL.Lua.lua_getref(L, luaReference);
				LuaDLL.Lua.xlua_pushuint(L, numerator);
				LuaDLL.Lua.xlua_pushuint(L, denominator);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    System.String __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            } 
            finally
            {
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
        /// <summary>
        /// The two floats are pushed with lua_pushnumber, which widens them to Lua's double. For
        /// example, 0.1f arrives as about 0.100000001490116, not as exactly 0.1.
        /// </summary>
        public System.Boolean SystemBoolean(System.Object self, float x, float y)
        {
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				LuaAPI.lua_pushnumber(L, x);
				LuaAPI.lua_pushnumber(L, y);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    // lua_toboolean follows Lua truthiness, so any result except nil and false
                    // becomes true. A Lua function that returns 0 therefore yields true here.
                    System.Boolean __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            } 
            finally
            {
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Takes one object as the sole argument and converts the result into
        /// NetSocket.Request.c2s_chat_msg through the translator.
        /// </summary>
        public NetSocket.Request.c2s_chat_msg NetSocketRequestc2s_chat_msg(System.Object self)
        {
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
					NetSocket.Request.c2s_chat_msg __gen_ret = (NetSocket.Request.c2s_chat_msg)translator.GetObject(L, errFunc + 1, typeof(NetSocket.Request.c2s_chat_msg));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            } 
            finally
            {
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes four arguments in the order object, object, int, object. The first, second and
        /// fourth go through PushAny, and chatType goes in as a Lua integer.
        /// </summary>
        public System.Int32 SystemInt32(System.Object self, System.Object dataStr, int chatType, System.Object data)
        {
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.PushAny(L, dataStr);
				LuaDLL.Lua.xlua_pushinteger(L, chatType);
				translator.PushAny(L, data);
				
                // Four arguments and one result. The int result is read from errFunc+1 with
                // xlua_tointeger before the stack is reset.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                    int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            } 
            finally
            {
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes eight arguments of mixed kinds: objects through PushAny, ints and uints through
        /// the direct xLua pushes, and the bool withtid as a Lua boolean. Their order must match
        /// the Lua function's parameter list exactly.
        /// </summary>
        public void SystemVoid(System.Object self, int chatType, System.Object dataStr, uint cid, bool withtid, uint backshowtp, System.Object data, System.Object type)
        {
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				LuaDLL.Lua.xlua_pushinteger(L, chatType);
				translator.PushAny(L, dataStr);
				LuaDLL.Lua.xlua_pushuint(L, cid);
                LuaAPI.lua_pushboolean(L, withtid);
                LuaDLL.Lua.xlua_pushuint(L, backshowtp);
				translator.PushAny(L, data);
				translator.PushAny(L, type);
				
                // Eight arguments and no result, so the function slot and all eight arguments are
                // consumed. Only the handler remains above errFunc - 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 8, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            } 
            finally
            {
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes an object and a uint recipe, then converts the single result to compose_info with
        /// the translator.
        /// </summary>
        public compose_info compose_info(System.Object self, uint recipe)
        {
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				LuaDLL.Lua.xlua_pushuint(L, recipe);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
					compose_info __gen_ret = (compose_info)translator.GetObject(L, errFunc + 1, typeof(compose_info));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            } 
            finally
            {
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes an object, the uint recipe and the int index, in that order. The result is
        /// converted into a List&lt;uint&gt;.
        /// </summary>
        public System.Collections.Generic.List<uint> SystemCollectionsGenericList_1SystemUInt32(System.Object self, uint recipe, int index)
        {
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				LuaDLL.Lua.xlua_pushuint(L, recipe);
				LuaDLL.Lua.xlua_pushinteger(L, index);
                
                // Three arguments and one result, so the list value ends up at errFunc+1.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
					System.Collections.Generic.List<uint> __gen_ret = (System.Collections.Generic.List<uint>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<uint>));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            } 
            finally
            {
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Passes six arguments and returns nothing. The three object arguments between id and
        /// rate_yb_id go through PushAny, and id and rate_yb_id use the direct uint and int pushes.
        /// </summary>
        public void SystemVoid(System.Object self, uint id, System.Object cost_eqps, System.Object cost_itms, System.Object rate_itms, int rate_yb_id)
        {
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				LuaDLL.Lua.xlua_pushuint(L, id);
				translator.PushAny(L, cost_eqps);
				translator.PushAny(L, cost_itms);
				translator.PushAny(L, rate_itms);
				LuaDLL.Lua.xlua_pushinteger(L, rate_yb_id);
				
                // Six arguments and no results are requested, so the Lua function's return values,
                // if any, are dropped.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            } 
            finally
            {
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Both arguments go through PushAny. The result is converted into a
        /// List&lt;compose_items&gt; by the translator.
        /// </summary>
        public System.Collections.Generic.List<compose_items> SystemCollectionsGenericList_1compose_items(System.Object self, System.Object items)
        {
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.PushAny(L, items);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
					System.Collections.Generic.List<compose_items> __gen_ret = (System.Collections.Generic.List<compose_items>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<compose_items>));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            } 
            finally
            {
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes an object, a uint id and another object, then converts the result into
        /// GuiBagItem.
        /// </summary>
        public GuiBagItem GuiBagItem(System.Object self, uint id, System.Object items)
        {
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				LuaDLL.Lua.xlua_pushuint(L, id);
				translator.PushAny(L, items);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
					// The translator builds or retrieves a GuiBagItem from the Lua value at
					// errFunc+1, and the cast gives it the return type.
					GuiBagItem __gen_ret = (GuiBagItem)translator.GetObject(L, errFunc + 1, typeof(GuiBagItem));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            } 
            finally
            {
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes an object, the int awdMid, the uint bossid and the bool bslvl, in that order,
        /// with no result requested.
        /// </summary>
        public void SystemVoid(System.Object self, int awdMid, uint bossid, bool bslvl)
        {
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				LuaDLL.Lua.xlua_pushinteger(L, awdMid);
				LuaDLL.Lua.xlua_pushuint(L, bossid);
                LuaAPI.lua_pushboolean(L, bslvl);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            } 
            finally
            {
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
        /// <summary>
        /// The Vector3 goes through PushUnityEngineVector3 rather than PushAny, a translator call
        /// specific to that struct.
        /// </summary>
        public void SystemVoid(System.Object self, System.Object pickItem, bool flag, UnityEngine.Vector3 trs)
        {
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.PushAny(L, pickItem);
                LuaAPI.lua_pushboolean(L, flag);
				// The Vector3 is the fourth and last argument, matching the count of 4 given to
				// lua_pcall.
				translator.PushUnityEngineVector3(L, trs);
				
                // No result is requested, so only the handler is left to remove after the call.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            } 
            finally
            {
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes seven arguments: an object, the uint guid, the bool isShow, two objects, then the
        /// ints hp and hpMax. The Lua function returns nothing used here.
        /// </summary>
        public void SystemVoid(System.Object self, uint guid, bool isShow, System.Object name, System.Object headName, int hp, int hpMax)
        {
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				LuaDLL.Lua.xlua_pushuint(L, guid);
                LuaAPI.lua_pushboolean(L, isShow);
				translator.PushAny(L, name);
				translator.PushAny(L, headName);
				LuaDLL.Lua.xlua_pushinteger(L, hp);
				LuaDLL.Lua.xlua_pushinteger(L, hpMax);
                
                // The count of 7 must stay equal to the number of pushes above. A mismatch would
                // make Lua take the wrong slot as the function.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 7, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            } 
            finally
            {
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes an object, the bool isShow, then four more objects through PushAny, giving six
        /// arguments in all. No result is read.
        /// </summary>
        public void SystemVoid(System.Object self, bool isShow, System.Object spriteName, System.Object tips, System.Object txt, System.Object txt1)
        {
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                LuaAPI.lua_pushboolean(L, isShow);
				translator.PushAny(L, spriteName);
				translator.PushAny(L, tips);
				translator.PushAny(L, txt);
				translator.PushAny(L, txt1);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            } 
            finally
            {
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
        /// <summary>
        /// The longest argument list in this class: nine values. showtime is widened to a Lua
        /// number, npcid goes in as a Lua integer, and three bools go in as Lua booleans.
        /// </summary>
        public void SystemVoid(System.Object self, System.Object showWords, System.Object speakName, float showtime, System.Object end, bool cSkip, int npcid, bool isEndShowMainUi, bool endCloseDialog)
        {
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.PushAny(L, showWords);
				translator.PushAny(L, speakName);
				LuaAPI.lua_pushnumber(L, showtime);
				translator.PushAny(L, end);
                LuaAPI.lua_pushboolean(L, cSkip);
				LuaDLL.Lua.xlua_pushinteger(L, npcid);
                LuaAPI.lua_pushboolean(L, isEndShowMainUi);
                LuaAPI.lua_pushboolean(L, endCloseDialog);
				
                // Nine arguments and zero results. On success the stack top is errFunc, and
                // lua_settop then removes the handler.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 9, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            } 
            finally
            {
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes an object, the int modelid, an object, the int scale and an object. The result is
        /// converted into an IEnumerator through the translator.
        /// </summary>
        public System.Collections.IEnumerator SystemCollectionsIEnumerator(System.Object self, int modelid, System.Object parent, int scale, System.Object doneaction)
        {
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				LuaDLL.Lua.xlua_pushinteger(L, modelid);
				translator.PushAny(L, parent);
				LuaDLL.Lua.xlua_pushinteger(L, scale);
				translator.PushAny(L, doneaction);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
					// GetObject is asked for System.Collections.IEnumerator, so the Lua value must
					// be something the translator can present as that interface.
					System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            } 
            finally
            {
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes an object, two more objects, then the float showTime as a Lua number. It returns
        /// the result as an IEnumerator, the same way as the overload before it.
        /// </summary>
        public System.Collections.IEnumerator SystemCollectionsIEnumerator(System.Object self, System.Object showWords, System.Object speakName, float showTime)
        {
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				translator.PushAny(L, showWords);
				translator.PushAny(L, speakName);
				LuaAPI.lua_pushnumber(L, showTime);
				
                // Four arguments and one result, so the enumerator value is at errFunc+1 when it
                // is read.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
					System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            } 
            finally
            {
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
        /// <summary>
        /// Pushes an object and the uint npcid, then converts the single result into
        /// cfg_client_general_fun through the translator.
        /// </summary>
        public cfg_client_general_fun cfg_client_general_fun(System.Object self, uint npcid)
        {
            object _lock_luaEnv_luaEnvLock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_lock_luaEnv_luaEnvLock); 
            try
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				LuaDLL.Lua.xlua_pushuint(L, npcid);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
					// The result is read before lua_settop, which drops it together with the error
					// handler.
					cfg_client_general_fun __gen_ret = (cfg_client_general_fun)translator.GetObject(L, errFunc + 1, typeof(cfg_client_general_fun));
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            } 
            finally
            {
                System.Threading.Monitor.Exit(_lock_luaEnv_luaEnvLock);
            }
        }
        
    }
    
}

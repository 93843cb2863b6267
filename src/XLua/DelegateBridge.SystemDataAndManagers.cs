/*
 * Each method calls one Lua function, held by the reference in luaReference, from C# and hands its
 * result back as a typed C# value. Every call follows the same steps: take luaEnv.luaEnvLock, push
 * the error handler, push the function and its arguments, and run lua_pcall. It then turns a
 * failure into an exception, reads any single result, and cuts the Lua stack back to its height on
 * entry. The lock, the state L, the translator and the handler reference all belong to the shared
 * environment, so these calls run one at a time across threads. Overloads of SystemVoid differ
 * only in their parameter lists.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        public System.Collections.Generic.List<@skillsInfo> SystemCollectionsGenericList_1skillsInfo(object self)
        {
			// Every method here takes this one environment-wide lock, so no two threads touch the
			// shared Lua state at once; Monitor is reentrant, so a Lua callback that reaches
			// another bridge method on the same thread does not deadlock.
			object exploreSateMachine = luaEnv.luaEnvLock;
			// Enter sits before the try so that, if it throws, the finally block does not try to
			// release a lock that was never taken.
			System.Threading.Monitor.Enter(exploreSateMachine);
            try 
            {
				
				
		        RealStatePtr L = luaEnv.L;
                // load_error_func pushes the error handler and returns its stack index, so errFunc
                // - 1 is the stack height on entry. For example, with 3 values already on the
                // stack, errFunc is 4, the function goes to 5 and self to 6.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    ObjectTranslator translator = luaEnv.translator;
			    
                // The callee must sit directly above the handler, because lua_pcall finds the
                // function just below its arguments.
                LuaAPI.lua_getref(L, luaReference);
				// PushAny chooses the Lua form from the runtime type of self, so any object can be
				// passed.
				translator.PushAny(L, self);
				
                
                // One argument and one result are requested. Lua pads a missing result with nil,
                // so the result slot errFunc + 1 always exists after a successful call.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                // A non-zero status means the Lua function raised an error; it is rethrown as a C#
                // exception with the entry stack height, and the finally block still releases the
                // lock.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				// lua_pcall removes the function and its arguments and puts the results where the
				// function was, so in the example above the result sits at 5, which is errFunc +
				// 1.
				System.Collections.Generic.List<@skillsInfo> __gen_ret = (System.Collections.Generic.List<@skillsInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<@skillsInfo>));
                // The result must be read before this line, because setting the top to the entry
                // height (3 in the example) discards both the handler and the result.
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
                return __gen_ret;
			} 
			finally 
			{
				// The lock is released on the normal path and on the exception path alike.
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        public @skillsInfo skillsInfo(object self, uint skid)
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
            try 
            {
				
				
		        RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    ObjectTranslator translator = luaEnv.translator;
			    
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
				// The uint goes through xlua_pushuint, so values above int.MaxValue are not
				// truncated to negative ints on the Lua side.
				LuaAPI.xlua_pushuint(L, skid);
				
                
                // The argument count is 2 here (self and skid), and the error handler's index is
                // passed so the handler runs if Lua raises an error.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				// With two arguments the result still lands at errFunc + 1, because the position
				// depends only on where the function was pushed and not on how many arguments
				// followed it.
				@skillsInfo __gen_ret = (@skillsInfo)translator.GetObject(L, errFunc + 1, typeof(@skillsInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
                return __gen_ret;
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        public @skillbooks skillbooks(object self, uint bookid)
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
            try 
            {
				
				
		        RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    ObjectTranslator translator = luaEnv.translator;
			    
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
				// Pushed right after self, so the Lua function receives bookid as its second
				// parameter.
				LuaAPI.xlua_pushuint(L, bookid);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				@skillbooks __gen_ret = (@skillbooks)translator.GetObject(L, errFunc + 1, typeof(@skillbooks));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
                return __gen_ret;
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        /// <summary>
        /// Returns the Lua function's result as a Dictionary of uint to uint; the cast throws if
        /// the translator yields some other type.
        /// </summary>
        public System.Collections.Generic.Dictionary<uint,uint> SystemCollectionsGenericDictionary_2SystemUInt32SystemUInt32(object self)
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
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
				System.Collections.Generic.Dictionary<uint,uint> __gen_ret = (System.Collections.Generic.Dictionary<uint,uint>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<uint,uint>));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
                return __gen_ret;
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        /// <summary>
        /// Sends two flags, two volume-style floats and an int to the Lua function and expects
        /// nothing back.
        /// </summary>
        public void SystemVoid(object self, bool musicFlag, bool soundFlag, float musicV, float soundV, int type)
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
            try 
            {
				
				
		        RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    ObjectTranslator translator = luaEnv.translator;
			    
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
				// The order of pushes fixes the Lua parameter order: self, musicFlag, soundFlag,
				// musicV, soundV, type.
				LuaAPI.lua_pushboolean(L, musicFlag);
				LuaAPI.lua_pushboolean(L, soundFlag);
				// The float widens to a Lua number, so musicV arrives unchanged in value.
				LuaAPI.lua_pushnumber(L, musicV);
				LuaAPI.lua_pushnumber(L, soundV);
				LuaAPI.xlua_pushinteger(L, type);
				
                
                // Six values are passed (self plus five) and zero results are asked for, so on
                // success the stack top is back at errFunc.
                int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				// With no result to read, this only removes the error handler that load_error_func
				// pushed.
				LuaAPI.lua_settop(L, errFunc - 1);
                
                
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        public System.Collections.Generic.List<@team_teammate> SystemCollectionsGenericList_1team_teammate(object self)
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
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
				System.Collections.Generic.List<@team_teammate> __gen_ret = (System.Collections.Generic.List<@team_teammate>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<@team_teammate>));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
                return __gen_ret;
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        public System.Collections.Generic.List<@team_join_reqs> SystemCollectionsGenericList_1team_join_reqs(object self)
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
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
				System.Collections.Generic.List<@team_join_reqs> __gen_ret = (System.Collections.Generic.List<@team_join_reqs>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<@team_join_reqs>));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
                return __gen_ret;
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        /// <summary>
        /// Converts the Lua result to NetSocket.Request.@s2c_room_operate_res; a nil result comes
        /// back as the translator's value for nil.
        /// </summary>
        public NetSocket.Request.@s2c_room_operate_res NetSocketRequests2c_room_operate_res(object self)
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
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
				NetSocket.Request.@s2c_room_operate_res __gen_ret = (NetSocket.Request.@s2c_room_operate_res)translator.GetObject(L, errFunc + 1, typeof(NetSocket.Request.@s2c_room_operate_res));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
                return __gen_ret;
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        /// <summary>
        /// Unlike the uint-id methods, cid here is an int and goes through xlua_pushinteger.
        /// </summary>
        public RoleInfo RoleInfo(object self, int cid)
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
            try 
            {
				
				
		        RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    ObjectTranslator translator = luaEnv.translator;
			    
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
				// The int is pushed as a Lua integer, so negative ids keep their sign.
				LuaAPI.xlua_pushinteger(L, cid);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				RoleInfo __gen_ret = (RoleInfo)translator.GetObject(L, errFunc + 1, typeof(RoleInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
                return __gen_ret;
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        /// <summary>
        /// Sends self, a uint cid, an arbitrary name object and two ints, with no result.
        /// </summary>
        public void SystemVoid(object self, uint cid, object name, int ltpid, int diff)
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
            try 
            {
				
				
		        RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    ObjectTranslator translator = luaEnv.translator;
			    
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
				LuaAPI.xlua_pushuint(L, cid);
				// name is typed object, so PushAny picks its Lua form at run time; a string
				// becomes a Lua string.
				translator.PushAny(L, name);
				LuaAPI.xlua_pushinteger(L, ltpid);
				LuaAPI.xlua_pushinteger(L, diff);
				
                
                // Five values are passed here (self, cid, name, ltpid, diff); the count must match
                // the pushes above or Lua would treat the wrong value as the function.
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
                
                
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        /// <summary>
        /// Overload that takes three uints and an object teaminfo; the parameter types, not the
        /// name, choose it among the SystemVoid overloads.
        /// </summary>
        public void SystemVoid(object self, uint pub, uint tpid, uint diff, object teaminfo)
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
            try 
            {
				
				
		        RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    ObjectTranslator translator = luaEnv.translator;
			    
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
				// Three unsigned values are pushed in order pub, tpid, diff, each as a uint.
				LuaAPI.xlua_pushuint(L, pub);
				LuaAPI.xlua_pushuint(L, tpid);
				LuaAPI.xlua_pushuint(L, diff);
				// teaminfo is pushed last, so it becomes the fifth parameter of the Lua function.
				translator.PushAny(L, teaminfo);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
                
                
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        /// <summary>
        /// Returns the Lua result converted to trade_limit_info.
        /// </summary>
        public trade_limit_info trade_limit_info(object self)
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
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
				trade_limit_info __gen_ret = (trade_limit_info)translator.GetObject(L, errFunc + 1, typeof(trade_limit_info));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
                return __gen_ret;
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        /// <summary>
        /// Returns the Lua result converted to pvip_data.
        /// </summary>
        public pvip_data pvip_data(object self)
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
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
				pvip_data __gen_ret = (pvip_data)translator.GetObject(L, errFunc + 1, typeof(pvip_data));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
                return __gen_ret;
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        public System.Collections.Generic.List<@boss_spawn> SystemCollectionsGenericList_1boss_spawn(object self)
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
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
				System.Collections.Generic.List<@boss_spawn> __gen_ret = (System.Collections.Generic.List<@boss_spawn>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<@boss_spawn>));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
                return __gen_ret;
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        /// <summary>
        /// Passes self and a uint mid, and returns a single boss_spawn.
        /// </summary>
        public boss_spawn boss_spawn(object self, uint mid)
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
            try 
            {
				
				
		        RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    ObjectTranslator translator = luaEnv.translator;
			    
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
				// mid is the second argument, after self, matching the count of 2 given to
				// lua_pcall below.
				LuaAPI.xlua_pushuint(L, mid);
				
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				boss_spawn __gen_ret = (boss_spawn)translator.GetObject(L, errFunc + 1, typeof(boss_spawn));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
                return __gen_ret;
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        /// <summary>
        /// Returns the Lua result converted to NetSocket.Request.@s2c_line_info_res.
        /// </summary>
        public NetSocket.Request.@s2c_line_info_res NetSocketRequests2c_line_info_res(object self)
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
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
				NetSocket.Request.@s2c_line_info_res __gen_ret = (NetSocket.Request.@s2c_line_info_res)translator.GetObject(L, errFunc + 1, typeof(NetSocket.Request.@s2c_line_info_res));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
                return __gen_ret;
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        public void SystemVoid(object go, @SceneLayer sceneLayer)
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
            try 
            {
				
				
		        RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    ObjectTranslator translator = luaEnv.translator;
			    
                LuaAPI.lua_getref(L, luaReference);
				// go is typed object, so its Lua form depends on its runtime type.
				translator.PushAny(L, go);
				
				// Push is used with the static @SceneLayer type instead of PushAny, so the
				// translator handles it by that declared type.
				translator.Push(L, sceneLayer);
				
                
                // Two arguments, no results; the settop below then only pops the handler.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
                
                
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments and returns its result as GameManager.
        /// </summary>
        public GameManager GameManager()
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
            try 
            {
				
	            
		        RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    ObjectTranslator translator = luaEnv.translator;
			    
                // With no arguments the function alone sits above the handler, at errFunc + 1.
                LuaAPI.lua_getref(L, luaReference);
				
                // Zero arguments and one result: the result replaces the function at errFunc + 1.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				GameManager __gen_ret = (GameManager)translator.GetObject(L, errFunc + 1, typeof(GameManager));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
                return __gen_ret;
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        /// <summary>
        /// No-argument call returning AssetBundles.AssetBundleManagerNew; same stack steps as the
        /// GameManager method.
        /// </summary>
        public AssetBundles.AssetBundleManagerNew AssetBundlesAssetBundleManagerNew()
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
            try 
            {
				
	            
		        RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    ObjectTranslator translator = luaEnv.translator;
			    
                LuaAPI.lua_getref(L, luaReference);
				
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				AssetBundles.AssetBundleManagerNew __gen_ret = (AssetBundles.AssetBundleManagerNew)translator.GetObject(L, errFunc + 1, typeof(AssetBundles.AssetBundleManagerNew));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
                return __gen_ret;
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        /// <summary>
        /// No-argument call returning Audio.AudioManager.
        /// </summary>
        public Audio.AudioManager AudioAudioManager()
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
            try 
            {
				
	            
		        RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    ObjectTranslator translator = luaEnv.translator;
			    
                LuaAPI.lua_getref(L, luaReference);
				
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				Audio.AudioManager __gen_ret = (Audio.AudioManager)translator.GetObject(L, errFunc + 1, typeof(Audio.AudioManager));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
                return __gen_ret;
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        /// <summary>
        /// No-argument call returning ParticleManager.
        /// </summary>
        public ParticleManager ParticleManager()
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
            try 
            {
				
	            
		        RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    ObjectTranslator translator = luaEnv.translator;
			    
                LuaAPI.lua_getref(L, luaReference);
				
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				ParticleManager __gen_ret = (ParticleManager)translator.GetObject(L, errFunc + 1, typeof(ParticleManager));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
                return __gen_ret;
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        /// <summary>
        /// No-argument call returning ObjectCacheManager.
        /// </summary>
        public ObjectCacheManager ObjectCacheManager()
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
            try 
            {
				
	            
		        RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    ObjectTranslator translator = luaEnv.translator;
			    
                LuaAPI.lua_getref(L, luaReference);
				
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				ObjectCacheManager __gen_ret = (ObjectCacheManager)translator.GetObject(L, errFunc + 1, typeof(ObjectCacheManager));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
                return __gen_ret;
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        /// <summary>
        /// No-argument call returning CutSceneManager.
        /// </summary>
        public CutSceneManager CutSceneManager()
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
            try 
            {
				
	            
		        RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    ObjectTranslator translator = luaEnv.translator;
			    
                LuaAPI.lua_getref(L, luaReference);
				
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				CutSceneManager __gen_ret = (CutSceneManager)translator.GetObject(L, errFunc + 1, typeof(CutSceneManager));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
                return __gen_ret;
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        /// <summary>
        /// No-argument call returning LuaBindingManager.
        /// </summary>
        public LuaBindingManager LuaBindingManager()
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
            try 
            {
				
	            
		        RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    ObjectTranslator translator = luaEnv.translator;
			    
                LuaAPI.lua_getref(L, luaReference);
				
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaBindingManager __gen_ret = (LuaBindingManager)translator.GetObject(L, errFunc + 1, typeof(LuaBindingManager));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
                return __gen_ret;
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        /// <summary>
        /// No-argument call returning LuaMapMgr.
        /// </summary>
        public LuaMapMgr LuaMapMgr()
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
            try 
            {
				
	            
		        RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    ObjectTranslator translator = luaEnv.translator;
			    
                LuaAPI.lua_getref(L, luaReference);
				
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaMapMgr __gen_ret = (LuaMapMgr)translator.GetObject(L, errFunc + 1, typeof(LuaMapMgr));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
                return __gen_ret;
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        /// <summary>
        /// No-argument call returning TerrainWorldManager.
        /// </summary>
        public TerrainWorldManager TerrainWorldManager()
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
            try 
            {
				
	            
		        RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    ObjectTranslator translator = luaEnv.translator;
			    
                LuaAPI.lua_getref(L, luaReference);
				
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				TerrainWorldManager __gen_ret = (TerrainWorldManager)translator.GetObject(L, errFunc + 1, typeof(TerrainWorldManager));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
                return __gen_ret;
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        /// <summary>
        /// No-argument call returning MovieUgui.
        /// </summary>
        public MovieUgui MovieUgui()
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
            try 
            {
				
	            
		        RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    ObjectTranslator translator = luaEnv.translator;
			    
                LuaAPI.lua_getref(L, luaReference);
				
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				MovieUgui __gen_ret = (MovieUgui)translator.GetObject(L, errFunc + 1, typeof(MovieUgui));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
                return __gen_ret;
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        /// <summary>
        /// No-argument call returning CfgDatabase.
        /// </summary>
        public CfgDatabase CfgDatabase()
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
            try 
            {
				
	            
		        RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    ObjectTranslator translator = luaEnv.translator;
			    
                LuaAPI.lua_getref(L, luaReference);
				
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				CfgDatabase __gen_ret = (CfgDatabase)translator.GetObject(L, errFunc + 1, typeof(CfgDatabase));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
                return __gen_ret;
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        /// <summary>
        /// Sends self, an event object, a float interval, two ints and a bool to the Lua function,
        /// with no result.
        /// </summary>
        public void SystemVoid(object self, object TriggerEvent, float _checkInterval, int _triggerSingleFpsNum, int _triggerAverageFpsNum, bool _isoncecheck)
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
            try 
            {
				
				
		        RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    ObjectTranslator translator = luaEnv.translator;
			    
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
				
				// TriggerEvent is typed object and goes through PushAny, so a delegate or other
				// object takes whatever Lua form the translator gives its runtime type.
				translator.PushAny(L, TriggerEvent);
				// The float interval is pushed as a Lua number, so fractional seconds such as 0.5
				// are kept.
				LuaAPI.lua_pushnumber(L, _checkInterval);
				LuaAPI.xlua_pushinteger(L, _triggerSingleFpsNum);
				LuaAPI.xlua_pushinteger(L, _triggerAverageFpsNum);
				LuaAPI.lua_pushboolean(L, _isoncecheck);
				
                
                // Six values go in: self, TriggerEvent, _checkInterval, the two counts and
                // _isoncecheck.
                int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
                
                
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        /// <summary>
        /// Returns the Lua result converted to LvlResInfo.
        /// </summary>
        public LvlResInfo LvlResInfo(object self)
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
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
				LvlResInfo __gen_ret = (LvlResInfo)translator.GetObject(L, errFunc + 1, typeof(LvlResInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
                return __gen_ret;
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
        public System.Collections.Generic.List<@LvlResInfo> SystemCollectionsGenericList_1LvlResInfo(object self)
        {
			object exploreSateMachine = luaEnv.luaEnvLock;
			System.Threading.Monitor.Enter(exploreSateMachine);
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
				System.Collections.Generic.List<@LvlResInfo> __gen_ret = (System.Collections.Generic.List<@LvlResInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<@LvlResInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                
                return __gen_ret;
			} 
			finally 
			{
				System.Threading.Monitor.Exit(exploreSateMachine);
			}
            
        }
        
		
		
		
    }
}

/*
 * Lets C# code call one Lua function through typed methods of DelegateBridge, each with its own
 * parameter list and return type. Every method runs the same sequence while holding
 * luaEnv.luaEnvLock. It pushes the error handler, then the function stored under luaReference,
 * then self and the remaining arguments in declaration order. It then runs lua_pcall, converts any
 * single result back to a C# value, and resets the stack to its height before the call. All
 * methods share luaEnv's state pointer, translator and lock, so the lock has to cover the whole
 * sequence. A Lua error becomes a C# exception, and the lock is released by the finally block as
 * the exception propagates.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls the Lua function with self as its only argument and returns its single result as
        /// clan_base_info. The steps below are the pattern every method here repeats. Later methods
        /// differ only in what they push, the argument and result counts, and how they read the
        /// result.
        /// </summary>
        public clan_base_info clan_base_info(object self)
        {
            
            
            
            {
                // Enter sits before the try so that Exit in finally runs only when the lock was
                // actually taken. Monitor is reentrant, so a Lua callback that calls back into
                // another method of this class on the same thread does not block itself. Another
                // thread waits here until Exit.
                System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
                
                try {
                    RealStatePtr L = luaEnv.L;
                    // Pushes the error handler and returns the stack index it landed on. All later
                    // positions are computed from errFunc: if the stack held 3 values, the handler
                    // sits at 4, the function at 5 and self at 6.
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    
                    
                    ObjectTranslator translator = luaEnv.translator;
                    // Pushes the Lua function this bridge wraps. It must go directly above the
                    // handler so that the result later lands at errFunc + 1.
                    LuaAPI.lua_getref(L, luaReference);
					// PushAny chooses how to push from the runtime type of self, which becomes the
					// first Lua argument.
					translator.PushAny(L, self);
    
                    
                    
                    // One argument, one result, handler at errFunc. lua_pcall pops the function
                    // and its argument and, on success, leaves exactly one result where the
                    // function was, at errFunc + 1 (slot 5 in the example). If Lua returned
                    // nothing, that slot holds nil; extra results are dropped.
                    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                    // A nonzero status means the Lua function raised an error.
                    // ThrowExceptionFromError receives errFunc - 1, the stack height before this
                    // call (3 in the example), and turns the error into a C# exception, so the
                    // lines after it are not reached.
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                    
                    // The translator converts the Lua value at errFunc + 1 toward clan_base_info.
                    // The explicit cast then throws if it hands back an object of another type.
                    clan_base_info __gen_ret = (clan_base_info)translator.GetObject(L, errFunc + 1, typeof(clan_base_info));
                    // Setting the top to errFunc - 1 drops both the handler and the result,
                    // returning the stack to 3 in the example. The converted value is already held
                    // in C#, so nothing is lost. Without this line two slots would be left behind
                    // on every call.
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                    
                } finally {
                    // Runs on success and on a thrown Lua error alike, so a failed call does not
                    // keep other threads out of the Lua environment.
                    System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
                }
            }
        }
        
        /// <summary>
        /// Same one-argument call as clan_base_info, but the result at errFunc + 1 is converted to
        /// NetSocket.Request.s2c_dmis_res.
        /// </summary>
        public NetSocket.Request.s2c_dmis_res NetSocketRequests2c_dmis_res(object self)
        {
            
            
            
            {
                System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
                
                try {
                    RealStatePtr L = luaEnv.L;
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    
                    
                    ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
					translator.PushAny(L, self);
    
                    
                    
                    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                    
                    NetSocket.Request.s2c_dmis_res __gen_ret = (NetSocket.Request.s2c_dmis_res)translator.GetObject(L, errFunc + 1, typeof(NetSocket.Request.s2c_dmis_res));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                    
                } finally {
                    System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
                }
            }
        }
        
        /// <summary>
        /// Returns the Lua function's result as a List&lt;education&gt;. What the list holds is
        /// whatever GetObject produces from the single Lua value at errFunc + 1.
        /// </summary>
        public System.Collections.Generic.List<education> SystemCollectionsGenericList_1education(object self)
        {
            
            
            
            {
                System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
                
                try {
                    RealStatePtr L = luaEnv.L;
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    
                    
                    ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
					translator.PushAny(L, self);
    
                    
                    
                    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                    
                    System.Collections.Generic.List<education> __gen_ret = (System.Collections.Generic.List<education>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<education>));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                    
                } finally {
                    System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
                }
            }
        }
        
        /// <summary>
        /// Passes self and id, so lua_pcall is told 2 arguments. The result is read as education.
        /// </summary>
        public education education(object self, int id)
        {
            
            
            
            {
                System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
                
                try {
                    RealStatePtr L = luaEnv.L;
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    
                    
                    ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
					translator.PushAny(L, self);
// id goes on as a Lua integer after self, making it the function's second parameter. The order on
// the stack is the parameter order seen in Lua.
LuaAPI.xlua_pushinteger(L, id);
    
                    
                    
                    int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                    
                    education __gen_ret = (education)translator.GetObject(L, errFunc + 1, typeof(education));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                    
                } finally {
                    System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
                }
            }
        }
        
        /// <summary>
        /// Calls the Lua function for its effect only: six arguments, no result kept. This
        /// SystemVoid overload is selected by its C# parameter list, four uints and a bool after
        /// self.
        /// </summary>
        public void SystemVoid(object self, uint edu_type, uint id, uint line, uint line_level, bool is_active)
        {
            
            
            
            {
                System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
                
                try {
                    RealStatePtr L = luaEnv.L;
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    
                    
                    ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
					translator.PushAny(L, self);
// xlua_pushuint takes the value as a uint, so it is not forced through int, where values above
// int.MaxValue such as 3000000000 would turn negative.
LuaAPI.xlua_pushuint(L, edu_type);
LuaAPI.xlua_pushuint(L, id);
LuaAPI.xlua_pushuint(L, line);
LuaAPI.xlua_pushuint(L, line_level);
LuaAPI.lua_pushboolean(L, is_active);
    
                    
                    
                    // Zero results are requested, so lua_pcall discards whatever the Lua function
                    // returns. Only the handler then remains above errFunc - 1 for settop to
                    // remove.
                    int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                    
                    
                    LuaAPI.lua_settop(L, errFunc - 1);
                    
                } finally {
                    System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
                }
            }
        }
        
        /// <summary>
        /// Mixes object and uint arguments. Features and features2 go through PushAny, tp and tpid
        /// are pushed as unsigned numbers, five values in all, and the single result is converted
        /// to BagItem.
        /// </summary>
        public BagItem BagItem(object self, object Features, uint tp, object features2, uint tpid)
        {
            
            
            
            {
                System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
                
                try {
                    RealStatePtr L = luaEnv.L;
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    
                    
                    ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
					translator.PushAny(L, self);
translator.PushAny(L, Features);
LuaAPI.xlua_pushuint(L, tp);
translator.PushAny(L, features2);
LuaAPI.xlua_pushuint(L, tpid);
    
                    
                    
                    // 5 counts self, Features, tp, features2 and tpid. This count must change with
                    // any added or removed push, because lua_pcall finds the function that many
                    // slots below the top.
                    int __gen_error = LuaAPI.lua_pcall(L, 5, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                    
                    BagItem __gen_ret = (BagItem)translator.GetObject(L, errFunc + 1, typeof(BagItem));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                    
                } finally {
                    System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
                }
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a bool using Lua's truth rules rather than the translator.
        /// </summary>
        public bool SystemBoolean(object self, int tpid, uint id)
        {
            
            
            
            {
                System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
                
                try {
                    RealStatePtr L = luaEnv.L;
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    
                    
                    ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
					translator.PushAny(L, self);
// tpid is an int here and id a uint, so they use different push calls even though both arrive in
// Lua as numbers.
LuaAPI.xlua_pushinteger(L, tpid);
LuaAPI.xlua_pushuint(L, id);
    
                    
                    
                    int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                    
                    // lua_toboolean applies Lua truthiness: only nil and false give false. A Lua
                    // result of 0 or an empty string therefore comes back true, and a function
                    // that returns nothing (padded to nil) gives false.
                    bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                    
                } finally {
                    System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
                }
            }
        }
        
        /// <summary>
        /// One-argument overload returning List&lt;dropItem&gt;. The four-argument overload below
        /// shares its name and return type and is told apart only by its parameters.
        /// </summary>
        public System.Collections.Generic.List<dropItem> SystemCollectionsGenericList_1dropItem(object self)
        {
            
            
            
            {
                System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
                
                try {
                    RealStatePtr L = luaEnv.L;
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    
                    
                    ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
					translator.PushAny(L, self);
    
                    
                    
                    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                    
                    System.Collections.Generic.List<dropItem> __gen_ret = (System.Collections.Generic.List<dropItem>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<dropItem>));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                    
                } finally {
                    System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
                }
            }
        }
        
        /// <summary>
        /// Pushes self, range, maxCnt and FControl in that order, so the Lua function receives them
        /// in that order. The result is converted to List&lt;dropItem&gt;.
        /// </summary>
        public System.Collections.Generic.List<dropItem> SystemCollectionsGenericList_1dropItem(object self, uint range, int maxCnt, object FControl)
        {
            
            
            
            {
                System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
                
                try {
                    RealStatePtr L = luaEnv.L;
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    
                    
                    ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
					translator.PushAny(L, self);
LuaAPI.xlua_pushuint(L, range);
// maxCnt is signed and pushed as an integer, so a negative count reaches Lua unchanged.
LuaAPI.xlua_pushinteger(L, maxCnt);
translator.PushAny(L, FControl);
    
                    
                    
                    int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                    
                    System.Collections.Generic.List<dropItem> __gen_ret = (System.Collections.Generic.List<dropItem>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<dropItem>));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                    
                } finally {
                    System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
                }
            }
        }
        
        /// <summary>
        /// Takes the same four arguments as the list overload above, but reads back a single
        /// dropItem instead of a list.
        /// </summary>
        public dropItem dropItem(object self, uint range, int maxCnt, object FControl)
        {
            
            
            
            {
                System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
                
                try {
                    RealStatePtr L = luaEnv.L;
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    
                    
                    ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
					translator.PushAny(L, self);
LuaAPI.xlua_pushuint(L, range);
LuaAPI.xlua_pushinteger(L, maxCnt);
translator.PushAny(L, FControl);
    
                    
                    
                    int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                    
                    dropItem __gen_ret = (dropItem)translator.GetObject(L, errFunc + 1, typeof(dropItem));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                    
                } finally {
                    System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
                }
            }
        }
        
        /// <summary>
        /// Calls with dpid only: self plus one unsigned number, two arguments, one dropItem result.
        /// </summary>
        public dropItem dropItem(object self, uint dpid)
        {
            
            
            
            {
                System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
                
                try {
                    RealStatePtr L = luaEnv.L;
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    
                    
                    ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
					translator.PushAny(L, self);
LuaAPI.xlua_pushuint(L, dpid);
    
                    
                    
                    int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                    
                    dropItem __gen_ret = (dropItem)translator.GetObject(L, errFunc + 1, typeof(dropItem));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                    
                } finally {
                    System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
                }
            }
        }
        
        /// <summary>
        /// Effect-only call with five arguments: self, three uints and the signed repotp.
        /// </summary>
        public void SystemVoid(object self, uint item_id, uint npcid, uint direct, int repotp)
        {
            
            
            
            {
                System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
                
                try {
                    RealStatePtr L = luaEnv.L;
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    
                    
                    ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
					translator.PushAny(L, self);
LuaAPI.xlua_pushuint(L, item_id);
LuaAPI.xlua_pushuint(L, npcid);
LuaAPI.xlua_pushuint(L, direct);
// repotp is the only signed value in this call and is pushed as an integer, so it may be negative
// in Lua.
LuaAPI.xlua_pushinteger(L, repotp);
    
                    
                    
                    // No results are kept. The count of 5 covers self and the four pushes above
                    // it.
                    int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                    
                    
                    LuaAPI.lua_settop(L, errFunc - 1);
                    
                } finally {
                    System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
                }
            }
        }
        
        /// <summary>
        /// Calls with self alone and returns the Lua result as List&lt;kf_info&gt;.
        /// </summary>
        public System.Collections.Generic.List<kf_info> SystemCollectionsGenericList_1kf_info(object self)
        {
            
            
            
            {
                System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
                
                try {
                    RealStatePtr L = luaEnv.L;
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    
                    
                    ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
					translator.PushAny(L, self);
    
                    
                    
                    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                    
                    System.Collections.Generic.List<kf_info> __gen_ret = (System.Collections.Generic.List<kf_info>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<kf_info>));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                    
                } finally {
                    System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
                }
            }
        }
        
        /// <summary>
        /// Passes a uint timeStamp and a bool, and reads the single result as a C# string.
        /// </summary>
        public string SystemString(object self, uint timeStamp, bool isNeedYear)
        {
            
            
            
            {
                System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
                
                try {
                    RealStatePtr L = luaEnv.L;
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    
                    
                    ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
					translator.PushAny(L, self);
LuaAPI.xlua_pushuint(L, timeStamp);
LuaAPI.lua_pushboolean(L, isNeedYear);
    
                    
                    
                    int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                    
                    // lua_tostring reads the value at errFunc + 1 as text. Under Lua's conversion
                    // rules a number result becomes its text form, while a value that is neither
                    // string nor number has no string form. Any conversion done in place on the
                    // stack is discarded by the settop that follows.
                    string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                    
                } finally {
                    System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
                }
            }
        }
        
        /// <summary>
        /// Effect-only call with six arguments. type is an object and goes through PushAny; the
        /// rest use typed pushes.
        /// </summary>
        public void SystemVoid(object self, uint mode, object type, int id, int CurrentIndex, bool isCbAct)
        {
            
            
            
            {
                System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
                
                try {
                    RealStatePtr L = luaEnv.L;
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    
                    
                    ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
					translator.PushAny(L, self);
LuaAPI.xlua_pushuint(L, mode);
translator.PushAny(L, type);
LuaAPI.xlua_pushinteger(L, id);
LuaAPI.xlua_pushinteger(L, CurrentIndex);
// isCbAct is pushed last, so it is the sixth argument counted by lua_pcall below.
LuaAPI.lua_pushboolean(L, isCbAct);
    
                    
                    
                    int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                    
                    
                    LuaAPI.lua_settop(L, errFunc - 1);
                    
                } finally {
                    System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
                }
            }
        }
        
        /// <summary>
        /// Effect-only call. The object arguments type, par and thlbItem each go through PushAny,
        /// with leftcnt pushed as a signed integer between them.
        /// </summary>
        public void SystemVoid(object self, object type, object par, int leftcnt, object thlbItem)
        {
            
            
            
            {
                System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
                
                try {
                    RealStatePtr L = luaEnv.L;
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    
                    
                    ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
					translator.PushAny(L, self);
translator.PushAny(L, type);
translator.PushAny(L, par);
LuaAPI.xlua_pushinteger(L, leftcnt);
translator.PushAny(L, thlbItem);
    
                    
                    
                    int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                    
                    
                    LuaAPI.lua_settop(L, errFunc - 1);
                    
                } finally {
                    System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
                }
            }
        }
        
        /// <summary>
        /// Pushes the object type followed by three signed integers: five arguments counting self,
        /// and no result.
        /// </summary>
        public void SystemVoid(object self, object type, int data, int currentIndex, int carrlvl)
        {
            
            
            
            {
                System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
                
                try {
                    RealStatePtr L = luaEnv.L;
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    
                    
                    ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
					translator.PushAny(L, self);
translator.PushAny(L, type);
LuaAPI.xlua_pushinteger(L, data);
LuaAPI.xlua_pushinteger(L, currentIndex);
LuaAPI.xlua_pushinteger(L, carrlvl);
    
                    
                    
                    int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                    
                    
                    LuaAPI.lua_settop(L, errFunc - 1);
                    
                } finally {
                    System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
                }
            }
        }
        
        /// <summary>
        /// Passes tpid as a uint after self and converts the result to msg_lvls_info.
        /// </summary>
        public msg_lvls_info msg_lvls_info(object self, uint tpid)
        {
            
            
            
            {
                System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
                
                try {
                    RealStatePtr L = luaEnv.L;
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    
                    
                    ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
					translator.PushAny(L, self);
// tpid is unsigned here, whereas SystemBoolean takes its tpid as an int and uses the signed push.
LuaAPI.xlua_pushuint(L, tpid);
    
                    
                    
                    int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                    
                    msg_lvls_info __gen_ret = (msg_lvls_info)translator.GetObject(L, errFunc + 1, typeof(msg_lvls_info));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                    
                } finally {
                    System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
                }
            }
        }
        
        /// <summary>
        /// Reads the Lua result as Dictionary&lt;int, msg_lvls_info&gt;. Whatever conversion
        /// GetObject applies to the Lua value decides the dictionary's contents, and the cast
        /// throws if the value is of another type.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, msg_lvls_info> SystemCollectionsGenericDictionary_2SystemInt32msg_lvls_info(object self)
        {
            
            
            
            {
                System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
                
                try {
                    RealStatePtr L = luaEnv.L;
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    
                    
                    ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
					translator.PushAny(L, self);
    
                    
                    
                    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                    
                    System.Collections.Generic.Dictionary<int, msg_lvls_info> __gen_ret = (System.Collections.Generic.Dictionary<int, msg_lvls_info>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, msg_lvls_info>));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                    
                } finally {
                    System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
                }
            }
        }
        
        /// <summary>
        /// Effect-only call: sltpid and times as uints, diffLvl and costtp as signed integers, five
        /// arguments counting self.
        /// </summary>
        public void SystemVoid(object self, uint sltpid, int diffLvl, int costtp, uint times)
        {
            
            
            
            {
                System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
                
                try {
                    RealStatePtr L = luaEnv.L;
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    
                    
                    ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
					translator.PushAny(L, self);
LuaAPI.xlua_pushuint(L, sltpid);
LuaAPI.xlua_pushinteger(L, diffLvl);
LuaAPI.xlua_pushinteger(L, costtp);
LuaAPI.xlua_pushuint(L, times);
    
                    
                    
                    int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                    
                    
                    LuaAPI.lua_settop(L, errFunc - 1);
                    
                } finally {
                    System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
                }
            }
        }
        
        /// <summary>
        /// Passes fintp and an index pair and returns the Lua result as List&lt;Cross.Variant&gt;.
        /// </summary>
        public System.Collections.Generic.List<Cross.Variant> SystemCollectionsGenericList_1CrossVariant(object self, uint fintp, int begin_idx, int end_idx)
        {
            
            
            
            {
                System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
                
                try {
                    RealStatePtr L = luaEnv.L;
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    
                    
                    ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
					translator.PushAny(L, self);
LuaAPI.xlua_pushuint(L, fintp);
LuaAPI.xlua_pushinteger(L, begin_idx);
// begin_idx and end_idx go on as signed integers after fintp. They reach Lua unchanged, with no
// check here that begin_idx is at most end_idx.
LuaAPI.xlua_pushinteger(L, end_idx);
    
                    
                    
                    int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                    
                    System.Collections.Generic.List<Cross.Variant> __gen_ret = (System.Collections.Generic.List<Cross.Variant>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Cross.Variant>));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                    
                } finally {
                    System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
                }
            }
        }
        
        /// <summary>
        /// Self-only call; the result is converted to NetSocket.Request.s2c_get_lvlmis_res.
        /// </summary>
        public NetSocket.Request.s2c_get_lvlmis_res NetSocketRequests2c_get_lvlmis_res(object self)
        {
            
            
            
            {
                System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
                
                try {
                    RealStatePtr L = luaEnv.L;
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    
                    
                    ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
					translator.PushAny(L, self);
    
                    
                    
                    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                    
                    NetSocket.Request.s2c_get_lvlmis_res __gen_ret = (NetSocket.Request.s2c_get_lvlmis_res)translator.GetObject(L, errFunc + 1, typeof(NetSocket.Request.s2c_get_lvlmis_res));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                    
                } finally {
                    System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
                }
            }
        }
        
        /// <summary>
        /// Self-only call; the result is converted to NetSocket.Request.s2c_enter_lvl_res.
        /// </summary>
        public NetSocket.Request.s2c_enter_lvl_res NetSocketRequests2c_enter_lvl_res(object self)
        {
            
            
            
            {
                System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
                
                try {
                    RealStatePtr L = luaEnv.L;
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    
                    
                    ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
					translator.PushAny(L, self);
    
                    
                    
                    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                    
                    NetSocket.Request.s2c_enter_lvl_res __gen_ret = (NetSocket.Request.s2c_enter_lvl_res)translator.GetObject(L, errFunc + 1, typeof(NetSocket.Request.s2c_enter_lvl_res));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                    
                } finally {
                    System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
                }
            }
        }
        
        /// <summary>
        /// Self-only call returning cfg_level_lvl through the same GetObject and cast steps.
        /// </summary>
        public cfg_level_lvl cfg_level_lvl(object self)
        {
            
            
            
            {
                System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
                
                try {
                    RealStatePtr L = luaEnv.L;
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    
                    
                    ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
					translator.PushAny(L, self);
    
                    
                    
                    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                    
                    cfg_level_lvl __gen_ret = (cfg_level_lvl)translator.GetObject(L, errFunc + 1, typeof(cfg_level_lvl));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                    
                } finally {
                    System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
                }
            }
        }
        
        /// <summary>
        /// Self-only call returning cfg_level_cltwar through the same GetObject and cast steps.
        /// </summary>
        public cfg_level_cltwar cfg_level_cltwar(object self)
        {
            
            
            
            {
                System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
                
                try {
                    RealStatePtr L = luaEnv.L;
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    
                    
                    ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
					translator.PushAny(L, self);
    
                    
                    
                    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                    
                    cfg_level_cltwar __gen_ret = (cfg_level_cltwar)translator.GetObject(L, errFunc + 1, typeof(cfg_level_cltwar));
                    LuaAPI.lua_settop(L, errFunc - 1);
                    return __gen_ret;
                    
                } finally {
                    System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
                }
            }
        }
        
        /// <summary>
        /// Effect-only call with the most arguments of any method here: self plus eight values,
        /// nine in all, and no result.
        /// </summary>
        public void SystemVoid(object self, uint ltpid, uint npcid, int diff, bool inroom, int cost_tp, bool buy_enter_lvl, int rank, uint mapid)
        {
            
            
            
            {
                System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
                
                try {
                    RealStatePtr L = luaEnv.L;
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    
                    
                    ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
					translator.PushAny(L, self);
// Pushes follow parameter order exactly. Counting self as 1, the bools inroom and buy_enter_lvl
// sit at argument positions 5 and 7. Since every slot is a number or a bool, swapping two pushes
// would shift their meaning in Lua without any error.
LuaAPI.xlua_pushuint(L, ltpid);
LuaAPI.xlua_pushuint(L, npcid);
LuaAPI.xlua_pushinteger(L, diff);
LuaAPI.lua_pushboolean(L, inroom);
LuaAPI.xlua_pushinteger(L, cost_tp);
LuaAPI.lua_pushboolean(L, buy_enter_lvl);
LuaAPI.xlua_pushinteger(L, rank);
LuaAPI.xlua_pushuint(L, mapid);
    
                    
                    
                    // 9 is self plus the eight pushes. lua_pcall locates the function nine slots
                    // below the top, so a wrong count would make it call a different stack value.
                    int __gen_error = LuaAPI.lua_pcall(L, 9, 0, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                    
                    
                    LuaAPI.lua_settop(L, errFunc - 1);
                    
                } finally {
                    System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
                }
            }
        }
        
        /// <summary>
        /// Seven-argument, effect-only overload. Unlike the nine-argument one above, diff_lvl and
        /// cost_tp are uints here and no rank is passed.
        /// </summary>
        public void SystemVoid(object self, uint llid, uint diff_lvl, bool bslvl, uint cost_tp, bool buy_enter_lvl, uint mapid)
        {
            
            
            
            {
                System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
                
                try {
                    RealStatePtr L = luaEnv.L;
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    
                    
                    ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
					translator.PushAny(L, self);
LuaAPI.xlua_pushuint(L, llid);
LuaAPI.xlua_pushuint(L, diff_lvl);
LuaAPI.lua_pushboolean(L, bslvl);
LuaAPI.xlua_pushuint(L, cost_tp);
LuaAPI.lua_pushboolean(L, buy_enter_lvl);
// mapid is the last push and therefore the seventh argument counted by lua_pcall.
LuaAPI.xlua_pushuint(L, mapid);
    
                    
                    
                    int __gen_error = LuaAPI.lua_pcall(L, 7, 0, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                    
                    
                    LuaAPI.lua_settop(L, errFunc - 1);
                    
                } finally {
                    System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
                }
            }
        }
        
        /// <summary>
        /// Effect-only call with self, arenaid and two bools, four arguments in all.
        /// </summary>
        public void SystemVoid(object self, uint arenaid, bool chlvl, bool cancel)
        {
            
            
            
            {
                System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
                
                try {
                    RealStatePtr L = luaEnv.L;
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    
                    
                    ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
					translator.PushAny(L, self);
LuaAPI.xlua_pushuint(L, arenaid);
// chlvl then cancel are two bools in a row, so their order is the only thing that tells them apart
// in Lua.
LuaAPI.lua_pushboolean(L, chlvl);
LuaAPI.lua_pushboolean(L, cancel);
    
                    
                    
                    int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
                    
                    
                    // Restores the stack to its height before the call. Because no result was
                    // requested, only the handler is left to remove.
                    LuaAPI.lua_settop(L, errFunc - 1);
                    
                } finally {
                    System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
                }
            }
        }
        
    }
}

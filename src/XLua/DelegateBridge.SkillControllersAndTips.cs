/*
 * Exposes one Lua function, the one held by luaReference, as a set of typed C# methods with
 * different signatures, each named after its return type. Every method runs the same sequence
 * under luaEnv.luaEnvLock: it pushes the error handler, then the function, then its arguments in
 * parameter order. It then calls lua_pcall, throws if that fails, reads the first result, and cuts
 * the stack back to where it started. The methods share the Lua state luaEnv.L, luaEnv.translator,
 * errorFuncRef and luaReference. Their stack indices all depend on the handler being pushed first
 * and the result being read before the stack is reset.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
/// <summary>
/// Calls the Lua function with self as its only argument and converts the single result into a
/// List&lt;msg_quickbar&gt; through translator.GetObject and a cast.
/// </summary>
public System.Collections.Generic.List<msg_quickbar> SystemCollectionsGenericList_1msg_quickbar(object self)
{
// The lock covers the whole push, call, read and pop sequence because every method here works on
// the same Lua stack. Another thread pushing in between would shift the slots that are computed
// from errFunc.
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            // load_error_func leaves the error handler on the stack and returns its index. That
            // index is both the handler slot given to lua_pcall and the anchor for every later
            // index. For example, with 3 values already on the stack, errFunc is 4, the function
            // lands at 5 and self at 6.
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            // The function has to be pushed after the handler and before the arguments, because
            // lua_pcall expects the callee directly below its nargs arguments.
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            // With 1 argument and 1 result requested, Lua adjusts whatever the function returns to
            // exactly one value: nil if it returned nothing, and extra values are dropped.
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
    			// lua_pcall replaces the function and its arguments with the results, so the one
    			// result sits where the function was: errFunc + 1, which is slot 5 in the example
    			// above.
    			System.Collections.Generic.List<msg_quickbar> __gen_ret = (System.Collections.Generic.List<msg_quickbar>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<msg_quickbar>));
            // Setting the top to errFunc - 1 removes both the result and the handler, so the stack
            // returns to its 3 earlier values in the example. The result must be converted before
            // this line, because its slot is gone afterwards.
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        
}
}
        
        /// <summary>
        /// Passes three arguments (self, an int and a uint) and reads the one result as a UInt32
        /// straight from the stack, without going through the translator.
        /// </summary>
        public System.UInt32 SystemUInt32(object self, int carr, System.UInt32 camp)
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            // Each argument uses a push call that matches its C# type: ints go through
            // xlua_pushinteger and UInt32 values through xlua_pushuint, while plain objects go
            // through the translator.
            LuaAPI.xlua_pushinteger(L, carr);
			LuaAPI.xlua_pushuint(L, camp);
			
            // nargs is 3 because self counts as an argument. The function itself is not counted.
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                // xlua_touint reads the value still sitting at errFunc + 1, which is why it comes
                // before the lua_settop below.
                System.UInt32 __gen_ret = LuaAPI.xlua_touint(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        
}
}
        
        /// <summary>
        /// Pushes self and skill through PushAny, which chooses the Lua representation from each
        /// value's runtime type. The single result is converted to skillsInfo.
        /// </summary>
        public skillsInfo skillsInfo(object self, object skill)
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            translator.PushAny(L, skill);
			
            // Two arguments and one result. The result lands at errFunc + 1 just as in the first
            // method.
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
    			skillsInfo __gen_ret = (skillsInfo)translator.GetObject(L, errFunc + 1, typeof(skillsInfo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        
}
}
        
        /// <summary>
        /// Takes four arguments and returns nothing: self, skillcontainer, an int id and a bool
        /// flag.
        /// </summary>
        public void SystemVoid(object self, object skillcontainer, int skillid, bool isfromadd)
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            translator.PushAny(L, skillcontainer);
            LuaAPI.xlua_pushinteger(L, skillid);
            LuaAPI.lua_pushboolean(L, isfromadd);
            
            // nresults is 0, so Lua discards all return values and nothing is read back. The
            // handler still sits at errFunc and is removed by the settop below.
            int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
        
}
}
        
        /// <summary>
        /// Takes no parameters, so only the function sits above the handler, and lua_pcall is
        /// called with 0 arguments.
        /// </summary>
        public SkillCdController SkillCdController()
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			
            // With 0 arguments and 1 result, the stack goes from handler plus function to handler
            // plus result. The result is at errFunc + 1.
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
    			// The result is converted to SkillCdController with GetObject and then cast. The
    			// cast throws if GetObject yields an object of some other type.
    			SkillCdController __gen_ret = (SkillCdController)translator.GetObject(L, errFunc + 1, typeof(SkillCdController));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        
}
}
        
        /// <summary>
        /// Pushes self, an int index and a float cool time, and expects no result.
        /// </summary>
        public void SystemVoid(object self, int index, float CoolTime)
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, index);
            // lua_pushnumber takes the float as a Lua number. Widening a float to double is exact,
            // so a value such as 1.5f arrives as 1.5.
            LuaAPI.lua_pushnumber(L, CoolTime);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
        
}
}
        
        /// <summary>
        /// Same arguments as the method above, but asks for one result and converts it to
        /// System.Collections.IEnumerator. Whatever the Lua function returns must be convertible to
        /// that interface.
        /// </summary>
        public System.Collections.IEnumerator SystemCollectionsIEnumerator(object self, int index, float cdTime)
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, index);
            LuaAPI.lua_pushnumber(L, cdTime);
            
            // Unlike the void overload with the same parameter types, this one requests 1 result.
            // That is the only difference in the call itself.
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
    			System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        
}
}
        
        /// <summary>
        /// Same shape as the float overload above, but the third argument is a bool pushed with
        /// lua_pushboolean.
        /// </summary>
        public void SystemVoid(object self, int index, bool isOpen)
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, index);
            LuaAPI.lua_pushboolean(L, isOpen);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
        
}
}
        
        /// <summary>
        /// A zero-argument call like SkillCdController(). Only the target type of the conversion
        /// differs.
        /// </summary>
        public SkillChangeController SkillChangeController()
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
    			SkillChangeController __gen_ret = (SkillChangeController)translator.GetObject(L, errFunc + 1, typeof(SkillChangeController));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        
}
}
        
        /// <summary>
        /// Five arguments reach Lua: self, an int skill id and three objects. The objects include
        /// onclick, which is passed through PushAny like any other object.
        /// </summary>
        public void SystemVoid(object self, int skillid, object spriteName, object statename, object onclick)
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, skillid);
            translator.PushAny(L, spriteName);
            translator.PushAny(L, statename);
            translator.PushAny(L, onclick);
            
            // The nargs value of 5 must equal the number of values pushed after the function. If
            // it were smaller, the extra pushed values would be treated as part of the function
            // slot.
            int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
        
}
}
        
        /// <summary>
        /// Arguments are pushed in parameter order (self, source, id, color). The Lua function
        /// receives them in that same positional order, so reordering these pushes would swap the
        /// values it sees.
        /// </summary>
        public void SystemVoid(object self, object source, int id, object color)
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            translator.PushAny(L, source);
            LuaAPI.xlua_pushinteger(L, id);
            translator.PushAny(L, color);
            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
        
}
}
        
        /// <summary>
        /// data has the static type del_education and goes through translator.Push instead of
        /// PushAny. The Push call is chosen by the declared type, not the runtime one.
        /// </summary>
        public void SystemVoid(object self, del_education data)
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			translator.Push(L, data);
			
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
        
}
}
        
        /// <summary>
        /// Five arguments of mixed kinds: self, an int, a UInt32 through xlua_pushuint, a bool and
        /// an object.
        /// </summary>
        public void SystemVoid(object self, int index, System.UInt32 clothID, bool sex, object act)
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, index);
			LuaAPI.xlua_pushuint(L, clothID);
			
            LuaAPI.lua_pushboolean(L, sex);
            translator.PushAny(L, act);
            
            // nargs is 5: self, index, clothID, sex and act.
            int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
        
}
}
        
        /// <summary>
        /// Single-argument call whose result is converted to applyItem, in the same way as the
        /// msg_quickbar list method.
        /// </summary>
        public applyItem applyItem(object self)
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
    			applyItem __gen_ret = (applyItem)translator.GetObject(L, errFunc + 1, typeof(applyItem));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        
}
}
        
        /// <summary>
        /// _id goes through xlua_pushuint, the unsigned counterpart of the xlua_pushinteger calls
        /// on either side of it. Four arguments in total, including self.
        /// </summary>
        public void SystemVoid(object self, int cnt, System.UInt32 _id, int tpid)
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, cnt);
            LuaAPI.xlua_pushuint(L, _id);
            LuaAPI.xlua_pushinteger(L, tpid);
            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
        
}
}
        
        /// <summary>
        /// The only method that never fetches the translator: its single UInt32 argument is pushed
        /// directly with xlua_pushuint, and no result is converted.
        /// </summary>
        public void SystemVoid(System.UInt32 id)
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushuint(L, id);
            
            // One argument and no results. The function is called with id alone, with no self.
            int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
        
}
}
        
        /// <summary>
        /// Six arguments: self, two objects, a UInt32, a bool and an object. Nothing is returned.
        /// </summary>
        public void SystemVoid(object self, object BtnName, object name, System.UInt32 cid, bool IsShow, object OnClose)
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            translator.PushAny(L, BtnName);
            translator.PushAny(L, name);
			LuaAPI.xlua_pushuint(L, cid);
			
            LuaAPI.lua_pushboolean(L, IsShow);
            translator.PushAny(L, OnClose);
            
            // nargs is 6 and matches the six pushes above, counting self.
            int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
        
}
}
        
        /// <summary>
        /// Seven arguments: self, three objects, a bool between them, and two more objects. The
        /// call expects no result.
        /// </summary>
        public void SystemVoid(object self, object title, object sure, object cancel, bool isCancle, object surStr, object cacelStr)
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            translator.PushAny(L, title);
            translator.PushAny(L, sure);
            translator.PushAny(L, cancel);
            LuaAPI.lua_pushboolean(L, isCancle);
            translator.PushAny(L, surStr);
            translator.PushAny(L, cacelStr);
            
            // nargs is 7. Three of the pushed objects come after the bool, so their positions in
            // Lua are 5 to 7 counting self as 1.
            int __gen_error = LuaAPI.lua_pcall(L, 7, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
        
}
}
        
        /// <summary>
        /// Single-argument call converted to inviteItem.
        /// </summary>
        public inviteItem inviteItem(object self)
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
    			inviteItem __gen_ret = (inviteItem)translator.GetObject(L, errFunc + 1, typeof(inviteItem));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        
}
}
        
        /// <summary>
        /// Single-argument call whose result is converted to List&lt;clan_plysC&gt; with GetObject
        /// and a cast.
        /// </summary>
        public System.Collections.Generic.List<clan_plysC> SystemCollectionsGenericList_1clan_plysC(object self)
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
    			System.Collections.Generic.List<clan_plysC> __gen_ret = (System.Collections.Generic.List<clan_plysC>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<clan_plysC>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        
}
}
        
        /// <summary>
        /// Seven arguments, ending with an int level and an object. No result is requested.
        /// </summary>
        public void SystemVoid(object self, int index, object name, object info, bool isshow, int needlvl, object notopen)
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, index);
            translator.PushAny(L, name);
            translator.PushAny(L, info);
            LuaAPI.lua_pushboolean(L, isshow);
            LuaAPI.xlua_pushinteger(L, needlvl);
            translator.PushAny(L, notopen);
            
            // nargs 7: self, index, name, info, isshow, needlvl and notopen, in that order.
            int __gen_error = LuaAPI.lua_pcall(L, 7, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
        
}
}
        
        /// <summary>
        /// Returns the Lua result as a C# string. The arguments are self, an int and an object.
        /// </summary>
        public System.String SystemString(object self, int type, object _selfStates)
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, type);
            translator.PushAny(L, _selfStates);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_tostring reads the result in place at errFunc + 1. The string is taken
                // before lua_settop removes that slot.
                System.String __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        
}
}
        
        /// <summary>
        /// Single-argument call converted to teamItem.
        /// </summary>
        public teamItem teamItem(object self)
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
    			teamItem __gen_ret = (teamItem)translator.GetObject(L, errFunc + 1, typeof(teamItem));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        
}
}
        
        /// <summary>
        /// Seven arguments: self, four objects and two bools. Nothing is returned.
        /// </summary>
        public void SystemVoid(object self, object name, object info, object pic, object num, bool isshow, bool isbaglink)
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            translator.PushAny(L, name);
            translator.PushAny(L, info);
            translator.PushAny(L, pic);
            translator.PushAny(L, num);
            LuaAPI.lua_pushboolean(L, isshow);
            LuaAPI.lua_pushboolean(L, isbaglink);
            
            // Both bools are pushed last, so they are the sixth and seventh values the Lua
            // function receives.
            int __gen_error = LuaAPI.lua_pcall(L, 7, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
        
}
}
        
        /// <summary>
        /// Two object arguments. The result is converted to EquipInfo.
        /// </summary>
        public EquipInfo EquipInfo(object self, object conf)
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            translator.PushAny(L, conf);
			
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
    			EquipInfo __gen_ret = (EquipInfo)translator.GetObject(L, errFunc + 1, typeof(EquipInfo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        
}
}
        
        /// <summary>
        /// Four object arguments. This overload shares its name with the one at 590, and the
        /// compiler picks between them by parameter count. This one sends Lua 4 arguments.
        /// </summary>
        public System.Collections.Generic.List<Cross.Variant> SystemCollectionsGenericList_1CrossVariant(object self, object itemData, object confData, object bi)
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            translator.PushAny(L, itemData);
            translator.PushAny(L, confData);
            translator.PushAny(L, bi);
            
            // One result is requested and converted to List<Cross.Variant>.
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
    			System.Collections.Generic.List<Cross.Variant> __gen_ret = (System.Collections.Generic.List<Cross.Variant>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Cross.Variant>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        
}
}
        
        /// <summary>
        /// Same arguments as the method above, but the result is converted to List&lt;object&gt;.
        /// </summary>
        public System.Collections.Generic.List<object> SystemCollectionsGenericList_1SystemObject(object self, object itemData, object confData, object bi)
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            translator.PushAny(L, itemData);
            translator.PushAny(L, confData);
            translator.PushAny(L, bi);
            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
    			System.Collections.Generic.List<object> __gen_ret = (System.Collections.Generic.List<object>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<object>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        
}
}
        
        /// <summary>
        /// Five-argument overload of the Cross.Variant list method. color sits between confData and
        /// bi, so bi becomes the fifth value in Lua rather than the fourth.
        /// </summary>
        public System.Collections.Generic.List<Cross.Variant> SystemCollectionsGenericList_1CrossVariant(object self, object itemData, object confData, object color, object bi)
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            translator.PushAny(L, itemData);
            translator.PushAny(L, confData);
            translator.PushAny(L, color);
            translator.PushAny(L, bi);
            
            // nargs is 5 here, against 4 in the overload at 544.
            int __gen_error = LuaAPI.lua_pcall(L, 5, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
    			System.Collections.Generic.List<Cross.Variant> __gen_ret = (System.Collections.Generic.List<Cross.Variant>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Cross.Variant>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        
}
}
        
        /// <summary>
        /// Pushes itemData, then bi, then confData. This order differs from the neighbouring
        /// methods, and Lua sees the values in exactly this order.
        /// </summary>
        public Cross.Variant CrossVariant(object self, object itemData, object bi, object confData)
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            translator.PushAny(L, itemData);
            translator.PushAny(L, bi);
            translator.PushAny(L, confData);
            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
    			// The single result is converted to Cross.Variant with GetObject and a cast.
    			Cross.Variant __gen_ret = (Cross.Variant)translator.GetObject(L, errFunc + 1, typeof(Cross.Variant));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        
}
}
        
        /// <summary>
        /// Five object arguments, one string result read with lua_tostring before the stack is
        /// reset.
        /// </summary>
        public System.String SystemString(object self, object type, object itemData, object confData, object bi)
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            translator.PushAny(L, type);
            translator.PushAny(L, itemData);
            translator.PushAny(L, confData);
            translator.PushAny(L, bi);
            
            int __gen_error = LuaAPI.lua_pcall(L, 5, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.String __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        
}
}
        
        /// <summary>
        /// Same arguments as the string method above, but the result is read as an int.
        /// </summary>
        public int SystemInt32(object self, object type, object itemData, object confData, object bi)
{
lock (luaEnv.luaEnvLock)
{
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            translator.PushAny(L, type);
            translator.PushAny(L, itemData);
            translator.PushAny(L, confData);
            translator.PushAny(L, bi);
            
            int __gen_error = LuaAPI.lua_pcall(L, 5, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                // xlua_tointeger converts the value at errFunc + 1 to an int. It must run before
                // lua_settop removes that slot.
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        
}
}
        
        
		
		
		
    }
}

/*
 * Lets C# code call a Lua function by handing it typed arguments and getting back a typed result,
 * with one method for each argument-and-return signature. Every method keeps the same order of
 * steps while holding the environment lock. It pushes the error handler and then the Lua function
 * held by luaReference. It pushes the arguments in declaration order and runs a protected call. On
 * failure it raises an exception. Otherwise it converts the single result, if any, and cuts the
 * shared Lua stack back to its height from before the call.
 */
using System;
using System.Collections.Generic;
namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the referenced Lua function with self, job and colorid, and converts its one
        /// result to HeadColorConifg.
        /// </summary>
        public HeadColorConifg HeadColorConifg(object self, int job, int colorid)
        {
            // The Lua state and its stack are shared by every method here and are not thread-safe,
            // so the whole push, call and pop sequence runs under luaEnvLock; two threads
            // interleaving pushes would mix their arguments.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                // Pushes the error handler and returns the stack index it sits at. Every later
                // offset is relative to it. With an empty stack, errFunc is 1, the function goes
                // to 2 and the arguments go to 3 and up.
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                // The function must be pushed after the handler and before its arguments, because
                // lua_pcall expects the function directly below the arguments it is told to take.
                LuaDLL.Lua.lua_getref(L, luaReference);
                // self goes first, so on the Lua side it arrives as the first parameter, ahead of
                // the integers.
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, job);
                LuaDLL.Lua.xlua_pushinteger(L, colorid);
                
                // The argument count 3 must match the pushes (self, job, colorid). If it
                // disagreed, pcall would treat the wrong stack slot as the function. The 1 asks
                // Lua to leave exactly one result, padding with nil if the function returns none.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                // A nonzero status means the call failed and the handler's output is on the stack.
                // ThrowExceptionFromError receives errFunc - 1, the stack height from before this
                // method pushed anything.
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // After pcall the function and its arguments are gone, and the single result sits
                // where the function was, at errFunc + 1.
                HeadColorConifg __gen_ret = (HeadColorConifg)translator.GetObject(L, errFunc + 1, typeof(HeadColorConifg));
                // Drops the handler and the result by resetting the stack to its height from
                // before the call. Without this, every call would leave two slots behind and the
                // stack would grow.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same sequence with two arguments, self and id, returning the result as Monster.
        /// </summary>
        public Monster Monster(object self, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, id);
                
                // 2 covers self plus id, and one result is requested.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The translator turns the Lua value at errFunc + 1 into a Monster. The explicit
                // cast throws if the object it returns is of another type.
                Monster __gen_ret = (Monster)translator.GetObject(L, errFunc + 1, typeof(Monster));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and mapid and expects a Lua value the translator can turn into a
        /// List&lt;MapCacheConfig&gt;.
        /// </summary>
        public System.Collections.Generic.List<MapCacheConfig> SystemCollectionsGenericList_1MapCacheConfig(object self, int mapid)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, mapid);
                
                // Two arguments (self, mapid) and one result.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The list comes back through GetObject as object, so it is cast to the generic
                // list type it was asked for.
                System.Collections.Generic.List<MapCacheConfig> __gen_ret = (System.Collections.Generic.List<MapCacheConfig>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<MapCacheConfig>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends three integers after self. Lua parameters are positional, so carr, type and id
        /// must stay in this push order to reach the matching Lua parameters.
        /// </summary>
        public JumpActionConfig JumpActionConfig(object self, int carr, int type, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, carr);
                LuaDLL.Lua.xlua_pushinteger(L, type);
                LuaDLL.Lua.xlua_pushinteger(L, id);
                
                // 4 is self plus the three integers.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Reads the single result from the slot the function occupied.
                JumpActionConfig __gen_ret = (JumpActionConfig)translator.GetObject(L, errFunc + 1, typeof(JumpActionConfig));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and id and returns the result as CameraCurve.
        /// </summary>
        public CameraCurve CameraCurve(object self, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, id);
                
                // Two arguments and one result, as in the other single-id lookups here.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                CameraCurve __gen_ret = (CameraCurve)translator.GetObject(L, errFunc + 1, typeof(CameraCurve));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and mapid and returns a List of UnityEngine.Vector2 built by the translator.
        /// </summary>
        public System.Collections.Generic.List<UnityEngine.Vector2> SystemCollectionsGenericList_1UnityEngineVector2(object self, int mapid)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, mapid);
                
                // Two arguments and one result.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The translator builds the Vector2 list from the Lua value at errFunc + 1.
                System.Collections.Generic.List<UnityEngine.Vector2> __gen_ret = (System.Collections.Generic.List<UnityEngine.Vector2>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self, type and id, in that order, and returns the result as StateConfig.
        /// </summary>
        public StateConfig StateConfig(object self, int type, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, type);
                LuaDLL.Lua.xlua_pushinteger(L, id);
                
                // 3 is self, type and id.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                StateConfig __gen_ret = (StateConfig)translator.GetObject(L, errFunc + 1, typeof(StateConfig));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and type and returns the result as LockBossCameraConfig.
        /// </summary>
        public LockBossCameraConfig LockBossCameraConfig(object self, int type)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, type);
                
                // Two arguments and one result.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LockBossCameraConfig __gen_ret = (LockBossCameraConfig)translator.GetObject(L, errFunc + 1, typeof(LockBossCameraConfig));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self, ID and Index, in that order, and returns the result as GuildData.
        /// </summary>
        public GuildData GuildData(object self, int ID, int Index)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, ID);
                LuaDLL.Lua.xlua_pushinteger(L, Index);
                
                // 3 is self, ID and Index.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GuildData __gen_ret = (GuildData)translator.GetObject(L, errFunc + 1, typeof(GuildData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and Id and returns the result as ActiveIconData.
        /// </summary>
        public ActiveIconData ActiveIconData(object self, int Id)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, Id);
                
                // Two arguments and one result.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                ActiveIconData __gen_ret = (ActiveIconData)translator.GetObject(L, errFunc + 1, typeof(ActiveIconData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and level and returns the result as SystemSettingConfig.
        /// </summary>
        public SystemSettingConfig SystemSettingConfig(object self, int level)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, level);
                
                // Two arguments and one result.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SystemSettingConfig __gen_ret = (SystemSettingConfig)translator.GetObject(L, errFunc + 1, typeof(SystemSettingConfig));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and level and returns a List of LoadingTips.
        /// </summary>
        public System.Collections.Generic.List<LoadingTips> SystemCollectionsGenericList_1LoadingTips(object self, int level)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, level);
                
                // Two arguments and one result.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<LoadingTips> __gen_ret = (System.Collections.Generic.List<LoadingTips>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<LoadingTips>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Both parameters are typed object, so both go through PushAny, which picks the Lua
        /// representation from each value's runtime type.
        /// </summary>
        public TalkWordsConfig TalkWordsConfig(object self, object speakAudio)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // speakAudio is pushed as the second Lua argument, directly after self.
                translator.PushAny(L, speakAudio);
                
                // Two arguments and one result; the result becomes a TalkWordsConfig.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                TalkWordsConfig __gen_ret = (TalkWordsConfig)translator.GetObject(L, errFunc + 1, typeof(TalkWordsConfig));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self, id and index, in that order, and returns the result as OpenSystemPageData.
        /// </summary>
        public OpenSystemPageData OpenSystemPageData(object self, int id, int index)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, id);
                LuaDLL.Lua.xlua_pushinteger(L, index);
                
                // 3 is self, id and index.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                OpenSystemPageData __gen_ret = (OpenSystemPageData)translator.GetObject(L, errFunc + 1, typeof(OpenSystemPageData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and type and returns an array of NewServerActiveData.
        /// </summary>
        public NewServerActiveData[] NewServerActiveData__(object self, int type)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, type);
                
                // Two arguments and one result.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The Lua value is converted to the array type through GetObject, then cast.
                NewServerActiveData[] __gen_ret = (NewServerActiveData[])translator.GetObject(L, errFunc + 1, typeof(NewServerActiveData[]));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and activeType and returns an array of FestivalAcitveData.
        /// </summary>
        public FestivalAcitveData[] FestivalAcitveData__(object self, int activeType)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, activeType);
                
                // Two arguments and one result.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                FestivalAcitveData[] __gen_ret = (FestivalAcitveData[])translator.GetObject(L, errFunc + 1, typeof(FestivalAcitveData[]));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self, item and a boolean, and reads an integer back.
        /// </summary>
        public int SystemInt32(object self, object item, bool upright)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, item);
                // upright is pushed as a real Lua boolean rather than a number, so the Lua side
                // sees true or false.
                LuaDLL.Lua.lua_pushboolean(L, upright);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // An integer result is read straight from the stack with xlua_tointeger, without
                // going through the translator's object conversion.
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Spreads the array into separate Lua arguments rather than passing it as one table, so
        /// the Lua function receives self followed by each element.
        /// </summary>
        public bool SystemBoolean(object self, eBagItemClassifyType[] classifyTypes)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                // Each element is pushed in array order with the typed Push overload. Three types
                // give stack slots errFunc + 2 for self and errFunc + 3 through errFunc + 5 for
                // the elements.
                for (int __gen_i = 0; __gen_i < classifyTypes.Length; __gen_i++)
                {
                    translator.Push(L, classifyTypes[__gen_i]);
                }
                
                // The argument count is computed rather than fixed: 1 for self plus one per
                // element. An empty array gives 1, so Lua receives only self.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1 + classifyTypes.Length, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result follows Lua truthiness: only nil and false give false, so a Lua 0 or
                // an empty string returns true.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes no self argument, so the Lua function receives only itemId. No translator is
        /// needed because an integer goes in and a boolean comes out.
        /// </summary>
        public bool SystemBoolean(int itemId)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.xlua_pushinteger(L, itemId);
                
                // One argument and one result.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes only self and returns a UnityEngine.Vector2.
        /// </summary>
        public UnityEngine.Vector2 UnityEngineVector2(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The Vector2 is filled through the translator's Get with an out parameter, rather
                // than GetObject and a cast as the reference-type results here use.
                UnityEngine.Vector2 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and four integers and expects no result.
        /// </summary>
        public void SystemVoid(object self, int state1, int state2, int state3, int stars)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, state1);
                LuaDLL.Lua.xlua_pushinteger(L, state2);
                LuaDLL.Lua.xlua_pushinteger(L, state3);
                LuaDLL.Lua.xlua_pushinteger(L, stars);
                
                // 5 is self plus state1, state2, state3 and stars. The 0 tells Lua to discard
                // anything the function returns, so nothing is read afterwards.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Even with no result, the handler pushed by load_error_func is still on the
                // stack, so the reset to errFunc - 1 is still required.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Passes self, two enum values and an integer, and expects no result.
        /// </summary>
        public void SystemVoid(object self, eAiConditionType type, eMonsterAiParam param1, int param2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // The enums go through the typed Push overload, not PushAny, so the translator
                // handles them by their declared enum types.
                translator.Push(L, type);
                translator.Push(L, param1);
                LuaDLL.Lua.xlua_pushinteger(L, param2);
                
                // 4 is self, type, param1 and param2, with no result kept.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Passes only self and returns a float.
        /// </summary>
        public float SystemSingle(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_tonumber yields a double, and the cast to float drops precision. For
                // example, a Lua 0.1 comes back as about 0.100000001.
                float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments at all and returns its result as SkillsData.
        /// </summary>
        public SkillsData SkillsData()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                // Zero arguments, so pcall takes only the function pushed just above the handler.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SkillsData __gen_ret = (SkillsData)translator.GetObject(L, errFunc + 1, typeof(SkillsData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes only self and returns an array of StatesParticleInfo.
        /// </summary>
        public StatesParticleInfo[] StatesParticleInfo__(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                // One argument and one result.
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                StatesParticleInfo[] __gen_ret = (StatesParticleInfo[])translator.GetObject(L, errFunc + 1, typeof(StatesParticleInfo[]));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes only self and returns an int array built by the translator from the Lua result.
        /// </summary>
        public int[] SystemInt32__(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                // One argument and one result.
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                int[] __gen_ret = (int[])translator.GetObject(L, errFunc + 1, typeof(int[]));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self, an object-typed type and an integer id, and returns a Cross.Variant.
        /// </summary>
        public Cross.Variant CrossVariant(object self, object type, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // type is declared object, so PushAny is used here as well, and its Lua form
                // depends on the runtime value.
                translator.PushAny(L, type);
                LuaDLL.Lua.xlua_pushinteger(L, id);
                
                // 3 is self, type and id.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Cross.Variant __gen_ret = (Cross.Variant)translator.GetObject(L, errFunc + 1, typeof(Cross.Variant));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and an unsigned vip and returns a List of Cross.Variant.
        /// </summary>
        public System.Collections.Generic.List<Cross.Variant> SystemCollectionsGenericList_1CrossVariant(object self, uint vip)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // vip is pushed through the unsigned push, not xlua_pushinteger, so it goes to Lua
                // as the uint it is declared as.
                LuaDLL.Lua.xlua_pushuint(L, vip);
                
                // Two arguments and one result.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<Cross.Variant> __gen_ret = (System.Collections.Generic.List<Cross.Variant>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Cross.Variant>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes only self and returns a List of Dictionary from string to object, built by the
        /// translator.
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.Dictionary<string,object>> SystemCollectionsGenericList_1SystemCollectionsGenericDictionary_2SystemStringSystemObject(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The whole nested collection comes from one GetObject call asked for the full
                // generic type, then is cast to it.
                System.Collections.Generic.List<System.Collections.Generic.Dictionary<string,object>> __gen_ret = (System.Collections.Generic.List<System.Collections.Generic.Dictionary<string,object>>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string,object>>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
    }
}

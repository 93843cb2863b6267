/*
 * Bridges typed C# calls into one Lua function held by reference, so C# code can call it as if it
 * were an ordinary method. Each method takes the environment lock and pushes an error handler,
 * then the referenced function, then its arguments in order. It runs the function with a protected
 * call and turns any Lua error into a C# exception. When the method has a return type, it converts
 * the single result back to that type. It then cuts the stack back to its height before the call.
 * All methods share the environment's one Lua state `L`, its translator and the fields
 * `errorFuncRef` and `luaReference`; only parameter lists and result conversions differ.
 */
using System;
using System.Collections.Generic;
using RealStatePtr = System.IntPtr;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the referenced Lua function with `self` as its only argument and converts its one
        /// result to `GuiModelBag` through the translator. The steps below are shared by every
        /// method in this file. Only the pushed arguments, the counts given to `lua_pcall` and the
        /// read-back conversion differ.
        /// </summary>
        public GuiModelBag GuiModelBag (Object self)
        {
            // Every method in this file locks `luaEnv.luaEnvLock` for the whole push-call-pop
            // sequence. Two threads interleaving pushes on the shared `L` would hand one call's
            // arguments to another and break the stack indexes computed from `errFunc`.
            lock(luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                // `errFunc` is the stack slot of the pushed error handler. Worked example: with 3
                // values already on the stack, the handler lands at 4, the function at 5 and
                // `self` at 6. After the call the single result sits at 5, which is `errFunc + 1`,
                // and `errFunc - 1` is 3, the height to restore.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // The function must be pushed before its arguments, because `lua_pcall` takes the
                // function from just below the arguments it is told to consume.
                LuaAPI.lua_getref (L, luaReference);
                translator.PushAny(L, self);
                
                // The first count (1) must equal the number of values pushed after the function,
                // and the second (1) is the number of results kept. `errFunc` names the handler
                // Lua runs on error, before the stack unwinds.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                // A nonzero status means the Lua function raised an error. It is rethrown as a C#
                // exception, so control never reaches the result conversion. `errFunc - 1` is
                // passed as the stack height to fall back to.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // The result is read before `lua_settop`, because resetting the top discards it.
                // The cast is applied to whatever `GetObject` returns for the requested type.
                GuiModelBag __gen_ret = (GuiModelBag)translator.GetObject(L, errFunc + 1, typeof(GuiModelBag));
                // Restores the stack to its height before the call, removing the error handler and
                // the result. Skipping this would grow the shared stack by two slots on every
                // call.
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes `self`, `TempData` and the boolean `nextLvl`, three arguments in all, matching
        /// the count in `lua_pcall`. The single result is converted to `CloakData`.
        /// </summary>
        public CloakData CloakData (Object self, Object TempData, System.Boolean nextLvl)
        {
            lock(luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref (L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, TempData);
                // The boolean is pushed as a native Lua boolean, not through the translator's
                // generic object path.
                LuaAPI.lua_pushboolean(L, nextLvl);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                CloakData __gen_ret = (CloakData)translator.GetObject(L, errFunc + 1, typeof(CloakData));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes `self` and the integer `tp`, two arguments in all, and converts the result to
        /// `AllCloakData`. The integer is pushed as a Lua integer with `xlua_pushinteger`.
        /// </summary>
        public AllCloakData AllCloakData (Object self, System.Int32 tp)
        {
            lock(luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref (L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, tp);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                AllCloakData __gen_ret = (AllCloakData)translator.GetObject(L, errFunc + 1, typeof(AllCloakData));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes `self`, the integer `tab` and two booleans, four arguments in all. It reads the
        /// result with `xlua_tointeger` rather than through the translator, so a plain integer
        /// comes back without boxing.
        /// </summary>
        public System.Int32 SystemInt32 (Object self, System.Int32 tab, System.Boolean isgetid, System.Boolean isHave)
        {
            lock(luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref (L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, tab);
                LuaAPI.lua_pushboolean(L, isgetid);
                LuaAPI.lua_pushboolean(L, isHave);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // Read straight off the result slot at `errFunc + 1`. The conversion is taken from
                // `xlua_tointeger`, not from a translator cast.
                System.Int32 __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes `self` and an unsigned `key` through `xlua_pushuint`, which keeps the value
        /// unsigned on the Lua side. The result is converted to a `UnityEngine.Transform`.
        /// </summary>
        public UnityEngine.Transform UnityEngineTransform (Object self, uint key)
        {
            lock(luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref (L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, key);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                UnityEngine.Transform __gen_ret = (UnityEngine.Transform)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Transform));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same argument shape as the `Transform` lookup, `self` plus an unsigned `key`. The single
        /// result is converted to a `List&lt;CloakChildShop&gt;` through the translator.
        /// </summary>
        public System.Collections.Generic.List<CloakChildShop> SystemCollectionsGenericList_1CloakChildShop (Object self, uint key)
        {
            lock(luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref (L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, key);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                System.Collections.Generic.List<CloakChildShop> __gen_ret = (System.Collections.Generic.List<CloakChildShop>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<CloakChildShop>));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes only `self`, so `lua_pcall` is told one argument. The result is converted to a
        /// `List&lt;cfg_client_general_lvl&gt;`.
        /// </summary>
        public System.Collections.Generic.List<cfg_client_general_lvl> SystemCollectionsGenericList_1cfg_client_general_lvl (Object self)
        {
            lock(luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref (L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                System.Collections.Generic.List<cfg_client_general_lvl> __gen_ret = (System.Collections.Generic.List<cfg_client_general_lvl>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_lvl>));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes `self`, the integer `smallgroup` and the boolean `IsTrans`. The result comes back
        /// as a non-generic `IEnumerator` fetched through the translator. Whatever the Lua side
        /// returns must be convertible to that interface for the cast to hold.
        /// </summary>
        public System.Collections.IEnumerator SystemCollectionsIEnumerator (Object self, System.Int32 smallgroup, System.Boolean IsTrans)
        {
            lock(luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref (L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, smallgroup);
                LuaAPI.lua_pushboolean(L, IsTrans);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes five arguments and asks `lua_pcall` for zero results. Nothing is read back, but
        /// the stack is still reset afterwards to drop the error handler. `leftCnt` and `desc` go
        /// through `PushAny`, so their Lua form depends on their runtime type.
        /// </summary>
        public void SystemVoid (Object self, System.Int32 idx, System.Boolean state, Object leftCnt, Object desc)
        {
            lock(luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref (L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, idx);
                LuaAPI.lua_pushboolean(L, state);
                translator.PushAny(L, leftCnt);
                translator.PushAny(L, desc);
                
                // With zero results requested, only the handler remains above the caller's stack
                // after a successful call. The reset below removes it.
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// One of two `SystemString__` overloads. This one takes a signed `num` pushed with
        /// `xlua_pushinteger`, and C# picks it by the third argument's type. It returns a
        /// `string[]` converted from the single Lua result.
        /// </summary>
        public System.String[] SystemString__ (Object self, Object data, System.Int32 num)
        {
            lock(luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref (L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, data);
                LuaAPI.xlua_pushinteger(L, num);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                System.String[] __gen_ret = (System.String[])translator.GetObject(L, errFunc + 1, typeof(System.String[]));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The other `SystemString__` overload. It takes an unsigned `curlvl` pushed with
        /// `xlua_pushuint`. Argument count (3) and result handling match the `int` overload.
        /// </summary>
        public System.String[] SystemString__ (Object self, Object lvldata, uint curlvl)
        {
            lock(luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref (L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, lvldata);
                LuaAPI.xlua_pushuint(L, curlvl);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                System.String[] __gen_ret = (System.String[])translator.GetObject(L, errFunc + 1, typeof(System.String[]));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes nine arguments: `self`, five objects through `PushAny`, then three integers, in
        /// declaration order. The Lua function receives them positionally. Reordering these pushes
        /// changes which Lua parameter gets which value, and the 9 in `lua_pcall` must change with
        /// any added or removed push.
        /// </summary>
        public void SystemVoid (Object self, Object NameStr, Object awardItem, Object itemNum, Object NeedItem, Object YbStr, System.Int32 freeCnt, System.Int32 butCnt, System.Int32 sweepCount)
        {
            lock(luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref (L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, NameStr);
                translator.PushAny(L, awardItem);
                translator.PushAny(L, itemNum);
                translator.PushAny(L, NeedItem);
                translator.PushAny(L, YbStr);
                LuaAPI.xlua_pushinteger(L, freeCnt);
                LuaAPI.xlua_pushinteger(L, butCnt);
                LuaAPI.xlua_pushinteger(L, sweepCount);
                
                // Nine arguments and no results. The count must equal the nine values pushed
                // above.
                int __gen_error = LuaAPI.lua_pcall(L, 9, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes `self` and four integers and returns the single result as a C# `bool` via
        /// `lua_toboolean`. Under Lua truthiness, only `nil` and `false` give `false`, and any
        /// other value, including 0, gives `true`.
        /// </summary>
        public bool SystemBoolean (Object self, System.Int32 tpid, System.Int32 freecnt, System.Int32 buycnt, System.Int32 diff)
        {
            lock(luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref (L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, tpid);
                LuaAPI.xlua_pushinteger(L, freecnt);
                LuaAPI.xlua_pushinteger(L, buycnt);
                LuaAPI.xlua_pushinteger(L, diff);
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // `lua_toboolean` applies Lua truthiness rather than a translator conversion, so a
                // numeric result of 0 still yields `true`.
                System.Boolean __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes `self`, a boolean, an object through `PushAny` and an integer, four arguments
        /// with no result kept. The stack is reset after the call as usual.
        /// </summary>
        public void SystemVoid (Object self, System.Boolean isOpen, Object text, System.Int32 num)
        {
            lock(luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref (L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.lua_pushboolean(L, isOpen);
                translator.PushAny(L, text);
                LuaAPI.xlua_pushinteger(L, num);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes `self`, the integer `prelvlmis` and an object `arr`. The result is converted to a
        /// `List&lt;cfg_level_lvlmis&gt;`.
        /// </summary>
        public System.Collections.Generic.List<cfg_level_lvlmis> SystemCollectionsGenericList_1cfg_level_lvlmis (Object self, System.Int32 prelvlmis, Object arr)
        {
            lock(luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref (L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, prelvlmis);
                translator.PushAny(L, arr);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                System.Collections.Generic.List<cfg_level_lvlmis> __gen_ret = (System.Collections.Generic.List<cfg_level_lvlmis>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_level_lvlmis>));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes `self` and an integer `number` and converts the result to a
        /// `List&lt;SweepPrefab&gt;`.
        /// </summary>
        public System.Collections.Generic.List<SweepPrefab> SystemCollectionsGenericList_1SweepPrefab (Object self, System.Int32 number)
        {
            lock(luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref (L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, number);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                System.Collections.Generic.List<SweepPrefab> __gen_ret = (System.Collections.Generic.List<SweepPrefab>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<SweepPrefab>));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Another nine-argument call with no result: `self`, an integer, five objects, an integer
        /// and a boolean. Order and count must stay in step with the `9` given to `lua_pcall`.
        /// </summary>
        public void SystemVoid (Object self, System.Int32 starCount, Object TexName, Object textUp, Object award1, Object award2, Object levelText, System.Int32 isFinish, System.Boolean locked)
        {
            lock(luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref (L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, starCount);
                translator.PushAny(L, TexName);
                translator.PushAny(L, textUp);
                translator.PushAny(L, award1);
                translator.PushAny(L, award2);
                translator.PushAny(L, levelText);
                LuaAPI.xlua_pushinteger(L, isFinish);
                LuaAPI.lua_pushboolean(L, locked);
                
                int __gen_error = LuaAPI.lua_pcall(L, 9, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes only `self` and converts the single result to a
        /// `List&lt;cfg_client_general_itm&gt;`.
        /// </summary>
        public System.Collections.Generic.List<cfg_client_general_itm> SystemCollectionsGenericList_1cfg_client_general_itm (Object self)
        {
            lock(luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref (L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                System.Collections.Generic.List<cfg_client_general_itm> __gen_ret = (System.Collections.Generic.List<cfg_client_general_itm>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_itm>));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes `self` and an unsigned `mid` through `xlua_pushuint`. The result is converted to
        /// a `List&lt;cfg_client_general_worldbossDrop_boss_item&gt;`.
        /// </summary>
        public System.Collections.Generic.List<cfg_client_general_worldbossDrop_boss_item> SystemCollectionsGenericList_1cfg_client_general_worldbossDrop_boss_item (Object self, uint mid)
        {
            lock(luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref (L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, mid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                System.Collections.Generic.List<cfg_client_general_worldbossDrop_boss_item> __gen_ret = (System.Collections.Generic.List<cfg_client_general_worldbossDrop_boss_item>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_worldbossDrop_boss_item>));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes `self`, an enum value and an object, three arguments with no result kept. The
        /// enum goes through the translator's typed `Push`, not `PushAny`, so the translator's enum
        /// path is used.
        /// </summary>
        public void SystemVoid (Object self, CutsTutType type, Object tip)
        {
            lock(luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref (L, luaReference);
                translator.PushAny(L, self);
                // Typed `Push` for the `CutsTutType` value, as opposed to `PushAny` used for the
                // untyped `Object` parameters.
                translator.Push(L, type);
                translator.PushAny(L, tip);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes `self` and an integer `dir` and returns a `UnityEngine.Vector3`. Because
        /// `Vector3` is a value type, the result is fetched with `translator.Get` into an `out`
        /// variable rather than by cast.
        /// </summary>
        public UnityEngine.Vector3 UnityEngineVector3 (Object self, System.Int32 dir)
        {
            lock(luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref (L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, dir);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // `Get` with an `out` parameter fills the struct directly from the result slot at
                // `errFunc + 1`. The reset comes only after this read.
                UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes `self` and one enum value through the typed `Push`, two arguments in all, and
        /// keeps no result.
        /// </summary>
        public void SystemVoid (Object self, CutsTutType cutsceneType)
        {
            lock(luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref (L, luaReference);
                translator.PushAny(L, self);
                translator.Push(L, cutsceneType);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes nine mixed arguments with no result. Both `float` parameters go through
        /// `lua_pushnumber`, which holds them as Lua numbers. Integers and booleans use their
        /// native pushes, and the rest go through `PushAny`.
        /// </summary>
        public void SystemVoid (Object self, Object content, System.Single xpos, System.Int32 npcid, System.Boolean isMirror, Object audioname, System.Boolean canSkip, System.Single showTm, Object endAction)
        {
            lock(luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref (L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, content);
                // The single-precision value is widened to Lua's number type here. `showTm` below
                // is pushed the same way.
                LuaAPI.lua_pushnumber(L, xpos);
                LuaAPI.xlua_pushinteger(L, npcid);
                LuaAPI.lua_pushboolean(L, isMirror);
                translator.PushAny(L, audioname);
                LuaAPI.lua_pushboolean(L, canSkip);
                LuaAPI.lua_pushnumber(L, showTm);
                translator.PushAny(L, endAction);
                
                int __gen_error = LuaAPI.lua_pcall(L, 9, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes no parameters at all, not even `self`. Only the function is pushed, so `lua_pcall`
        /// gets zero arguments and still keeps one result, converted to `exit_control`.
        /// </summary>
        public exit_control exit_control ()
        {
            lock(luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref (L, luaReference);
                
                // With zero arguments the function sits directly above the handler, and its single
                // result replaces it at `errFunc + 1`.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                exit_control __gen_ret = (exit_control)translator.GetObject(L, errFunc + 1, typeof(exit_control));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes only `self` and converts the single result to a
        /// `List&lt;cfg_client_general_awd_item&gt;`.
        /// </summary>
        public System.Collections.Generic.List<cfg_client_general_awd_item> SystemCollectionsGenericList_1cfg_client_general_awd_item (Object self)
        {
            lock(luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref (L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                System.Collections.Generic.List<cfg_client_general_awd_item> __gen_ret = (System.Collections.Generic.List<cfg_client_general_awd_item>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_client_general_awd_item>));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One of two `SystemCollectionsGenericList_1EquipmentItem` overloads, chosen by a boolean
        /// second argument. The value is pushed with `lua_pushboolean`, and the result is converted
        /// to a `List&lt;EquipmentItem&gt;`.
        /// </summary>
        public System.Collections.Generic.List<EquipmentItem> SystemCollectionsGenericList_1EquipmentItem (Object self, System.Boolean iswh)
        {
            lock(luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref (L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.lua_pushboolean(L, iswh);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                System.Collections.Generic.List<EquipmentItem> __gen_ret = (System.Collections.Generic.List<EquipmentItem>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<EquipmentItem>));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The overload taking an integer `tpid` instead of a boolean. Both call the same
        /// referenced Lua function with two arguments and convert the result the same way.
        /// </summary>
        public System.Collections.Generic.List<EquipmentItem> SystemCollectionsGenericList_1EquipmentItem (Object self, System.Int32 tpid)
        {
            lock(luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref (L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, tpid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                System.Collections.Generic.List<EquipmentItem> __gen_ret = (System.Collections.Generic.List<EquipmentItem>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<EquipmentItem>));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes `self` and an unsigned `tpid` through `xlua_pushuint`. It converts the single
        /// result to `cfg_item_transfer_att_grp`, then resets the stack before returning, like
        /// every other method here.
        /// </summary>
        public cfg_item_transfer_att_grp cfg_item_transfer_att_grp (Object self, uint tpid)
        {
            lock(luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref (L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, tpid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                cfg_item_transfer_att_grp __gen_ret = (cfg_item_transfer_att_grp)translator.GetObject(L, errFunc + 1, typeof(cfg_item_transfer_att_grp));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
    }
}

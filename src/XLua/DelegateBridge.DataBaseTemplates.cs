/*
 * Calls one Lua function, held by luaReference, with typed C# arguments and converts its single
 * result back to a C# type, with one method per parameter and return signature. Every method runs
 * the same sequence under luaEnv.luaEnvLock: push the error handler, push the function, push self
 * and the arguments, run lua_pcall asking for one result, raise a C# exception on a nonzero
 * status, read the result from the slot just above the handler, and reset the stack top to where
 * it was before the handler was pushed. All methods share the bridge's luaEnv, errorFuncRef and
 * luaReference. They differ only in argument count, how each argument is pushed and how the result
 * is converted, and same-named overloads are picked by C# overload resolution on their parameter
 * lists.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using Cross;
using UnityEngine.UI;
using XLua;
using System.Collections.Generic;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Runs the referenced function as f(self, id) and returns its result as string[]. Worked
        /// stack trace: with the top at 0 on entry, the handler lands at index 1 so errorFunc is 1,
        /// the function at 2, self at 3 and id at 4; lua_pcall with 2 arguments pops indices 2 to 4
        /// and leaves the one result at 2, which is errorFunc + 1.
        /// </summary>
        public string[] SystemString__(object self, int id)
        {
            // The Lua state and its stack are shared by every method on this bridge, so the whole
            // push, call and pop sequence must run under this lock; a push from another thread in
            // between would shift every index computed from errorFunc.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                // errorFunc is the stack index of the handler just pushed, and every later index
                // is taken relative to it, so this step must come before the function and
                // arguments are pushed, leaving the handler below them where lua_pcall can find
                // it.
                var errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                // Pushes the Lua function this bridge wraps; it must sit directly under its
                // arguments, because lua_pcall takes the function from just below the nargs
                // topmost values.
                LuaAPI.lua_getref(L, luaReference);
                // self is always the first Lua argument and counts toward nargs, which is why a
                // call with one C# parameter after self passes 2.
                translator.PushAny(L, self);
                // id is a signed int and goes through xlua_pushinteger; uint parameters elsewhere
                // in this class use xlua_pushuint instead, so each push call matches its C#
                // parameter type.
                LuaAPI.xlua_pushinteger(L, id);
                
                // The second argument counts the values pushed after the function (self and id),
                // and the third asks for exactly one result, so by Lua's rules a missing result is
                // padded with nil and extras are dropped, keeping the stack layout fixed.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errorFunc);
                // On a nonzero status the error value sits on the stack instead of a result;
                // errorFunc - 1 is the top as it was before this method pushed anything, and that
                // level is what gets handed to the error path.
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                // The result always lands at errorFunc + 1 because lua_pcall replaces the function
                // and its arguments with the single requested value; GetObject converts that slot
                // with string[] as the target type.
                string[] __gen_ret = (string[])translator.GetObject(L, errorFunc + 1, typeof(string[]));
                // Setting the top to errorFunc - 1 pops both the result and the handler, leaving
                // the stack as it was found; without it two slots would remain after every call.
                // The result is read into a C# value first because it is gone from the stack after
                // this.
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same sequence with three ints after self: with top 0 on entry the function is at 2, self
        /// at 3, bktype, carr and campId at 4 to 6, so nargs is 4 and the result still ends up at
        /// 2.
        /// </summary>
        public string[] SystemString__(object self, int bktype, int carr, int campId)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // Arguments are pushed in parameter order, so the Lua function receives them as
                // its second to fourth parameters after self; swapping two pushes would swap them
                // on the Lua side without any error being raised.
                LuaAPI.xlua_pushinteger(L, bktype);
                LuaAPI.xlua_pushinteger(L, carr);
                LuaAPI.xlua_pushinteger(L, campId);
                
                // 4 counts self plus the three ints; it must match the number of pushes after
                // lua_getref, or lua_pcall would treat a pushed value as the function.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errorFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                string[] __gen_ret = (string[])translator.GetObject(L, errorFunc + 1, typeof(string[]));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a Variant from f(self, ltpid, npcid); each push call follows the C# type, ltpid
        /// as uint through xlua_pushuint and npcid as int through xlua_pushinteger.
        /// </summary>
        public Variant CrossVariant(object self, uint ltpid, int npcid)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, ltpid);
                LuaAPI.xlua_pushinteger(L, npcid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errorFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                // The value at errorFunc + 1 is converted with typeof(Variant) as the target, the
                // same pattern every non-primitive return in this class uses.
                Variant __gen_ret = (Variant)translator.GetObject(L, errorFunc + 1, typeof(Variant));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Differs from the (uint, int) Variant overload by having three numeric parameters after
        /// self, so nargs here is 4 rather than 3.
        /// </summary>
        public Variant CrossVariant(object self, uint camp, uint carr, int sex)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, camp);
                LuaAPI.xlua_pushuint(L, carr);
                LuaAPI.xlua_pushinteger(L, sex);
                
                // With top 0 on entry, self is at 3 and camp, carr and sex at 4 to 6; the call
                // consumes indices 2 to 6 and leaves one value at 2.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errorFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                Variant __gen_ret = (Variant)translator.GetObject(L, errorFunc + 1, typeof(Variant));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Both self and type are object, so each goes through translator.PushAny, which has only
        /// the runtime value to decide how it is represented in Lua; nargs is 2.
        /// </summary>
        public string[] SystemString__(object self, object type)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, type);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errorFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                string[] __gen_ret = (string[])translator.GetObject(L, errorFunc + 1, typeof(string[]));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// bossid is pushed as an integer between two PushAny calls; the stack order follows the
        /// parameter order, giving nargs 3.
        /// </summary>
        public Variant CrossVariant(object self, int bossid, object selfData)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, bossid);
                translator.PushAny(L, selfData);
                
                // 3 counts self, bossid and selfData; the single result again replaces the
                // function slot at errorFunc + 1.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errorFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                Variant __gen_ret = (Variant)translator.GetObject(L, errorFunc + 1, typeof(Variant));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the single Lua result converted to List&lt;Variant&gt;; only the target type
        /// differs from the Variant overloads, while the call sequence and stack layout are the
        /// same.
        /// </summary>
        public List<Variant> SystemCollectionsGenericList_1CrossVariant(object self, uint mpid, object selfData)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // mpid is uint, so this overload is the one a uint argument binds to, since uint
                // has no implicit conversion to int.
                LuaAPI.xlua_pushuint(L, mpid);
                translator.PushAny(L, selfData);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errorFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                List<Variant> __gen_ret = (List<Variant>)translator.GetObject(L, errorFunc + 1, typeof(List<Variant>));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Five values follow the function: self, mapid, ltpid, diff and selfData. With top 0 on
        /// entry the function is at 2 and the arguments occupy 3 to 7; after the call only the
        /// result remains at 2.
        /// </summary>
        public List<Variant> SystemCollectionsGenericList_1CrossVariant(object self, uint mapid, uint ltpid, uint diff, object selfData)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, mapid);
                LuaAPI.xlua_pushuint(L, ltpid);
                LuaAPI.xlua_pushuint(L, diff);
                translator.PushAny(L, selfData);
                
                // 5 must equal the number of pushes from self through selfData; adding or removing
                // a parameter means changing this count as well.
                int __gen_error = LuaAPI.lua_pcall(L, 5, 1, errorFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                List<Variant> __gen_ret = (List<Variant>)translator.GetObject(L, errorFunc + 1, typeof(List<Variant>));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two ints after self give nargs 3; this overload is chosen over SystemString__(object,
        /// int) whenever a second int is supplied.
        /// </summary>
        public string[] SystemString__(object self, int type, int camp)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, type);
                LuaAPI.xlua_pushinteger(L, camp);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errorFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                string[] __gen_ret = (string[])translator.GetObject(L, errorFunc + 1, typeof(string[]));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result converted to List&lt;float&gt;; mapid is pushed as an unsigned
        /// value and is the only argument after self, so nargs is 2.
        /// </summary>
        public List<float> SystemCollectionsGenericList_1SystemSingle(object self, uint mapid)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, mapid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errorFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                List<float> __gen_ret = (List<float>)translator.GetObject(L, errorFunc + 1, typeof(List<float>));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a bool read directly with lua_toboolean rather than through the translator.
        /// Under Lua truth rules nil and false give false and any other value, including the number
        /// 0, gives true.
        /// </summary>
        public bool SystemBoolean(object self, uint misID, int crossid)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, misID);
                LuaAPI.xlua_pushinteger(L, crossid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errorFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                // Reading the boolean straight from errorFunc + 1 skips GetObject, so a nil or
                // missing result is reported as false rather than converted.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errorFunc + 1);
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// type is an object pushed with PushAny before the numeric id and camp, so the Lua
        /// function sees them in that order after self; nargs is 4.
        /// </summary>
        public Variant CrossVariant(object self, object type, uint id, int camp)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, type);
                LuaAPI.xlua_pushuint(L, id);
                LuaAPI.xlua_pushinteger(L, camp);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errorFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                Variant __gen_ret = (Variant)translator.GetObject(L, errorFunc + 1, typeof(Variant));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// camp and sex are uint but carr is int, so the push calls alternate; changing a
        /// parameter's type means changing its push call to match.
        /// </summary>
        public List<Variant> SystemCollectionsGenericList_1CrossVariant(object self, uint camp, int carr, uint sex)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, camp);
                LuaAPI.xlua_pushinteger(L, carr);
                LuaAPI.xlua_pushuint(L, sex);
                
                // 4 counts self, camp, carr and sex; the result is converted to List<Variant> from
                // errorFunc + 1.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errorFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                List<Variant> __gen_ret = (List<Variant>)translator.GetObject(L, errorFunc + 1, typeof(List<Variant>));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Only self is passed, so nargs is 1; with top 0 the handler is at 1, the function at 2
        /// and self at 3, and the result left at 2 is converted to Dictionary&lt;int, int&gt;.
        /// </summary>
        public Dictionary<int, int> SystemCollectionsGenericDictionary_2SystemInt32SystemInt32(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errorFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                Dictionary<int, int> __gen_ret = (Dictionary<int, int>)translator.GetObject(L, errorFunc + 1, typeof(Dictionary<int, int>));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// All three parameters are int, which sets this overload apart from the (uint, uint, int)
        /// one; calls with int arguments bind here because int to int is an exact match.
        /// </summary>
        public Variant CrossVariant(object self, int carr, int camp, int sex)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, carr);
                LuaAPI.xlua_pushinteger(L, camp);
                LuaAPI.xlua_pushinteger(L, sex);
                
                // 4 counts self, carr, camp and sex in that order; the Lua function receives carr
                // before camp, unlike the (camp, carr, sex) overload above.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errorFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                Variant __gen_ret = (Variant)translator.GetObject(L, errorFunc + 1, typeof(Variant));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same shape as the (int, object) Variant overload but mid is uint; a uint argument can
        /// bind only here, since uint does not convert implicitly to int.
        /// </summary>
        public Variant CrossVariant(object self, uint mid, object selfData)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, mid);
                translator.PushAny(L, selfData);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errorFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                Variant __gen_ret = (Variant)translator.GetObject(L, errorFunc + 1, typeof(Variant));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the single Lua result converted to NpcData; self plus one int key gives nargs 2,
        /// and the result sits at errorFunc + 1 like every other method here.
        /// </summary>
        public NpcData NpcData(object self, int type)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, type);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errorFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                NpcData __gen_ret = (NpcData)translator.GetObject(L, errorFunc + 1, typeof(NpcData));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a BaseModelTemplate for modelId; the stack trace matches the (object, int)
        /// string[] method: handler at errorFunc, result at errorFunc + 1, top reset to errorFunc -
        /// 1.
        /// </summary>
        public BaseModelTemplate BaseModelTemplate(object self, int modelId)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, modelId);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errorFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                BaseModelTemplate __gen_ret = (BaseModelTemplate)translator.GetObject(L, errorFunc + 1, typeof(BaseModelTemplate));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same key and stack layout as the BaseModelTemplate method; only the target type passed
        /// to GetObject differs, so both hand modelId to the wrapped Lua function in the same way.
        /// </summary>
        public PlayerAndEquipModel PlayerAndEquipModel(object self, int modelId)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, modelId);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errorFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                PlayerAndEquipModel __gen_ret = (PlayerAndEquipModel)translator.GetObject(L, errorFunc + 1, typeof(PlayerAndEquipModel));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// name is object and goes through PushAny, so whatever runtime value the caller passes,
        /// string or otherwise, reaches Lua in the form PushAny picks for it; nargs is 2.
        /// </summary>
        public ArtRes ArtRes(object self, object name)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, name);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errorFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                ArtRes __gen_ret = (ArtRes)translator.GetObject(L, errorFunc + 1, typeof(ArtRes));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a SkillTemplate for id with nargs 2; an error raised inside the Lua function
        /// surfaces as a C# exception before any conversion is attempted.
        /// </summary>
        public SkillTemplate SkillTemplate(object self, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, id);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errorFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                SkillTemplate __gen_ret = (SkillTemplate)translator.GetObject(L, errorFunc + 1, typeof(SkillTemplate));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a Skill for id; the conversion targets typeof(Skill), so the same Lua call
        /// pattern serves a different result class only through this argument.
        /// </summary>
        public Skill Skill(object self, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, id);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errorFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                Skill __gen_ret = (Skill)translator.GetObject(L, errorFunc + 1, typeof(Skill));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// skid is pushed as an integer key after self; the result is converted to
        /// SkillDamageShowConfig and the stack is reset before returning.
        /// </summary>
        public SkillDamageShowConfig SkillDamageShowConfig(object self, int skid)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, skid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errorFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                SkillDamageShowConfig __gen_ret = (SkillDamageShowConfig)translator.GetObject(L, errorFunc + 1, typeof(SkillDamageShowConfig));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a MapInfoConfig for id; as in every method here, the stack is reset to errorFunc
        /// - 1 only on success, while a failed call leaves through the exception instead.
        /// </summary>
        public MapInfoConfig MapInfoConfig(object self, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, id);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errorFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                MapInfoConfig __gen_ret = (MapInfoConfig)translator.GetObject(L, errorFunc + 1, typeof(MapInfoConfig));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a ShakeParamConfig for id; nargs 2 covers self and id, and the one requested
        /// result replaces the function slot.
        /// </summary>
        public ShakeParamConfig ShakeParamConfig(object self, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, id);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errorFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                ShakeParamConfig __gen_ret = (ShakeParamConfig)translator.GetObject(L, errorFunc + 1, typeof(ShakeParamConfig));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a Rechargeinfo for id, converted from the value at errorFunc + 1 before the two
        /// slots above errorFunc - 1 are popped.
        /// </summary>
        public Rechargeinfo Rechargeinfo(object self, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, id);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errorFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                Rechargeinfo __gen_ret = (Rechargeinfo)translator.GetObject(L, errorFunc + 1, typeof(Rechargeinfo));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a CameraViewParamConfig for id; the lock is held from the first push to the
        /// final stack reset, so concurrent callers are serialized rather than sharing the stack.
        /// </summary>
        public CameraViewParamConfig CameraViewParamConfig(object self, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, id);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errorFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                CameraViewParamConfig __gen_ret = (CameraViewParamConfig)translator.GetObject(L, errorFunc + 1, typeof(CameraViewParamConfig));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// atlasName is object and pushed with PushAny, like the ArtRes name; the result is
        /// converted to AtlasCtrlConfig, and this is the last of the single-key lookups sharing the
        /// same stack layout.
        /// </summary>
        public AtlasCtrlConfig AtlasCtrlConfig(object self, object atlasName)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var errorFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, atlasName);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errorFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errorFunc - 1);
                AtlasCtrlConfig __gen_ret = (AtlasCtrlConfig)translator.GetObject(L, errorFunc + 1, typeof(AtlasCtrlConfig));
                LuaAPI.lua_settop(L, errorFunc - 1);
                return __gen_ret;
            }
        }
    }
}

/*
 * Bridges C# calls into Lua: every method here invokes the one Lua function referenced by
 * luaReference, passing self followed by its own parameters, and turns what Lua returns into the
 * declared C# type. The methods differ only in parameter list and return type; methods that share
 * a name, such as SystemBoolean or SystemVoid, are overloads told apart by parameter types. All of
 * them share the luaEnv's Lua state, translator and lock. Each follows one fixed order: take the
 * lock, push the error handler, push the function, push the arguments, call with lua_pcall, throw
 * on failure, read the result and restore the stack. That order and the closing lua_settop are
 * what leave the Lua stack balanced for the next caller.
 */
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls the wrapped Lua function with self and a uint and converts its one return value to
        /// List&lt;msg_buddy&gt; through the translator.
        /// </summary>
        public System.Collections.Generic.List<msg_buddy> SystemCollectionsGenericList_1msg_buddy(object self, uint type)
        {
            // Serializes use of the shared Lua state, which is not thread-safe; interleaved pushes
            // from two threads would shift the stack positions that every index below is computed
            // from.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                // Pushes the error handler stored under errorFuncRef and returns the stack index
                // it landed on. That index is both the message handler for lua_pcall and the
                // anchor for every later position. Example: on an empty stack _top is 1, the
                // function goes to 2, self to 3 and type to 4.
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                // Pushes the Lua function this bridge wraps, fetched through the registry
                // reference luaReference; it has to sit directly below its arguments, because
                // lua_pcall finds the function by counting down nargs slots from the top.
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // The uint is pushed with the unsigned helper rather than PushAny, so a value
                // above int.MaxValue, such as 3000000000, arrives in Lua unchanged instead of
                // wrapped to a negative number.
                LuaAPI.xlua_pushuint(L, type);
                
                // Two arguments (self and type) and one requested result; passing _top names the
                // handler pushed above as the function that receives the error object before
                // lua_pcall returns.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, _top);
                // A nonzero status means the Lua function raised an error; ThrowExceptionFromError
                // reads the error left above the handler and is given _top - 1, the stack height
                // before the handler was pushed, as the level to restore before it throws.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                // With one requested result, lua_pcall replaces the function and its arguments
                // with that result, so it sits at _top + 1, the slot the function occupied; if the
                // Lua function returned nothing, lua_pcall fills that slot with nil.
                System.Collections.Generic.List<msg_buddy> __gen_ret = (System.Collections.Generic.List<msg_buddy>)translator.GetObject(L, _top + 1, typeof(System.Collections.Generic.List<msg_buddy>));
                // Pops both the result and the error handler, returning the stack to its height
                // before the call; without this, every call would leave two extra slots behind.
                LuaAPI.lua_settop(L, _top - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// One-argument overload of the List&lt;msg_buddy&gt; method: only self is passed, so it is
        /// chosen when the caller supplies no second argument.
        /// </summary>
        public System.Collections.Generic.List<msg_buddy> SystemCollectionsGenericList_1msg_buddy(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                // nargs must equal the number of values pushed after the function; with _top = 1,
                // the function at 2 and self at 3, a count of 1 makes lua_pcall call slot 2 with
                // slot 3 as its argument.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                System.Collections.Generic.List<msg_buddy> __gen_ret = (System.Collections.Generic.List<msg_buddy>)translator.GetObject(L, _top + 1, typeof(System.Collections.Generic.List<msg_buddy>));
                LuaAPI.lua_settop(L, _top - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Passes self, a signed int and an arbitrary object, and reads the Lua result as a C#
        /// bool.
        /// </summary>
        public bool SystemBoolean(object self, int type, object obj)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // The signed int goes through xlua_pushinteger, while the uint overload of
                // SystemBoolean further down uses xlua_pushuint; the static type of the caller's
                // second argument alone decides which overload runs.
                LuaAPI.xlua_pushinteger(L, type);
                // PushAny looks at the runtime type of obj to pick how it is represented on the
                // Lua side, so null, value types and reference types can all be passed here.
                translator.PushAny(L, obj);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                // lua_toboolean follows Lua truthiness: only nil and false give false. A Lua
                // function that returns 0 therefore yields true here, and one that returns nothing
                // yields false, because the missing result was filled with nil.
                bool __gen_ret = LuaAPI.lua_toboolean(L, _top + 1);
                LuaAPI.lua_settop(L, _top - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Overload of the List&lt;msg_buddy&gt; method whose second argument is an object; both
        /// self and arr go through PushAny, whereas the uint overload uses the unsigned helper.
        /// </summary>
        public System.Collections.Generic.List<msg_buddy> SystemCollectionsGenericList_1msg_buddy(object self, object arr)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, arr);
                
                // Same two-argument count as the uint overload; only the way the second value was
                // pushed differs.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                // GetObject is told the target type, so the translator picks its conversion for
                // List<msg_buddy> before the cast is applied.
                System.Collections.Generic.List<msg_buddy> __gen_ret = (System.Collections.Generic.List<msg_buddy>)translator.GetObject(L, _top + 1, typeof(System.Collections.Generic.List<msg_buddy>));
                LuaAPI.lua_settop(L, _top - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Self-only call whose result is converted to List&lt;msg_tpawds&gt;; the stack handling
        /// matches the other one-argument methods.
        /// </summary>
        public System.Collections.Generic.List<msg_tpawds> SystemCollectionsGenericList_1msg_tpawds(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                // One argument in, one result out; the result replaces the function at _top + 1.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                System.Collections.Generic.List<msg_tpawds> __gen_ret = (System.Collections.Generic.List<msg_tpawds>)translator.GetObject(L, _top + 1, typeof(System.Collections.Generic.List<msg_tpawds>));
                LuaAPI.lua_settop(L, _top - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Named after its return type: passes self and the uint tp and converts the single result
        /// to msg_tpawds.
        /// </summary>
        public msg_tpawds msg_tpawds(object self, uint tp)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, tp);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                // The result is read before the stack is trimmed; reading after lua_settop(_top -
                // 1) would look at whatever lay below the handler.
                msg_tpawds __gen_ret = (msg_tpawds)translator.GetObject(L, _top + 1, typeof(msg_tpawds));
                LuaAPI.lua_settop(L, _top - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Passes self and the uint tp and converts the Lua result to msg_cards; a second msg_cards
        /// overload below takes an object instead of the uint.
        /// </summary>
        public msg_cards msg_cards(object self, uint tp)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, tp);
                
                // Two arguments and one result, as in the other self-plus-uint methods.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                msg_cards __gen_ret = (msg_cards)translator.GetObject(L, _top + 1, typeof(msg_cards));
                LuaAPI.lua_settop(L, _top - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Passes self and tp and converts the Lua result to List&lt;string&gt;.
        /// </summary>
        public System.Collections.Generic.List<string> SystemCollectionsGenericList_1SystemString(object self, uint tp)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, tp);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                // The translator is asked for List<string> directly, so the conversion from the
                // Lua value to a string list happens inside GetObject.
                System.Collections.Generic.List<string> __gen_ret = (System.Collections.Generic.List<string>)translator.GetObject(L, _top + 1, typeof(System.Collections.Generic.List<string>));
                LuaAPI.lua_settop(L, _top - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// The uint overload of SystemBoolean: the same bool conversion as the int version, with
        /// the middle value pushed through xlua_pushuint.
        /// </summary>
        public bool SystemBoolean(object self, uint tp, object cardid)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, tp);
                // cardid is typed object and goes through PushAny, so its Lua representation
                // depends on what the caller passes at run time.
                translator.PushAny(L, cardid);
                
                // Three arguments follow the function: self, tp and cardid, in that order.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                // Lua truthiness again decides the value: any result other than nil or false
                // becomes true.
                bool __gen_ret = LuaAPI.lua_toboolean(L, _top + 1);
                LuaAPI.lua_settop(L, _top - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Object overload of msg_cards: data is pushed with PushAny instead of the unsigned
        /// helper, and the result is converted to msg_cards in the same way.
        /// </summary>
        public msg_cards msg_cards(object self, object data)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, data);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                msg_cards __gen_ret = (msg_cards)translator.GetObject(L, _top + 1, typeof(msg_cards));
                LuaAPI.lua_settop(L, _top - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Passes self and an object and converts the result to List&lt;msg_cards&gt;; a self-only
        /// overload with the same name appears further down.
        /// </summary>
        public System.Collections.Generic.List<msg_cards> SystemCollectionsGenericList_1msg_cards(object self, object data)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, data);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                // A conversion or cast failure here would throw before lua_settop runs, leaving
                // the handler and result on the stack.
                System.Collections.Generic.List<msg_cards> __gen_ret = (System.Collections.Generic.List<msg_cards>)translator.GetObject(L, _top + 1, typeof(System.Collections.Generic.List<msg_cards>));
                LuaAPI.lua_settop(L, _top - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Self-only call whose result is converted to charge_first.
        /// </summary>
        public charge_first charge_first(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                // The translator is asked for charge_first as the target type.
                charge_first __gen_ret = (charge_first)translator.GetObject(L, _top + 1, typeof(charge_first));
                LuaAPI.lua_settop(L, _top - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Self-only call whose result is converted to day_charge_cumulate.
        /// </summary>
        public day_charge_cumulate day_charge_cumulate(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                // The result slot is _top + 1 because exactly one result was requested.
                day_charge_cumulate __gen_ret = (day_charge_cumulate)translator.GetObject(L, _top + 1, typeof(day_charge_cumulate));
                LuaAPI.lua_settop(L, _top - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Self-only overload of the List&lt;msg_cards&gt; method; it is chosen when no data
        /// argument is given.
        /// </summary>
        public System.Collections.Generic.List<msg_cards> SystemCollectionsGenericList_1msg_cards(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                // nargs is 1 here, against 2 in the overload that also pushes data.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                System.Collections.Generic.List<msg_cards> __gen_ret = (System.Collections.Generic.List<msg_cards>)translator.GetObject(L, _top + 1, typeof(System.Collections.Generic.List<msg_cards>));
                LuaAPI.lua_settop(L, _top - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Self-only call whose result is converted to _kf_charge_cumulate.
        /// </summary>
        public _kf_charge_cumulate _kf_charge_cumulate(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                _kf_charge_cumulate __gen_ret = (_kf_charge_cumulate)translator.GetObject(L, _top + 1, typeof(_kf_charge_cumulate));
                LuaAPI.lua_settop(L, _top - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Self-only call whose result is converted to consume_cumulate.
        /// </summary>
        public consume_cumulate consume_cumulate(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                consume_cumulate __gen_ret = (consume_cumulate)translator.GetObject(L, _top + 1, typeof(consume_cumulate));
                LuaAPI.lua_settop(L, _top - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Self-only call whose result is converted to time_consume_cumulate.
        /// </summary>
        public time_consume_cumulate time_consume_cumulate(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                time_consume_cumulate __gen_ret = (time_consume_cumulate)translator.GetObject(L, _top + 1, typeof(time_consume_cumulate));
                LuaAPI.lua_settop(L, _top - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Self-only call whose result is converted to day_consume_cumulate.
        /// </summary>
        public day_consume_cumulate day_consume_cumulate(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                day_consume_cumulate __gen_ret = (day_consume_cumulate)translator.GetObject(L, _top + 1, typeof(day_consume_cumulate));
                LuaAPI.lua_settop(L, _top - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Passes self and the uint inverstNum and converts the result to
        /// List&lt;msg_noretbndyb&gt;.
        /// </summary>
        public System.Collections.Generic.List<msg_noretbndyb> SystemCollectionsGenericList_1msg_noretbndyb(object self, uint inverstNum)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // Pushed with the unsigned helper, so the full uint range reaches Lua without sign
                // change.
                LuaAPI.xlua_pushuint(L, inverstNum);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                System.Collections.Generic.List<msg_noretbndyb> __gen_ret = (System.Collections.Generic.List<msg_noretbndyb>)translator.GetObject(L, _top + 1, typeof(System.Collections.Generic.List<msg_noretbndyb>));
                LuaAPI.lua_settop(L, _top - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Passes self and an object and converts the Lua result to a uint[] array through the
        /// translator.
        /// </summary>
        public uint[] SystemUInt32__(object self, object data)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, data);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                // The target type given to GetObject is the array type uint[] itself, so the
                // translator builds the array before the cast.
                uint[] __gen_ret = (uint[])translator.GetObject(L, _top + 1, typeof(uint[]));
                LuaAPI.lua_settop(L, _top - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Self-only call whose result is converted to a list of NetSocket.Request.s2c_chat_msg.
        /// </summary>
        public System.Collections.Generic.List<NetSocket.Request.s2c_chat_msg> SystemCollectionsGenericList_1NetSocketRequests2c_chat_msg(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                System.Collections.Generic.List<NetSocket.Request.s2c_chat_msg> __gen_ret = (System.Collections.Generic.List<NetSocket.Request.s2c_chat_msg>)translator.GetObject(L, _top + 1, typeof(System.Collections.Generic.List<NetSocket.Request.s2c_chat_msg>));
                LuaAPI.lua_settop(L, _top - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Self-only call whose result is converted to List&lt;RemberMessage&gt;.
        /// </summary>
        public System.Collections.Generic.List<RemberMessage> SystemCollectionsGenericList_1RemberMessage(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                System.Collections.Generic.List<RemberMessage> __gen_ret = (System.Collections.Generic.List<RemberMessage>)translator.GetObject(L, _top + 1, typeof(System.Collections.Generic.List<RemberMessage>));
                LuaAPI.lua_settop(L, _top - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Pushes seven values after the function, in declaration order: self, type, msg, cid,
        /// withtid, backshowtp, data. Each uint goes through xlua_pushuint, the bool through
        /// lua_pushboolean and the object parameters through PushAny. The Lua function receives
        /// them in that same order, so reordering these pushes changes which value each Lua
        /// parameter gets.
        /// </summary>
        public void SystemVoid(object self, uint type, object msg, uint cid, bool withtid, uint backshowtp, object data)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, type);
                translator.PushAny(L, msg);
                LuaAPI.xlua_pushuint(L, cid);
                LuaAPI.lua_pushboolean(L, withtid);
                LuaAPI.xlua_pushuint(L, backshowtp);
                translator.PushAny(L, data);
                
                // nargs 7 is self plus the six parameters; nresults 0 makes lua_pcall discard
                // anything the Lua function returns, so no result is read.
                int __gen_error = LuaAPI.lua_pcall(L, 7, 0, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                // Still needed with no results: it pops the error handler pushed at the start,
                // bringing the stack back to _top - 1.
                LuaAPI.lua_settop(L, _top - 1);
                
            }
        }
        
        /// <summary>
        /// Self-only call whose result is converted to List&lt;RoleInfo&gt;.
        /// </summary>
        public System.Collections.Generic.List<RoleInfo> SystemCollectionsGenericList_1RoleInfo(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                System.Collections.Generic.List<RoleInfo> __gen_ret = (System.Collections.Generic.List<RoleInfo>)translator.GetObject(L, _top + 1, typeof(System.Collections.Generic.List<RoleInfo>));
                LuaAPI.lua_settop(L, _top - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Void call with self, lanOutStr, clanid and clanInfo; only clanid uses the unsigned
        /// helper, the other three go through PushAny.
        /// </summary>
        public void SystemVoid(object self, object lanOutStr, uint clanid, object clanInfo)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, lanOutStr);
                LuaAPI.xlua_pushuint(L, clanid);
                translator.PushAny(L, clanInfo);
                
                // Four arguments and no results requested, so only the handler is left to pop
                // afterwards.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                LuaAPI.lua_settop(L, _top - 1);
                
            }
        }
        
        /// <summary>
        /// Void call with self, the uint itmtpid and two objects, name and info; it has the same
        /// argument count as the clan overload above and is told apart from it by the type of the
        /// second parameter.
        /// </summary>
        public void SystemVoid(object self, uint itmtpid, object name, object info)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, itmtpid);
                translator.PushAny(L, name);
                translator.PushAny(L, info);
                
                // Four arguments: self, itmtpid, name and info.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                LuaAPI.lua_settop(L, _top - 1);
                
            }
        }
        
        /// <summary>
        /// Void call with three uints and a bool after self; the uints go through xlua_pushuint and
        /// flush through lua_pushboolean.
        /// </summary>
        public void SystemVoid(object self, uint begin_idx, uint end_idx, uint direct_join, bool flush)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, begin_idx);
                LuaAPI.xlua_pushuint(L, end_idx);
                LuaAPI.xlua_pushuint(L, direct_join);
                LuaAPI.lua_pushboolean(L, flush);
                
                // nargs is 1 + 4 = 5: self, begin_idx, end_idx, direct_join and flush.
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                LuaAPI.lua_settop(L, _top - 1);
                
            }
        }
        
        /// <summary>
        /// Void call with self, an object msg and a PopTipMsgType value.
        /// </summary>
        public void SystemVoid(object self, object msg, PopTipMsgType tp)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, msg);
                // tp is pushed with the translator's Push overload for PopTipMsgType rather than
                // PushAny, so the enum is handed to the translator under its static type.
                translator.Push(L, tp);
                
                // Three arguments and no result.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                LuaAPI.lua_settop(L, _top - 1);
                
            }
        }
        
        /// <summary>
        /// Self-only call whose result is converted to day_recordC.
        /// </summary>
        public day_recordC day_recordC(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                // Read at _top + 1 before the stack is trimmed back to _top - 1.
                day_recordC __gen_ret = (day_recordC)translator.GetObject(L, _top + 1, typeof(day_recordC));
                LuaAPI.lua_settop(L, _top - 1);
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Self-only call whose result is converted to self_clan_infoC.
        /// </summary>
        public self_clan_infoC self_clan_infoC(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.L;
                var _top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, _top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(_top - 1);
                
                // Like every method here, it converts the value at _top + 1 and then clears both
                // the result and the handler before returning.
                self_clan_infoC __gen_ret = (self_clan_infoC)translator.GetObject(L, _top + 1, typeof(self_clan_infoC));
                LuaAPI.lua_settop(L, _top - 1);
                return __gen_ret;
                
            }
        }
        
    }
}

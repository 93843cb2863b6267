/*
 * Gives C# a set of typed methods that call one referenced Lua function and turn its answer back
 * into a C# value. Each method takes the environment's luaEnvLock. It then pushes an error
 * handler, the function held under luaReference and the arguments, runs lua_pcall, and hands a
 * non-zero status to luaEnv.ThrowExceptionFromError. Finally it reads the single result
 * (SystemVoid reads none) and puts the stack top back where it was. All methods share luaEnv,
 * errorFuncRef and luaReference and differ only in argument list, push calls and result
 * conversion; several names are overloaded, so the argument types at the call site decide which
 * one runs.
 */
namespace XLua
{
    using System;
    using System.Collections.Generic;
    
    
    public partial class DelegateBridge : XLua.DelegateBridgeBase
    {
        /// <summary>
        /// Pushes self, mis_id, carr and misdata in that order, so the Lua function sees them as
        /// its four parameters. It returns the single result converted to Cross.Variant.
        /// </summary>
        public Cross.Variant CrossVariant(object self, uint mis_id, int carr, object misdata)
        {
            // The lock belongs to the environment, not to this bridge, so this call is serialized
            // against any other code locking the same luaEnvLock object; one Lua stack must not be
            // driven from two threads at once.
            object pys_ = this.luaEnv.luaEnvLock;
            // Enter sits before the try, so the finally block only calls Exit once the lock is
            // really held.
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                // The return value is used as a stack index: it is the handler slot for lua_pcall,
                // and it is the base for the result and reset offsets. Example: with 3 values
                // already on the stack, the handler is at 4, the function at 5 and the arguments
                // at 6 to 9; after the call the result is at 5 (errorFunReference + 1), and
                // lua_settop(L, 3) restores the original height.
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                // Places the function directly above the handler. That position is why lua_pcall
                // leaves the first result at errorFunReference + 1 in every method here.
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                // Object arguments go through PushAny. The uint and int parameters use
                // xlua_pushuint and xlua_pushinteger, so their numeric values reach Lua as
                // numbers.
                translator.PushAny(L, self);
                XLua.LuaDLL.Lua.xlua_pushuint(L, mis_id);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, carr);
                translator.PushAny(L, misdata);
                // nargs 4 must match the four pushes above. nresults 1 makes Lua leave exactly one
                // value: it pads with nil if the function returns nothing and drops any extra
                // values.
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 4, 1, errorFunReference);
                if (__gen_error != 0)
                {
                    // A non-zero status means the call failed. ThrowExceptionFromError receives
                    // the pre-call top. If it throws, the lua_settop below is skipped, but the
                    // finally block still releases the lock.
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                // The explicit cast throws InvalidCastException if GetObject hands back an object
                // that is not a Cross.Variant. The read must come before lua_settop, which removes
                // the result slot.
                Cross.Variant __gen_ret = ((Cross.Variant)(translator.GetObject(L, (errorFunReference + 1), typeof(Cross.Variant))));
                // Drops the result and the error handler in one step, leaving the stack exactly as
                // the caller had it before this method ran.
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
                return __gen_ret;
            }
            finally
            {
                // Runs on both the normal return and the exception path, so a failed Lua call
                // never leaves luaEnvLock held.
                System.Threading.Monitor.Exit(pys_);
            }
        }
        
        /// <summary>
        /// This SystemInt32 overload takes a misline. line goes through translator.Push instead of
        /// PushAny, so the Push overload chosen for the static type misline does the conversion.
        /// </summary>
        public int SystemInt32(object self, misline line)
        {
            object pys_ = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                translator.Push(L, line);
                // Two values were pushed (self and line), hence nargs 2; one result is requested
                // as in the other methods.
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errorFunReference);
                if (__gen_error != 0)
                {
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                // The Lua result is read as an integer with xlua_tointeger. This happens while it
                // still sits at errorFunReference + 1, before the stack is reset.
                int __gen_ret = XLua.LuaDLL.Lua.xlua_tointeger(L, (errorFunReference + 1));
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(pys_);
            }
        }
        
        /// <summary>
        /// Only self is passed, so the Lua function gets a single parameter. Its result is
        /// requested from the translator as List&lt;killmons&gt;, and building that list from the
        /// Lua value is left to GetObject.
        /// </summary>
        public System.Collections.Generic.List<killmons> SystemCollectionsGenericList_1killmons(object self)
        {
            object pys_ = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                // nargs 1 because self is the only value pushed after the function.
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errorFunReference);
                if (__gen_error != 0)
                {
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                // The cast throws InvalidCastException if GetObject returns anything other than a
                // List<killmons>.
                System.Collections.Generic.List<killmons> __gen_ret = ((System.Collections.Generic.List<killmons>)(translator.GetObject(L, (errorFunReference + 1), typeof(System.Collections.Generic.List<killmons>))));
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(pys_);
            }
        }
        
        /// <summary>
        /// Same one-argument shape as the list method above. Here the Lua result is fetched through
        /// GetObject as NetSocket.Request.s2c_ply_msg.
        /// </summary>
        public NetSocket.Request.s2c_ply_msg NetSocketRequests2c_ply_msg(object self)
        {
            object pys_ = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errorFunReference);
                if (__gen_error != 0)
                {
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                // Read before lua_settop, because after the reset the slot at errorFunReference +
                // 1 no longer holds the result.
                NetSocket.Request.s2c_ply_msg __gen_ret = ((NetSocket.Request.s2c_ply_msg)(translator.GetObject(L, (errorFunReference + 1), typeof(NetSocket.Request.s2c_ply_msg))));
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(pys_);
            }
        }
        
        /// <summary>
        /// One-argument call whose result the translator is asked to return as
        /// List&lt;kf_act_info&gt;. The stack handling is identical to the other GetObject methods.
        /// </summary>
        public System.Collections.Generic.List<kf_act_info> SystemCollectionsGenericList_1kf_act_info(object self)
        {
            object pys_ = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errorFunReference);
                if (__gen_error != 0)
                {
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                System.Collections.Generic.List<kf_act_info> __gen_ret = ((System.Collections.Generic.List<kf_act_info>)(translator.GetObject(L, (errorFunReference + 1), typeof(System.Collections.Generic.List<kf_act_info>))));
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(pys_);
            }
        }
        
        /// <summary>
        /// The SystemInt32 overload with two object parameters and a trailing int. self, awddata
        /// and clidataType go through PushAny, and clidataMode through xlua_pushinteger, giving
        /// four arguments.
        /// </summary>
        public int SystemInt32(object self, object awddata, object clidataType, int clidataMode)
        {
            object pys_ = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, awddata);
                translator.PushAny(L, clidataType);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, clidataMode);
                // Four pushes, so nargs is 4. If a parameter is added or removed, this count must
                // change with it, or Lua will receive a shifted argument list.
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 4, 1, errorFunReference);
                if (__gen_error != 0)
                {
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                // The integer result is taken from the slot the function occupied before the call.
                int __gen_ret = XLua.LuaDLL.Lua.xlua_tointeger(L, (errorFunReference + 1));
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(pys_);
            }
        }
        
        /// <summary>
        /// Pushes self and attchk as objects and val as an unsigned number, then asks for one
        /// result read as a Lua truth value.
        /// </summary>
        public bool SystemBoolean(object self, object attchk, uint val)
        {
            object pys_ = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, attchk);
                XLua.LuaDLL.Lua.xlua_pushuint(L, val);
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 3, 1, errorFunReference);
                if (__gen_error != 0)
                {
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                // lua_toboolean follows Lua truthiness: only nil and false give false. A function
                // returning 0 or an empty string therefore yields true here.
                bool __gen_ret = XLua.LuaDLL.Lua.lua_toboolean(L, (errorFunReference + 1));
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(pys_);
            }
        }
        
        /// <summary>
        /// This overload takes ybmsg as an object. The other NetSocketRequests2c_get_ract_res takes
        /// a uint, so a call with a uint argument binds there, because an exact match beats boxing
        /// to object.
        /// </summary>
        public NetSocket.Request.s2c_get_ract_res NetSocketRequests2c_get_ract_res(object self, object ybmsg)
        {
            object pys_ = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, ybmsg);
                // Two arguments (self and ybmsg), one result, with the error handler at
                // errorFunReference.
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errorFunReference);
                if (__gen_error != 0)
                {
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                // The result is converted to NetSocket.Request.s2c_get_ract_res by GetObject, and
                // the cast throws if another type comes back.
                NetSocket.Request.s2c_get_ract_res __gen_ret = ((NetSocket.Request.s2c_get_ract_res)(translator.GetObject(L, (errorFunReference + 1), typeof(NetSocket.Request.s2c_get_ract_res))));
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(pys_);
            }
        }
        
        /// <summary>
        /// Passes self and rank_act_info, both through PushAny. The Lua result is requested as
        /// List&lt;awdacts&gt;.
        /// </summary>
        public System.Collections.Generic.List<awdacts> SystemCollectionsGenericList_1awdacts(object self, object rank_act_info)
        {
            object pys_ = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, rank_act_info);
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errorFunReference);
                if (__gen_error != 0)
                {
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                // Read the list while it is still on the stack; lua_settop on the next line
                // removes it.
                System.Collections.Generic.List<awdacts> __gen_ret = ((System.Collections.Generic.List<awdacts>)(translator.GetObject(L, (errorFunReference + 1), typeof(System.Collections.Generic.List<awdacts>))));
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(pys_);
            }
        }
        
        /// <summary>
        /// The SystemInt32 overload taking an object then a uint. cliconfId goes through
        /// xlua_pushuint, so its full unsigned range reaches Lua as a number.
        /// </summary>
        public int SystemInt32(object self, object cliconfType, uint cliconfId)
        {
            object pys_ = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, cliconfType);
                XLua.LuaDLL.Lua.xlua_pushuint(L, cliconfId);
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 3, 1, errorFunReference);
                if (__gen_error != 0)
                {
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                // The integer result is read from errorFunReference + 1 and then the stack is cut
                // back to the caller's height.
                int __gen_ret = XLua.LuaDLL.Lua.xlua_tointeger(L, (errorFunReference + 1));
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(pys_);
            }
        }
        
        /// <summary>
        /// The method name and return type are both awdacts. Self and actid are pushed, and the
        /// single result is fetched from the translator as an awdacts.
        /// </summary>
        public awdacts awdacts(object self, uint actid)
        {
            object pys_ = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                XLua.LuaDLL.Lua.xlua_pushuint(L, actid);
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errorFunReference);
                if (__gen_error != 0)
                {
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                // The explicit cast to awdacts throws InvalidCastException if GetObject returns
                // some other type.
                awdacts __gen_ret = ((awdacts)(translator.GetObject(L, (errorFunReference + 1), typeof(awdacts))));
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(pys_);
            }
        }
        
        /// <summary>
        /// This SystemBoolean overload passes four arguments: self, actid as a uint, then target
        /// and svrInfo as objects. Lua receives them in that order.
        /// </summary>
        public bool SystemBoolean(object self, uint actid, object target, object svrInfo)
        {
            object pys_ = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                XLua.LuaDLL.Lua.xlua_pushuint(L, actid);
                translator.PushAny(L, target);
                translator.PushAny(L, svrInfo);
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 4, 1, errorFunReference);
                if (__gen_error != 0)
                {
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                // Same truthiness rule as the other SystemBoolean: any result other than nil or
                // false counts as true.
                bool __gen_ret = XLua.LuaDLL.Lua.lua_toboolean(L, (errorFunReference + 1));
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(pys_);
            }
        }
        
        /// <summary>
        /// Two arguments, self and ractid. The single result is converted by the translator to
        /// csract.
        /// </summary>
        public csract csract(object self, uint ractid)
        {
            object pys_ = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                XLua.LuaDLL.Lua.xlua_pushuint(L, ractid);
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errorFunReference);
                if (__gen_error != 0)
                {
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                // The result is read at errorFunReference + 1, the slot the function held before
                // lua_pcall replaced it.
                csract __gen_ret = ((csract)(translator.GetObject(L, (errorFunReference + 1), typeof(csract))));
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(pys_);
            }
        }
        
        /// <summary>
        /// This overload takes ractid as a uint, which xlua_pushuint pushes as a number. Passing an
        /// object-typed variable instead selects the ybmsg overload above.
        /// </summary>
        public NetSocket.Request.s2c_get_ract_res NetSocketRequests2c_get_ract_res(object self, uint ractid)
        {
            object pys_ = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                XLua.LuaDLL.Lua.xlua_pushuint(L, ractid);
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errorFunReference);
                if (__gen_error != 0)
                {
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                // The same result type as the ybmsg overload, read and cast the same way.
                NetSocket.Request.s2c_get_ract_res __gen_ret = ((NetSocket.Request.s2c_get_ract_res)(translator.GetObject(L, (errorFunReference + 1), typeof(NetSocket.Request.s2c_get_ract_res))));
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(pys_);
            }
        }
        
        /// <summary>
        /// The SystemInt32 overload with an int then a uint. A call with two plain int literals,
        /// such as SystemInt32(o, 1, 2), fits both this one and the (uint, int) overload equally
        /// well. It does not compile until one argument is cast.
        /// </summary>
        public int SystemInt32(object self, int idx, uint curSelectActId)
        {
            object pys_ = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, idx);
                XLua.LuaDLL.Lua.xlua_pushuint(L, curSelectActId);
                // Three pushes (self, idx, curSelectActId) match nargs 3.
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 3, 1, errorFunReference);
                if (__gen_error != 0)
                {
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                // As in the other SystemInt32 overloads, the integer is read before the stack is
                // reset.
                int __gen_ret = XLua.LuaDLL.Lua.xlua_tointeger(L, (errorFunReference + 1));
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(pys_);
            }
        }
        
        /// <summary>
        /// Passes self, actid and tar, and reads the one result with lua_tostring instead of
        /// through the translator.
        /// </summary>
        public string SystemString(object self, uint actid, object tar)
        {
            object pys_ = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                XLua.LuaDLL.Lua.xlua_pushuint(L, actid);
                translator.PushAny(L, tar);
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 3, 1, errorFunReference);
                if (__gen_error != 0)
                {
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                // lua_tostring works on the result slot. A number result is converted to its
                // string form there, which is harmless because the slot is discarded right after.
                string __gen_ret = XLua.LuaDLL.Lua.lua_tostring(L, (errorFunReference + 1));
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(pys_);
            }
        }
        
        /// <summary>
        /// Pushes id with xlua_pushinteger between self and msgdata, so the Lua side sees an
        /// integer as its second parameter. The result is converted to third_mode.
        /// </summary>
        public third_mode third_mode(object self, int id, object msgdata)
        {
            object pys_ = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, id);
                translator.PushAny(L, msgdata);
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 3, 1, errorFunReference);
                if (__gen_error != 0)
                {
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                // The explicit cast throws InvalidCastException if GetObject produces anything but
                // a third_mode.
                third_mode __gen_ret = ((third_mode)(translator.GetObject(L, (errorFunReference + 1), typeof(third_mode))));
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(pys_);
            }
        }
        
        /// <summary>
        /// Two arguments, self and the int id. The single result is requested from the translator
        /// as ybract.
        /// </summary>
        public ybract ybract(object self, int id)
        {
            object pys_ = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, id);
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errorFunReference);
                if (__gen_error != 0)
                {
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                // Read before lua_settop removes the handler and result together.
                ybract __gen_ret = ((ybract)(translator.GetObject(L, (errorFunReference + 1), typeof(ybract))));
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(pys_);
            }
        }
        
        /// <summary>
        /// One-argument call; only self reaches the Lua function. The result is requested as
        /// msg_data_lst.
        /// </summary>
        public msg_data_lst msg_data_lst(object self)
        {
            object pys_ = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                // nargs 1 and nresults 1; the stack grows by the handler, the function and self
                // before the call.
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errorFunReference);
                if (__gen_error != 0)
                {
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                msg_data_lst __gen_ret = ((msg_data_lst)(translator.GetObject(L, (errorFunReference + 1), typeof(msg_data_lst))));
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(pys_);
            }
        }
        
        /// <summary>
        /// The SystemInt32 overload with a uint then an int, the mirror image of the (int, uint)
        /// overload. Which of the two a call binds to depends on the static types of its second and
        /// third arguments.
        /// </summary>
        public int SystemInt32(object self, uint ltpid, int diff)
        {
            object pys_ = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                XLua.LuaDLL.Lua.xlua_pushuint(L, ltpid);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, diff);
                // Three arguments are pushed: self, ltpid as unsigned and diff as signed.
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 3, 1, errorFunReference);
                if (__gen_error != 0)
                {
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                // The integer result is read from the slot above the handler before the reset.
                int __gen_ret = XLua.LuaDLL.Lua.xlua_tointeger(L, (errorFunReference + 1));
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(pys_);
            }
        }
        
        /// <summary>
        /// Only self is passed. The result is returned as item_can_buy through GetObject with the
        /// usual explicit cast.
        /// </summary>
        public item_can_buy item_can_buy(object self)
        {
            object pys_ = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                // Error status, result read and stack reset follow the same order as in every
                // method here, and the order matters because the reset discards the result.
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errorFunReference);
                if (__gen_error != 0)
                {
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                item_can_buy __gen_ret = ((item_can_buy)(translator.GetObject(L, (errorFunReference + 1), typeof(item_can_buy))));
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(pys_);
            }
        }
        
        /// <summary>
        /// Pushes self and monid, and converts the single result to msg_k_boss.
        /// </summary>
        public msg_k_boss msg_k_boss(object self, uint monid)
        {
            object pys_ = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                XLua.LuaDLL.Lua.xlua_pushuint(L, monid);
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errorFunReference);
                if (__gen_error != 0)
                {
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                // The cast throws InvalidCastException if the translator returns a different type.
                msg_k_boss __gen_ret = ((msg_k_boss)(translator.GetObject(L, (errorFunReference + 1), typeof(msg_k_boss))));
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(pys_);
            }
        }
        
        /// <summary>
        /// Only self is passed. The result is requested as Dictionary&lt;uint, msg_k_boss&gt;, so
        /// turning the Lua value into keys and values is up to GetObject.
        /// </summary>
        public System.Collections.Generic.Dictionary<uint, msg_k_boss> SystemCollectionsGenericDictionary_2SystemUInt32msg_k_boss(object self)
        {
            object pys_ = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errorFunReference);
                if (__gen_error != 0)
                {
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                // Read while still on the stack; lua_settop next drops it along with the handler.
                System.Collections.Generic.Dictionary<uint, msg_k_boss> __gen_ret = ((System.Collections.Generic.Dictionary<uint, msg_k_boss>)(translator.GetObject(L, (errorFunReference + 1), typeof(System.Collections.Generic.Dictionary<uint, msg_k_boss>))));
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(pys_);
            }
        }
        
        /// <summary>
        /// The only method here with no result. It passes five arguments: self, tpid and cnt as
        /// unsigned numbers, then pkgs and fun through PushAny.
        /// </summary>
        public void SystemVoid(object self, uint tpid, uint cnt, object pkgs, object fun)
        {
            object pys_ = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                XLua.LuaDLL.Lua.xlua_pushuint(L, tpid);
                XLua.LuaDLL.Lua.xlua_pushuint(L, cnt);
                translator.PushAny(L, pkgs);
                translator.PushAny(L, fun);
                // nresults 0 makes lua_pcall discard whatever the function returns. After success
                // the top is errorFunReference, and the settop below removes just the handler.
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 5, 0, errorFunReference);
                if (__gen_error != 0)
                {
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                // Runs only on success. On failure the error path above is taken instead, and the
                // lock is still released by the finally block.
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
            }
            finally
            {
                System.Threading.Monitor.Exit(pys_);
            }
        }
        
        /// <summary>
        /// Passes self and the int type, and returns the result as a float.
        /// </summary>
        public float SystemSingle(object self, int type)
        {
            object pys_ = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, type);
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errorFunReference);
                if (__gen_error != 0)
                {
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                // lua_tonumber yields a double, and the cast to float rounds it. For example, 0.1
                // comes back as about 0.100000001, and integers above 16777216 may lose their low
                // digits.
                float __gen_ret = ((float)(XLua.LuaDLL.Lua.lua_tonumber(L, (errorFunReference + 1))));
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(pys_);
            }
        }
        
        /// <summary>
        /// One-argument call returning the Lua result converted to curr_feed_back.
        /// </summary>
        public curr_feed_back curr_feed_back(object self)
        {
            object pys_ = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errorFunReference);
                if (__gen_error != 0)
                {
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                // The explicit cast throws InvalidCastException if GetObject returns another type.
                curr_feed_back __gen_ret = ((curr_feed_back)(translator.GetObject(L, (errorFunReference + 1), typeof(curr_feed_back))));
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(pys_);
            }
        }
        
        /// <summary>
        /// Only self is passed. The result is fetched from the translator as
        /// List&lt;msg_app_act&gt;.
        /// </summary>
        public System.Collections.Generic.List<msg_app_act> SystemCollectionsGenericList_1msg_app_act(object self)
        {
            object pys_ = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errorFunReference);
                if (__gen_error != 0)
                {
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                // Read before lua_settop restores the caller's stack height.
                System.Collections.Generic.List<msg_app_act> __gen_ret = ((System.Collections.Generic.List<msg_app_act>)(translator.GetObject(L, (errorFunReference + 1), typeof(System.Collections.Generic.List<msg_app_act>))));
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(pys_);
            }
        }
        
        /// <summary>
        /// Same one-argument shape. Here the translator is asked for List&lt;msg_nob_break&gt;.
        /// </summary>
        public System.Collections.Generic.List<msg_nob_break> SystemCollectionsGenericList_1msg_nob_break(object self)
        {
            object pys_ = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errorFunReference);
                if (__gen_error != 0)
                {
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                // The cast throws InvalidCastException if what comes back is not a
                // List<msg_nob_break>.
                System.Collections.Generic.List<msg_nob_break> __gen_ret = ((System.Collections.Generic.List<msg_nob_break>)(translator.GetObject(L, (errorFunReference + 1), typeof(System.Collections.Generic.List<msg_nob_break>))));
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(pys_);
            }
        }
        
        /// <summary>
        /// Pushes self and arrs as objects, then racid as a uint. The result is returned as
        /// List&lt;msg_php_itm&gt;.
        /// </summary>
        public System.Collections.Generic.List<msg_php_itm> SystemCollectionsGenericList_1msg_php_itm(object self, object arrs, uint racid)
        {
            object pys_ = this.luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(pys_);
            try
            {
                IntPtr L = this.luaEnv.L;
                int errorFunReference = XLua.LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, arrs);
                XLua.LuaDLL.Lua.xlua_pushuint(L, racid);
                // Three pushes match nargs 3; the single result lands at errorFunReference + 1.
                int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 3, 1, errorFunReference);
                if (__gen_error != 0)
                {
                    this.luaEnv.ThrowExceptionFromError((errorFunReference - 1));
                }
                // Read the list before lua_settop discards the result slot and the error handler.
                System.Collections.Generic.List<msg_php_itm> __gen_ret = ((System.Collections.Generic.List<msg_php_itm>)(translator.GetObject(L, (errorFunReference + 1), typeof(System.Collections.Generic.List<msg_php_itm>))));
                XLua.LuaDLL.Lua.lua_settop(L, (errorFunReference - 1));
                return __gen_ret;
            }
            finally
            {
                // Releases luaEnvLock on every exit from this method, including when
                // ThrowExceptionFromError throws.
                System.Threading.Monitor.Exit(pys_);
            }
        }
    }
}

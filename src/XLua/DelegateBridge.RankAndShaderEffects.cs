/*
 * Each method runs the same Lua function held by luaReference on the shared Lua state and hands
 * its result back to C#. Each takes the environment's lock, pushes the error handler, then the
 * function, then the arguments in parameter order, and runs it with lua_pcall. On failure it
 * throws through the environment; on success it converts the single result, if there is one, and
 * resets the stack to its starting height. The methods differ only in argument count, how each
 * argument is pushed, and how the result is read, so the argument count given to pcall must always
 * match the number of pushes.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with self and an integer, and reads back one result as a list of
        /// cfg_general_step through the translator.
        /// </summary>
        public System.Collections.Generic.List<cfg_general_step> SystemCollectionsGenericList_1cfg_general_step(object self, int lvl)
        {
            // The Lua state is shared, so the whole push, call, read and pop sequence runs under
            // luaEnvLock; two threads interleaving pushes would corrupt each other's stack slots.
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                // errFunc is the stack slot of the pushed error handler, and every later index is
                // measured from it. For example, if the stack is empty and the handler lands at
                // slot 1, the function goes at slot 2 and the arguments at 3 and 4.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // The function must be pushed directly above the handler so that, after the call,
                // its result takes the function's slot at errFunc + 1.
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, lvl);

                // Two arguments and one result are requested. lua_pcall pops the function and both
                // arguments and leaves exactly one value, padded with nil if needed, at errFunc +
                // 1.
                int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                // A nonzero status means the Lua code raised an error. errFunc - 1, the stack
                // height before the handler was pushed, is passed along with the failure to the
                // environment's exception path.
                if (error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                // GetObject converts the Lua value to the requested type, and the cast gives it
                // the declared return type; a nil result comes back as null.
                System.Collections.Generic.List<cfg_general_step> result = (System.Collections.Generic.List<cfg_general_step>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<cfg_general_step>));
                // Setting the top to errFunc - 1 drops both the result and the error handler. In
                // the example above that is height 0, the height before the call began.
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Four arguments are pushed: self, two integers, then onfin through PushAny. The one
        /// result is read as an IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator SystemCollectionsIEnumerator(object self, int curstep, int tarstep, object onfin)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, curstep);
                LuaAPI.xlua_pushinteger(L, tarstep);
                translator.PushAny(L, onfin);

                // The argument count of 4 must match the four pushes after the function, or Lua
                // would take the wrong slot as the function.
                int error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                System.Collections.IEnumerator result = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Passes two Vector3 values and returns a Vector3 the Lua side computes.
        /// </summary>
        public UnityEngine.Vector3 UnityEngineVector3(object self, UnityEngine.Vector3 cur, UnityEngine.Vector3 pos)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // Vector3 arguments use the translator's dedicated Vector3 push, not PushAny.
                translator.PushUnityEngineVector3(L, cur);
                translator.PushUnityEngineVector3(L, pos);

                int error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                UnityEngine.Vector3 result;
                // The Vector3 result is filled in through the out parameter of translator.Get
                // rather than cast from GetObject.
                translator.Get(L, errFunc + 1, out result);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Pushes self, four unsigned values and two signed integers in parameter order, and
        /// expects no result.
        /// </summary>
        public void SystemVoid(object self, uint tp, uint auctp, uint ver, uint itmid, int yb_bid, int gld_bid)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // The uint parameters go through xlua_pushuint and the int parameters through
                // xlua_pushinteger.
                LuaAPI.xlua_pushuint(L, tp);
                LuaAPI.xlua_pushuint(L, auctp);
                LuaAPI.xlua_pushuint(L, ver);
                LuaAPI.xlua_pushuint(L, itmid);
                LuaAPI.xlua_pushinteger(L, yb_bid);
                LuaAPI.xlua_pushinteger(L, gld_bid);

                // With zero results requested, nothing is left above the handler after a
                // successful call.
                int error = LuaAPI.lua_pcall(L, 7, 0, errFunc);
                if (error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                // Only the error handler remains above errFunc - 1, so this pop restores the
                // starting height.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Passes self, a message object, two flags and two integers to Lua, and expects no result.
        /// </summary>
        public void SystemVoid(object self, object Msg, bool isOperateActive, bool isPvpRank, int carrlvl, int toogleID)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, Msg);
                // The bool parameters are pushed as Lua booleans.
                LuaAPI.lua_pushboolean(L, isOperateActive);
                LuaAPI.lua_pushboolean(L, isPvpRank);
                LuaAPI.xlua_pushinteger(L, carrlvl);
                LuaAPI.xlua_pushinteger(L, toogleID);

                int error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
                if (error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Eight values are pushed, self first, so pcall is told 8 arguments. Integer and object
        /// parameters alternate, and each is pushed with the matching call.
        /// </summary>
        public void SystemVoid(object self, int rankIndex, object name_, int camp_, object carr_, object text, int carrlvl_, int toogleID)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, rankIndex);
                translator.PushAny(L, name_);
                LuaAPI.xlua_pushinteger(L, camp_);
                translator.PushAny(L, carr_);
                translator.PushAny(L, text);
                LuaAPI.xlua_pushinteger(L, carrlvl_);
                LuaAPI.xlua_pushinteger(L, toogleID);

                // The 8 here counts self as well as the seven named parameters.
                int error = LuaAPI.lua_pcall(L, 8, 0, errFunc);
                if (error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Sends self, a uint and an object, and converts the single result to rank_reg_data.
        /// </summary>
        public rank_reg_data rank_reg_data(object self, uint type, object attrNames)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // The parameter named type is pushed as an unsigned value.
                LuaAPI.xlua_pushuint(L, type);
                translator.PushAny(L, attrNames);

                int error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                rank_reg_data result = (rank_reg_data)translator.GetObject(L, errFunc + 1, typeof(rank_reg_data));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Sends self, a data object and an integer index, and reads the result as msg_rank_info.
        /// </summary>
        public msg_rank_info msg_rank_info(object self, object objRankData, int iIndex)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, objRankData);
                LuaAPI.xlua_pushinteger(L, iIndex);

                // Three arguments here are self, objRankData and iIndex, in that order.
                int error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                msg_rank_info result = (msg_rank_info)translator.GetObject(L, errFunc + 1, typeof(msg_rank_info));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Sends self and two unsigned values, and converts the result to the s2c_get_rank_info_res
        /// request type.
        /// </summary>
        public NetSocket.Request.s2c_get_rank_info_res NetSocketRequests2c_get_rank_info_res(object self, uint rnk_tp, uint myidx)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, rnk_tp);
                LuaAPI.xlua_pushuint(L, myidx);

                int error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                NetSocket.Request.s2c_get_rank_info_res result = (NetSocket.Request.s2c_get_rank_info_res)translator.GetObject(L, errFunc + 1, typeof(NetSocket.Request.s2c_get_rank_info_res));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Returns a raw pointer rather than a managed object: self and two objects are passed, and
        /// the result is read as userdata.
        /// </summary>
        public System.IntPtr SystemIntPtr(object self, object text, object coding)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, text);
                translator.PushAny(L, coding);

                int error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                // lua_touserdata gives the address of a userdata or light userdata value; for any
                // other Lua value it yields a null pointer, which is IntPtr.Zero here.
                System.IntPtr result = LuaAPI.lua_touserdata(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// A two-argument form of the pointer-returning call above, with only self and text pushed.
        /// </summary>
        public System.IntPtr SystemIntPtr(object self, object text)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, text);

                int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                // As above, a result that is not userdata comes back as IntPtr.Zero.
                System.IntPtr result = LuaAPI.lua_touserdata(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Passes only self and reads the result as a Mesh.
        /// </summary>
        public UnityEngine.Mesh UnityEngineMesh(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);

                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                UnityEngine.Mesh result = (UnityEngine.Mesh)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Mesh));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Passes only self and converts the result to PlatformSdkConnector.
        /// </summary>
        public PlatformSdkConnector PlatformSdkConnector(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);

                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                PlatformSdkConnector result = (PlatformSdkConnector)translator.GetObject(L, errFunc + 1, typeof(PlatformSdkConnector));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Takes no parameters, so only the function sits above the handler when it is called.
        /// </summary>
        public UnityEngine.AndroidJavaObject UnityEngineAndroidJavaObject()
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);

                // A count of zero arguments, with the function alone at errFunc + 1, so the result
                // replaces it in that same slot.
                int error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                UnityEngine.AndroidJavaObject result = (UnityEngine.AndroidJavaObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.AndroidJavaObject));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Another parameterless call, with its one result converted to ShaderEfectManagerN.
        /// </summary>
        public ShaderEfectManagerN ShaderEfectManagerN()
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);

                int error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                ShaderEfectManagerN result = (ShaderEfectManagerN)translator.GetObject(L, errFunc + 1, typeof(ShaderEfectManagerN));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Unlike most methods here, no self is pushed; skin is the sole argument.
        /// </summary>
        public System.Collections.Generic.List<UnityEngine.Material> SystemCollectionsGenericList_1UnityEngineMaterial(object skin)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, skin);

                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                // The result is converted to a list of Material; nil yields null.
                System.Collections.Generic.List<UnityEngine.Material> result = (System.Collections.Generic.List<UnityEngine.Material>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<UnityEngine.Material>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Pushes a target object, a shader effect enum value and a callback-like object, and
        /// expects no result.
        /// </summary>
        public void SystemVoid(object target, eShaderEffectType type, object effectChangeOver)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, target);
                // The enum parameter goes through the translator's Push overload, not PushAny.
                translator.Push(L, type);
                translator.PushAny(L, effectChangeOver);

                int error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Reads the single result back as an eShaderEffectType value.
        /// </summary>
        public eShaderEffectType eShaderEffectType(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);

                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                eShaderEffectType result;
                // The generic Get<eShaderEffectType> converts the Lua value into the enum through
                // the out parameter.
                translator.Get<eShaderEffectType>(L, errFunc + 1, out result);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Sends self and an enum value, with no result expected.
        /// </summary>
        public void SystemVoid(object self, eShaderEffectType type)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.Push(L, type);

                int error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                // Removes the error handler so the stack ends at the height it had before this
                // call.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
    }
}

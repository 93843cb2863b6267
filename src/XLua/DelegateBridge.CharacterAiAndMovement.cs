/*
 * Exposes Lua functions as typed C# methods on DelegateBridge, with parameter and return types
 * drawn from character, AI, map and movement code. Every method runs the same sequence: take
 * luaEnv.luaEnvLock, push the error handler, push the Lua function held by luaReference, push the
 * C# arguments in declaration order, run lua_pcall, convert the one result if there is one, reset
 * the stack, and release the lock. The methods share one Lua state, its translator and that lock,
 * so each call holds the lock from the first push to the final settop. Overloads differ only by
 * parameter list, and each method name reflects its return type rather than what the Lua side
 * does.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;
using ObjectTranslator = XLua.ObjectTranslator;
namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with no arguments and returns its single result as a
        /// CharacterBuilder. The steps here are the template for every later method, which differ
        /// only in their pushes, argument count and result conversion.
        /// </summary>
        public CharacterBuilder CharacterBuilder()
        {
            // The lock is taken before any stack access because a Lua state cannot be driven from
            // two threads at once. Monitor locks are reentrant, so a Lua callback on the same
            // thread that reaches another bridge method does not deadlock.
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                // top is the slot holding the error handler, which is why it is also passed to
                // lua_pcall as the handler index. top - 1 is the height on entry, and top + 1 is
                // where the function and then its first result sit. For example, with 3 values
                // already on the stack, the handler is at 4, the function at 5, and the result
                // replaces the function at 5.
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                // Puts the Lua function stored under luaReference directly above the handler, at
                // top + 1.
                LuaDLL.Lua.lua_getref(L, luaReference);
                // Zero arguments and exactly one result. Lua pads a missing return with nil and
                // drops extra returns, so after a successful call slot top + 1 holds exactly one
                // value.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, top);
                // A nonzero status means the Lua function raised an error. The error path is given
                // top - 1, the stack height before the handler was pushed.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                // The value must be read before the stack is reset, because lua_settop below
                // discards it.
                CharacterBuilder __gen_ret = (CharacterBuilder)translator.GetObject(L, top + 1, typeof(CharacterBuilder));
                
                // Setting the height to top - 1 removes both the result and the handler, leaving
                // the stack as the caller found it. Without this the stack would grow by two slots
                // on every call.
                LuaDLL.Lua.lua_settop(L, top - 1);
                return __gen_ret;
            } finally {
                // Exit sits in finally, so an exception raised for a Lua error still releases the
                // lock for other threads.
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with self and two ints, and returns its result as an IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator SystemCollectionsIEnumerator(object self, int _carr, int _sex)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                // PushAny takes object and chooses how to push by the runtime type, so self is not
                // restricted to any one class.
                translator.PushAny(L, self);
                // Both ints use the integer push, so they reach Lua as integers rather than
                // floating numbers.
                LuaDLL.Lua.xlua_pushinteger(L, _carr);
                LuaDLL.Lua.xlua_pushinteger(L, _sex);
                
                // The count 3 must match the three pushes. A smaller count would make lua_pcall
                // treat a pushed argument as the function to call.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                // The result is read from top + 1, the same slot as in every other single-result
                // method here.
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, top + 1, typeof(System.Collections.IEnumerator));
                
                LuaDLL.Lua.lua_settop(L, top - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with self, go and a screen-space delta, and expects nothing back.
        /// </summary>
        public void SystemVoid(object self, object go, UnityEngine.Vector2 deltaPos)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, go);
                // Vector2 goes through its own push method rather than PushAny, which would box
                // the struct into an object first.
                translator.PushUnityEngineVector2(L, deltaPos);
                
                // nresults is 0, so after success nothing remains above the handler, and settop
                // only has to remove the handler.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                LuaDLL.Lua.lua_settop(L, top - 1);
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// One-argument call that returns the Lua result cast to CharBuildSceneBinds.
        /// </summary>
        public CharBuildSceneBinds CharBuildSceneBinds(object self)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                // One argument (self) and one result; the result lands at top + 1 where self's
                // function was.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                CharBuildSceneBinds __gen_ret = (CharBuildSceneBinds)translator.GetObject(L, top + 1, typeof(CharBuildSceneBinds));
                
                LuaDLL.Lua.lua_settop(L, top - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// Passes self and a Vector3 and discards any return value.
        /// </summary>
        public void SystemVoid(object self, UnityEngine.Vector3 value)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // The dedicated Vector3 push keeps the struct typed instead of routing it through
                // PushAny as an object.
                translator.PushUnityEngineVector3(L, value);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                LuaDLL.Lua.lua_settop(L, top - 1);
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// Returns a Quaternion produced by the Lua function for self.
        /// </summary>
        public UnityEngine.Quaternion UnityEngineQuaternion(object self)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                // Quaternion is a struct, so the value is filled through translator.Get's out
                // parameter instead of a GetObject cast. That keeps a null result from being
                // unboxed into a value type.
                UnityEngine.Quaternion __gen_ret;
                translator.Get(L, top + 1, out __gen_ret);
                
                LuaDLL.Lua.lua_settop(L, top - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with self, a transform and a float tolerance, and returns its
        /// truth value.
        /// </summary>
        public bool SystemBoolean(object self, object transform, float accuracy)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, transform);
                // accuracy is a float pushed with lua_pushnumber, so Lua receives a floating
                // number. For example, 0.05 arrives as a fraction rather than an integer.
                LuaDLL.Lua.lua_pushnumber(L, accuracy);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                // lua_toboolean follows Lua truthiness: only nil and false give false. A Lua
                // function that returns 0 or an empty string therefore yields true here.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, top + 1);
                
                LuaDLL.Lua.lua_settop(L, top - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// Passes self, a position, a short direction and a speed vector as four arguments, with no
        /// result.
        /// </summary>
        public void SystemVoid(object self, UnityEngine.Vector3 pos, short dir, UnityEngine.Vector3 speed)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushUnityEngineVector3(L, pos);
                // dir is a short widened implicitly to int for the integer push, so a value such
                // as -1 arrives as -1.
                LuaDLL.Lua.xlua_pushinteger(L, dir);
                // Lua sees pos second and speed fourth. Both are Vector3, so swapping them on
                // either side would compile and silently exchange the values.
                translator.PushUnityEngineVector3(L, speed);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                LuaDLL.Lua.lua_settop(L, top - 1);
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// Takes no self; the transform object is the Lua function's only argument, and the result
        /// is cast to NetworkTransform.
        /// </summary>
        public NetworkTransform NetworkTransform(object transform)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, transform);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                NetworkTransform __gen_ret = (NetworkTransform)translator.GetObject(L, top + 1, typeof(NetworkTransform));
                
                LuaDLL.Lua.lua_settop(L, top - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// Like NetworkTransform, this has no self parameter: par is pushed alone and the result is
        /// cast to AIActDoMission.
        /// </summary>
        public AIActDoMission AIActDoMission(object par)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, par);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                AIActDoMission __gen_ret = (AIActDoMission)translator.GetObject(L, top + 1, typeof(AIActDoMission));
                
                LuaDLL.Lua.lua_settop(L, top - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// Passes self, a position object, an unsigned range and a flag as four arguments, with
        /// nothing returned.
        /// </summary>
        public void SystemVoid(object self, object pos, uint range, bool gridPos)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, pos);
                // range is uint and uses the unsigned push, unlike the signed ints elsewhere,
                // which use xlua_pushinteger.
                LuaDLL.Lua.xlua_pushuint(L, range);
                // gridPos becomes a Lua boolean, so the Lua side tests it directly rather than
                // comparing it with a number.
                LuaDLL.Lua.lua_pushboolean(L, gridPos);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                LuaDLL.Lua.lua_settop(L, top - 1);
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// Passes self and an ObjectType enum value, with no result.
        /// </summary>
        public void SystemVoid(object self, ObjectType type)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // translator.Push is given the enum with its static type, so the value is pushed
                // as ObjectType rather than through PushAny's runtime type check.
                translator.Push(L, type);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                LuaDLL.Lua.lua_settop(L, top - 1);
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// One-argument call whose Lua result is cast to BaseAI.
        /// </summary>
        public BaseAI BaseAI(object self)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                BaseAI __gen_ret = (BaseAI)translator.GetObject(L, top + 1, typeof(BaseAI));
                
                LuaDLL.Lua.lua_settop(L, top - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// Passes self, an unsigned type id, a signed count and a position, with no result.
        /// </summary>
        public void SystemVoid(object self, uint typeid, int num, UnityEngine.Vector3 pos)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // typeid and num use different pushes (unsigned versus signed), matching their C#
                // types. Swapping the two push calls would change how negative or large values are
                // carried.
                LuaDLL.Lua.xlua_pushuint(L, typeid);
                LuaDLL.Lua.xlua_pushinteger(L, num);
                translator.PushUnityEngineVector3(L, pos);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                LuaDLL.Lua.lua_settop(L, top - 1);
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// Six-argument call returning a uint: self, an unsigned id, a position object, an unsigned
        /// range and two flags.
        /// </summary>
        public uint SystemUInt32(object self, uint monid, object pos, uint rang, bool needFilterCollect, bool isRandom)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushuint(L, monid);
                translator.PushAny(L, pos);
                LuaDLL.Lua.xlua_pushuint(L, rang);
                LuaDLL.Lua.lua_pushboolean(L, needFilterCollect);
                LuaDLL.Lua.lua_pushboolean(L, isRandom);
                
                // Six arguments, matching the pushes at self, monid, pos, rang, needFilterCollect
                // and isRandom, in that order.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                // The single result is read with the unsigned conversion to match the uint return
                // type.
                uint __gen_ret = LuaDLL.Lua.xlua_touint(L, top + 1);
                
                LuaDLL.Lua.lua_settop(L, top - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// Passes self and a signed distance, and returns the Lua result cast to dropItem.
        /// </summary>
        public dropItem dropItem(object self, int distance)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, distance);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                dropItem __gen_ret = (dropItem)translator.GetObject(L, top + 1, typeof(dropItem));
                
                LuaDLL.Lua.lua_settop(L, top - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// Passes self, three unsigned values and an act object, and returns a truth value.
        /// </summary>
        public bool SystemBoolean(object self, uint tx, uint ty, uint maxStep, object act)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushuint(L, tx);
                LuaDLL.Lua.xlua_pushuint(L, ty);
                // maxStep follows tx and ty, so the Lua function receives them as its second to
                // fourth arguments, with act fifth.
                LuaDLL.Lua.xlua_pushuint(L, maxStep);
                translator.PushAny(L, act);
                
                // Five arguments and one result; the boolean is read from top + 1 before the stack
                // is reset.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, top + 1);
                
                LuaDLL.Lua.lua_settop(L, top - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// Passes self, start and end as three objects, and returns the result cast to Point.
        /// </summary>
        public Point Point(object self, object start, object end)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, start);
                translator.PushAny(L, end);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                Point __gen_ret = (Point)translator.GetObject(L, top + 1, typeof(Point));
                
                LuaDLL.Lua.lua_settop(L, top - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// Static-style call with no self: three unsigned values, a flag and a data object, with no
        /// result.
        /// </summary>
        public void SystemVoid(uint mid, uint tx, uint ty, bool ask, object data)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.xlua_pushuint(L, mid);
                LuaDLL.Lua.xlua_pushuint(L, tx);
                LuaDLL.Lua.xlua_pushuint(L, ty);
                LuaDLL.Lua.lua_pushboolean(L, ask);
                translator.PushAny(L, data);
                
                // Five arguments; mid is first on the Lua side because nothing is pushed before
                // it.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                LuaDLL.Lua.lua_settop(L, top - 1);
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// Passes goal first, then three unsigned values, with no result.
        /// </summary>
        public void SystemVoid(object goal, uint trans_x, uint trans_y, uint misid)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, goal);
                LuaDLL.Lua.xlua_pushuint(L, trans_x);
                LuaDLL.Lua.xlua_pushuint(L, trans_y);
                // misid is last here. In the six-argument overload below, misid is pushed first
                // and goal second, so the two overloads place the same values at different Lua
                // positions.
                LuaDLL.Lua.xlua_pushuint(L, misid);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                LuaDLL.Lua.lua_settop(L, top - 1);
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// Six arguments with no result: misid, goal, two unsigned coordinates, a flag and a data
        /// object.
        /// </summary>
        public void SystemVoid(uint misid, object goal, uint tx, uint ty, bool ask, object data)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.xlua_pushuint(L, misid);
                translator.PushAny(L, goal);
                LuaDLL.Lua.xlua_pushuint(L, tx);
                LuaDLL.Lua.xlua_pushuint(L, ty);
                LuaDLL.Lua.lua_pushboolean(L, ask);
                translator.PushAny(L, data);
                
                // The count 6 matches the pushes from misid through data.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                LuaDLL.Lua.lua_settop(L, top - 1);
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// Passes an info object, a flag and a data object as three arguments, with no result.
        /// </summary>
        public void SystemVoid(object info, bool ask, object data)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, info);
                LuaDLL.Lua.lua_pushboolean(L, ask);
                translator.PushAny(L, data);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                LuaDLL.Lua.lua_settop(L, top - 1);
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// Builds a DelayActPerformInfo from an id, a time, a DelayActionType and a data object.
        /// </summary>
        public DelayActPerformInfo DelayActPerformInfo(uint iid, float time, DelayActionType type, object data)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.xlua_pushuint(L, iid);
                // time is a float pushed as a Lua number, so fractional delays such as 0.25 keep
                // their fraction.
                LuaDLL.Lua.lua_pushnumber(L, time);
                // The DelayActionType enum is pushed with its static type, as ObjectType is in the
                // earlier overload.
                translator.Push(L, type);
                translator.PushAny(L, data);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                DelayActPerformInfo __gen_ret = (DelayActPerformInfo)translator.GetObject(L, top + 1, typeof(DelayActPerformInfo));
                
                LuaDLL.Lua.lua_settop(L, top - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// Widest call here: six scalars, the criatk object and a flag make eight arguments,
        /// returning a msg_hpchange.
        /// </summary>
        public msg_hpchange msg_hpchange(int dpadd, int hpadd, bool die, uint frm_iid, uint sid, uint hited, object criatk, bool dobdmg)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                // dpadd and hpadd are signed ints, so negative changes such as -120 pass through
                // the integer push intact.
                LuaDLL.Lua.xlua_pushinteger(L, dpadd);
                LuaDLL.Lua.xlua_pushinteger(L, hpadd);
                LuaDLL.Lua.lua_pushboolean(L, die);
                LuaDLL.Lua.xlua_pushuint(L, frm_iid);
                LuaDLL.Lua.xlua_pushuint(L, sid);
                LuaDLL.Lua.xlua_pushuint(L, hited);
                translator.PushAny(L, criatk);
                LuaDLL.Lua.lua_pushboolean(L, dobdmg);
                
                // Eight arguments: dpadd, hpadd, die, frm_iid, sid, hited, criatk, dobdmg. Adding
                // or removing a push requires changing this count.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 8, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                msg_hpchange __gen_ret = (msg_hpchange)translator.GetObject(L, top + 1, typeof(msg_hpchange));
                
                LuaDLL.Lua.lua_settop(L, top - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// Passes self and three objects, and returns the Lua result cast to a GameObject.
        /// </summary>
        public UnityEngine.GameObject UnityEngineGameObject(object self, object partname, object childname, object parent)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, partname);
                translator.PushAny(L, childname);
                translator.PushAny(L, parent);
                
                // Four arguments, ordered self, partname, childname, parent.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, top + 1, typeof(UnityEngine.GameObject));
                
                LuaDLL.Lua.lua_settop(L, top - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// Passes self, bindName and infos, and returns the Lua result cast to a Transform.
        /// </summary>
        public UnityEngine.Transform UnityEngineTransform(object self, object bindName, object infos)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, bindName);
                translator.PushAny(L, infos);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                UnityEngine.Transform __gen_ret = (UnityEngine.Transform)translator.GetObject(L, top + 1, typeof(UnityEngine.Transform));
                
                LuaDLL.Lua.lua_settop(L, top - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// Returns a List&lt;MapNode&gt; produced by the Lua function for self.
        /// </summary>
        public System.Collections.Generic.List<MapNode> SystemCollectionsGenericList_1MapNode(object self)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                // The full generic type is passed to GetObject so the translator knows the target
                // type is List<MapNode>.
                System.Collections.Generic.List<MapNode> __gen_ret = (System.Collections.Generic.List<MapNode>)translator.GetObject(L, top + 1, typeof(System.Collections.Generic.List<MapNode>));
                
                LuaDLL.Lua.lua_settop(L, top - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// Overload of SystemBoolean that takes signed x and y plus an unsigned maxStep. It differs
        /// from the five-argument version, which takes unsigned coordinates and an act object.
        /// </summary>
        public bool SystemBoolean(object self, int x, int y, uint maxStep)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // x and y use the signed push, so negative coordinates such as -3 reach Lua
                // unchanged.
                LuaDLL.Lua.xlua_pushinteger(L, x);
                LuaDLL.Lua.xlua_pushinteger(L, y);
                LuaDLL.Lua.xlua_pushuint(L, maxStep);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                // The result follows Lua truthiness, as in the other SystemBoolean overloads.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, top + 1);
                
                LuaDLL.Lua.lua_settop(L, top - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// Passes self, a target position, two flags and an act object as five arguments, with no
        /// result.
        /// </summary>
        public void SystemVoid(object self, UnityEngine.Vector3 targetPos, bool isAutoFind, object act, bool isRocker)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushUnityEngineVector3(L, targetPos);
                LuaDLL.Lua.lua_pushboolean(L, isAutoFind);
                translator.PushAny(L, act);
                // isRocker is pushed last, after act, so it is the fifth argument the Lua function
                // receives.
                LuaDLL.Lua.lua_pushboolean(L, isRocker);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                LuaDLL.Lua.lua_settop(L, top - 1);
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
        /// <summary>
        /// Passes self, a path object, two signed ints and a flag, with no result.
        /// </summary>
        public void SystemVoid(object self, object path, int latencyTm_s, int endFace, bool isFullPath)
        {
            var _L = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(_L);
            try {
                var L = luaEnv.L;
                var top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, path);
                LuaDLL.Lua.xlua_pushinteger(L, latencyTm_s);
                LuaDLL.Lua.xlua_pushinteger(L, endFace);
                LuaDLL.Lua.lua_pushboolean(L, isFullPath);
                
                // Five arguments: self, path, latencyTm_s, endFace and isFullPath, in that order.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                // Only the handler is left above the entry height here, because nresults is 0.
                LuaDLL.Lua.lua_settop(L, top - 1);
            } finally {
                System.Threading.Monitor.Exit(_L);
            }
        }
        
    }
}

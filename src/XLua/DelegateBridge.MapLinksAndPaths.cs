/*
 * Each method in this part of DelegateBridge calls one Lua function, held by luaReference, from
 * C#. It passes its own arguments in order and, where it returns a value, converts the Lua result
 * back to the declared C# type. Every method follows one sequence under the environment lock: push
 * the error handler kept in errorFuncRef, push the function, push the arguments, run lua_pcall,
 * raise a C# exception on a Lua error, read the result slot just above the handler, then reset the
 * stack top to where it stood before the handler was pushed. The methods share the Lua state, the
 * translator and the two references, and differ only in argument pushers, argument and result
 * counts, and the result reader. Overloads with the same name differ in parameter list, so the C#
 * argument types decide which pushers run.
 */
namespace XLua
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    
    
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls the Lua function with self as its only argument and returns the single result as
        /// ObjectCacheManager. Stack trace when the stack holds 4 slots before the call: the
        /// handler lands at 5 (errFunc), the function at 6 and self at 7. After lua_pcall the one
        /// result sits at 6, which is errFunc + 1, and lua_settop(L, 4) drops both the handler and
        /// the result.
        /// </summary>
        public ObjectCacheManager ObjectCacheManager(object self)
        {
            // Every call into the shared Lua state is serialized on luaEnvLock, because a Lua
            // state cannot be driven from two threads at once; the lock is held until the stack
            // has been reset.
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                // The returned value is the stack index of the pushed error handler, which
                // lua_pcall later receives as its message-handler index.
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                // The function must be pushed after the handler and before its arguments, because
                // lua_pcall takes the function from the slot just below its nargs arguments.
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                // self is typed object, so PushAny chooses the Lua representation from its runtime
                // type.
                translator.PushAny(L, self);
                // With nresults 1, Lua adjusts the call to exactly one value: a Lua function that
                // returns nothing leaves nil in the result slot, and extra return values are
                // dropped.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if ((__gen_error != 0))
                {
                    // A nonzero status means the call failed; errFunc - 1 is the stack top from
                    // before the handler was pushed, and it is handed to ThrowExceptionFromError.
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                // The result is read at errFunc + 1, the slot where the function was pushed, and
                // it must be read before the stack reset below, which pops that slot.
                ObjectCacheManager __gen_ret = ((ObjectCacheManager)(translator.GetObject(L, (errFunc + 1), typeof(ObjectCacheManager))));
                // Resetting to errFunc - 1 pops the handler and the result together, so the stack
                // has the same height after the call as before it; without this, each call would
                // leave two slots behind.
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same one-argument sequence as the method above, with the result converted to
        /// AssetBundles.AssetBundleManagerNew by the translator.
        /// </summary>
        public AssetBundles.AssetBundleManagerNew AssetBundlesAssetBundleManagerNew(object self)
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                AssetBundles.AssetBundleManagerNew __gen_ret = ((AssetBundles.AssetBundleManagerNew)(translator.GetObject(L, (errFunc + 1), typeof(AssetBundles.AssetBundleManagerNew))));
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-argument call whose result is converted to UnityEngine.Texture2D. The explicit cast
        /// throws InvalidCastException if the translator hands back an object of another class.
        /// </summary>
        public UnityEngine.Texture2D UnityEngineTexture2D(object self)
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                UnityEngine.Texture2D __gen_ret = ((UnityEngine.Texture2D)(translator.GetObject(L, (errFunc + 1), typeof(UnityEngine.Texture2D))));
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self, start and end and returns one number. start and end go in as Lua numbers;
        /// the result comes back as a double and is narrowed to float, so a Lua result of 0.1
        /// returns the float nearest 0.1, not the exact double.
        /// </summary>
        public float SystemSingle(object self, float start, float end)
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                // Arguments are pushed in declaration order, which becomes the Lua parameter
                // order: self, then start, then end.
                LuaDLL.Lua.lua_pushnumber(L, start);
                LuaDLL.Lua.lua_pushnumber(L, end);
                // nargs is 3 here to match the three pushes after the function; a different count
                // would make lua_pcall treat the wrong slot as the function.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                // lua_tonumber yields 0 when the result is neither a number nor a numeric string,
                // so a nil return reads as 0f rather than raising an error.
                float __gen_ret = ((float)(LuaDLL.Lua.lua_tonumber(L, (errFunc + 1))));
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Six-argument call with no result. It passes self, the three floats, and then the two
        /// objects do0 and enddo, in that order.
        /// </summary>
        public void SystemVoid(object self, float start, float end, float time, object do0, object enddo)
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.lua_pushnumber(L, start);
                LuaDLL.Lua.lua_pushnumber(L, end);
                LuaDLL.Lua.lua_pushnumber(L, time);
                // do0 and enddo are typed object, so PushAny picks their Lua form from whatever
                // runtime value the caller passes.
                translator.PushAny(L, do0);
                translator.PushAny(L, enddo);
                // nresults 0 discards any values the Lua function returns, so only the status is
                // checked.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                // No result is read here, but this pop is still needed to remove the error handler
                // that stays at errFunc.
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments and returns its one result as
        /// LoadConfigManager.
        /// </summary>
        public LoadConfigManager LoadConfigManager()
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                // With nargs 0, only the function sits above the handler, at errFunc + 1, and its
                // result replaces it in the same slot.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                LoadConfigManager __gen_ret = ((LoadConfigManager)(translator.GetObject(L, (errFunc + 1), typeof(LoadConfigManager))));
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No-argument call returning HotfixManager, with the same stack shape as
        /// LoadConfigManager().
        /// </summary>
        public HotfixManager HotfixManager()
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                HotfixManager __gen_ret = ((HotfixManager)(translator.GetObject(L, (errFunc + 1), typeof(HotfixManager))));
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-argument call returning MapNode. MapNode(object, int) below shares the name, and C#
        /// binds here only when a single argument is given.
        /// </summary>
        public MapNode MapNode(object self)
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                MapNode __gen_ret = ((MapNode)(translator.GetObject(L, (errFunc + 1), typeof(MapNode))));
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No-argument call returning MapManager.
        /// </summary>
        public MapManager MapManager()
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                MapManager __gen_ret = ((MapManager)(translator.GetObject(L, (errFunc + 1), typeof(MapManager))));
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument call returning MapNode, with self followed by count.
        /// </summary>
        public MapNode MapNode(object self, int count)
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                // count uses the integer pusher, not lua_pushnumber, unlike the float parameters
                // of other methods here.
                LuaDLL.Lua.xlua_pushinteger(L, count);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                // The result slot stays at errFunc + 1 whatever the argument count, because
                // lua_pcall removes the function and all its arguments before placing the result.
                MapNode __gen_ret = ((MapNode)(translator.GetObject(L, (errFunc + 1), typeof(MapNode))));
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and path_ary, both as objects, and returns a List&lt;MapNode&gt;. path_ary
        /// goes through PushAny, so its Lua form follows the translator's handling of its runtime
        /// type.
        /// </summary>
        public System.Collections.Generic.List<MapNode> SystemCollectionsGenericList_1MapNode(object self, object path_ary)
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, path_ary);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                // translator.GetObject is asked for List<MapNode> directly, and the cast then
                // fixes the static type.
                System.Collections.Generic.List<MapNode> __gen_ret = ((System.Collections.Generic.List<MapNode>)(translator.GetObject(L, (errFunc + 1), typeof(System.Collections.Generic.List<MapNode>))));
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three-argument call taking self, p1 and p2 and returning List&lt;Point&gt;. The
        /// one-argument method of the same name further down is chosen only when self alone is
        /// passed.
        /// </summary>
        public System.Collections.Generic.List<Point> SystemCollectionsGenericList_1Point(object self, object p1, object p2)
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                System.Collections.Generic.List<Point> __gen_ret = ((System.Collections.Generic.List<Point>)(translator.GetObject(L, (errFunc + 1), typeof(System.Collections.Generic.List<Point>))));
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-argument call returning ushort.
        /// </summary>
        public ushort SystemUInt16(object self)
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                // xlua_tointeger returns an int, and the cast to ushort keeps its low 16 bits in
                // the default unchecked context: a Lua result of 70000 returns 4464, and -1
                // returns 65535.
                ushort __gen_ret = ((ushort)(LuaDLL.Lua.xlua_tointeger(L, (errFunc + 1))));
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three-argument call returning Point, with gridX and gridY pushed as integers.
        /// Point(self, 3, 4) binds here, while Point(self, 3f, 4f) binds to the float overload
        /// further down, which pushes with lua_pushnumber.
        /// </summary>
        public Point Point(object self, int gridX, int gridY)
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, gridX);
                LuaDLL.Lua.xlua_pushinteger(L, gridY);
                // nargs 3 counts self, gridX and gridY.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                Point __gen_ret = ((Point)(translator.GetObject(L, (errFunc + 1), typeof(Point))));
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four-argument call returning List&lt;MapNode&gt;. It shares its name with the two- and
        /// five-argument overloads; here start, end and cachePath follow self as objects.
        /// </summary>
        public System.Collections.Generic.List<MapNode> SystemCollectionsGenericList_1MapNode(object self, object start, object end, object cachePath)
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, start);
                translator.PushAny(L, end);
                translator.PushAny(L, cachePath);
                // nargs 4 counts self, start, end and cachePath.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                System.Collections.Generic.List<MapNode> __gen_ret = ((System.Collections.Generic.List<MapNode>)(translator.GetObject(L, (errFunc + 1), typeof(System.Collections.Generic.List<MapNode>))));
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Five-argument overload in which crossPointObj comes between end and cachePath, so
        /// cachePath arrives as the fifth Lua parameter instead of the fourth.
        /// </summary>
        public System.Collections.Generic.List<MapNode> SystemCollectionsGenericList_1MapNode(object self, object start, object end, object crossPointObj, object cachePath)
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, start);
                translator.PushAny(L, end);
                translator.PushAny(L, crossPointObj);
                translator.PushAny(L, cachePath);
                // Five values are pushed after the function, so nargs is 5.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 1, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                System.Collections.Generic.List<MapNode> __gen_ret = ((System.Collections.Generic.List<MapNode>)(translator.GetObject(L, (errFunc + 1), typeof(System.Collections.Generic.List<MapNode>))));
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four-argument call returning bool, passing self, x and y as integers, and the turn flag.
        /// </summary>
        public bool SystemBoolean(object self, int x, int y, bool turn)
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, x);
                LuaDLL.Lua.xlua_pushinteger(L, y);
                // turn is passed as a Lua boolean, not as a number.
                LuaDLL.Lua.lua_pushboolean(L, turn);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                // lua_toboolean follows Lua truthiness, where only nil and false count as false. A
                // Lua result of 0 returns true, and a function that returns nothing yields nil and
                // so returns false.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, (errFunc + 1));
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Float overload of Point: x and y go in as Lua numbers through lua_pushnumber, and the
        /// result is converted to Point as in the integer overload.
        /// </summary>
        public Point Point(object self, float x, float y)
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.lua_pushnumber(L, x);
                LuaDLL.Lua.lua_pushnumber(L, y);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                Point __gen_ret = ((Point)(translator.GetObject(L, (errFunc + 1), typeof(Point))));
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Five-argument call returning int, passing self followed by fx, fy, tx and ty, all as
        /// integers in that order.
        /// </summary>
        public int SystemInt32(object self, int fx, int fy, int tx, int ty)
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, fx);
                LuaDLL.Lua.xlua_pushinteger(L, fy);
                LuaDLL.Lua.xlua_pushinteger(L, tx);
                LuaDLL.Lua.xlua_pushinteger(L, ty);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 1, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                // The result is read with xlua_tointeger and returned as it is, with no narrowing
                // cast, unlike SystemUInt16.
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, (errFunc + 1));
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three-argument call returning LinkInfo, with grid_x and grid_y pushed as integers after
        /// self.
        /// </summary>
        public LinkInfo LinkInfo(object self, int grid_x, int grid_y)
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, grid_x);
                LuaDLL.Lua.xlua_pushinteger(L, grid_y);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                // Read before the stack reset, as in every method here.
                LinkInfo __gen_ret = ((LinkInfo)(translator.GetObject(L, (errFunc + 1), typeof(LinkInfo))));
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-argument call returning List&lt;LinkInfo&gt;.
        /// </summary>
        public System.Collections.Generic.List<LinkInfo> SystemCollectionsGenericList_1LinkInfo(object self)
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                System.Collections.Generic.List<LinkInfo> __gen_ret = ((System.Collections.Generic.List<LinkInfo>)(translator.GetObject(L, (errFunc + 1), typeof(System.Collections.Generic.List<LinkInfo>))));
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument call returning Map_npcInfo, with npcid pushed as an integer after self.
        /// </summary>
        public Map_npcInfo Map_npcInfo(object self, int npcid)
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, npcid);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                Map_npcInfo __gen_ret = ((Map_npcInfo)(translator.GetObject(L, (errFunc + 1), typeof(Map_npcInfo))));
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Five-argument overload of Point that passes self and grid as objects, then nr, range and
        /// maxCount as integers. With five parameters it never competes with the three-parameter
        /// Point overloads.
        /// </summary>
        public Point Point(object self, object grid, int nr, int range, int maxCount)
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, grid);
                LuaDLL.Lua.xlua_pushinteger(L, nr);
                LuaDLL.Lua.xlua_pushinteger(L, range);
                LuaDLL.Lua.xlua_pushinteger(L, maxCount);
                // nargs 5 counts self, grid, nr, range and maxCount.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 1, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                Point __gen_ret = ((Point)(translator.GetObject(L, (errFunc + 1), typeof(Point))));
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-argument call returning List&lt;Map_npcInfo&gt;.
        /// </summary>
        public System.Collections.Generic.List<Map_npcInfo> SystemCollectionsGenericList_1Map_npcInfo(object self)
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                System.Collections.Generic.List<Map_npcInfo> __gen_ret = ((System.Collections.Generic.List<Map_npcInfo>)(translator.GetObject(L, (errFunc + 1), typeof(System.Collections.Generic.List<Map_npcInfo>))));
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-argument call returning List&lt;UnityEngine.Vector2&gt;, converted by
        /// translator.GetObject into that list type.
        /// </summary>
        public System.Collections.Generic.List<UnityEngine.Vector2> SystemCollectionsGenericList_1UnityEngineVector2(object self)
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                System.Collections.Generic.List<UnityEngine.Vector2> __gen_ret = ((System.Collections.Generic.List<UnityEngine.Vector2>)(translator.GetObject(L, (errFunc + 1), typeof(System.Collections.Generic.List<UnityEngine.Vector2>))));
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-argument overload returning List&lt;Point&gt;. The three-argument overload above
        /// shares the name.
        /// </summary>
        public System.Collections.Generic.List<Point> SystemCollectionsGenericList_1Point(object self)
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                System.Collections.Generic.List<Point> __gen_ret = ((System.Collections.Generic.List<Point>)(translator.GetObject(L, (errFunc + 1), typeof(System.Collections.Generic.List<Point>))));
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four-argument call returning an IEnumerator. It passes self, then newMapID and iid as
        /// unsigned integers, then onFin as an object.
        /// </summary>
        public System.Collections.IEnumerator SystemCollectionsIEnumerator(object self, uint newMapID, uint iid, object onFin)
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, self);
                // xlua_pushuint takes the uint directly, so an id above int.MaxValue does not pass
                // through a signed int parameter.
                LuaDLL.Lua.xlua_pushuint(L, newMapID);
                LuaDLL.Lua.xlua_pushuint(L, iid);
                translator.PushAny(L, onFin);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                // The enumerator is returned as the translator produces it; this method only
                // obtains it and never advances it.
                System.Collections.IEnumerator __gen_ret = ((System.Collections.IEnumerator)(translator.GetObject(L, (errFunc + 1), typeof(System.Collections.IEnumerator))));
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three-argument call with no result. It passes eventType and genericArgment as objects,
        /// followed by mode.
        /// </summary>
        public void SystemVoid(object eventType, object genericArgment, MessengerMode mode)
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, eventType);
                translator.PushAny(L, genericArgment);
                // mode goes through translator.Push rather than PushAny, unlike the two object
                // arguments before it.
                translator.Push(L, mode);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
            }
        }
        
        /// <summary>
        /// Two-argument form without genericArgment. With nargs 2, the Lua function receives mode
        /// as its second parameter, not its third.
        /// </summary>
        public void SystemVoid(object eventType, MessengerMode mode)
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                translator.PushAny(L, eventType);
                translator.Push(L, mode);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                // With nresults 0, this reset only removes the error handler.
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
            }
        }
        
        /// <summary>
        /// No-argument call returning MsgManager.
        /// </summary>
        public MsgManager MsgManager()
        {
            lock (this.luaEnv.luaEnvLock)
            {
                IntPtr L = this.luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, this.luaReference);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if ((__gen_error != 0))
                {
                    this.luaEnv.ThrowExceptionFromError((errFunc - 1));
                }
                // As in the other no-argument calls, the result replaces the function at errFunc +
                // 1 and is read before the stack reset.
                MsgManager __gen_ret = ((MsgManager)(translator.GetObject(L, (errFunc + 1), typeof(MsgManager))));
                LuaDLL.Lua.lua_settop(L, (errFunc - 1));
                return __gen_ret;
            }
        }
    }
}

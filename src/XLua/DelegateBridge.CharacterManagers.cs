/*
 * Lets C# code call the Lua function held by luaReference through typed overloads of
 * DelegateBridge, one for each parameter list and return type. Each method takes the environment
 * lock and pushes the error handler, then the function, then its arguments in declaration order,
 * using a pusher chosen by each argument's C# type. It then runs lua_pcall with the matching
 * argument count. A Lua error becomes a C# exception. On success, the single result, if the
 * signature has one, is read from the slot just above the handler and converted to the return
 * type. Every method ends by truncating the stack to its height before the call, so the shared Lua
 * state is left as it was found.
 */
namespace XLua
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using UnityEngine;
    using System.Collections;
    using RealStatePtr = System.IntPtr;
    
    using System.Collections.Generic;
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls the Lua function with an object, an int, a bool, another int and a second object,
        /// and converts its one result to IEnumerator. Example of the stack: if it starts empty,
        /// the handler lands at 1, the function at 2 and the five arguments at 3 through 7. After
        /// lua_pcall, the function and arguments are replaced by one result at 2.
        /// </summary>
        public System.Collections.IEnumerator SystemCollectionsIEnumerator(object self, int clothid, bool isNgui, int oldClothid, object doneact)
        {
            // The lock covers the whole push, call and pop sequence because all these methods
            // share one Lua stack. Another thread pushing between these steps would shift every
            // index computed from errFunc.
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                // load_error_func pushes the handler and returns its stack index. Every later
                // index here is relative to it, and lua_pcall receives it so that failures are
                // routed through the handler.
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // Pushes the target function right after the handler, so it sits at errFunc + 1,
                // which is the value lua_pcall calls once the arguments above it are counted off.
                LuaDLL.Lua.lua_getref(L, luaReference);
                // Object parameters go through PushAny, which picks the Lua representation from
                // the runtime value. The int and bool parameters use the direct integer and
                // boolean pushers.
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, clothid);
                LuaDLL.Lua.lua_pushboolean(L, isNgui);
                LuaDLL.Lua.xlua_pushinteger(L, oldClothid);
                translator.PushAny(L, doneact);
                // Five arguments and one requested result. Lua pads a missing return with nil and
                // drops extra ones, so on success exactly one value sits at errFunc + 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 1, errFunc);
                // On failure, errFunc - 1 is handed over. That is the stack height before this
                // method pushed anything, so the error path knows where to reset the stack.
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                // GetObject converts the result slot toward IEnumerator. The explicit cast then
                // requires the converted value to be an IEnumerator or null; any other object
                // makes it throw InvalidCastException.
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                // The result must be read before this truncation, because it drops both the
                // handler and the result slot; errFunc - 1 is the height before the handler was
                // pushed.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void overload with six arguments: object, int, bool, object, bool, object. A result
        /// count of 0 means lua_pcall leaves nothing above the handler, so on success only the
        /// handler remains for the final lua_settop to remove.
        /// </summary>
        public void SystemVoid(object self, int modelId, bool isNgui, object action, bool byLight, object doneact)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, modelId);
                LuaDLL.Lua.lua_pushboolean(L, isNgui);
                translator.PushAny(L, action);
                LuaDLL.Lua.lua_pushboolean(L, byLight);
                translator.PushAny(L, doneact);
                // Six matches the six pushes after the function. A smaller count would make
                // lua_pcall treat one of the arguments as the function to call.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Eight-argument IEnumerator overload. Compared with the five-argument one, it adds
        /// parent, action, byLight and bindPoint, and it reads its one result from errFunc + 1 in
        /// the same way.
        /// </summary>
        public System.Collections.IEnumerator SystemCollectionsIEnumerator(object self, int modelId, object parent, bool isNgui, object action, bool byLight, object bindPoint, object doneact)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, modelId);
                translator.PushAny(L, parent);
                LuaDLL.Lua.lua_pushboolean(L, isNgui);
                translator.PushAny(L, action);
                LuaDLL.Lua.lua_pushboolean(L, byLight);
                translator.PushAny(L, bindPoint);
                translator.PushAny(L, doneact);
                // Eight arguments: self, modelId, parent, isNgui, action, byLight, bindPoint and
                // doneact, in exactly the order they were pushed.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 8, 1, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void overload whose last two arguments are Vector3 values. These go through
        /// PushUnityEngineVector3 rather than PushAny, the translator's dedicated path for that
        /// struct.
        /// </summary>
        public void SystemVoid(object self, object partname, object goname, bool isDestroy, object targetParent, UnityEngine.Vector3 targetPos, UnityEngine.Vector3 angle)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, partname);
                translator.PushAny(L, goname);
                LuaDLL.Lua.lua_pushboolean(L, isDestroy);
                translator.PushAny(L, targetParent);
                translator.PushUnityEngineVector3(L, targetPos);
                // angle is pushed after targetPos, so counting self as the first parameter, the
                // Lua function receives targetPos at position 6 and angle at position 7.
                translator.PushUnityEngineVector3(L, angle);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 7, 0, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments and returns its result as DropItemManager. With
        /// nothing pushed after the function, the function sits at errFunc + 1 before the call, and
        /// the result replaces it there afterwards.
        /// </summary>
        public DropItemManager DropItemManager()
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                // Zero arguments and one result, so the function at errFunc + 1 is the value
                // called.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                DropItemManager __gen_ret = (DropItemManager)translator.GetObject(L, errFunc + 1, typeof(DropItemManager));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// IEnumerator overload taking four objects, a Vector3 and one more object. The Vector3 is
        /// the fifth pushed argument, after objname, and parent is pushed last.
        /// </summary>
        public System.Collections.IEnumerator SystemCollectionsIEnumerator(object self, object item, object path, object objname, UnityEngine.Vector3 pos, object parent)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, item);
                translator.PushAny(L, path);
                translator.PushAny(L, objname);
                translator.PushUnityEngineVector3(L, pos);
                translator.PushAny(L, parent);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 1, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// An argument-free call shaped like the DropItemManager one, converting its single result
        /// to MonsterManager.
        /// </summary>
        public MonsterManager MonsterManager()
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                MonsterManager __gen_ret = (MonsterManager)translator.GetObject(L, errFunc + 1, typeof(MonsterManager));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and a uint and converts the result to BaseController. The uint goes through
        /// xlua_pushuint, the unsigned counterpart of the xlua_pushinteger used for int parameters.
        /// </summary>
        public BaseController BaseController(object self, uint mid)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushuint(L, mid);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                BaseController __gen_ret = (BaseController)translator.GetObject(L, errFunc + 1, typeof(BaseController));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same shape as the BaseController call but with an int id. The result is read with
        /// translator.Get into an out variable of type SpecialNameColorType, so the typed getter
        /// for that type does the conversion instead of GetObject plus a cast.
        /// </summary>
        public SpecialNameColorType SpecialNameColorType(object self, int mid)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, mid);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                // Get fills the out variable from errFunc + 1 before lua_settop discards that
                // slot.
                SpecialNameColorType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Argument-free call that converts its single result to NpcManager.
        /// </summary>
        public NpcManager NpcManager()
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                NpcManager __gen_ret = (NpcManager)translator.GetObject(L, errFunc + 1, typeof(NpcManager));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a bool through lua_toboolean, which follows Lua truthiness:
        /// nil and false give false, and any other value, including 0, gives true. A Lua function
        /// that returns nothing therefore yields false, because the one requested result is padded
        /// with nil.
        /// </summary>
        public bool SystemBoolean(object self, UnityEngine.Vector3 npcPos)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushUnityEngineVector3(L, npcPos);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                // No type conversion or cast is involved here, so this read cannot throw.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and a uint through the unsigned pusher and converts the result to
        /// NPCController.
        /// </summary>
        public NPCController NPCController(object self, uint npicid)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushuint(L, npicid);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                NPCController __gen_ret = (NPCController)translator.GetObject(L, errFunc + 1, typeof(NPCController));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Argument-free call that converts its single result to PlayerManager.
        /// </summary>
        public PlayerManager PlayerManager()
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                PlayerManager __gen_ret = (PlayerManager)translator.GetObject(L, errFunc + 1, typeof(PlayerManager));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void overload taking self, two uints and a bool, four arguments in all, with no result
        /// requested.
        /// </summary>
        public void SystemVoid(object self, uint iid, uint npcid, bool ishug)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushuint(L, iid);
                LuaDLL.Lua.xlua_pushuint(L, npcid);
                LuaDLL.Lua.lua_pushboolean(L, ishug);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Four-argument void overload taking a uint, a bool, then name through PushAny. It has the
        /// same count as the previous overload but different parameter types, which is what C#
        /// overload resolution uses to pick between them.
        /// </summary>
        public void SystemVoid(object self, uint iid, bool onlyNameMode, object name)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushuint(L, iid);
                LuaDLL.Lua.lua_pushboolean(L, onlyNameMode);
                translator.PushAny(L, name);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Void overload that passes bc as an object through PushAny, and level and camp as uints
        /// through the unsigned pusher.
        /// </summary>
        public void SystemVoid(object self, object bc, uint level, uint camp)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, bc);
                LuaDLL.Lua.xlua_pushuint(L, level);
                LuaDLL.Lua.xlua_pushuint(L, camp);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The three-argument IEnumerator overload, the shortest of that group; kind is an int
        /// pushed after name.
        /// </summary>
        public System.Collections.IEnumerator SystemCollectionsIEnumerator(object self, object name, int kind)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, name);
                LuaDLL.Lua.xlua_pushinteger(L, kind);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and a uint cid, and converts the result to BaseAttrInfo with the same
        /// GetObject-then-cast pattern as the other object-returning methods.
        /// </summary>
        public BaseAttrInfo BaseAttrInfo(object self, uint cid)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushuint(L, cid);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                BaseAttrInfo __gen_ret = (BaseAttrInfo)translator.GetObject(L, errFunc + 1, typeof(BaseAttrInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void overload that pushes two ints with xlua_pushinteger and then cross with PushAny.
        /// </summary>
        public void SystemVoid(object self, int type, int iid, object cross)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, type);
                LuaDLL.Lua.xlua_pushinteger(L, iid);
                translator.PushAny(L, cross);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Five-argument void overload mixing two uints, a bool and an int. _noblevel uses the
        /// signed pusher while iid and modelID use the unsigned one, so each value reaches Lua
        /// through the pusher that matches its declared type.
        /// </summary>
        public void SystemVoid(object self, uint iid, uint modelID, bool isAdd, int _noblevel)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushuint(L, iid);
                LuaDLL.Lua.xlua_pushuint(L, modelID);
                LuaDLL.Lua.lua_pushboolean(L, isAdd);
                LuaDLL.Lua.xlua_pushinteger(L, _noblevel);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Four-argument void overload taking uint, bool, uint. It has the same count as the other
        /// four-argument overloads but is told apart from them by its parameter types.
        /// </summary>
        public void SystemVoid(object self, uint iid, bool isUp, uint avatarid)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushuint(L, iid);
                LuaDLL.Lua.lua_pushboolean(L, isUp);
                LuaDLL.Lua.xlua_pushuint(L, avatarid);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// msg goes through PushAny, type through the unsigned pusher and skillpos through the
        /// signed one. Four arguments are passed and no result is requested.
        /// </summary>
        public void SystemVoid(object self, object msg, uint type, int skillpos)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, msg);
                LuaDLL.Lua.xlua_pushuint(L, type);
                LuaDLL.Lua.xlua_pushinteger(L, skillpos);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes self and a uint and returns the result as List&lt;skillsInfo&gt;. The cast
        /// requires the converted value to be such a list or null.
        /// </summary>
        public System.Collections.Generic.List<skillsInfo> SystemCollectionsGenericList_1skillsInfo(object self, uint type)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushuint(L, type);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                // The conversion from the Lua value to the list type is done by the translator;
                // this line only requests the type and casts.
                System.Collections.Generic.List<skillsInfo> __gen_ret = (System.Collections.Generic.List<skillsInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<skillsInfo>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes target through PushAny and converts the single result to List&lt;uint&gt;, using
        /// the same GetObject-then-cast pattern.
        /// </summary>
        public System.Collections.Generic.List<uint> SystemCollectionsGenericList_1SystemUInt32(object self, object target)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, target);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                System.Collections.Generic.List<uint> __gen_ret = (System.Collections.Generic.List<uint>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<uint>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Argument-free call that converts its single result to RemotePlayerManager.
        /// </summary>
        public RemotePlayerManager RemotePlayerManager()
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                RemotePlayerManager __gen_ret = (RemotePlayerManager)translator.GetObject(L, errFunc + 1, typeof(RemotePlayerManager));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and a uint iid and converts the result to RemotePlayerInfo.
        /// </summary>
        public RemotePlayerInfo RemotePlayerInfo(object self, uint iid)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushuint(L, iid);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                RemotePlayerInfo __gen_ret = (RemotePlayerInfo)translator.GetObject(L, errFunc + 1, typeof(RemotePlayerInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and a uint cid and converts the result to RemotePlayerEnter.
        /// </summary>
        public RemotePlayerEnter RemotePlayerEnter(object self, uint cid)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushuint(L, cid);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                RemotePlayerEnter __gen_ret = (RemotePlayerEnter)translator.GetObject(L, errFunc + 1, typeof(RemotePlayerEnter));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Five-argument void overload: a uint, an int, then two bools in the order bslvl, needdb.
        /// </summary>
        public void SystemVoid(object self, uint cid, int tp, bool bslvl, bool needdb)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushuint(L, cid);
                LuaDLL.Lua.xlua_pushinteger(L, tp);
                LuaDLL.Lua.lua_pushboolean(L, bslvl);
                LuaDLL.Lua.lua_pushboolean(L, needdb);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Six-argument variant of the previous overload with act inserted after cid. Because act
        /// is the second pushed argument, tp, bslvl and needdb each arrive one position later on
        /// the Lua side.
        /// </summary>
        public void SystemVoid(object self, uint cid, object act, int tp, bool bslvl, bool needdb)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushuint(L, cid);
                translator.PushAny(L, act);
                LuaDLL.Lua.xlua_pushinteger(L, tp);
                LuaDLL.Lua.lua_pushboolean(L, bslvl);
                LuaDLL.Lua.lua_pushboolean(L, needdb);
                // Six arguments: self, cid, act, tp, bslvl, needdb.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes self and an int index and converts the result to SkillBtnContainer. As in every
        /// method here, the result is taken from errFunc + 1 before lua_settop removes it.
        /// </summary>
        public SkillBtnContainer SkillBtnContainer(object self, int index)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.L;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaDLL.Lua.xlua_pushinteger(L, index);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) { luaEnv.ThrowExceptionFromError(errFunc - 1); }
                SkillBtnContainer __gen_ret = (SkillBtnContainer)translator.GetObject(L, errFunc + 1, typeof(SkillBtnContainer));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
    }
}

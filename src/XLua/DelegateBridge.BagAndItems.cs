/*
 * Each method calls the Lua function referenced by luaReference with typed C# arguments and
 * converts its single result, if it has one, back to a C# type, so that a Lua function can stand
 * behind a strongly typed signature. Every method runs the same sequence while holding
 * luaEnv.luaEnvLock: push the error handler, push the function, push the arguments in declaration
 * order, call lua_pcall, throw on a nonzero status, read the result from the slot just above the
 * handler, then lua_settop back to the height before the handler. Each method is named after its
 * return type, so methods that return the same type are overloads told apart only by their
 * parameter lists. Primitive arguments use dedicated LuaDLL pushes, enums and Unity structs use
 * typed translator pushes, and every parameter declared as object goes through PushAny.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace XLua
{
public partial class DelegateBridge : DelegateBridgeBase
{
    /// <summary>
    /// Widens five floats to Lua numbers, calls the function with all five, and narrows the single
    /// numeric result back to float.
    /// </summary>
    public float SystemSingle(float value, float from1, float to1, float from2, float to2)
    {
        // Holding this lock for the whole call serializes every call into luaEnv. Every index
        // below is computed from errFunc, so a push from another thread in between would shift all
        // of them.
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            // The index returned here is the handler's stack slot, which is passed to lua_pcall
            // below. For example, if three values are already on the stack, the handler lands at
            // 4, so errFunc is 4 and errFunc - 1 is 3, the height before the call.
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            // The function is pushed directly above the handler, so it sits at errFunc + 1 and its
            // arguments follow it. After lua_pcall, the first result takes that same slot.
            LuaDLL.Lua.lua_getref(L, luaReference);
            // The float is widened to a double on the way in, so 0.1f reaches Lua as about
            // 0.100000001490116, not exactly 0.1.
            LuaDLL.Lua.lua_pushnumber(L, value);
            LuaDLL.Lua.lua_pushnumber(L, from1);
            LuaDLL.Lua.lua_pushnumber(L, to1);
            LuaDLL.Lua.lua_pushnumber(L, from2);
            LuaDLL.Lua.lua_pushnumber(L, to2);
            
            // The 5 must equal the number of values pushed after the function, and a new parameter
            // needs a matching bump. Asking for 1 result makes Lua pad a missing return with nil
            // and drop any extra ones.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 1, errFunc);
            // On failure, the pre-call height errFunc - 1 is handed to ThrowExceptionFromError.
            // The throw happens before lua_settop, so that line is not reached on this path.
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            // By standard Lua rules, lua_tonumber yields 0 for nil or a non-numeric value, so a
            // function that returns nothing gives 0f here. The double is then rounded to the
            // nearest float.
            float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
            // With the earlier example of three values below, this returns the stack to height 3,
            // which pops both the result and the handler.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
    }
    
    /// <summary>
    /// Passes the receiver as the only Lua argument and reads the single result as an
    /// ETCBase.RectAnchor enum.
    /// </summary>
    public ETCBase.RectAnchor ETCBaseRectAnchor(object self)
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			// PushAny chooses how to represent the value from its runtime type, which is why every
			// object-typed parameter uses it.
			translator.PushAny(L, self);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            // The typed Get overload with an out parameter converts the Lua value at the result
            // slot into the enum.
            ETCBase.RectAnchor __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
    }
    
    /// <summary>
    /// The setter-shaped counterpart of the method above: two arguments in and nothing back. It is
    /// told apart from the other SystemVoid overloads only by the RectAnchor parameter type.
    /// </summary>
    public void SystemVoid(object self, ETCBase.RectAnchor value)
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			// The generic typed Push keeps the enum's static type, unlike PushAny, which takes
			// object.
			translator.Push(L, value);
            
            // With 0 results requested, nothing is left above the handler after a successful call,
            // so the lua_settop below only removes the handler.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
    }
    
    /// <summary>
    /// Sends the receiver and a Vector2, and expects a GameObject back.
    /// </summary>
    public UnityEngine.GameObject UnityEngineGameObject(object self, UnityEngine.Vector2 position)
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            // The struct goes through a dedicated Vector2 push. Passing it to PushAny would box
            // it, because PushAny's parameter is object.
            translator.PushUnityEngineVector2(L, position);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            // GetObject converts the result slot to the requested type, and the cast then gives it
            // the static return type.
            UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
    }
    
    /// <summary>
    /// Round-trips a 64-bit integer through Lua using the int64-specific push and read.
    /// </summary>
    public long SystemInt64(long tick)
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            LuaDLL.Lua.lua_getref(L, luaReference);
            // lua_pushnumber would pass the value through a double, which cannot hold every long.
            // For example, 9007199254740993 (2^53 + 1) would become 9007199254740992. The int64
            // push and the lua_toint64 read below avoid that double step.
            LuaDLL.Lua.lua_pushint64(L,tick);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            long __gen_ret = LuaDLL.Lua.lua_toint64(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
    }
    
    /// <summary>
    /// Has the same shape as the RectAnchor setter, but takes a PositionType. C# overload
    /// resolution picks between the two by the enum's type.
    /// </summary>
    public void SystemVoid(object self, PositionType value)
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			translator.Push(L, value);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
    }
    
    /// <summary>
    /// The getter for PositionType: one argument, with the enum read back through the typed Get.
    /// </summary>
    public PositionType PositionType(object self)
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            PositionType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
    }
    
    /// <summary>
    /// Unlike most methods here, no receiver is pushed. The enum is the only argument, and a
    /// BagItem is returned.
    /// </summary>
    public BagItem BagItem(BagItemType itType)
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			// The enum argument uses the typed Push rather than PushAny, just as the enum setters
			// do.
			translator.Push(L, itType);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            BagItem __gen_ret = (BagItem)translator.GetObject(L, errFunc + 1, typeof(BagItem));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
    }
    
    /// <summary>
    /// Passes only the receiver and reads the result as a BagItemType enum.
    /// </summary>
    public BagItemType BagItemType(object self)
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            BagItemType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
    }
    
    /// <summary>
    /// Pushes three arguments: the receiver, an unsigned value and a signed value.
    /// </summary>
    public void SystemVoid(object self, UInt32 typeId, Int32 Num)
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			// The unsigned push keeps values above Int32.MaxValue positive. For example,
			// 3000000000 arrives as 3000000000, not as a negative number.
			LuaDLL.Lua.xlua_pushuint(L, typeId);
			LuaDLL.Lua.xlua_pushinteger(L, Num);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
    }
    
    /// <summary>
    /// Shares its return type with the BagItemType overload above. This one pushes a receiver and
    /// an unsigned id, so the call sends two arguments, not one.
    /// </summary>
    public BagItem BagItem(object self, UInt32 id)
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            LuaDLL.Lua.xlua_pushuint(L, id);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            BagItem __gen_ret = (BagItem)translator.GetObject(L, errFunc + 1, typeof(BagItem));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
    }
    
    /// <summary>
    /// Four arguments are pushed: the receiver, two unsigned values and one signed value. The 4 in
    /// lua_pcall counts all of them.
    /// </summary>
    public void SystemVoid(object self, UInt32 id, UInt32 cnt, Int32 flag)
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			LuaDLL.Lua.xlua_pushuint(L, id);
			LuaDLL.Lua.xlua_pushuint(L, cnt);
			LuaDLL.Lua.xlua_pushinteger(L, flag);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
    }
    
    /// <summary>
    /// Reads the result as a closed generic Dictionary&lt;UInt32, BagItem&gt;. The type passed to
    /// GetObject must match the cast on the same line.
    /// </summary>
    public System.Collections.Generic.Dictionary<UInt32, BagItem> SystemCollectionsGenericDictionary_2SystemUInt32BagItem(object self)
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            System.Collections.Generic.Dictionary<UInt32, BagItem> __gen_ret = (System.Collections.Generic.Dictionary<UInt32,BagItem>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<UInt32,BagItem>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
    }
    
    /// <summary>
    /// Has the same shape as the dictionary call above, with EquipmentItem as the value type. Both
    /// the typeof argument and the cast name that type.
    /// </summary>
    public System.Collections.Generic.Dictionary<UInt32, EquipmentItem> SystemCollectionsGenericDictionary_2SystemUInt32EquipmentItem(object self)
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            System.Collections.Generic.Dictionary<UInt32, EquipmentItem> __gen_ret = (System.Collections.Generic.Dictionary<UInt32,EquipmentItem>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<UInt32,EquipmentItem>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
    }
    
    /// <summary>
    /// Pushes the receiver plus one unsigned argument, and reads a List&lt;BagItem&gt; back through
    /// GetObject.
    /// </summary>
    public System.Collections.Generic.List<BagItem> SystemCollectionsGenericList_1BagItem(object self, UInt32 tpid)
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            LuaDLL.Lua.xlua_pushuint(L, tpid);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            System.Collections.Generic.List<BagItem> __gen_ret = (System.Collections.Generic.List<BagItem>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<BagItem>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
    }
    
    /// <summary>
    /// Mixes signedness on purpose: tpid goes out through the signed push and cnt through the
    /// unsigned push. A boolean follows, and 4 arguments are counted in total.
    /// </summary>
    public Int32 SystemInt32(object self, Int32 tpid, UInt32 cnt, Boolean flag)
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			LuaDLL.Lua.xlua_pushinteger(L, tpid);
			LuaDLL.Lua.xlua_pushuint(L, cnt);
            LuaDLL.Lua.lua_pushboolean(L, flag);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            // The result is read with xlua_tointeger into an int, in contrast to the 64-bit read
            // used in SystemInt64.
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
    }
    
    /// <summary>
    /// Pushes six arguments in total: the receiver, four unsigned values, then one signed value.
    /// That total is the 6 passed to lua_pcall.
    /// </summary>
    public void SystemVoid(object self, UInt32 npcid, UInt32 tpid, UInt32 cnt, UInt32 mktp, Int32 gift_cid)
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			LuaDLL.Lua.xlua_pushuint(L, npcid);
			LuaDLL.Lua.xlua_pushuint(L, tpid);
			LuaDLL.Lua.xlua_pushuint(L, cnt);
			LuaDLL.Lua.xlua_pushuint(L, mktp);
			LuaDLL.Lua.xlua_pushinteger(L, gift_cid);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
    }
    
    /// <summary>
    /// Passes only the receiver and reads a NetSocket.Request.s2c_get_dbmkt_itm_res back through
    /// GetObject.
    /// </summary>
    public NetSocket.Request.s2c_get_dbmkt_itm_res NetSocketRequests2c_get_dbmkt_itm_res(object self)
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            NetSocket.Request.s2c_get_dbmkt_itm_res __gen_ret = (NetSocket.Request.s2c_get_dbmkt_itm_res)translator.GetObject(L, errFunc + 1, typeof(NetSocket.Request.s2c_get_dbmkt_itm_res));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
    }
    
    /// <summary>
    /// The boolean is pushed before the unsigned id, and Lua receives them in that order after the
    /// receiver.
    /// </summary>
    public void SystemVoid(object self, Boolean add, UInt32 id)
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            LuaDLL.Lua.lua_pushboolean(L, add);
			LuaDLL.Lua.xlua_pushuint(L, id);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
    }
    
    /// <summary>
    /// Pushes four object-typed values through PushAny and reduces the single result to a bool.
    /// </summary>
    public Boolean SystemBoolean(object self, object equip, object detail_info, object conf)
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			translator.PushAny(L, equip);
			translator.PushAny(L, detail_info);
			translator.PushAny(L, conf);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            // Standard Lua truthiness applies: only nil and false give false, so a returned 0 or
            // empty string gives true. A function that returns nothing is padded with nil and
            // gives false.
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
    }
    
    /// <summary>
    /// Takes exactly the same four arguments as SystemBoolean, but reads the result as an EquipInfo
    /// object, not a flag.
    /// </summary>
    public EquipInfo EquipInfo(object self, object equip, object detail_info, object conf)
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			translator.PushAny(L, equip);
			translator.PushAny(L, detail_info);
			translator.PushAny(L, conf);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            EquipInfo __gen_ret = (EquipInfo)translator.GetObject(L, errFunc + 1, typeof(EquipInfo));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
    }
    
    /// <summary>
    /// The signed item id is followed by the BagItemType enum, sent through the typed Push.
    /// </summary>
    public void SystemVoid(object self, Int32 itemId, BagItemType bitype)
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			LuaDLL.Lua.xlua_pushinteger(L, itemId);
			translator.Push(L, bitype);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
    }
    
    /// <summary>
    /// Extends the previous overload with two more object-typed arguments pushed through PushAny.
    /// The argument count grows from 3 to 5.
    /// </summary>
    public void SystemVoid(object self, Int32 itemId, BagItemType bitype, object obj, object OnClickBgAct)
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			LuaDLL.Lua.xlua_pushinteger(L, itemId);
			translator.Push(L, bitype);
			translator.PushAny(L, obj);
			translator.PushAny(L, OnClickBgAct);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
    }
    
    /// <summary>
    /// Two booleans follow the receiver, pushed in declaration order.
    /// </summary>
    public void SystemVoid(object self, Boolean islock, Boolean craps)
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, self);
            LuaDLL.Lua.lua_pushboolean(L, islock);
            LuaDLL.Lua.lua_pushboolean(L, craps);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
    }
    
    /// <summary>
    /// Pushes no arguments. The function alone sits above the handler, so lua_pcall is told 0
    /// arguments and 1 result.
    /// </summary>
    public GuiBagItemTools GuiBagItemTools()
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            GuiBagItemTools __gen_ret = (GuiBagItemTools)translator.GetObject(L, errFunc + 1, typeof(GuiBagItemTools));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
    }
    
    /// <summary>
    /// Sends the receiver plus one object-typed argument and reads a single GuiBagItem back.
    /// </summary>
    public GuiBagItem GuiBagItem(object self, object tf)
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			translator.PushAny(L, tf);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            GuiBagItem __gen_ret = (GuiBagItem)translator.GetObject(L, errFunc + 1, typeof(GuiBagItem));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
    }
    
    /// <summary>
    /// The smallest of four array-returning overloads that share this name. It takes a column count
    /// and a width and returns a GuiBagItem[] through GetObject.
    /// </summary>
    public GuiBagItem[] GuiBagItem__(object self, object tf, int column, float width)
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			translator.PushAny(L, tf);
			LuaDLL.Lua.xlua_pushinteger(L, column);
			// As elsewhere, the float width is widened to a double, so a width of 1.1f arrives in
			// Lua as about 1.10000002384.
			LuaDLL.Lua.lua_pushnumber(L, width);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            GuiBagItem[] __gen_ret = (GuiBagItem[])translator.GetObject(L, errFunc + 1, typeof(GuiBagItem[]));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
    }
    
    /// <summary>
    /// The widest overload: the receiver, tf, column and width, then both enums, then the Vector3
    /// offset, for 7 arguments in all.
    /// </summary>
    public GuiBagItem[] GuiBagItem__(object self, object tf, int column, float width, BagItemDiret direct, BagItemStartingPoint pivot, UnityEngine.Vector3 vec3Offset)
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			translator.PushAny(L, tf);
			LuaDLL.Lua.xlua_pushinteger(L, column);
			LuaDLL.Lua.lua_pushnumber(L, width);
			translator.Push(L, direct);
			translator.Push(L, pivot);
            // The Vector3 is pushed last, through its dedicated typed push, so it arrives as the
            // seventh Lua argument.
            translator.PushUnityEngineVector3(L, vec3Offset);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 7, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            GuiBagItem[] __gen_ret = (GuiBagItem[])translator.GetObject(L, errFunc + 1, typeof(GuiBagItem[]));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
    }
    
    /// <summary>
    /// The same as the 7-argument overload without the Vector3 offset, so 6 arguments are sent.
    /// </summary>
    public GuiBagItem[] GuiBagItem__(object self, object tf, int column, float width, BagItemDiret direct, BagItemStartingPoint pivot)
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			translator.PushAny(L, tf);
			LuaDLL.Lua.xlua_pushinteger(L, column);
			LuaDLL.Lua.lua_pushnumber(L, width);
			translator.Push(L, direct);
			translator.Push(L, pivot);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            GuiBagItem[] __gen_ret = (GuiBagItem[])translator.GetObject(L, errFunc + 1, typeof(GuiBagItem[]));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
    }
    
    /// <summary>
    /// Also sends 6 arguments, like the overload above. C# tells them apart by the types of the
    /// last two parameters: int and float here, two enums there. Lua receives a row count and a
    /// height in those positions.
    /// </summary>
    public GuiBagItem[] GuiBagItem__(object self, object tf, int column, float width, int row, float height)
    {
        lock (luaEnv.luaEnvLock)
        {
            IntPtr L = luaEnv.L;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			translator.PushAny(L, tf);
			LuaDLL.Lua.xlua_pushinteger(L, column);
			LuaDLL.Lua.lua_pushnumber(L, width);
			// The row count uses the signed integer push and the height below uses the number
			// push, matching column and width earlier in the list.
			LuaDLL.Lua.xlua_pushinteger(L, row);
			LuaDLL.Lua.lua_pushnumber(L, height);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            GuiBagItem[] __gen_ret = (GuiBagItem[])translator.GetObject(L, errFunc + 1, typeof(GuiBagItem[]));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
    }
    
    
}
}

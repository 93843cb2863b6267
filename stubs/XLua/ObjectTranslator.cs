// Stand-in for xLua's ObjectTranslator and ObjectTranslatorPool: moves values between C# and one
// Lua state. A C# object goes to Lua as a userdata that holds its slot in this translator; its
// members are reached by the generated wrapper of its type (Utils) or else by reflection. Every C#
// function goes to Lua behind a small Lua function that raises the error luaL_error left.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class ObjectTranslatorPool
    {
        public static readonly ObjectTranslatorPool Instance = new ObjectTranslatorPool();

        readonly Dictionary<IntPtr, ObjectTranslator> translators = new Dictionary<IntPtr, ObjectTranslator>();

        internal void Add(IntPtr L, ObjectTranslator translator)
        {
            lock (translators)
                translators[L] = translator;
        }

        internal void Remove(IntPtr L)
        {
            lock (translators)
                translators.Remove(L);
        }

        /// <summary>The translator of the state that L is, or of which L is a coroutine.</summary>
        public ObjectTranslator Find(IntPtr L)
        {
            lock (translators)
            {
                ObjectTranslator translator;
                if (translators.TryGetValue(L, out translator))
                    return translator;
                KeraLua.Lua main = KeraLua.Lua.FromIntPtr(L)?.MainThread;
                return main != null && translators.TryGetValue(main.Handle, out translator) ? translator : null;
            }
        }
    }

    public partial class ObjectTranslator
    {
        // Lua side of the translator: wrap puts a C# function behind the check for luaL_error's
        // marker; index/newindex join a wrapper's method, getter and setter tables.
        const string Helpers = @"
local marker = ...
local rawequal, error, select, tostring, traceback = rawequal, error, select, tostring, debug.traceback
local function check(...)
    if rawequal((...), marker) then error(select(2, ...), 2) end
    return ...
end
local helpers = {}
function helpers.wrap(f)
    return function(...) return check(f(...)) end
end
function helpers.index(methods, getters, fallback)
    return function(obj, key)
        local m = methods[key]
        if m ~= nil then return m end
        local g = getters[key]
        if g ~= nil then return g(obj) end
        return fallback(obj, key)
    end
end
function helpers.newindex(setters, fallback)
    return function(obj, key, value)
        local s = setters[key]
        if s ~= nil then return s(obj, value) end
        return fallback(obj, key, value)
    end
end
function helpers.errorfunc(e)
    return traceback(tostring(e), 2)
end
return helpers
";
        /// <summary>Key (a light userdata) under which a table of CS.* holds its namespace.</summary>
        static readonly IntPtr NamespaceKey = Marshal.AllocHGlobal(1);
        const string CSMark = "__xlua_cs";
        const BindingFlags AnyAccess = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        readonly LuaEnv luaEnv;
        readonly List<object> objects = new List<object>();
        readonly Stack<int> freeSlots = new Stack<int>();
        readonly Dictionary<object, int> slotOfObject = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        readonly Dictionary<Delegate, int> functionRefs = new Dictionary<Delegate, int>();
        readonly List<KeraLua.LuaFunction> natives = new List<KeraLua.LuaFunction>();
        readonly Dictionary<Type, int> typeMetas = new Dictionary<Type, int>();
        readonly Dictionary<Type, int> classTables = new Dictionary<Type, int>();
        readonly Dictionary<Type, Action<IntPtr>> delayWraps = new Dictionary<Type, Action<IntPtr>>();
        readonly Dictionary<(Type, string, bool), object> members = new Dictionary<(Type, string, bool), object>();
        readonly Dictionary<(Type, string, bool), int> methodRefs = new Dictionary<(Type, string, bool), int>();
        readonly int helpersRef, cacheRef, objMetaRef, clsMetaRef, nsMetaRef;

        public ObjectTranslator(LuaEnv luaenv, IntPtr L)
        {
            luaEnv = luaenv;
            KeraLua.Lua s = LuaAPI.State(L);
            s.LoadString(Helpers, "xlua");
            s.PushLightUserData(LuaAPI.ErrorMarker);
            Call(L, 1);
            helpersRef = s.Ref(KeraLua.LuaRegistry.Index);

            // slot -> userdata, weak, so that an object pushed again finds its userdata while Lua
            // still holds it
            s.NewTable();
            s.NewTable();
            LuaAPI.lua_pushstring(L, "__mode");
            LuaAPI.lua_pushstring(L, "v");
            s.RawSet(-3);
            s.SetMetaTable(-2);
            cacheRef = s.Ref(KeraLua.LuaRegistry.Index);

            s.NewTable();
            SetField(L, "__index", ObjIndex);
            SetField(L, "__newindex", ObjNewIndex);
            SetCommonMeta(L);
            objMetaRef = s.Ref(KeraLua.LuaRegistry.Index);

            s.NewTable();
            SetField(L, "__index", ClsIndex);
            SetField(L, "__newindex", ClsNewIndex);
            SetField(L, "__call", ClsCall);
            clsMetaRef = s.Ref(KeraLua.LuaRegistry.Index);

            s.NewTable();
            SetField(L, "__index", NsIndex);
            nsMetaRef = s.Ref(KeraLua.LuaRegistry.Index);
        }

        // ---- the Lua side of C# functions

        /// <summary>Calls the function under nargs arguments on the stack; leaves one result.</summary>
        static void Call(IntPtr L, int nargs)
        {
            if (LuaAPI.lua_pcall(L, nargs, 1, 0) != 0)
                throw new LuaException(LuaAPI.lua_tostring(L, -1));
        }

        internal int HelperRef(IntPtr L, string name)
        {
            PushHelper(L, name);
            return LuaAPI.State(L).Ref(KeraLua.LuaRegistry.Index);
        }

        void PushHelper(IntPtr L, string name)
        {
            KeraLua.Lua s = LuaAPI.State(L);
            LuaAPI.lua_getref(L, helpersRef);
            LuaAPI.lua_pushstring(L, name);
            s.RawGet(-2);
            s.Remove(-2);
        }

        /// <summary>
        /// Pushes function as a Lua function. An exception that it lets out becomes a Lua error,
        /// and so does what luaL_error returns; neither unwinds through native frames.
        /// </summary>
        internal void PushCSFunction(IntPtr L, LuaDLL.lua_CSFunction function)
        {
            int reference;
            if (!functionRefs.TryGetValue(function, out reference))
            {
                KeraLua.LuaFunction native = l =>
                {
                    try
                    {
                        return function(l);
                    }
                    catch (Exception e)
                    {
                        if (e is TargetInvocationException && e.InnerException != null)
                            e = e.InnerException;
                        return LuaAPI.luaL_error(l, "c# exception:" + e);
                    }
                };
                natives.Add(native);
                PushHelper(L, "wrap");
                LuaAPI.State(L).PushCFunction(native);
                Call(L, 1);
                reference = LuaAPI.State(L).Ref(KeraLua.LuaRegistry.Index);
                functionRefs[function] = reference;
            }
            LuaAPI.lua_getref(L, reference);
        }

        void SetField(IntPtr L, string name, LuaDLL.lua_CSFunction function)
        {
            LuaAPI.lua_pushstring(L, name);
            PushCSFunction(L, function);
            LuaAPI.State(L).RawSet(-3);
        }

        /// <summary>What every object metatable (at the top of the stack) has besides its indexers.</summary>
        void SetCommonMeta(IntPtr L)
        {
            SetField(L, "__gc", Collect);
            SetField(L, "__tostring", ObjToString);
            SetField(L, "__eq", ObjEquals);
            LuaAPI.lua_pushstring(L, CSMark);
            LuaAPI.lua_pushboolean(L, true);
            LuaAPI.State(L).RawSet(-3);
        }

        // ---- C# to Lua

        public void PushAny(IntPtr L, object o)
        {
            KeraLua.Lua s = LuaAPI.State(L);
            if (o == null)
            {
                s.PushNil();
                return;
            }
            if (o is Enum)
            {
                PushObject(L, o);
                return;
            }
            switch (Type.GetTypeCode(o.GetType()))
            {
                case TypeCode.Boolean:
                    s.PushBoolean((bool)o);
                    return;
                case TypeCode.String:
                    LuaAPI.lua_pushstring(L, (string)o);
                    return;
                case TypeCode.Char:
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                    s.PushInteger(Convert.ToInt64(o));
                    return;
                case TypeCode.UInt64:
                    s.PushInteger((long)(ulong)o);
                    return;
                case TypeCode.Single:
                case TypeCode.Double:
                // The stub turns a decimal into a Lua float, so digits beyond double precision are
                // lost. xLua's ObjectTranslator instead pushes a decimal as a struct userdata that
                // keeps the whole value.
                case TypeCode.Decimal:
                    s.PushNumber(Convert.ToDouble(o));
                    return;
            }
            if (o is byte[])
                s.PushBuffer((byte[])o);
            else if (o is IntPtr)
                s.PushLightUserData((IntPtr)o);
            else if (o is LuaBase)
                ((LuaBase)o).push(L);
            else
                PushObject(L, o);
        }

        public void Push(IntPtr L, object o)
        {
            PushAny(L, o);
        }

        /// <summary>
        /// This pusher, like the Vector3 and Color pushers below it, boxes the value into an object
        /// slot, as PushObject does for any struct. xLua's generated pusher of the same name copies
        /// the struct's fields into the userdata itself and takes no slot.
        /// </summary>
        public void PushUnityEngineVector2(IntPtr L, Vector2 v)
        {
            PushObject(L, v);
        }

        public void PushUnityEngineVector3(IntPtr L, Vector3 v)
        {
            PushObject(L, v);
        }

        public void PushUnityEngineColor(IntPtr L, Color c)
        {
            PushObject(L, c);
        }

        /// <summary>
        /// Pushes o as a userdata holding its slot. An object (not a value) that Lua still holds
        /// comes back as the same userdata.
        /// </summary>
        void PushObject(IntPtr L, object o)
        {
            KeraLua.Lua s = LuaAPI.State(L);
            bool byReference = !o.GetType().IsValueType;
            int slot;
            if (byReference && slotOfObject.TryGetValue(o, out slot))
            {
                LuaAPI.lua_getref(L, cacheRef);
                if (s.RawGetInteger(-1, slot) == KeraLua.LuaType.UserData)
                {
                    s.Remove(-2);
                    return;
                }
                // collected, its __gc still to come: that frees the old slot, this takes a new one
                s.Pop(2);
            }
            if (freeSlots.Count > 0)
            {
                slot = freeSlots.Pop();
                objects[slot] = o;
            }
            else
            {
                slot = objects.Count;
                objects.Add(o);
            }
            Marshal.WriteInt32(s.NewUserData(sizeof(int)), slot);
            PushTypeMeta(L, o.GetType());
            s.SetMetaTable(-2);
            if (byReference)
            {
                slotOfObject[o] = slot;
                LuaAPI.lua_getref(L, cacheRef);
                s.PushCopy(-2);
                s.RawSetInteger(-2, slot);
                s.Pop(1);
            }
        }

        void PushTypeMeta(IntPtr L, Type type)
        {
            LoadDelayedWrap(L, type);
            int reference;
            LuaAPI.lua_getref(L, typeMetas.TryGetValue(type, out reference) ? reference : objMetaRef);
        }

        /// <summary>Registers loader as the generated wrapper of type, run when Lua first meets the type.</summary>
        public void DelayWrapLoader(Type type, Action<IntPtr> loader)
        {
            delayWraps[type] = loader;
        }

        void LoadDelayedWrap(IntPtr L, Type type)
        {
            Action<IntPtr> loader;
            if (delayWraps.TryGetValue(type, out loader))
            {
                delayWraps.Remove(type);
                loader(L);
            }
        }

        /// <summary>Pushes the class table of type: CS.Name. Calling it constructs; its fields are the static members.</summary>
        internal void PushClass(IntPtr L, Type type)
        {
            LoadDelayedWrap(L, type);
            int reference;
            if (!classTables.TryGetValue(type, out reference))
            {
                KeraLua.Lua s = LuaAPI.State(L);
                s.NewTable();
                LuaAPI.lua_pushstring(L, "UnderlyingSystemType");
                PushObject(L, type);
                s.RawSet(-3);
                LuaAPI.lua_getref(L, clsMetaRef);
                s.SetMetaTable(-2);
                reference = s.Ref(KeraLua.LuaRegistry.Index);
                classTables[type] = reference;
            }
            LuaAPI.lua_getref(L, reference);
        }

        /// <summary>Pushes the table of a namespace of CS (ns null: CS itself).</summary>
        internal void PushNamespace(IntPtr L, string ns)
        {
            KeraLua.Lua s = LuaAPI.State(L);
            s.NewTable();
            if (ns != null)
            {
                s.PushLightUserData(NamespaceKey);
                LuaAPI.lua_pushstring(L, ns);
                s.RawSet(-3);
            }
            LuaAPI.lua_getref(L, nsMetaRef);
            s.SetMetaTable(-2);
        }

        internal DelegateBridge CreateDelegateBridge(IntPtr L, int index)
        {
            KeraLua.Lua s = LuaAPI.State(L);
            s.PushCopy(index);
            return new DelegateBridge(s.Ref(KeraLua.LuaRegistry.Index), luaEnv);
        }

        // ---- Lua to C#

        int GetSlot(IntPtr L, int index)
        {
            KeraLua.Lua s = LuaAPI.State(L);
            IntPtr ud = s.Type(index) == KeraLua.LuaType.UserData ? s.ToUserData(index) : IntPtr.Zero;
            if (ud == IntPtr.Zero || !s.GetMetaTable(index))
                return -1;
            LuaAPI.lua_pushstring(L, CSMark);
            bool ours = s.RawGet(-2) == KeraLua.LuaType.Boolean;
            s.Pop(2);
            return ours ? Marshal.ReadInt32(ud) : -1;
        }

        /// <summary>The C# object of the userdata at index; null for any other value.</summary>
        public object FastGetCSObj(IntPtr L, int index)
        {
            int slot = GetSlot(L, index);
            return slot < 0 ? null : objects[slot];
        }

        /// <summary>The type of a class table (CS.Name) or of a System.Type at index.</summary>
        internal Type GetClassType(IntPtr L, int index)
        {
            KeraLua.Lua s = LuaAPI.State(L);
            if (s.Type(index) != KeraLua.LuaType.Table)
                return FastGetCSObj(L, index) as Type;
            index = s.AbsIndex(index);
            LuaAPI.lua_pushstring(L, "UnderlyingSystemType");
            s.RawGet(index);
            Type type = FastGetCSObj(L, -1) as Type;
            s.Pop(1);
            return type;
        }

        /// <summary>Whether the value at index can be had as a type.</summary>
        bool CanGet(IntPtr L, int index, Type type)
        {
            Type nullable = Nullable.GetUnderlyingType(type);
            if (type == typeof(object))
                return true;
            switch (LuaAPI.lua_type(L, index))
            {
                case LuaTypes.LUA_TNONE:
                case LuaTypes.LUA_TNIL:
                    return !type.IsValueType || nullable != null;
                case LuaTypes.LUA_TBOOLEAN:
                    return (nullable ?? type) == typeof(bool);
                case LuaTypes.LUA_TNUMBER:
                    type = nullable ?? type;
                    return type.IsEnum || (type.IsPrimitive && type != typeof(bool) && type != typeof(IntPtr) && type != typeof(UIntPtr)) || type == typeof(decimal);
                case LuaTypes.LUA_TSTRING:
                    return type == typeof(string) || type == typeof(byte[]);
                case LuaTypes.LUA_TLIGHTUSERDATA:
                    return type == typeof(IntPtr);
                case LuaTypes.LUA_TFUNCTION:
                    return typeof(Delegate).IsAssignableFrom(type);
                case LuaTypes.LUA_TTABLE:
                    return type == typeof(LuaTable) || type.IsArray || typeof(IList).IsAssignableFrom(type) || typeof(IDictionary).IsAssignableFrom(type);
                default:
                    return type.IsInstanceOfType(FastGetCSObj(L, index));
            }
        }

        /// <summary>
        /// The value at index as a type: numbers converted, a function as a delegate of that type,
        /// a table as a LuaTable or filled into a new array, list or dictionary.
        /// </summary>
        public object GetObject(IntPtr L, int index, Type type)
        {
            KeraLua.Lua s = LuaAPI.State(L);
            type = Nullable.GetUnderlyingType(type) ?? type;
            switch (LuaAPI.lua_type(L, index))
            {
                case LuaTypes.LUA_TBOOLEAN:
                    return s.ToBoolean(index);
                case LuaTypes.LUA_TNUMBER:
                    if (type.IsEnum)
                        return Enum.ToObject(type, LuaAPI.lua_toint64(L, index));
                    if (s.IsInteger(index))
                    {
                        long n = s.ToInteger(index);
                        if (type == typeof(object))
                            return n >= int.MinValue && n <= int.MaxValue ? (object)(int)n : n;
                        return Convert.ChangeType(n, type);
                    }
                    double d = s.ToNumber(index);
                    if (type == typeof(object) || type == typeof(double))
                        return d;
                    if (type == typeof(float) || type == typeof(decimal))
                        return Convert.ChangeType(d, type);
                    return Convert.ChangeType((long)d, type);
                case LuaTypes.LUA_TSTRING:
                    if (type == typeof(byte[]))
                        return LuaAPI.lua_tobytes(L, index);
                    return LuaAPI.lua_tostring(L, index);
                case LuaTypes.LUA_TLIGHTUSERDATA:
                    return s.ToUserData(index);
                case LuaTypes.LUA_TUSERDATA:
                    return FastGetCSObj(L, index);
                case LuaTypes.LUA_TFUNCTION:
                    if (!typeof(Delegate).IsAssignableFrom(type))
                        return null;
                    return CreateDelegateBridge(L, index).GetDelegateByType(type);
                case LuaTypes.LUA_TTABLE:
                    if (type == typeof(LuaTable) || type == typeof(object))
                    {
                        s.PushCopy(index);
                        return new LuaTable(s.Ref(KeraLua.LuaRegistry.Index), luaEnv);
                    }
                    return GetCollection(L, index, type);
                default:
                    return null;
            }
        }

        /// <summary>A table as a new array (its 1..n part), IList or IDictionary of type.</summary>
        object GetCollection(IntPtr L, int index, Type type)
        {
            KeraLua.Lua s = LuaAPI.State(L);
            index = s.AbsIndex(index);
            if (type.IsArray)
            {
                Type element = type.GetElementType();
                Array array = Array.CreateInstance(element, s.RawLen(index));
                for (int i = 0; i < array.Length; i++)
                {
                    s.RawGetInteger(index, i + 1);
                    array.SetValue(GetObject(L, -1, element), i);
                    s.Pop(1);
                }
                return array;
            }
            if (type.IsInterface || type.IsAbstract)
                return null;
            object collection = Activator.CreateInstance(type);
            IList list = collection as IList;
            if (list != null)
            {
                Type element = type.IsGenericType ? type.GetGenericArguments()[0] : typeof(object);
                long n = s.RawLen(index);
                for (int i = 1; i <= n; i++)
                {
                    s.RawGetInteger(index, i);
                    list.Add(GetObject(L, -1, element));
                    s.Pop(1);
                }
                return list;
            }
            IDictionary dictionary = collection as IDictionary;
            if (dictionary == null)
                return null;
            Type[] kv = type.IsGenericType ? type.GetGenericArguments() : new[] { typeof(object), typeof(object) };
            s.PushNil();
            while (s.Next(index))
            {
                dictionary[GetObject(L, -2, kv[0])] = GetObject(L, -1, kv[1]);
                s.Pop(1);
            }
            return dictionary;
        }

        public void Get<T>(IntPtr L, int index, out T v)
        {
            object o = GetObject(L, index, typeof(T));
            v = o == null ? default(T) : (T)o;
        }

        public T GetDelegate<T>(IntPtr L, int index) where T : class
        {
            return GetObject(L, index, typeof(T)) as T;
        }

        // ---- wrapper registration (Utils)

        /// <summary>
        /// Ends what Utils.BeginObjectRegister began: the metatable, methods, getters and setters on
        /// the stack become the metatable of type's objects.
        /// </summary>
        internal void EndObjectRegister(Type type, IntPtr L, LuaDLL.lua_CSFunction csIndexer, LuaDLL.lua_CSFunction csNewIndexer)
        {
            KeraLua.Lua s = LuaAPI.State(L);
            int meta = s.GetTop() - 3;
            LuaAPI.lua_pushstring(L, "__index");
            PushHelper(L, "index");
            s.PushCopy(meta + 1);
            s.PushCopy(meta + 2);
            PushCSFunction(L, csIndexer ?? ObjIndex);
            Call(L, 3);
            s.RawSet(meta);
            LuaAPI.lua_pushstring(L, "__newindex");
            PushHelper(L, "newindex");
            s.PushCopy(meta + 3);
            PushCSFunction(L, csNewIndexer ?? ObjNewIndex);
            Call(L, 2);
            s.RawSet(meta);
            s.SetTop(meta);
            SetCommonMeta(L);
            typeMetas[type] = s.Ref(KeraLua.LuaRegistry.Index);
        }

        internal void BeginClassRegister(IntPtr L, LuaDLL.lua_CSFunction creator, int classFieldCount)
        {
            KeraLua.Lua s = LuaAPI.State(L);
            s.CreateTable(0, classFieldCount);
            s.NewTable();
            SetField(L, "__index", ClsIndex);
            SetField(L, "__newindex", ClsNewIndex);
            SetField(L, "__call", creator ?? ClsCall);
            s.SetMetaTable(-2);
        }

        internal void EndClassRegister(Type type, IntPtr L)
        {
            classTables[type] = LuaAPI.State(L).Ref(KeraLua.LuaRegistry.Index);
        }

        // ---- reflection: what Lua reaches of a type that has no generated wrapper

        static Type FindType(string fullName)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(fullName, false);
                if (type != null)
                    return type;
            }
            return null;
        }

        /// <summary>
        /// The field, property, methods (MethodBase[]) or nested type named name of type, its own
        /// or inherited, public or not; null if none.
        /// </summary>
        object FindMember(Type type, string name, bool isStatic)
        {
            object member;
            if (members.TryGetValue((type, name, isStatic), out member))
                return member;
            BindingFlags flags = AnyAccess | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
            List<MethodBase> methods = new List<MethodBase>();
            for (Type t = type; t != null && member == null; t = t.BaseType)
            {
                foreach (MemberInfo m in t.GetMember(name, flags))
                {
                    if (m is MethodInfo && !((MethodInfo)m).IsGenericMethodDefinition)
                        methods.Add((MethodBase)m);
                    else if (methods.Count == 0 && (m is FieldInfo || (m is PropertyInfo && ((PropertyInfo)m).GetIndexParameters().Length == 0)))
                        member = m;
                }
                if (isStatic && member == null && methods.Count == 0)
                    member = t.GetNestedType(name, BindingFlags.Public | BindingFlags.NonPublic);
            }
            if (methods.Count > 0)
                member = methods.ToArray();
            members[(type, name, isStatic)] = member;
            return member;
        }

        int IndexMember(IntPtr L, Type type, object target, bool isStatic)
        {
            string name = LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING ? LuaAPI.lua_tostring(L, 2) : null;
            object member = name == null ? null : FindMember(type, name, isStatic);
            if (member is FieldInfo)
                PushAny(L, ((FieldInfo)member).GetValue(target));
            else if (member is PropertyInfo)
                PushAny(L, ((PropertyInfo)member).GetValue(target));
            else if (member is Type)
                PushClass(L, (Type)member);
            else if (member is MethodBase[])
                PushMethods(L, type, name, isStatic, (MethodBase[])member);
            else
                LuaAPI.State(L).PushNil();
            return 1;
        }

        int SetMember(IntPtr L, Type type, object target, bool isStatic)
        {
            string name = LuaAPI.lua_tostring(L, 2);
            object member = name == null ? null : FindMember(type, name, isStatic);
            Type valueType = member is FieldInfo ? ((FieldInfo)member).FieldType
                : member is PropertyInfo && ((PropertyInfo)member).CanWrite ? ((PropertyInfo)member).PropertyType : null;
            if (valueType == null)
                return LuaAPI.luaL_error(L, type + " has no field or property " + name + " to set");
            if (!CanGet(L, 3, valueType))
                return LuaAPI.luaL_error(L, "cannot set " + type + "." + name + " (" + valueType + ") to a " + LuaAPI.lua_type(L, 3));
            object value = GetObject(L, 3, valueType);
            if (member is FieldInfo)
                ((FieldInfo)member).SetValue(target, value);
            else
                ((PropertyInfo)member).SetValue(target, value);
            return 0;
        }

        void PushMethods(IntPtr L, Type type, string name, bool isStatic, MethodBase[] methods)
        {
            int reference;
            if (!methodRefs.TryGetValue((type, name, isStatic), out reference))
            {
                PushCSFunction(L, l => Invoke(l, methods, isStatic ? null : FastGetCSObj(l, 1), isStatic ? 1 : 2));
                reference = LuaAPI.State(L).Ref(KeraLua.LuaRegistry.Index);
                methodRefs[(type, name, isStatic)] = reference;
            }
            LuaAPI.lua_getref(L, reference);
        }

        /// <summary>
        /// Calls the first of methods (or constructors) whose parameters take the Lua arguments
        /// from first on (out parameters take none). Results: the return value, then the ref and
        /// out parameters.
        /// </summary>
        int Invoke(IntPtr L, MethodBase[] methods, object target, int first)
        {
            int top = LuaAPI.lua_gettop(L);
            if (target == null && !methods[0].IsStatic && !methods[0].IsConstructor)
                return LuaAPI.luaL_error(L, methods[0].Name + " needs an object: call it as obj:" + methods[0].Name + "(...)");
            foreach (MethodBase method in methods)
            {
                ParameterInfo[] parameters = method.GetParameters();
                object[] args = GetArguments(L, parameters, first, top);
                if (args == null)
                    continue;
                object result = method.IsConstructor ? ((ConstructorInfo)method).Invoke(args) : method.Invoke(target, args);
                int count = 0;
                if (method.IsConstructor || ((MethodInfo)method).ReturnType != typeof(void))
                {
                    PushAny(L, result);
                    count++;
                }
                for (int i = 0; i < parameters.Length; i++)
                {
                    if (parameters[i].ParameterType.IsByRef)
                    {
                        PushAny(L, args[i]);
                        count++;
                    }
                }
                return count;
            }
            return LuaAPI.luaL_error(L, "invalid arguments to " + methods[0].DeclaringType + "." + methods[0].Name);
        }

        /// <summary>The arguments for parameters from the Lua values first..top; null if they don't fit.</summary>
        object[] GetArguments(IntPtr L, ParameterInfo[] parameters, int first, int top)
        {
            object[] args = new object[parameters.Length];
            int index = first;
            // The stub matches a params array parameter like any other parameter: it takes one Lua
            // value, and that value must be a table. xLua's reflection wrapper instead gathers the
            // remaining Lua arguments into the array.
            for (int i = 0; i < parameters.Length; i++)
            {
                Type type = parameters[i].ParameterType;
                if (type.IsByRef)
                    type = type.GetElementType();
                if (parameters[i].IsOut)
                    args[i] = type.IsValueType ? Activator.CreateInstance(type) : null;
                else if (index <= top && CanGet(L, index, type))
                    args[i] = GetObject(L, index++, type);
                else if (index > top && parameters[i].HasDefaultValue)
                    args[i] = parameters[i].DefaultValue;
                else
                    return null;
                if (args[i] == null && type.IsValueType && Nullable.GetUnderlyingType(type) == null)
                    args[i] = Activator.CreateInstance(type);
            }
            return index > top ? args : null;
        }

        // ---- the metamethods

        static int ObjIndex(IntPtr L)
        {
            return ObjMember(L, false);
        }

        static int ObjNewIndex(IntPtr L)
        {
            return ObjMember(L, true);
        }

        static int ObjMember(IntPtr L, bool set)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            object target = translator.FastGetCSObj(L, 1);
            if (target == null)
                return LuaAPI.luaL_error(L, "indexing a C# object that is gone");
            return set ? translator.SetMember(L, target.GetType(), target, false) : translator.IndexMember(L, target.GetType(), target, false);
        }

        static int ClsIndex(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            return translator.IndexMember(L, translator.GetClassType(L, 1), null, true);
        }

        static int ClsNewIndex(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            return translator.SetMember(L, translator.GetClassType(L, 1), null, true);
        }

        static int ClsCall(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = translator.GetClassType(L, 1);
            if (type.IsValueType && LuaAPI.lua_gettop(L) == 1)
            {
                translator.PushAny(L, Activator.CreateInstance(type));
                return 1;
            }
            ConstructorInfo[] constructors = type.GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (constructors.Length == 0)
                return LuaAPI.luaL_error(L, type + " has no constructor");
            return translator.Invoke(L, constructors, null, 2);
        }

        /// <summary>CS.A.B: the class A.B if there is one, else the namespace A.B.</summary>
        static int NsIndex(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            KeraLua.Lua s = LuaAPI.State(L);
            if (LuaAPI.lua_type(L, 2) != LuaTypes.LUA_TSTRING)
            {
                s.PushNil();
                return 1;
            }
            s.PushLightUserData(NamespaceKey);
            s.RawGet(1);
            string ns = LuaAPI.lua_tostring(L, -1);
            s.Pop(1);
            string name = (ns == null ? "" : ns + ".") + LuaAPI.lua_tostring(L, 2);
            Type type = FindType(name);
            if (type != null)
                translator.PushClass(L, type);
            else
                translator.PushNamespace(L, name);
            s.PushCopy(2);
            s.PushCopy(-2);
            s.RawSet(1);
            return 1;
        }

        static int Collect(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int slot = translator == null ? -1 : translator.GetSlot(L, 1);
            if (slot >= 0)
            {
                object o = translator.objects[slot];
                int current;
                if (o != null && translator.slotOfObject.TryGetValue(o, out current) && current == slot)
                    translator.slotOfObject.Remove(o);
                translator.objects[slot] = null;
                translator.freeSlots.Push(slot);
            }
            return 0;
        }

        static int ObjToString(IntPtr L)
        {
            object o = ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
            LuaAPI.lua_pushstring(L, o == null ? "null" : o.ToString());
            return 1;
        }

        static int ObjEquals(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaAPI.lua_pushboolean(L, Equals(translator.FastGetCSObj(L, 1), translator.FastGetCSObj(L, 2)));
            return 1;
        }
    }
}

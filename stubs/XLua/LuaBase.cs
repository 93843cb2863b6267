// Stand-in for xLua's references to Lua values held from C#: LuaTable, and the base of
// DelegateBridge (whose call methods are generated, in src/XLua) with the lookup of the method
// that serves a delegate type.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    /// <summary>A Lua value kept in the registry under luaReference.</summary>
    public abstract class LuaBase
    {
        protected int luaReference;
        protected LuaEnv luaEnv;

        protected LuaBase(int reference, LuaEnv luaenv)
        {
            luaReference = reference;
            luaEnv = luaenv;
        }

        internal void push(IntPtr L)
        {
            LuaAPI.lua_getref(L, luaReference);
        }
    }

    public class LuaTable : LuaBase
    {
        public LuaTable(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }
    }

    /// <summary>A Lua function, called through the error handler of its LuaEnv.</summary>
    public abstract class DelegateBridgeBase : LuaBase, IDisposable
    {
        const int LUA_NOREF = -2;

        protected int errorFuncRef;

        public DelegateBridgeBase(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
            errorFuncRef = luaenv.errorFuncRef;
        }

        /// <summary>
        /// Releases the function from the registry (xlua.hotfix does, when it replaces or removes
        /// the patch); a delegate of this bridge that is still called then calls nil, a Lua error.
        /// </summary>
        public void Dispose()
        {
            lock (luaEnv.luaEnvLock)
            {
                if (luaEnv.L != IntPtr.Zero)
                    LuaAPI.State(luaEnv.L).Unref(KeraLua.LuaRegistry.Index, luaReference);
                luaReference = LUA_NOREF;
            }
        }
    }

    public partial class DelegateBridge : DelegateBridgeBase
    {
        static Dictionary<string, MethodInfo> methodsBySignature;

        /// <summary>
        /// A delegate of type that calls this bridge's Lua function: made on the generated method
        /// whose parameter and return types are the delegate's, or, for the delegate types that the
        /// generated parts have no method for (10 of the 45 types of the game's hotfix fields, e.g.
        /// bool(object) of ABInfo.IsDestroy), on Call. Null when type is not a delegate type.
        /// </summary>
        public Delegate GetDelegateByType(Type type)
        {
            if (methodsBySignature == null)
            {
                Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
                foreach (MethodInfo m in typeof(DelegateBridge).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    methods.TryAdd(Signature(m), m);
                methodsBySignature = methods;
            }
            if (!typeof(Delegate).IsAssignableFrom(type) || type.IsAbstract)
                return null;
            MethodInfo invoke = type.GetMethod("Invoke");
            MethodInfo method;
            if (methodsBySignature.TryGetValue(Signature(invoke), out method))
                return Delegate.CreateDelegate(type, this, method);

            // (p0, ..., pn) => { object[] r = Call(new object[] { p0, ... }, resultTypes); refs = r[1..]; return r[0]; }
            ParameterInfo[] parameters = invoke.GetParameters();
            ParameterExpression[] arguments = new ParameterExpression[parameters.Length];
            List<Expression> inputs = new List<Expression>();
            List<Type> resultTypes = new List<Type>();
            if (invoke.ReturnType != typeof(void))
                resultTypes.Add(invoke.ReturnType);
            for (int i = 0; i < parameters.Length; i++)
            {
                arguments[i] = Expression.Parameter(parameters[i].ParameterType, parameters[i].Name);
                if (!parameters[i].IsOut)
                    inputs.Add(Expression.Convert(arguments[i], typeof(object)));
                if (parameters[i].ParameterType.IsByRef)
                    resultTypes.Add(parameters[i].ParameterType.GetElementType());
            }
            ParameterExpression results = Expression.Variable(typeof(object[]), "results");
            List<Expression> body = new List<Expression>
            {
                Expression.Assign(results, Expression.Call(Expression.Constant(this), typeof(DelegateBridge).GetMethod("Call", BindingFlags.NonPublic | BindingFlags.Instance),
                    Expression.NewArrayInit(typeof(object), inputs), Expression.Constant(resultTypes.ToArray()))),
            };
            int next = invoke.ReturnType == typeof(void) ? 0 : 1;
            foreach (ParameterExpression argument in arguments)
            {
                if (argument.IsByRef)
                    body.Add(Expression.Assign(argument, Expression.Convert(Expression.ArrayIndex(results, Expression.Constant(next++)), argument.Type)));
            }
            if (invoke.ReturnType != typeof(void))
                body.Add(Expression.Convert(Expression.ArrayIndex(results, Expression.Constant(0)), invoke.ReturnType));
            return Expression.Lambda(type, Expression.Block(invoke.ReturnType, new[] { results }, body), arguments).Compile();
        }

        /// <summary>
        /// Calls the Lua function with args, as a generated method does, and returns its results as
        /// resultTypes (the return value, then the ref and out parameters; default for nil).
        /// </summary>
        object[] Call(object[] args, Type[] resultTypes)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                ObjectTranslator translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                foreach (object arg in args)
                    translator.PushAny(L, arg);
                if (LuaAPI.lua_pcall(L, args.Length, resultTypes.Length, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                try
                {
                    object[] results = new object[resultTypes.Length];
                    for (int i = 0; i < results.Length; i++)
                    {
                        results[i] = translator.GetObject(L, errFunc + 1 + i, resultTypes[i]);
                        if (results[i] == null && resultTypes[i].IsValueType)
                            results[i] = Activator.CreateInstance(resultTypes[i]);
                    }
                    return results;
                }
                finally
                {
                    LuaAPI.lua_settop(L, errFunc - 1);
                }
            }
        }

        static string Signature(MethodInfo m)
        {
            List<string> types = new List<string> { m.ReturnType.AssemblyQualifiedName };
            foreach (ParameterInfo p in m.GetParameters())
                types.Add(p.ParameterType.AssemblyQualifiedName);
            return string.Join("|", types);
        }
    }
}

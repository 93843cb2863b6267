/*
 * Builds, once per process, a static table from ushort message ids to attributed public handler
 * methods of MsgProcesser and their single parameter type. ProceedMsg looks up the id, checks the
 * request's runtime type against that parameter type and invokes the method on the current
 * instance. Requests whose id is not in the table are broadcast through Messenger instead.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using NetSocket.Request;
using UnityEngine;
using XLua;

#region Attribute

/// <summary>
/// 客户端接收处理的消息
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class MsgProcesserAttribute : Attribute
{
    public ushort Type;

    public MsgProcesserAttribute(ushort type)
    {
        Type = type;
    }
}

#endregion

public class MsgProcesser
{
    #region Dispatch

    public class Dispatch
    {
        public Type ArgumentType;
        public MethodInfo Delegate;
    }

    private static readonly Dictionary<uint, Dispatch> s_dispathes = new Dictionary<uint, Dispatch>();

    /// <summary>
    /// GetMethods with no binding flags returns only public methods, so a non-public method
    /// carrying the attribute is never registered.
    /// </summary>
    static MsgProcesser()
    {
        MethodInfo[] methods = typeof(MsgProcesser).GetMethods();

        foreach (MethodInfo method in methods)
        {
            // check attr
            if (!Attribute.IsDefined(method, typeof(MsgProcesserAttribute)))
                continue;

            ParameterInfo[] paramInfos = method.GetParameters();

            if (paramInfos.Length != 1 || paramInfos[0].ParameterType.IsAssignableFrom(typeof(Iclient_requst)))
                throw new Exception();

            var attr = (MsgProcesserAttribute) Attribute.GetCustomAttribute(method, typeof(MsgProcesserAttribute));

            // A second method with the same attribute id makes Add throw inside the static
            // constructor, so the class fails to initialize.
            s_dispathes.Add(attr.Type, new Dispatch
            {
                ArgumentType = paramInfos[0].ParameterType,
                Delegate = method
            });
        }
    }

    #endregion

    public void ProceedMsg(uint msgType, Iclient_requst icr)
    {
        // A null request carries no type to dispatch on, so only the id is logged.
        if (icr == null)
        {
            DebugTrace.Log("msgType~~~~~~~~" + msgType);
            return;
        }

        Type req_type = icr.GetType();
        if (s_dispathes.TryGetValue(msgType, out Dispatch dispatch))
        {
            if (!dispatch.ArgumentType.IsAssignableFrom(req_type))
                throw new ArgumentException();

            dispatch.Delegate.Invoke(this, new object[] {icr});
        }

        else
        {
            // The request's runtime class name serves as the broadcast name, and the numeric id is
            // not passed on.
            Messenger.SmartBroadcast(req_type.Name, icr);
        }
    }
}

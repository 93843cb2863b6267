/*
 * Turns raw message payloads into typed request objects. The static constructor scans the assembly
 * for classes marked with MessagePortalAttribute, requires each one to implement Iclient_requst,
 * and maps its PortalId to the class in a shared static table. Each Handler overload combines a
 * base and an offset into that id, creates a fresh instance of the mapped class and lets it read
 * the payload. The overloads differ only in the payload type passed to readbyte.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Cross;
using NetSocket.Request;
using UnityEngine.UI;

namespace NetSocket
{
    [AttributeUsage(AttributeTargets.Class)]
    public class MessagePortalAttribute : Attribute
    {
        public ushort PortalId;

        public MessagePortalAttribute(ushort pid)
        {
            PortalId = pid;
        }
    }

    public class MessageHandler
    {
        #region Portals

        // PortalType -> Portal MessageType
        private static readonly Dictionary<uint, Type> s_portals = new Dictionary<uint, Type>();

        /// <summary>
        /// Any exception thrown here surfaces as a TypeInitializationException on first use of
        /// MessageHandler, leaving the class unusable.
        /// </summary>
        static MessageHandler()
        {
            Type[] allTypes = typeof(MessageHandler).Assembly.GetTypes();

            foreach (Type type in allTypes)
            {
                if (!Attribute.IsDefined(type, typeof(MessagePortalAttribute)))
                    continue;

                if (!typeof(Iclient_requst).IsAssignableFrom(type)) // check type
                {
                    throw new Exception("MessageType IS Error");
                }

                var portal = (MessagePortalAttribute) Attribute.GetCustomAttribute(type, typeof(MessagePortalAttribute));

                // Two classes with the same PortalId would make routing ambiguous, so startup
                // stops.
                if (s_portals.ContainsKey(portal.PortalId))
                    throw new Exception("attr.PortalId is exist ");

                s_portals.Add(portal.PortalId, type);
            }
        }
     
        public static Iclient_requst Handler(BitsArray msg, uint messtype, ushort type)
        {
            Iclient_requst icr = null;
            // The sum is truncated to 16 bits before lookup: type 10000 plus messtype 5 looks up
            // 10005, while 60000 plus 6000 wraps to 464.
            messtype = (ushort) (type + messtype);
            if (s_portals.TryGetValue(messtype, out Type portalType))
            {
                // A new instance per message means no state carries over between messages; the
                // mapped class needs a public parameterless constructor.
                icr = (Iclient_requst) Activator.CreateInstance(portalType);
            }

            if (icr == null)
            {
                DebugTrace.Log($"{messtype} . Icr is Null");
                return null;
            }

            // The result is whatever readbyte returns, which the caller receives in place of the
            // empty instance.
            Iclient_requst msg_icr = icr.readbyte(msg);
            return msg_icr;
        }


        public static Iclient_requst Handler(Cross.Variant msg, uint messtype, ushort type)
        {
            Iclient_requst icr = null;
            messtype = (ushort) (type + messtype);
            if (s_portals.TryGetValue(messtype, out Type portalType))
            {
                icr = (Iclient_requst) Activator.CreateInstance(portalType);
            }

            if (icr == null)
            {
                DebugTrace.Log($"{messtype} . Icr is Null");
                return null;
            }

            Iclient_requst msg_icr = icr.readbyte(msg);
            return msg_icr;
        }


        /// <summary>
        /// Chosen whenever the payload's static type matches neither BitsArray nor Variant.
        /// </summary>
        public static Iclient_requst Handler(object msg, uint messtype, ushort type)
        {
            Iclient_requst icr = null;
            messtype = (ushort) (type + messtype);
            if (s_portals.TryGetValue(messtype, out Type portalType))
            {
                icr = (Iclient_requst) Activator.CreateInstance(portalType);
            }

            if (icr == null)
            {
                DebugTrace.Log($"{messtype} . Icr is Null");
                return null;
            }

            Iclient_requst msg_icr = icr.readbyte(msg);
            return msg_icr;
        }

        #endregion
    }
}

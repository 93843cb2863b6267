/*
 * Groups two byte arrays, an Iclient_requst reference and a 16-bit message type; it has no
 * behavior.
 */
using System;

namespace NetSocket
{
    /// <summary>
    /// 内部构建专有对象
    /// </summary>
    public class DoWorkObject
    {
        public byte[] obj;
        public byte[] structbuff;
        public NetSocket.Request.Iclient_requst icr;
        public UInt16 mess_type;
    }
}

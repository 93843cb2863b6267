/*
 * Base network message holding a type, a session id, a stream and a payload. Subclasses override
 * the virtual read and write methods, and static helpers pack length, compression and command bits
 * into header words.
 */
using UnityEngine;
using System;

namespace NetSocket.Request
{
    public class Protocol_base : Iclient_requst
    {
        public uint msg_type_;
        public ushort session_id_;
        public MsgStream ms;
        public object data;
        public Protocol_base()
        {
            
        }
        public virtual byte[] writebyte()
        {
            ms = new MsgStream();
            return null;
        }
        public virtual Iclient_requst readbyte(object buff)
        {
            ms = new MsgStream();
            return this;
        }
        public virtual Iclient_requst readbyte(Cross.Variant buff)
        {
            ms = new MsgStream();
            return this;
        }
        public virtual Iclient_requst readbyte(BitsArray buff)
        {
            ms = new MsgStream();
            return this;
        }
        public uint getType()
        {
            return msg_type_;
        }
        const uint g_com_mask = (1 << 5);

        /// <summary>
        /// Sets bit 7 and puts comp in bit 5; length bits 24–28 go to bits 0–4 and the low 24 bits
        /// go above bit 8. For example, 0x100 with comp 1 gives 0x100A0.
        /// </summary>
        static public uint make_type_pkg_header(uint leng, uint comp)
        {
            return 0x80 | ((comp & 1) << 5) | ((leng & 0x1F000000) >> 24) | ((leng & 0xFFFFFF) << 8);
        }
        /// <summary>
        /// Same layout with bit 6 and a 13-bit length: 0x1234 gives 0x3452.
        /// </summary>
        static public uint make_rpc_pkg_header(uint leng, uint comp = 0)
        {
            return 0x40 | ((comp & 1) << 5) | ((leng & 0x1F00) >> 8) | ((leng & 0xFF) << 8);
        }
        bool _is_pkg_compressed(uint header)
        {
            return Convert.ToBoolean(header & g_com_mask);
        }

        static public uint _make_sgn_pkg_header(uint cmd)
        {
            return cmd & 0x3F;
        }

    }
}

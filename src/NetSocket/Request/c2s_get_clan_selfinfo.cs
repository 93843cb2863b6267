/*
 * Request 60224 has no fields: writebyte sends the id byte 224 under a length header, and readbyte
 * takes nothing past the base class.
 */
using Cross;
using System;
using System.Text;

namespace NetSocket.Request
{
    /// <summary>
    /// RPC function clan_statemachine.c2s_get_clan_selfinfo
    /// </summary>
    [MessagePortalAttribute(60224)]
    public class c2s_get_clan_selfinfo : Protocol_base
    {
        public c2s_get_clan_selfinfo()
        {
            msg_type_ = (ushort)60224u;
        }
        /// <summary>
        /// t_msg_type holds the same 60224 the constructor puts in msg_type_, usable without an
        /// instance; the two values are kept equal by hand.
        /// </summary>
        public const ushort t_msg_type = (ushort)60224u;
        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray _ba = new BitsArray();
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            // Only the first of the four bytes GetBytes returns is written; on a little-endian
            // machine that byte is 224.
            Byte[] temp = System.BitConverter.GetBytes(224); // msg_id
            stream.Write(temp, 0, 1);
            stream.Write(_ba.byte_ary, 0, (int)_ba.get_byte_size()); // data
            temp = stream.ToArray();
            ms.WriteBytes((ushort)make_rpc_pkg_header((uint)(temp.Length + 2), 0)); // len
            ms.WriteBytes(temp);
            return ms.OutByte();
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            var base_readbyte = base.readbyte(buff);
            return this;
        }
    }
}

/*
 * Encodes request 60226 as clid in 20 bits and errchk in 4, a fixed 24-bit payload that readbyte
 * reads back in the same order.
 */
using Cross;
using System;
using System.Text;

namespace NetSocket.Request
{
    /// <summary>
    /// RPC function clan_statemachine.c2s_query_clinfo
    /// </summary>
    [MessagePortalAttribute(60226)]
    public class c2s_query_clinfo : Protocol_base
    {
        public c2s_query_clinfo()
        {
            msg_type_ = (ushort)60226u;
        }
        public const ushort t_msg_type = (ushort)60226u;
        public uint clid;
        public uint errchk;
        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray _ba = new BitsArray();
            // 20 bits hold clid values 0 to 1,048,575, and 4 bits hold errchk 0 to 15; together
            // they fill exactly three bytes.
            _ba.write_uint(clid, 20);
            _ba.write_uint(errchk, 4);
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            Byte[] temp = System.BitConverter.GetBytes(226); // msg_id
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
            clid = buff.read_uint(20);
            errchk = buff.read_uint(4);
            return this;
        }
    }
}

/*
 * Encodes request 60225 as two 20-bit indexes, begin_idx then end_idx, and readbyte reads them
 * back in that order.
 */
using Cross;
using System;
using System.Text;

namespace NetSocket.Request
{
    /// <summary>
    /// RPC function clan_statemachine.c2s_get_clanpls
    /// </summary>
    [MessagePortalAttribute(60225)]
    public class c2s_get_clanpls : Protocol_base
    {
        public c2s_get_clanpls()
        {
            msg_type_ = (ushort)60225u;
        }
        public const ushort t_msg_type = (ushort)60225u;
        public uint begin_idx;
        public uint end_idx;
        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray _ba = new BitsArray();
            // 20 bits hold 0 to 1,048,575 each, and the pair takes 40 bits, exactly five bytes.
            _ba.write_uint(begin_idx, 20);
            _ba.write_uint(end_idx, 20);
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            Byte[] temp = System.BitConverter.GetBytes(225); // msg_id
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
            begin_idx = buff.read_uint(20);
            end_idx = buff.read_uint(20);
            return this;
        }
    }
}

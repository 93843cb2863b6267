/*
 * Encodes request 60244, whose only content is an optional ltpid behind a presence bit.
 */
using Cross;
using System;
using System.Text;

namespace NetSocket.Request
{
    /// <summary>
    /// RPC function clan_statemachine.c2s_get_lvl_cnt_info
    /// </summary>
    [MessagePortalAttribute(60244)]
    public class c2s_get_lvl_cnt_info : Protocol_base
    {
        public c2s_get_lvl_cnt_info()
        {
            msg_type_ = (ushort)60244u;
        }
        public const ushort t_msg_type = (ushort)60244u;
        /// <summary>
        /// ltpid is an int starting at -9999999, meaning unset; any larger value is cast to uint
        /// and sent in 12 bits.
        /// </summary>
        public int ltpid = -9999999;
        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray _ba = new BitsArray();
            // An unset ltpid gives a one-bit payload; a set one gives 13 bits.
            if (ltpid > -9999999)
            {
                _ba.write_bool(true);
                _ba.write_uint((uint)ltpid, 12);
            }
            else
            {
                _ba.write_bool(false);
            }
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            Byte[] temp = System.BitConverter.GetBytes(244); // msg_id
            stream.Write(temp, 0, 1);
            stream.Write(_ba.byte_ary, 0, (int)_ba.get_byte_size()); // data
            temp = stream.ToArray();
            ms.WriteBytes((ushort)make_rpc_pkg_header((uint)(temp.Length + 2), 0)); // len
            ms.WriteBytes(temp);
            return ms.OutByte();
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            // readbyte reads only the base class's part, neither the presence bit nor ltpid.
            var base_readbyte = base.readbyte(buff);
            return this;
        }
    }
}

/*
 * Encodes request 60222 as two 20-bit indexes followed by direct_join and flush, each behind a
 * presence bit.
 */
using Cross;
using System;
using System.Text;

namespace NetSocket.Request
{
    /// <summary>
    /// RPC function clan_statemachine.c2s_get_clans_list
    /// </summary>
    [MessagePortalAttribute(60222)]
    public class c2s_get_clans_list : Protocol_base
    {
        public c2s_get_clans_list()
        {
            msg_type_ = (ushort)60222u;
        }
        public const ushort t_msg_type = (ushort)60222u;
        public uint begin_idx;
        public uint end_idx;
        /// <summary>
        /// direct_join is unset at -9999999 and, when set, is sent in a single bit, room for 0 or
        /// 1.
        /// </summary>
        public int direct_join = -9999999;
        /// <summary>
        /// flush is unset when null; otherwise its _bool value follows a true presence bit.
        /// </summary>
        public Variant flush;
        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray _ba = new BitsArray();
            _ba.write_uint(begin_idx, 20);
            _ba.write_uint(end_idx, 20);
            if (direct_join > -9999999)
            {
                _ba.write_bool(true);
                _ba.write_uint((uint)direct_join, 1);
            }
            else
            {
                _ba.write_bool(false);
            }
            if (flush != null)
            {
                _ba.write_bool(true);
                _ba.write_bool(flush._bool);
            }
            else
            {
                _ba.write_bool(false);
            }
            // With both optionals set, the payload is 20 + 20 + 2 + 2 = 44 bits; with neither, it
            // is 42.
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            Byte[] temp = System.BitConverter.GetBytes(222); // msg_id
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
            // readbyte stops after the two indexes, so direct_join and flush keep whatever values
            // they held before.
            begin_idx = buff.read_uint(20);
            end_idx = buff.read_uint(20);
            return this;
        }
    }
}

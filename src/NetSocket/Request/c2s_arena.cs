/*
 * Builds request 60235: writebyte packs arenaid in 12 bits and tp in 3, and adds chphidx in 6 bits
 * only when tp is 5. It then puts a one-byte id and a length header in front. readbyte reads the
 * same fields back in the same order.
 */
using Cross;
using System;
using System.Text;

namespace NetSocket.Request
{
    /// <summary>
    /// RPC function clan_statemachine.c2s_arena
    /// </summary>
    [MessagePortalAttribute(60235)]
    public class c2s_arena : Protocol_base
    {
        public c2s_arena()
        {
            msg_type_ = (ushort)60235u;
        }
        public const ushort t_msg_type = (ushort)60235u;
        public uint arenaid;
        public uint tp;
        public uint chphidx;
        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray _ba = new BitsArray();
            _ba.write_uint(arenaid, 12);
            _ba.write_uint(tp, 3);
            // chphidx goes on the wire only for tp 5, so readbyte tests tp the same way to stay in
            // step. For example, tp 5 gives 12 + 3 + 6 = 21 payload bits, which need at least
            // three bytes.
            if (tp == 5u)
            {
                _ba.write_uint(chphidx, 6);
            }
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            Byte[] temp = System.BitConverter.GetBytes(235); // msg_id
            stream.Write(temp, 0, 1);
            stream.Write(_ba.byte_ary, 0, (int)_ba.get_byte_size()); // data
            temp = stream.ToArray();
            // The length passed in is the id byte plus the payload bytes plus 2.
            ms.WriteBytes((ushort)make_rpc_pkg_header((uint)(temp.Length + 2), 0)); // len
            ms.WriteBytes(temp);
            return ms.OutByte();
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            var base_readbyte = base.readbyte(buff);
            arenaid = buff.read_uint(12);
            tp = buff.read_uint(3);
            if (tp == 5u)
            {
                chphidx = buff.read_uint(6);
            }
            return this;
        }
    }
}

/*
 * Encodes request 60232: a 4-bit tp followed by clteid in 12 bits for every tp from 1 to 10, with
 * tp 6 also adding mapid in 12 bits and mid in 16. readbyte reverses this with one range check and
 * one tp 6 check.
 */
using Cross;
using System;
using System.Text;

namespace NetSocket.Request
{
    /// <summary>
    /// RPC function clan_statemachine.c2s_clanter
    /// </summary>
    [MessagePortalAttribute(60232)]
    public class c2s_clanter : Protocol_base
    {
        public c2s_clanter()
        {
            msg_type_ = (ushort)60232u;
        }
        public const ushort t_msg_type = (ushort)60232u;
        public uint tp;
        public uint clteid;
        public uint mapid;
        public uint mid;
        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray _ba = new BitsArray();
            // Any tp outside 1 to 10, 0 included, sends the 4 tp bits and nothing else.
            _ba.write_uint(tp, 4);
            if (tp == 1u)
            {
                _ba.write_uint(clteid, 12);
            }
            else if (tp == 2u)
            {
                _ba.write_uint(clteid, 12);
            }
            else if (tp == 3u)
            {
                _ba.write_uint(clteid, 12);
            }
            else if (tp == 4u)
            {
                _ba.write_uint(clteid, 12);
            }
            else if (tp == 5u)
            {
                _ba.write_uint(clteid, 12);
            }
            else if (tp == 6u)
            {
                // tp 6 is the only branch with more than clteid, giving 4 + 12 + 12 + 16 = 44
                // payload bits.
                _ba.write_uint(clteid, 12);
                _ba.write_uint(mapid, 12);
                _ba.write_uint(mid, 16);
            }
            else if (tp == 7u)
            {
                _ba.write_uint(clteid, 12);
            }
            else if (tp == 8u)
            {
                _ba.write_uint(clteid, 12);
            }
            else if (tp == 9u)
            {
                _ba.write_uint(clteid, 12);
            }
            else if (tp == 10u)
            {
                _ba.write_uint(clteid, 12);
            }
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            Byte[] temp = System.BitConverter.GetBytes(232); // msg_id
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
            tp = buff.read_uint(4);
            // This range test stands for the ten writebyte branches, so both must be kept in step
            // when a tp is added or removed.
            if (tp >= 1u && tp <= 10u)
                clteid = buff.read_uint(12);
            if (tp == 6u)
            {
                mapid = buff.read_uint(12);
                mid = buff.read_uint(16);
            }
            return this;
        }
    }
}

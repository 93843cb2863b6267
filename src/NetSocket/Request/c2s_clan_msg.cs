/*
 * Encodes request 60227: a 4-bit tp chooses which fields follow, from a call type and text for tp
 * 1 to a single name for tp 6 and 7.
 */
using Cross;
using System;
using System.Text;

namespace NetSocket.Request
{
    /// <summary>
    /// RPC function clan_statemachine.c2s_clan_msg
    /// </summary>
    [MessagePortalAttribute(60227)]
    public class c2s_clan_msg : Protocol_base
    {
        public c2s_clan_msg()
        {
            msg_type_ = (ushort)60227u;
        }
        public const ushort t_msg_type = (ushort)60227u;
        /// <summary>
        /// tp 3 and values above 7 have no branch, so the message is then tp alone.
        /// </summary>
        public uint tp;
        public uint calltp;
        public string msg;
        public uint tclid;
        public uint clid;
        public uint cid;
        public uint itmtpid;
        public string clanname;
        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray _ba = new BitsArray();
            _ba.write_uint(tp, 4);
            if (tp == 1u)
            {
                _ba.write_uint(calltp, 4);
                // msg and clanname go through write_str, whose encoding is left to BitsArray,
                // while the numeric fields use fixed widths.
                _ba.write_str(msg);
            }
            else if (tp == 2u)
            {
                // tclid, clid and cid each take 24 bits, room for 0 to 16,777,215.
                _ba.write_uint(tclid, 24);
            }
            else if (tp == 4u)
            {
                _ba.write_uint(clid, 24);
            }
            else if (tp == 5u)
            {
                _ba.write_uint(cid, 24);
                // itmtpid takes 16 bits, room for 0 to 65,535. For example, tp 5 gives 4 + 24 + 16
                // = 44 payload bits.
                _ba.write_uint(itmtpid, 16);
            }
            else if (tp == 6u)
            {
                _ba.write_str(clanname);
            }
            else if (tp == 7u)
            {
                _ba.write_str(clanname);
            }
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            Byte[] temp = System.BitConverter.GetBytes(227); // msg_id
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
            // The fields of each tp, as writebyte puts them.
            tp = buff.read_uint(4);
            if (tp == 1u)
            {
                calltp = buff.read_uint(4);
                msg = buff.read_str();
            }
            else if (tp == 2u)
                tclid = buff.read_uint(24);
            else if (tp == 4u)
                clid = buff.read_uint(24);
            else if (tp == 5u)
            {
                cid = buff.read_uint(24);
                itmtpid = buff.read_uint(16);
            }
            else if (tp == 6u || tp == 7u)
                clanname = buff.read_str();
            return this;
        }
    }
}

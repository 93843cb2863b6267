/*
 * Encodes request 60233: a 5-bit tp picks one of twelve field layouts, and tp 0, 8, 12 and values
 * above 14 send tp alone. cost_tp and iid start at -9999999; tp 13 sends them behind presence
 * bits, while tp 9 writes cost_tp without one.
 */
using Cross;
using System;
using System.Text;

namespace NetSocket.Request
{
    /// <summary>
    /// RPC function clan_statemachine.c2s_lvl
    /// </summary>
    [MessagePortalAttribute(60233)]
    public class c2s_lvl : Protocol_base
    {
        public c2s_lvl()
        {
            msg_type_ = (ushort)60233u;
        }
        public const ushort t_msg_type = (ushort)60233u;
        public uint tp;
        public uint ltpid;
        public uint diff_lvl;
        public uint fintp;
        public uint begin_idx;
        public uint end_idx;
        public uint idx;
        public uint cnt;
        public uint id;
        public int cost_tp = -9999999;
        public uint mapid;
        public uint buy_lvl_cnt;
        public uint sid;
        public int iid = -9999999;
        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray _ba = new BitsArray();
            // tp gets 5 bits, room for 0 to 31.
            _ba.write_uint(tp, 5);
            if (tp == 1u)
            {
                _ba.write_uint(ltpid, 12);
                _ba.write_uint(diff_lvl, 8);
            }
            else if (tp == 2u)
            {
                // fintp takes one bit, and each index takes 10 bits, room for 0 to 1023.
                _ba.write_uint(fintp, 1);
                _ba.write_uint(begin_idx, 10);
                _ba.write_uint(end_idx, 10);
            }
            else if (tp == 3u)
            {
                _ba.write_uint(ltpid, 12);
            }
            else if (tp == 4u)
            {
                _ba.write_uint(ltpid, 12);
                _ba.write_uint(diff_lvl, 8);
            }
            else if (tp == 5u)
            {
                // tp 5 and tp 6 share one layout (idx in 6 bits), just as tp 1 and tp 4 share
                // ltpid in 12 bits plus diff_lvl in 8.
                _ba.write_uint(idx, 6);
            }
            else if (tp == 6u)
            {
                _ba.write_uint(idx, 6);
            }
            else if (tp == 7u)
            {
                _ba.write_uint(cnt, 6);
            }
            else if (tp == 9u)
            {
                _ba.write_uint(id, 6);
                // tp 9 writes cost_tp into 2 bits, room for 0 to 3, with no presence bit, unlike
                // tp 13.
                _ba.write_uint((uint)cost_tp, 2);
            }
            else if (tp == 10u)
            {
                _ba.write_uint(ltpid, 12);
                _ba.write_uint(mapid, 12);
            }
            else if (tp == 11u)
            {
                _ba.write_uint(ltpid, 12);
                _ba.write_uint(buy_lvl_cnt, 12);
            }
            else if (tp == 13u)
            {
                _ba.write_uint(id, 6);
                _ba.write_uint(sid, 6);
                // tp 13 with cost_tp 2 and iid unset writes 5 + 6 + 6 + (1 + 2) + 1 = 21 bits.
                if (cost_tp > -9999999)
                {
                    _ba.write_bool(true);
                    _ba.write_uint((uint)cost_tp, 2);
                }
                else
                {
                    _ba.write_bool(false);
                }
                if (iid > -9999999)
                {
                    _ba.write_bool(true);
                    _ba.write_uint((uint)iid, 32);
                }
                else
                {
                    _ba.write_bool(false);
                }
            }
            else if (tp == 14u)
            {
                _ba.write_uint(ltpid, 12);
                // id takes 12 bits here but 6 bits in tp 9 and 13.
                _ba.write_uint(id, 12);
            }
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            Byte[] temp = System.BitConverter.GetBytes(233); // msg_id
            stream.Write(temp, 0, 1);
            stream.Write(_ba.byte_ary, 0, (int)_ba.get_byte_size()); // data
            temp = stream.ToArray();
            ms.WriteBytes((ushort)make_rpc_pkg_header((uint)(temp.Length + 2), 0)); // len
            ms.WriteBytes(temp);
            return ms.OutByte();
        }

        /// <summary>
        /// The request as the server reads it: tp, and for tp 11 (entries bought) the level and the count.
        /// </summary>
        public override Iclient_requst readbyte(BitsArray buff)
        {
            var base_readbyte = base.readbyte(buff);
            tp = buff.read_uint(5);
            if (tp == 11u)
            {
                ltpid = buff.read_uint(12);
                buy_lvl_cnt = buff.read_uint(12);
            }
            return this;
        }
    }
}

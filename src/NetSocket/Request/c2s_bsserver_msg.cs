/*
 * Encodes request 60229, whose payload depends on tp, a 4-bit selector. Each tp from 1 to 12
 * writes its own set of fields, and any other value sends tp alone. Optional int fields start at
 * -9999999 and are sent behind a presence bit only when they are above that value. bslvl is sent
 * behind a presence bit when it is not null. The id byte 229 and the length header are then added
 * in front, as in the other requests.
 */
using Cross;
using System;
using System.Collections.Generic;
using System.Text;

namespace NetSocket.Request
{
    /// <summary>
    /// RPC function clan_statemachine.c2s_bsserver_msg
    /// </summary>
    [MessagePortalAttribute(60229)]
    public class c2s_bsserver_msg : Protocol_base
    {
        public c2s_bsserver_msg()
        {
            msg_type_ = (ushort)60229u;
        }
        public const ushort t_msg_type = (ushort)60229u;
        public uint tp;
        public uint cid;
        public string name;
        public uint camp;
        public uint carr;
        public uint level;
        public uint carrlvl;
        public uint cw_hexp;
        public uint arenaid;
        public uint pt;
        public uint mid;
        public Variant bslvl;
        public uint winsvrid;
        public uint winclanid;
        /// <summary>
        /// win_list entries are sent only for tp 6, each as cid in 24 bits followed by clanc in 4
        /// bits.
        /// </summary>
        public List<msg_bsserver_win_list> win_list;
        /// <summary>
        /// length and i are fields, not locals, so after a tp 6 write they keep the list count and
        /// the final loop index.
        /// </summary>
        public int length;
        /// <summary>
        /// -9999999 marks these ints as unset; writebyte compares with &gt;, so any value above it,
        /// negative ones included, counts as set.
        /// </summary>
        public int plysid = -9999999;
        public int plycid = -9999999;
        public int combtm = -9999999;
        public string clanname = string.Empty;
        public int bscid = -9999999;
        public int i;
        public uint ltpid;
        public uint svrid;
        public uint clanid;
        public uint tm;
        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray _ba = new BitsArray();
            // tp gets 4 bits, room for 0 to 15; the branches below handle 1 to 12.
            _ba.write_uint(tp, 4);
            if (tp == 1u)
            {
                _ba.write_uint(cid, 24);
                _ba.write_str(name);
                _ba.write_uint(camp, 2);
                _ba.write_uint(carr, 4);
                _ba.write_uint(level, 10);
                _ba.write_uint(carrlvl, 5);
                _ba.write_uint(cw_hexp, 24);
            }
            else if (tp == 2u)
            {
                _ba.write_uint(cid, 24);
                _ba.write_str(name);
                _ba.write_uint(arenaid, 12);
                _ba.write_uint(pt, 16);
            }
            else if (tp == 3u)
            {
                _ba.write_uint(mid, 16);
                // A null bslvl sends one false bit; otherwise a true bit is followed by its _bool
                // value, so the receiver learns both whether it was given and what it is.
                if (bslvl != null)
                {
                    _ba.write_bool(true);
                    _ba.write_bool(bslvl._bool);
                }
                else
                {
                    _ba.write_bool(false);
                }
            }
            else if (tp == 4u)
            {
                // tp 4 writes plysid as a bare 32-bit value with no presence bit, unlike tp 5, 7
                // and 9.
                _ba.write_uint((uint)plysid, 32);
            }
            else if (tp == 5u)
            {
                // tp 5 and tp 7 share this layout: plysid then plycid, each a 32-bit value led by
                // its own presence bit. With both unset, the body is just two false bits.
                if (plysid > -9999999)
                {
                    _ba.write_bool(true);
                    _ba.write_uint((uint)plysid, 32);
                }
                else
                {
                    _ba.write_bool(false);
                }
                if (plycid > -9999999)
                {
                    _ba.write_bool(true);
                    _ba.write_uint((uint)plycid, 32);
                }
                else
                {
                    _ba.write_bool(false);
                }
            }
            else if (tp == 6u)
            {
                _ba.write_uint(winsvrid, 24);
                _ba.write_uint(winclanid, 24);
                if (win_list != null)
                {
                    length = win_list.Count;
                    // The count gets 4 bits, room for 0 to 15, and a null list is sent as count 0
                    // with no entries. Two entries give 4 + 2 × (24 + 4) = 60 bits after the two
                    // 24-bit ids.
                    _ba.write_uint((uint)length, 4);
                    for (i = 0; i < length; i += 1)
                    {
                        _ba.write_uint(win_list[i].cid, 24);
                        _ba.write_uint(win_list[i].clanc, 4);
                    }
                }
                else
                {
                    length = 0;
                    _ba.write_uint((uint)length, 4);
                }
            }
            else if (tp == 7u)
            {
                if (plysid > -9999999)
                {
                    _ba.write_bool(true);
                    _ba.write_uint((uint)plysid, 32);
                }
                else
                {
                    _ba.write_bool(false);
                }
                if (plycid > -9999999)
                {
                    _ba.write_bool(true);
                    _ba.write_uint((uint)plycid, 32);
                }
                else
                {
                    _ba.write_bool(false);
                }
            }
            else if (tp == 8u)
            {
                // tp 8 writes mid in 32 bits, while tp 3 writes it in 16.
                _ba.write_uint(mid, 32);
            }
            else if (tp == 9u)
            {
                _ba.write_uint(ltpid, 12);
                if (plysid > -9999999)
                {
                    _ba.write_bool(true);
                    _ba.write_uint((uint)plysid, 32);
                }
                else
                {
                    _ba.write_bool(false);
                }
                if (combtm > -9999999)
                {
                    _ba.write_bool(true);
                    _ba.write_uint((uint)combtm, 32);
                }
                else
                {
                    _ba.write_bool(false);
                }
            }
            else if (tp == 10u)
            {
                _ba.write_uint(svrid, 24);
                _ba.write_uint(clanid, 24);
                _ba.write_str(clanname);
                _ba.write_uint(tm, 32);
                // In tp 10, combtm is cast and written with no presence bit, unlike in tp 9.
                _ba.write_uint((uint)combtm, 32);
            }
            else if (tp == 11u)
            {
            }
            else if (tp == 12u)
            {
                // tp 11 adds nothing after tp. tp 12 sends bscid through write_int, the only
                // signed write in this method, in 24 bits behind a presence bit.
                if (bscid > -9999999)
                {
                    _ba.write_bool(true);
                    _ba.write_int(bscid, 24);
                }
                else
                {
                    _ba.write_bool(false);
                }
            }
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            Byte[] temp = System.BitConverter.GetBytes(229); // msg_id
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
            // In writebyte's form, tp 3 only.
            tp = buff.read_uint(4);
            if (tp == 3u)
            {
                mid = buff.read_uint(16);
                if (buff.read_bool())
                    bslvl = buff.read_bool();
            }
            return this;
        }
    }
}

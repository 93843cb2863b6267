/*
 * Encodes request 60242: a 6-bit tp, then, for tp 1 only, npcid, llid and five optional groups,
 * each behind a presence bit. tp 2 and every other value send tp alone, and readbyte returns right
 * after tp unless it is 1.
 */
using Cross;
using System;
using System.Text;

namespace NetSocket.Request
{
    /// <summary>
    /// RPC function clan_statemachine.c2s_enter_lvl
    /// </summary>
    [MessagePortalAttribute(60242)]
    public class c2s_enter_lvl : Protocol_base
    {
        public c2s_enter_lvl()
        {
            msg_type_ = (ushort)60242u;
        }
        public const ushort t_msg_type = (ushort)60242u;
        /// <summary>
        /// tp gets 6 bits, room for 0 to 63.
        /// </summary>
        public uint tp;
        public uint npcid;
        public uint llid;
        public Variant bslvl;
        public uint diff_lvl;
        public uint cost_tp;
        public Variant buy_enter_lvl;
        public uint goto_map;
        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray _ba = new BitsArray();
            _ba.write_uint(tp, 6);
            // The switch has no default, so values other than 1 add nothing after tp.
            switch ((int)tp)
            {
                case 1:
                    _ba.write_uint(npcid, 16);
                    // llid takes 14 bits, room for 0 to 16,383.
                    _ba.write_uint(llid, 14);
                    if (bslvl != null)
                    {
                        _ba.write_bool(true);
                        _ba.write_bool(bslvl._bool);
                    }
                    else
                    {
                        _ba.write_bool(false);
                    }
                    // Unsigned optionals count as present only above 0, so a diff_lvl, cost_tp or
                    // goto_map of 0 is sent as absent.
                    if (diff_lvl > 0)
                    {
                        _ba.write_bool(true);
                        _ba.write_uint(diff_lvl, 4);
                    }
                    else
                    {
                        _ba.write_bool(false);
                    }
                    if (cost_tp > 0)
                    {
                        _ba.write_bool(true);
                        _ba.write_uint(cost_tp, 3);
                    }
                    else
                    {
                        _ba.write_bool(false);
                    }
                    if (buy_enter_lvl != null)
                    {
                        _ba.write_bool(true);
                        _ba.write_bool(buy_enter_lvl._bool);
                    }
                    else
                    {
                        _ba.write_bool(false);
                    }
                    if (goto_map > 0)
                    {
                        _ba.write_bool(true);
                        _ba.write_uint(goto_map, 12);
                    }
                    else
                    {
                        _ba.write_bool(false);
                    }
                    // tp 1 with every optional present uses 6 + 16 + 14 + (1 + 1) + (1 + 4) + (1 +
                    // 3) + (1 + 1) + (1 + 12) = 62 bits.
                    break;
                case 2:
                    break;
            }
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            Byte[] temp = System.BitConverter.GetBytes(242); // msg_id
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
            tp = buff.read_uint(6);
            // Returning early keeps the read in step with writebyte, which adds nothing after tp
            // unless tp is 1.
            if (tp != 1)
                return this;
            npcid = buff.read_uint(16);
            llid = buff.read_uint(14);
            // A true bit creates a new Variant; on a false bit, bslvl keeps its earlier value.
            if (buff.read_bool())
                bslvl = new Variant(buff.read_bool());
            if (buff.read_bool())
                diff_lvl = buff.read_uint(4);
            if (buff.read_bool())
                cost_tp = buff.read_uint(3);
            if (buff.read_bool())
                buy_enter_lvl = new Variant(buff.read_bool());
            if (buff.read_bool())
                goto_map = buff.read_uint(12);
            return this;
        }
    }
}

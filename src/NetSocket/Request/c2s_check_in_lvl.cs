/*
 * Encodes request 60240 as a run of optional groups in fixed order, each led by one presence bit,
 * and readbyte reads the same bits in the same order, so the two must change together. Unsigned
 * fields count as present when above 0, int fields when above their starting value -9999999, and
 * buy_enter_lvl when not null. Some groups carry several fields, and the arenaid group nests two
 * more optional groups inside it.
 */
using Cross;
using System;
using System.Text;

namespace NetSocket.Request
{
    /// <summary>
    /// RPC function clan_statemachine.c2s_check_in_lvl
    /// </summary>
    [MessagePortalAttribute(60240)]
    public class c2s_check_in_lvl : Protocol_base
    {
        public c2s_check_in_lvl()
        {
            msg_type_ = (ushort)60240u;
        }
        public const ushort t_msg_type = (ushort)60240u;
        /// <summary>
        /// Zero means absent for ltpid, carrc, chl_clanid, cost_tp and goto_map, so a value of 0
        /// for any of them is never sent.
        /// </summary>
        public uint ltpid;
        /// <summary>
        /// Int fields starting at -9999999 are unset until assigned; any larger value, negative
        /// ones included, is sent.
        /// </summary>
        public int arenaid = -9999999;
        public bool chlvl;
        public bool cancel;
        public int cwin = -9999999;
        public int pt = -9999999;
        public int tpt = -9999999;
        public int win = -9999999;
        public int lose = -9999999;
        public int fcnt = -9999999;
        public int tfcnt = -9999999;
        public int marrytp = -9999999;
        /// <summary>
        /// diff_lvl rides in two groups, after marrytp and after slvl_diff; if both groups are
        /// present it is written twice, and readbyte keeps the second copy.
        /// </summary>
        public uint diff_lvl;
        public int bstp = -9999999;
        public int check_sid = -9999999;
        public int clteid = -9999999;
        public bool war;
        public uint carrc;
        public uint chl_clanid;
        public int slvl_diff = -9999999;
        public uint cost_tp;
        public uint goto_map;
        public Variant buy_enter_lvl;
        public int bsmap = -9999999;
        public int multi_lvl = -9999999;
        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray _ba = new BitsArray();
            if (ltpid > 0)
            {
                _ba.write_bool(true);
                _ba.write_uint(ltpid, 12);
            }
            else
            {
                _ba.write_bool(false);
            }
            // The arenaid group holds arenaid, chlvl and cancel, then two nested optional groups.
            // When arenaid is unset, a single false bit stands for all of it, and cwin, pt and the
            // rest are not sent whatever their values.
            if (arenaid > -9999999)
            {
                _ba.write_bool(true);
                _ba.write_uint((uint)arenaid, 12);
                _ba.write_bool(chlvl);
                _ba.write_bool(cancel);
                if (cwin > -9999999)
                {
                    _ba.write_bool(true);
                    _ba.write_uint((uint)cwin, 10);
                }
                else
                {
                    _ba.write_bool(false);
                }
                // pt gates six values at once: tpt, win, lose, fcnt and tfcnt are written only
                // when pt is set, with no checks of their own. All six take 16 + 16 + 24 + 24 + 16
                // + 16 = 112 bits after the presence bit.
                if (pt > -9999999)
                {
                    _ba.write_bool(true);
                    _ba.write_uint((uint)pt, 16);
                    _ba.write_uint((uint)tpt, 16);
                    _ba.write_uint((uint)win, 24);
                    _ba.write_uint((uint)lose, 24);
                    _ba.write_uint((uint)fcnt, 16);
                    _ba.write_uint((uint)tfcnt, 16);
                }
                else
                {
                    _ba.write_bool(false);
                }
            }
            else
            {
                _ba.write_bool(false);
            }
            if (marrytp > -9999999)
            {
                _ba.write_bool(true);
                _ba.write_uint((uint)marrytp, 3);
                _ba.write_uint(diff_lvl, 4);
            }
            else
            {
                _ba.write_bool(false);
            }
            if (bstp > -9999999)
            {
                _ba.write_bool(true);
                _ba.write_uint((uint)bstp, 4);
            }
            else
            {
                _ba.write_bool(false);
            }
            if (check_sid > -9999999)
            {
                _ba.write_bool(true);
                _ba.write_uint((uint)check_sid, 32);
            }
            else
            {
                _ba.write_bool(false);
            }
            if (clteid > -9999999)
            {
                _ba.write_bool(true);
                // war is sent only inside the clteid group.
                _ba.write_uint((uint)clteid, 12);
                _ba.write_bool(war);
            }
            else
            {
                _ba.write_bool(false);
            }
            if (carrc > 0)
            {
                _ba.write_bool(true);
                _ba.write_uint(carrc, 3);
            }
            else
            {
                _ba.write_bool(false);
            }
            if (chl_clanid > 0)
            {
                _ba.write_bool(true);
                _ba.write_uint(chl_clanid, 24);
            }
            else
            {
                _ba.write_bool(false);
            }
            if (slvl_diff > -9999999)
            {
                _ba.write_bool(true);
                // slvl_diff gets 8 bits, room for 0 to 255.
                _ba.write_uint((uint)slvl_diff, 8);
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
            if (goto_map > 0)
            {
                _ba.write_bool(true);
                _ba.write_uint(goto_map, 12);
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
            if (bsmap > -9999999)
            {
                _ba.write_bool(true);
                _ba.write_uint((uint)bsmap, 5);
            }
            else
            {
                _ba.write_bool(false);
            }
            if (multi_lvl > -9999999)
            {
                _ba.write_bool(true);
                _ba.write_uint((uint)multi_lvl, 8);
            }
            else
            {
                _ba.write_bool(false);
            }
            // With nothing set, the payload is 14 false presence bits, one per top-level group.
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            Byte[] temp = System.BitConverter.GetBytes(240); // msg_id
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
            // Each read_bool consumes the presence bit writebyte wrote for that group; a field
            // whose bit is false keeps the value it had before the call.
            if (buff.read_bool())
                ltpid = buff.read_uint(12);
            if (buff.read_bool())
            {
                // read_uint gives an unsigned 12-bit value, so after the cast arenaid lands in 0
                // to 4095, never at the unset value.
                arenaid = (int)buff.read_uint(12);
                chlvl = buff.read_bool();
                cancel = buff.read_bool();
                if (buff.read_bool())
                    cwin = (int)buff.read_uint(10);
                if (buff.read_bool())
                {
                    pt = (int)buff.read_uint(16);
                    tpt = (int)buff.read_uint(16);
                    win = (int)buff.read_uint(24);
                    lose = (int)buff.read_uint(24);
                    fcnt = (int)buff.read_uint(16);
                    tfcnt = (int)buff.read_uint(16);
                }
            }
            if (buff.read_bool())
            {
                marrytp = (int)buff.read_uint(3);
                diff_lvl = buff.read_uint(4);
            }
            if (buff.read_bool())
                bstp = (int)buff.read_uint(4);
            if (buff.read_bool())
                check_sid = (int)buff.read_uint(32);
            if (buff.read_bool())
            {
                clteid = (int)buff.read_uint(12);
                war = buff.read_bool();
            }
            if (buff.read_bool())
                carrc = buff.read_uint(3);
            if (buff.read_bool())
                chl_clanid = buff.read_uint(24);
            if (buff.read_bool())
            {
                slvl_diff = (int)buff.read_uint(8);
                diff_lvl = buff.read_uint(4);
            }
            if (buff.read_bool())
                cost_tp = buff.read_uint(3);
            if (buff.read_bool())
                goto_map = buff.read_uint(12);
            // A true presence bit creates a new Variant wrapping the next bit.
            if (buff.read_bool())
                buy_enter_lvl = new Variant(buff.read_bool());
            if (buff.read_bool())
                bsmap = (int)buff.read_uint(5);
            if (buff.read_bool())
                multi_lvl = (int)buff.read_uint(8);
            return this;
        }
    }
}

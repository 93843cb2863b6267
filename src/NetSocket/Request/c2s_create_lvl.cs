/*
 * Encodes request 60241: three fixed fields (npcid, ltpid and diff_lvl), then four optional ones,
 * each led by a presence bit. readbyte reads them back in the same order.
 */
using Cross;
using System;
using System.Text;

namespace NetSocket.Request
{
    /// <summary>
    /// RPC function clan_statemachine.c2s_create_lvl
    /// </summary>
    [MessagePortalAttribute(60241)]
    public class c2s_create_lvl : Protocol_base
    {
        public c2s_create_lvl()
        {
            msg_type_ = (ushort)60241u;
        }
        public const ushort t_msg_type = (ushort)60241u;
        public uint npcid;
        public uint ltpid;
        public uint diff_lvl;
        /// <summary>
        /// cost_tp, rank and goto_map start at -9999999, meaning unset, and buy_enter_lvl is unset
        /// when null.
        /// </summary>
        public int cost_tp = -9999999;
        public Variant buy_enter_lvl;
        public int rank = -9999999;
        public int goto_map = -9999999;
        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray _ba = new BitsArray();
            _ba.write_uint(npcid, 16);
            _ba.write_uint(ltpid, 12);
            // diff_lvl takes 8 bits here, while c2s_check_in_lvl sends it in 4.
            _ba.write_uint(diff_lvl, 8);
            if (cost_tp > -9999999)
            {
                _ba.write_bool(true);
                _ba.write_uint((uint)cost_tp, 3);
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
            // goto_map is written before rank although rank is declared first; readbyte follows
            // the written order, which is the one that matters on the wire.
            if (goto_map > -9999999)
            {
                _ba.write_bool(true);
                _ba.write_uint((uint)goto_map, 12);
            }
            else
            {
                _ba.write_bool(false);
            }
            if (rank > -9999999)
            {
                _ba.write_bool(true);
                _ba.write_uint((uint)rank, 24);
            }
            else
            {
                _ba.write_bool(false);
            }
            // With none of the optionals set, the payload is 16 + 12 + 8 + 4 = 40 bits: the three
            // fixed fields plus four false presence bits.
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            Byte[] temp = System.BitConverter.GetBytes(241); // msg_id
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
            npcid = buff.read_uint(16);
            ltpid = buff.read_uint(12);
            diff_lvl = buff.read_uint(8);
            if (buff.read_bool())
                cost_tp = (int)buff.read_uint(3);
            if (buff.read_bool())
                buy_enter_lvl = new Variant(buff.read_bool());
            if (buff.read_bool())
                goto_map = (int)buff.read_uint(12);
            if (buff.read_bool())
                rank = (int)buff.read_uint(24);
            return this;
        }
    }
}

/*
 * Encodes and decodes one page of a ranking as a bit stream. The stream holds a ranking type, the
 * starting index and an expiry time, then an optional sub-type and maximum count. A 10-bit row
 * count follows, with rows whose sections each sit behind a presence bit, and last the caller's
 * own place and an arena id. readbyte fills the public fields from a BitsArray and returns the
 * same object. writebyte builds the bits in the order readbyte expects and hands them to
 * msg_bits.pack_rpc; fields still at -9999999 mean the value was not sent.
 */
using Cross;
using System.Collections.Generic;

namespace NetSocket.Request
{
    [MessagePortalAttribute(t_msg_type)]
    public class s2c_get_rank_info_res : Protocol_base
    {
        // s2c_get_rank_info_res
        public const ushort t_msg_type = 50254;

        /// <summary>
        /// rnk_tp, begin_idx and expire_tm have no presence bit on either side: 8 + 8 + 32 = 48
        /// bits that open every message.
        /// </summary>
        public uint rnk_tp;
        public uint begin_idx;
        public uint expire_tm;
        /// <summary>
        /// -9999999 marks an optional value as absent. readbyte overwrites it only when the value's
        /// presence bit is set, and writebyte compares self_idx against it to decide whether to
        /// send the place.
        /// </summary>
        public int sub_tp = -9999999;
        public int max_cnt = -9999999;
        /// <summary>
        /// Stays null unless readbyte finds at least 10 bits for the row count. writebyte reads
        /// infos.Count, so the list must be set before writing.
        /// </summary>
        public List<msg_rank_info> infos;
        public int self_idx = -9999999;
        public int arenaid = -9999999;

        public s2c_get_rank_info_res()
        {
            msg_type_ = 50254;
        }

        /// <summary>
        /// The page's rows with their player section (the other sections absent) and the player's own place.
        /// </summary>
        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray ba = new BitsArray();
            ba.write_uint(rnk_tp, 8);
            ba.write_uint(begin_idx, 8);
            ba.write_uint(expire_tm, 32);
            // These are the presence bits for sub_tp and max_cnt. Both are sent as absent whatever
            // the fields hold.
            ba.write_bool(false);
            ba.write_bool(false);
            // The row count takes 10 bits, so this field can state at most 1023 rows.
            ba.write_uint((uint)infos.Count, 10);
            foreach (msg_rank_info info in infos)
            {
                ba.write_uint(info.rnkv, 32);
                // In each row, svrid and svrnm are marked absent and the player section present.
                // The section's widths (24, 4, 5, a string, 1, 4, 2) must match the ones readbyte
                // reads for that section.
                ba.write_bool(false);
                ba.write_bool(false);
                ba.write_bool(true);
                ba.write_uint((uint)info.cid, 24);
                ba.write_uint((uint)info.carr, 4);
                ba.write_uint((uint)info.carrlvl, 5);
                ba.write_str(info.name);
                ba.write_uint((uint)info.sex, 1);
                ba.write_uint((uint)info.vip, 4);
                ba.write_uint((uint)info.camp, 2);
                // These are twelve zero bits, one for each later optional group readbyte checks in
                // a row: the pair section, lvl, resetlvl, the ltpid/besttm pair, tm, clanid, the
                // whid group, the pid group, tpid, itmid, par and ipar.
                for (int i = 0; i < 12; i++)
                {
                    ba.write_bool(false);
                }
            }
            // Example: self_idx = 4 writes a 1 and then 4 in 8 bits, while the default -9999999
            // writes a single 0. The 8-bit field holds places 0 to 255.
            ba.write_bool(self_idx > -9999999);
            if (self_idx > -9999999)
            {
                ba.write_uint((uint)self_idx, 8);
            }
            // arenaid is always sent as absent, so a reader leaves its own arenaid at -9999999.
            ba.write_bool(false);
            return msg_bits.pack_rpc(t_msg_type - message_define.S2C_RPC_BASE_ID, ba);
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            base.readbyte(buff);

            uint i = 0;
            uint size = 0;
            rnk_tp = buff.read_uint(8);
            begin_idx = buff.read_uint(8);
            expire_tm = buff.read_uint(32);
            // An optional value is read only when more than one bit is left and its presence bit
            // is 1. With one bit or none left, the presence bit is not consumed and the field
            // keeps its current value, so a stream that ends early still parses.
            if (buff.read_bits_available() > 1 && buff.read_bool()) { sub_tp = (int)buff.read_uint(12); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { max_cnt = (int)buff.read_uint(10); }
            // With fewer than 10 bits left, the whole row block is skipped and infos keeps
            // whatever it held before.
            if (buff.read_bits_available() >= 10)
            {
                size = buff.read_uint(10);
                // Each call creates a new list, so reading into the same object twice replaces the
                // rows rather than adding to them.
                infos = new List<msg_rank_info>();
                for (i = 0; i < size; ++i)
                {
                    msg_rank_info tmp1 = new msg_rank_info();
                    tmp1.rnkv = buff.read_uint(32);
                    // Every row group readbyte knows is tried, though writebyte fills only the
                    // player section. Groups whose bit is 0 leave msg_rank_info's own field values
                    // untouched.
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp1.svrid = (int)buff.read_uint(16); }
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp1.svrnm = buff.read_str(); }
                    // Once its single presence bit is set, the player section is read as a unit:
                    // 24 + 4 + 5 + 1 + 4 + 2 = 40 bits plus the name string.
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                    {
                        tmp1.cid = (int)buff.read_uint(24);
                        tmp1.carr = (int)buff.read_uint(4);
                        tmp1.carrlvl = (int)buff.read_uint(5);
                        tmp1.name = buff.read_str();
                        tmp1.sex = (int)buff.read_uint(1);
                        tmp1.vip = (int)buff.read_uint(4);
                        tmp1.camp = (int)buff.read_uint(2);
                    }
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                    {
                        // The pair section carries two ids, two levels, two carr values and two
                        // carrlvl values, then both names: 2 × (24 + 10 + 4 + 3) = 82 bits plus
                        // two strings.
                        tmp1.man = (int)buff.read_uint(24);
                        tmp1.mlvl = (int)buff.read_uint(10);
                        tmp1.mcarr = (int)buff.read_uint(4);
                        tmp1.mcarrlvl = (int)buff.read_uint(3);
                        tmp1.woman = (int)buff.read_uint(24);
                        tmp1.wlvl = (int)buff.read_uint(10);
                        tmp1.wcarr = (int)buff.read_uint(4);
                        tmp1.wcarrlvl = (int)buff.read_uint(3);
                        tmp1.mnm = buff.read_str();
                        tmp1.wnm = buff.read_str();
                    }
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp1.lvl = (int)buff.read_uint(10); }
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp1.resetlvl = (int)buff.read_uint(4); }
                    // ltpid and besttm share one presence bit and are read together as 32 bits.
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                    {
                        tmp1.ltpid = (int)buff.read_uint(12);
                        tmp1.besttm = (int)buff.read_uint(20);
                    }
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp1.tm = (int)buff.read_uint(20); }
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp1.clanid = (int)buff.read_uint(20); }
                    // whid, whtp, whlv and wexp form one group of 16 + 16 + 4 + 24 = 60 bits.
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                    {
                        tmp1.whid = (int)buff.read_uint(16);
                        tmp1.whtp = (int)buff.read_uint(16);
                        tmp1.whlv = (int)buff.read_uint(4);
                        tmp1.wexp = (int)buff.read_uint(24);
                    }
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                    {
                        tmp1.pid = (int)buff.read_uint(16);
                        tmp1.plvl = (int)buff.read_uint(10);
                        tmp1.qual = (int)buff.read_uint(4);
                        tmp1.rari = (int)buff.read_uint(4);
                        tmp1.attper = (int)buff.read_uint(7);
                        tmp1.pname = buff.read_str();
                    }
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp1.tpid = (int)buff.read_uint(16); }
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp1.itmid = (int)buff.read_uint(32); }
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp1.par = buff.read_str(); }
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp1.ipar = (int)buff.read_uint(32); }
                    // The row is added even if the stream ran out partway through it, with its
                    // unread fields left as they were.
                    infos.Add(tmp1);
                }
            }
            // self_idx and arenaid follow the last row, so their bits are reached only after every
            // row has been consumed.
            if (buff.read_bits_available() > 1 && buff.read_bool()) { self_idx = (int)buff.read_uint(8); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { arenaid = (int)buff.read_uint(12); }

            return this;
        }
    }
}

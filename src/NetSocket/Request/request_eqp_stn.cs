/*
 * Server-to-client message types for stone embedding and removal, item and currency changes,
 * ground drops, drop pickups, and several field-less meridian, acupoint and skill messages. Each
 * class ties one message number to its MessagePortal attribute, its t_msg_type constant and the
 * msg_type_ its constructor sets. readbyte decodes fields from a BitsArray in fixed bit widths,
 * usually behind a one-bit presence flag, and returns the same object. writebyte builds the same
 * layout in a fresh BitsArray and, in the first five classes, wraps it with msg_bits.pack_rpc.
 * Guards on read_bits_available mean a short payload leaves later fields at their defaults.
 */
using System.Collections.Generic;
using UnityEngine;
using Cross;

namespace NetSocket.Request
{
    //s2c_embed_stone_res
    [MessagePortal(50073)]
    public class s2c_embed_stone_res : Protocol_base
    {
        /// <summary>
        /// Must agree with the MessagePortal value and the msg_type_ set in the constructor;
        /// writebyte packs with the literal 73, which must change together with them.
        /// </summary>
        public const ushort t_msg_type = 50073;

              
        /// <summary>
        /// -9999999 marks "not read": it stays if fewer than 16 bits arrive, and since only res ==
        /// 1 decodes further, the whole success block is then skipped.
        /// </summary>
        public int res = -9999999;
        /// <summary>
        /// Sent in 24 bits, so costs above 16,777,215 do not fit.
        /// </summary>
        public uint gld_cost;
        /// <summary>
        /// Its count travels in 3 bits, so the list holds at most 7 ids if it is to decode back as
        /// sent.
        /// </summary>
        public List<uint> stnids;
        /// <summary>
        /// Null unless the success block carried its presence bit set.
        /// </summary>
        public succ_c succ;
		        
        /// <summary>
        /// One equipment id with its stones, each stone in the same 53-bit layout that
        /// s2c_item_change uses for stones on added equipment.
        /// </summary>
        public class succ_c
        {
            public uint eqpid;
            public List<msg_eqp_forge_stn> stn;
        }
        
        public s2c_embed_stone_res() {
            msg_type_ = 50073;
        }
        
        /// <summary>
        /// The server's side: what readbyte reads, the success block behind its bit.
        /// </summary>
        public override byte[] writebyte()
        {
            // The base result is not used; the payload is built from scratch in a new BitsArray.
            base.writebyte();
            BitsArray ba = new BitsArray();
            ba.write_int(res, 16);
            // A failure code is sent as the 16-bit res alone; only success adds cost, ids and the
            // stone block.
            if (res == 1)
            {
                ba.write_uint(gld_cost, 24);
                // A null list is sent as count 0, so after decoding the reader holds an empty
                // list, not null.
                ba.write_uint((uint)(stnids?.Count ?? 0), 3);
                foreach (uint id in stnids ?? new List<uint>())
                    ba.write_uint(id, 32);
                // Presence bit that readbyte checks before building succ.
                ba.write_bool(succ != null);
                if (succ != null)
                {
                    ba.write_uint(succ.eqpid, 32);
                    // succ.stn is read without a null check, so any non-null succ must carry a
                    // stone list.
                    ba.write_uint((uint)succ.stn.Count, 3);
                    foreach (msg_eqp_forge_stn stn in succ.stn)
                    {
                        // Per stone: 32-bit id, 16-bit template id, bound bit, 3-bit slot index
                        // (0–7), active bit, 53 bits in all.
                        ba.write_uint(stn.id, 32);
                        ba.write_uint(stn.tpid, 16);
                        ba.write_bool(stn.bnd);
                        ba.write_uint(stn.idx, 3);
                        ba.write_bool(stn.is_active);
                    }
                }
            }
            // 73 is the RPC id handed to pack_rpc for this message; it is not the full 50073.
            return msg_bits.pack_rpc(73, ba);
        }
        
        public override Iclient_requst readbyte(BitsArray buff)
        {
            base.readbyte(buff);

            uint i = 0;
            uint cnt = 0;
            
            // A payload shorter than 16 bits leaves res at -9999999, so nothing more is decoded.
            if (buff.read_bits_available() >= 16)
                res = buff.read_int(16);
            
            if (res == 1)
            {
                // Read without an availability check, unlike the fields around it.
                gld_cost = buff.read_uint(24);
                // With fewer than 3 bits left, stnids stays null rather than becoming an empty
                // list.
                if(buff.read_bits_available() >= 3){
                    cnt = buff.read_uint(3);
                    this.stnids = new List<uint>();
                    for (i = 0; i < cnt; i++)
                    {
                        this.stnids.Add(buff.read_uint(32));
                    }
                }
               
                // The "> 1" test needs two bits before it reads one flag; with exactly one bit
                // left, succ stays null, the same result as a flag of 0.
                if (buff.read_bits_available() > 1 && buff.read_bool())
                {
                    this.succ = new succ_c();
                    this.succ.eqpid = buff.read_uint(32);
                    // With too few bits for the count, succ is built but its stn list stays null,
                    // so users of succ.stn must allow for null.
                    if (buff.read_bits_available() >= 3)
                    {
                        cnt = buff.read_uint(3);
                        this.succ.stn = new List<msg_eqp_forge_stn>();
                        for (i = 0; i < cnt; i++)
                        {
                            // Field order and widths here must match the writer's per-stone loop
                            // one for one.
                            msg_eqp_forge_stn forgeStn = new msg_eqp_forge_stn();
                            forgeStn.id = buff.read_uint(32);
                            forgeStn.tpid = buff.read_uint(16);
                            forgeStn.bnd = buff.read_bool();
                            forgeStn.idx = buff.read_uint(3);
                            forgeStn.is_active = buff.read_bool();
                            this.succ.stn.Add(forgeStn);
                        }
                    }
                }
            }
            
            // Returning this lets the dispatcher use the decoded object directly.
            return this;
        }
        
    }	
    
	//s2c_remove_stone_res
    [MessagePortal(50074)]
    public class s2c_remove_stone_res : Protocol_base
    {
        public const ushort t_msg_type = 50074;

              
        /// <summary>
        /// Same "not read" sentinel as in s2c_embed_stone_res; only 1 unlocks the remaining fields.
        /// </summary>
        public int res = -9999999;
        public uint gld_cost;
        public uint stnid;
        public uint eqpid;
        /// <summary>
        /// Written and read only on success; on failure it keeps its default false.
        /// </summary>
        public bool succ;
		        
        
        public s2c_remove_stone_res() {
            msg_type_ = 50074;
        }
        
        /// <summary>
        /// Layout: 16-bit res, then on success 24-bit cost, 32-bit stone id, 32-bit equipment id
        /// and a result bit, 105 bits in all.
        /// </summary>
        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray ba = new BitsArray();
            ba.write_int(res, 16);
            if (res == 1)
            {
                ba.write_uint(gld_cost, 24);
                ba.write_uint(stnid, 32);
                ba.write_uint(eqpid, 32);
                ba.write_bool(succ);
            }
            return msg_bits.pack_rpc(74, ba);
        }
        
        /// <summary>
        /// After res, fields are read with no availability checks, so a success payload must carry
        /// all 89 bits behind it.
        /// </summary>
        public override Iclient_requst readbyte(BitsArray buff)
        {
            base.readbyte(buff);
            
            if (buff.read_bits_available() >= 16)
                res = buff.read_int(16);
            
            if (res == 1)
            {
                gld_cost = buff.read_uint(24);
                this.stnid = buff.read_uint(32);
                this.eqpid = buff.read_uint(32);
                this.succ = buff.read_bool();
            }	
            
            return this;
        }
        
    }
	
	 //s2c_item_change
    [MessagePortal(50075)]
    public class s2c_item_change : Protocol_base
    {
        /// <summary>
        /// The pack id in writebyte is computed from this constant rather than written as a
        /// literal.
        /// </summary>
        public const ushort t_msg_type = 50075;

              
        /// <summary>
        /// The three index lists share a layout: a 10-bit count (0–1023), then per entry a signed
        /// 32-bit item id and a signed 10-bit index.
        /// </summary>
        public List<itmidx> pkgitmidx;
        public List<itmidx> repoitmidx;
        public List<itmidx> temprepoitmidx;
        public int gold;
        public int yb;
        public int ybpt;
        /// <summary>
        /// -9999999 marks "not sent"; when present it travels in one bit, so only 0 or 1 survive a
        /// round trip.
        /// </summary>
        public int ybcharge = -9999999;
        public int bndyb;
        public uint petpt;
        public int fhpt;
        public int clang;
        /// <summary>
        /// Two bits wide, so 0–3.
        /// </summary>
        public uint tp;
        public uint flag;
        /// <summary>
        /// A non-zero id gates a sub-block carrying expire, bnd and tpid; with id 0 those three are
        /// neither written nor read.
        /// </summary>
        public uint id;
        public uint expire;
        public bool bnd;
        public uint tpid;
        /// <summary>
        /// Equipment added to the player, each entry a long run of optional groups.
        /// </summary>
        public List<EquipInfo> add;
        public List<modcnts> modcnts;
        public List<modatts> modatts;
        public List<uint> rmvids;
        public uint kcid;
        public string knm;
        public uint tmgx_pt;
		        

        
        public s2c_item_change() {
            msg_type_ = 50075;	
        }
        
        public override byte[] writebyte()
        {
            base.writebyte();

            // The mirror of readbyte: a presence bit before each part, set for a part that is not
            // at its default (null, 0, or -9999999 where that marks "not sent").
            BitsArray buff = new BitsArray();
            uint i = 0;
            uint j = 0;
            uint k = 0;
            // The three lists are written in the same order readbyte reads them: package,
            // repository, temporary repository.
            List<itmidx>[] idxs = { pkgitmidx, repoitmidx, temprepoitmidx };
            foreach (List<itmidx> idx in idxs)
            {
                buff.write_bool(idx != null);
                if (idx != null)
                {
                    buff.write_uint((uint)idx.Count, 10);
                    foreach (itmidx itmp in idx)
                    {
                        buff.write_int(itmp.itemid, 32);
                        buff.write_int(itmp.itemidx, 10);
                    }
                }
            }

            // Zero is the default, so a zero value costs one 0 bit, and the reader leaves the
            // field at 0.
            buff.write_bool(gold != 0);
            if (gold != 0)
                buff.write_int(gold, 32);
            buff.write_bool(yb != 0);
            if (yb != 0)
                buff.write_int(yb, 32);
            buff.write_bool(ybpt != 0);
            if (ybpt != 0)
                buff.write_int(ybpt, 32);
            // Tested against the sentinel rather than zero, so a ybcharge of 0 is still sent as a
            // 1 flag followed by a 0 bit.
            buff.write_bool(ybcharge != -9999999);
            if (ybcharge != -9999999)
                buff.write_uint((uint)ybcharge, 1);
            buff.write_bool(bndyb != 0);
            if (bndyb != 0)
                buff.write_int(bndyb, 32);
            buff.write_bool(petpt != 0);
            if (petpt != 0)
                buff.write_uint(petpt, 32);
            buff.write_bool(fhpt != 0);
            if (fhpt != 0)
                buff.write_int(fhpt, 32);
            buff.write_bool(clang != 0);
            // Signed 16 bits, so -32768 to 32767.
            if (clang != 0)
                buff.write_int(clang, 16);
            buff.write_bool(tp != 0);
            if (tp != 0)
                buff.write_uint(tp, 2);
            buff.write_bool(flag != 0);
            if (flag != 0)
                buff.write_uint(flag, 24);

            // Example: id 500, expire 0, bnd true, tpid 12 gives 1, then 500 in 32 bits, 0, 1, 1,
            // 1, then 12 in 16 bits.
            buff.write_bool(this.id != 0);
            if (this.id != 0)
            {
                buff.write_uint(this.id, 32);
                buff.write_bool(expire != 0);
                if (expire != 0)
                    buff.write_uint(expire, 32);
                // The first bit is presence and the second is the value, so true costs two 1 bits
                // and false a single 0, as readbyte expects.
                buff.write_bool(bnd);
                if (bnd)
                    buff.write_bool(bnd);
                buff.write_bool(tpid != 0);
                if (tpid != 0)
                    buff.write_uint(tpid, 16);
            }

            buff.write_bool(this.add != null);
            if (this.add != null)
            {
                buff.write_uint((uint)this.add.Count, 10);
                foreach (EquipInfo itmp in this.add)
                {
                    buff.write_uint(itmp.id, 32);
                    buff.write_uint(itmp.tpid, 16);
                    buff.write_bool(itmp.bnd);

                    buff.write_bool(itmp.cnt != 0);
                    if (itmp.cnt != 0)
                        buff.write_uint(itmp.cnt, 10);

                    // Any non-default forging field sends the whole group, and inside it flvl,
                    // fpt, fp, exatt, flag and the stone count go out in fixed width even when
                    // zero.
                    bool forged = itmp.flvl != 0 || itmp.flvl_exp != -9999999 || itmp.fpt != 0 || itmp.fp != 0 || itmp.exatt != 0 || itmp.flag != 0 || itmp.stn != null || itmp.veriex_cnt != 0;
                    buff.write_bool(forged);
                    if (forged)
                    {
                        // Widths inside the group: flvl 5, fpt 30, fp 22, exatt 22, flag 24.
                        buff.write_uint(itmp.flvl, 5);
                        buff.write_bool(itmp.flvl_exp != -9999999);
                        if (itmp.flvl_exp != -9999999)
                            buff.write_uint((uint)itmp.flvl_exp, 32);
                        buff.write_uint(itmp.fpt, 30);
                        buff.write_uint(itmp.fp, 22);
                        buff.write_uint((uint)itmp.exatt, 22);
                        buff.write_uint(itmp.flag, 24);
                        // A null stone list is sent as count 0, which decodes as an empty list.
                        k = itmp.stn == null ? 0 : (uint)itmp.stn.Count;
                        buff.write_uint(k, 3);
                        for (j = 0; j < k; j++)
                        {
                            // Stones use the same 53-bit layout as in s2c_embed_stone_res.
                            StoneInfo eqp_stn = itmp.stn[(int)j];
                            buff.write_uint(eqp_stn.id, 32);
                            buff.write_uint(eqp_stn.tpid, 16);
                            buff.write_bool(eqp_stn.bnd);
                            buff.write_uint(eqp_stn.idx, 3);
                            buff.write_bool(eqp_stn.is_active);
                        }
                        buff.write_bool(itmp.veriex_cnt != 0);
                        if (itmp.veriex_cnt != 0)
                            buff.write_uint(itmp.veriex_cnt, 3);
                    }

                    buff.write_bool(itmp.dura != 0);
                    if (itmp.dura != 0)
                        buff.write_uint(itmp.dura, 16);
                    buff.write_bool(itmp.expire != 0);
                    if (itmp.expire != 0)
                        buff.write_uint(itmp.expire, 32);
                    // wh serves only as the presence marker; bcnt, kcnt and brk are fields of the
                    // equipment entry itself, and the reader sets them there beside a fresh, empty
                    // Wh.
                    buff.write_bool(itmp.wh != null);
                    if (itmp.wh != null)
                    {
                        buff.write_uint(itmp.bcnt, 24);
                        buff.write_uint(itmp.kcnt, 24);
                        buff.write_bool(itmp.brk);
                    }
                    buff.write_bool(itmp.addition_att != null);
                    if (itmp.addition_att != null)
                    {
                        buff.write_uint(itmp.addition_att.att_id, 32);
                        buff.write_uint(itmp.addition_att.att_lvl, 32);
                    }
                    buff.write_bool(itmp.fh != 0);
                    if (itmp.fh != 0)
                        buff.write_uint(itmp.fh, 5);

                    // Order must match readbyte exactly, aw first through gs_lock. Example: aw =
                    // 300 writes a 1 and then 300 in 10 bits; aw = -9999999 writes one 0 bit and
                    // the reader leaves its default.
                    int[] vals = { itmp.aw, itmp.aw_sk, itmp.aw_sk_lvl, itmp.grdlvl, itmp.fpe_lvl, itmp.fpe_exp, itmp.suit_lvl, itmp.gs_lvl, itmp.gs_exp, itmp.gs_achive, itmp.gs_lock };
                    // Widths by position, paired with vals above; changing one means changing the
                    // matching read_uint in readbyte.
                    uint[] bits = { 10, 12, 10, 5, 5, 5, 5, 16, 32, 5, 5 };
                    for (i = 0; i < vals.Length; i++)
                    {
                        buff.write_bool(vals[i] != -9999999);
                        if (vals[i] != -9999999)
                            buff.write_uint((uint)vals[i], bits[i]);
                    }

                    buff.write_bool(itmp.btatt != null);
                    if (itmp.btatt != null)
                    {
                        // Each attribute is a signed 7-bit id and a signed 10-bit level; the 3-bit
                        // count caps the list at 7.
                        buff.write_uint((uint)itmp.btatt.Count, 3);
                        foreach (Btatt btatt in itmp.btatt)
                        {
                            buff.write_int(btatt.id, 7);
                            buff.write_int(btatt.lvl, 10);
                        }
                    }
                    buff.write_bool(itmp.tmpbtatt != null);
                    if (itmp.tmpbtatt != null)
                    {
                        // Temporary attributes put a signed 3-bit slot index before id and level.
                        buff.write_uint((uint)itmp.tmpbtatt.Count, 3);
                        foreach (Btatt btatt in itmp.tmpbtatt)
                        {
                            buff.write_int(btatt.idx, 3);
                            buff.write_int(btatt.id, 7);
                            buff.write_int(btatt.lvl, 10);
                        }
                    }

                    buff.write_bool(itmp.t_lvl != 0);
                    if (itmp.t_lvl != 0)
                        buff.write_uint(itmp.t_lvl, 5);
                    // Either avatar field being non-zero sends both, each as 32 bits.
                    buff.write_bool(itmp.avatar_id != 0 || itmp.avatar_expire != 0);
                    if (itmp.avatar_id != 0 || itmp.avatar_expire != 0)
                    {
                        buff.write_uint(itmp.avatar_id, 32);
                        buff.write_uint(itmp.avatar_expire, 32);
                    }
                }
            }

            //modcnts
            buff.write_bool(this.modcnts != null);
            // Per entry: 32-bit id and a 16-bit count, behind a 10-bit list count.
            if (this.modcnts != null)
            {
                buff.write_uint((uint)this.modcnts.Count, 10);
                foreach (modcnts modcnt in this.modcnts)
                {
                    buff.write_uint(modcnt.id, 32);
                    buff.write_uint(modcnt.cnt, 16);
                }
            }

            //modatts
            buff.write_bool(this.modatts != null);
            // Per entry: id, 5-bit level, four sentinel-guarded optional values, then fp in 22
            // bits, which comes last and is always sent.
            if (this.modatts != null)
            {
                buff.write_uint((uint)this.modatts.Count, 10);
                foreach (modatts modatt in this.modatts)
                {
                    buff.write_uint(modatt.id, 32);
                    buff.write_uint(modatt.flvl, 5);
                    // -9999999 in any of these means "not sent"; widths follow in bits below.
                    int[] vals = { modatt.flvl_exp, modatt.usecnt, modatt.ins_daycnt_die_tm, modatt.ins_daycnt };
                    uint[] bits = { 32, 10, 32, 8 };
                    for (i = 0; i < vals.Length; i++)
                    {
                        buff.write_bool(vals[i] != -9999999);
                        if (vals[i] != -9999999)
                            buff.write_uint((uint)vals[i], bits[i]);
                    }
                    buff.write_uint(modatt.fp, 22);
                }
            }

            //rmvids
            buff.write_bool(this.rmvids != null);
            // Removed item ids, each 32 bits, behind a 10-bit count.
            if (this.rmvids != null)
            {
                buff.write_uint((uint)this.rmvids.Count, 10);
                foreach (uint rmvid in this.rmvids)
                    buff.write_uint(rmvid, 32);
            }

            //kin
            buff.write_bool(this.kcid != 0 || this.knm != null);
            // The block goes out if either the id or the name is set; a null name is written as an
            // empty string.
            if (this.kcid != 0 || this.knm != null)
            {
                // 24 bits, so ids up to 16,777,215.
                buff.write_uint(this.kcid, 24);
                buff.write_str(this.knm ?? string.Empty);
            }

            // team: tmgx
            buff.write_bool(this.tmgx_pt != 0);
            if (this.tmgx_pt != 0)
                buff.write_uint(this.tmgx_pt, 32);

            // The RPC id is this message's number minus the S2C base id.
            return msg_bits.pack_rpc(t_msg_type - message_define.S2C_RPC_BASE_ID, buff);
        }
        
        /// <summary>
        /// Every optional part checks for more than one bit left and then reads its presence flag;
        /// lists also need 10 bits for their count, and a part that fails a check keeps its
        /// default.
        /// </summary>
        public override Iclient_requst readbyte(BitsArray buff)
        {
            base.readbyte(buff);

            uint cnt = 0;
            uint i = 0;
            uint j = 0;
            uint k = 0;
            
            
            // The && order matters: the flag bit is consumed before the 10-bit check, so if the
            // flag reads 1 with under 10 bits left, the flag is used up and the list stays null.
            if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 10)
            {
                this.pkgitmidx = new List<itmidx>();
                cnt = buff.read_uint(10);
                for (i = 0; i < cnt; i++)
                {
                    itmidx itmp = new itmidx();
                    itmp.itemid = buff.read_int(32);
                    itmp.itemidx = buff.read_int(10);
                    this.pkgitmidx.Add(itmp);
                }
            }

            if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 10)
            {
                this.repoitmidx = new List<itmidx>();
                cnt = buff.read_uint(10);
                for (i = 0; i < cnt; i++)
                {
                    itmidx itmp = new itmidx();
                    itmp.itemid = buff.read_int(32);
                    itmp.itemidx = buff.read_int(10);
                    this.repoitmidx.Add(itmp);
                }
            }

            if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 10)
            {
                this.temprepoitmidx = new List<itmidx>();
                cnt = buff.read_uint(10);
                for (i = 0; i < cnt; i++)
                {
                    itmidx itmp = new itmidx();
                    itmp.itemid = buff.read_int(32);
                    itmp.itemidx = buff.read_int(10);
                    this.temprepoitmidx.Add(itmp);
                }
            }


            if(buff.read_bits_available() > 1 && buff.read_bool())
                gold = buff.read_int(32);

            if (buff.read_bits_available() > 1 && buff.read_bool())
                yb = buff.read_int(32);

            if (buff.read_bits_available() > 1 && buff.read_bool())
                ybpt = buff.read_int(32);

            // Read as one unsigned bit, so ybcharge ends as 0 or 1, or -9999999 if absent.
            if (buff.read_bits_available() > 1 && buff.read_bool())
                ybcharge = (int)buff.read_uint(1);

            if (buff.read_bits_available() > 1 && buff.read_bool())
                bndyb = buff.read_int(32);

            if (buff.read_bits_available() > 1 && buff.read_bool())
                petpt = buff.read_uint(32);

            if (buff.read_bits_available() > 1 && buff.read_bool())
                fhpt = buff.read_int(32);

            if (buff.read_bits_available() > 1 && buff.read_bool())
                clang = buff.read_int(16);

            // Each scalar here mirrors a write in writebyte; an absent flag leaves 0 (or the
            // sentinel for ybcharge).
            if (buff.read_bits_available() > 1 && buff.read_bool())
                tp = buff.read_uint(2);    // 较2bit，所以单独成块 

            if (buff.read_bits_available() > 1 && buff.read_bool())
                flag = buff.read_uint(24);

            // The expire, bnd and tpid flags are read only inside this block, matching the
            // writer's gating on a non-zero id.
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                this.id = buff.read_uint(32);
                if (buff.read_bits_available() > 1 && buff.read_bool())
                    expire = buff.read_uint(32);
                // Presence bit, then the value bit.
                if (buff.read_bits_available() > 1 && buff.read_bool())
                    bnd = buff.read_bool();
                if (buff.read_bits_available() > 1 && buff.read_bool())
                    tpid = buff.read_uint(16);
            }
            
            // Each entry begins with three fields read unguarded: 32-bit id, 16-bit template id
            // and the bound bit.
            if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 10)
            {
                cnt = buff.read_uint(10);
                this.add = new List<EquipInfo>();
                for (i = 0; i < cnt; i++)
                {
                    EquipInfo itmp = new EquipInfo();
                    itmp.id = buff.read_uint(32);
                    itmp.tpid = buff.read_uint(16);
                    itmp.bnd = buff.read_bool(); 
                    
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                        itmp.cnt = buff.read_uint(10);
                    
                    // Inside the forging group, the fixed-width fields are read unconditionally;
                    // only flvl_exp, the stone list and veriex_cnt have their own guards.
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                    {
                        itmp.flvl = buff.read_uint(5);
                        if(buff.read_bits_available() > 1 && buff.read_bool())
                            itmp.flvl_exp = (int)buff.read_uint(32);
                        itmp.fpt = buff.read_uint(30);
                        itmp.fp = buff.read_uint(22);
                        itmp.exatt = (int)buff.read_uint(22);
                        itmp.flag = buff.read_uint(24);
                        // With under 3 bits left, stn stays null rather than empty.
                        if (buff.read_bits_available() >= 3)
                        {
                            k = buff.read_uint(3);
                            itmp.stn = new List<StoneInfo>();
                            for (j = 0; j < k; j++)
                            {
                                StoneInfo eqp_stn = new StoneInfo();
                                eqp_stn.id = buff.read_uint(32);
                                eqp_stn.tpid = buff.read_uint(16);
                                eqp_stn.bnd = buff.read_bool();
                                eqp_stn.idx = buff.read_uint(3);
                                // Read as a bool and cast to the field's Variant type.
                                eqp_stn.is_active = (Variant)buff.read_bool();
                                itmp.stn.Add(eqp_stn);
                            }
                        }
                        if (buff.read_bits_available() > 1 && buff.read_bool())
                            itmp.veriex_cnt = buff.read_uint(3);
                    }
                    
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                        itmp.dura = buff.read_uint(16);
                     
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                        itmp.expire = buff.read_uint(32);
                    
                    // Wh is created empty as a marker; the counts and break flag go on the entry
                    // itself.
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                    {
                        itmp.wh = new Wh();
                        itmp.bcnt = buff.read_uint(24);
                        itmp.kcnt = buff.read_uint(24);
                        itmp.brk = buff.read_bool();
                    }
                    
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                    {
                        itmp.addition_att = new AdditionAttInfo();
                        itmp.addition_att.att_id = buff.read_uint(32);
                        itmp.addition_att.att_lvl = buff.read_uint(32);
                    }

                    // The twelve guarded reads from here to gs_lock must stay in the same order
                    // and widths as the writer's fh check and its vals/bits arrays.
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                        itmp.fh = buff.read_uint(5);
                    // An absent flag leaves the field at its default, which the writer treats as
                    // -9999999 when deciding whether to send it.
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                        itmp.aw = (int)buff.read_uint(10);
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                        itmp.aw_sk = (int)buff.read_uint(12);
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                        itmp.aw_sk_lvl = (int)buff.read_uint(10);
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                        itmp.grdlvl = (int)buff.read_uint(5);
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                        itmp.fpe_lvl = (int)buff.read_uint(5);
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                        itmp.fpe_exp = (int)buff.read_uint(5);
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                        itmp.suit_lvl = (int)buff.read_uint(5);
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                        itmp.gs_lvl = (int)buff.read_uint(16);
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                        itmp.gs_exp = (int)buff.read_uint(32);
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                        itmp.gs_achive = (int)buff.read_uint(5);
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                        itmp.gs_lock = (int)buff.read_uint(5);

                    // The 3-bit count is read without checking that the bits remain.
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                    {
                        itmp.btatt = new List<Btatt>();
                        k = buff.read_uint(3);
                        for (j = 0; j < k; j++)
                        {
                            Btatt btatt = new Btatt();
                            btatt.id = buff.read_int(7);
                            btatt.lvl = buff.read_int(10);
                            itmp.btatt.Add(btatt);
                        }
                    }

                    if (buff.read_bits_available() > 1 && buff.read_bool())
                    {
                        itmp.tmpbtatt = new List<Btatt>();
                        k = buff.read_uint(3);
                        for (j = 0; j < k; j++)
                        {
                            Btatt btatt = new Btatt();
                            btatt.idx = buff.read_int(3);
                            btatt.id = buff.read_int(7);
                            btatt.lvl = buff.read_int(10);
                            itmp.tmpbtatt.Add(btatt);
                        }
                    }
                    
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                        itmp.t_lvl = buff.read_uint(5);

                    if (buff.read_bits_available() > 1 && buff.read_bool())
                    {
                        itmp.avatar_id = buff.read_uint(32);
                        itmp.avatar_expire = buff.read_uint(32);
                    }

                    // Appended only after all of its optional groups are decoded.
                    this.add.Add(itmp);
                }
            }


			//modcnts
            if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 10)
            {
                // The count is read before the list is created; the 10-bit check above assures
                // those bits.
                cnt = buff.read_uint(10);
                
                this.modcnts = new List<modcnts>();

                for (i = 0; i < cnt; i++)
                {
       
					modcnts modcnt = new modcnts();
					 
					modcnt.id = buff.read_uint(32);			
		            modcnt.cnt = buff.read_uint(16);   	
					        

					this.modcnts.Add(modcnt);
                }
            }
			
			//modatts
			if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 10)
            {
                cnt = buff.read_uint(10);
                
                this.modatts = new List<modatts>();

                for (i = 0; i < cnt; i++)
                {
       
					// Per entry: 32-bit id, then 16-bit count.
					modatts modatt = new modatts();
					 
					modatt.id = buff.read_uint(32);
					modatt.flvl = buff.read_uint(5);	
					// Four optional values, each behind its own flag, in the same order as the
					// writer's vals array.
					if (buff.read_bits_available() > 1 && buff.read_bool())
                        modatt.flvl_exp = (int)buff.read_uint(32);
					if (buff.read_bits_available() > 1 && buff.read_bool())
					    modatt.usecnt = (int)buff.read_uint(10);
					if (buff.read_bits_available() > 1 && buff.read_bool())
					    modatt.ins_daycnt_die_tm = (int)buff.read_uint(32);
					if (buff.read_bits_available() > 1 && buff.read_bool())
					    modatt.ins_daycnt = (int)buff.read_uint(8);
					// fp comes after the optional values and is read unconditionally.
					modatt.fp = buff.read_uint(22);   	
					
					      

					this.modatts.Add(modatt);
                }
            }
			
			//rmvids
			if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 10)
            {
                // Up to 1023 ids, each 32 bits.
                cnt = buff.read_uint(10);

			    this.rmvids = new List<uint>();

                for (i = 0; i < cnt; i++)
                {
                    this.rmvids.Add(buff.read_uint(32));
                }
            }
		
			//kin
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                this.kcid = buff.read_uint(24);
                // Read as a whole string; the writer has replaced a null name with an empty
                // string.
                this.knm = buff.read_str();
            }
			
			// team: tmgx
            if (buff.read_bits_available() > 1 && buff.read_bool())
                this.tmgx_pt =buff.read_uint(32);	
            
            // Parts absent from the payload keep their field defaults.
            return this;
        }
        
    }
	
	     //s2c_item_droped
    [MessagePortal(50076)]
    public class s2c_item_droped : Protocol_base
    {
        public const ushort t_msg_type = 50076;

              
        public uint dpid;  //掉落id，每个地图自增
        public uint left_tm;  //掉落消失剩余时间
        /// <summary>
        /// x and y each travel in 8 bits, so 0–255.
        /// </summary>
        public uint x;	
        public uint y;
        /// <summary>
        /// Decoded from a short form: a 16-bit id, a few optional forging fields and two trailing
        /// flags.
        /// </summary>
        public EquipInfo eqp;
        public ItemInfo itm;
        public uint gold;
		        

        
        public s2c_item_droped() {
            msg_type_ = 50076;	
        }
        
        /// <summary>
        /// The writer always sends the equipment slot as a 0 bit, so an eqp set here is never
        /// encoded and the reader's eqp stays null.
        /// </summary>
        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray ba = new BitsArray();
            // 10 bits, so drop ids 0–1023.
            ba.write_uint(dpid, 10);
            ba.write_uint(left_tm, 32);
            ba.write_uint(x, 8);
            ba.write_uint(y, 8);
            ba.write_bool(false);
            ba.write_bool(itm != null);
            if (itm != null)
            {
                ba.write_uint(itm.id, 16);
                // The count's presence flag is always written as 1, followed by a 4-bit count
                // (0–15).
                ba.write_bool(true);
                ba.write_uint(itm.cnt, 4);
            }
            // gold is unsigned, so "> 0" is the same as non-zero; 16 bits caps it at 65,535.
            ba.write_bool(gold > 0);
            if (gold > 0)
                ba.write_uint(gold, 16);
            return msg_bits.pack_rpc(76, ba);
        }
        
        /// <summary>
        /// The 58-bit header (10 + 32 + 8 + 8) is read with no availability checks, so every
        /// payload must carry it in full.
        /// </summary>
        public override Iclient_requst readbyte(BitsArray buff)
        {
            base.readbyte(buff);
            
            dpid = buff.read_uint(10);
            left_tm = buff.read_uint(32);
            
            x = buff.read_uint(8);
            y = buff.read_uint(8);
            
             
            // The id here is 16 bits, unlike the 32-bit equipment ids in s2c_item_change.
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                this.eqp = new EquipInfo();
                this.eqp.id = buff.read_uint(16);
                if (buff.read_bits_available() > 1 && buff.read_bool())
                    this.eqp.flvl = buff.read_uint(5);
                if(buff.read_bits_available() > 1 && buff.read_bool())
                    this.eqp.flvl_exp = (int)buff.read_uint(32);
                if (buff.read_bits_available() > 1 && buff.read_bool())
                    eqp.flag = buff.read_uint(24);
                if (buff.read_bits_available() > 1 && buff.read_bool())
                    eqp.veriex_cnt = buff.read_uint(3);
                // These two bits are read unconditionally once the equipment block is present.
                eqp.exatt_show = buff.read_bool();
                
                eqp.add_att = buff.read_bool();
                
            }
            
            // Item block: a 16-bit id, then an optional 4-bit count.
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                this.itm = new ItemInfo();
                this.itm.id = buff.read_uint(16);
                if (buff.read_bits_available() > 1 && buff.read_bool())
                    this.itm.cnt = buff.read_uint(4);
            }
            
            // Absent gold leaves 0.
            if (buff.read_bits_available() > 1 && buff.read_bool())
                gold = buff.read_uint(16);
            
            return this;
        }
        
    }

    /// <summary>
    /// Pickup result: a 16-bit signed result code and a 16-bit id, 32 bits in all.
    /// </summary>
    [MessagePortal(50077)]
    public class s2c_pick_dpitem_res : Protocol_base
    {
        public const ushort t_msg_type = 50077;

              
        /// <summary>
        /// No sentinel here, so an unread res stays 0.
        /// </summary>
        public int res;
        public uint id;
		        
        
        public s2c_pick_dpitem_res() {
            msg_type_ = 50077;	
        }
        
        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray ba = new BitsArray();
            ba.write_int(res, 16);
            ba.write_uint(id, 16);
            return msg_bits.pack_rpc(77, ba);
        }
        
        /// <summary>
        /// Both fields are read with no availability checks.
        /// </summary>
        public override Iclient_requst readbyte(BitsArray buff)
        {
            base.readbyte(buff);
            res = buff.read_int(16);
            id = buff.read_uint(16);

            return this;
        }
        
    }

    /// <summary>
    /// No payload fields: readbyte reads nothing past base.readbyte, and writebyte returns the
    /// bytes of the inherited ms stream instead of a pack_rpc result.
    /// </summary>
    [MessagePortal(50079)]
    public class s2c_get_meri_info_res : Protocol_base
    {
        public const ushort t_msg_type = 50079;
        

        public s2c_get_meri_info_res()
        {
            msg_type_ = 50079;
        }
        
        public override byte[] writebyte()
        {
            base.writebyte();
            
            return this.ms.OutByte();
        }
        
        public override Iclient_requst readbyte(BitsArray buff)
        {
            base.readbyte(buff);

            return this;
        }

    }

    /// <summary>
    /// Same field-less shape as s2c_get_meri_info_res, under number 50080.
    /// </summary>
    [MessagePortal(50080)]
    public class s2c_meri_activate : Protocol_base
    {
        public const ushort t_msg_type = 50080;
        

        public s2c_meri_activate()
        {
            msg_type_ = 50080;
        }
        
        public override byte[] writebyte()
        {
            base.writebyte();
            
            // Whatever the inherited ms stream holds is returned as the encoded message.
            return this.ms.OutByte();
        }
        
        public override Iclient_requst readbyte(BitsArray buff)
        {
            base.readbyte(buff);

            return this;
        }

    }

    /// <summary>
    /// Field-less, like the classes above; only its number, 50081, sets it apart.
    /// </summary>
    [MessagePortal(50081)]
    public class s2c_acup_activate : Protocol_base
    {
        public const ushort t_msg_type = 50081;
        
        public s2c_acup_activate()
        {
            msg_type_ = 50081;
        }
        
        public override byte[] writebyte()
        {
            base.writebyte();
            return this.ms.OutByte();
        }
        
        public override Iclient_requst readbyte(BitsArray buff)
        {
            base.readbyte(buff);
            return this;
        }

    }

    /// <summary>
    /// Field-less, under number 50082; decoding consumes nothing beyond what base.readbyte takes.
    /// </summary>
    [MessagePortal(50082)]
    public class s2c_acupupcd_chang : Protocol_base
    {
        public const ushort t_msg_type = 50082;
        
        public s2c_acupupcd_chang()
        {
            msg_type_ = 50082;
        }
        
        public override byte[] writebyte()
        {
            base.writebyte();
            
            return this.ms.OutByte();
        }
        
        public override Iclient_requst readbyte(BitsArray buff)
        {
            base.readbyte(buff);
            return this;
        }

    }

    /// <summary>
    /// Field-less, under number 50083.
    /// </summary>
    [MessagePortal(50083)]
    public class s2c_acupup_res : Protocol_base
    {
        public const ushort t_msg_type = 50083;

        public s2c_acupup_res()
        {
            msg_type_ = 50083;
        }
        
        public override byte[] writebyte()
        {
            base.writebyte();
            return this.ms.OutByte();
        }
        
        public override Iclient_requst readbyte(BitsArray buff)
        {
            base.readbyte(buff);
            return this;
        }

    }

    /// <summary>
    /// Field-less, under number 50084; writebyte returns the inherited stream's bytes.
    /// </summary>
    [MessagePortal(50084)]
    public class s2c_skill_msg : Protocol_base
    {
        public const ushort t_msg_type = 50084;
         
        public s2c_skill_msg()
        {
            msg_type_ = 50084;
        }
        
        public override byte[] writebyte()
        {
            base.writebyte();
            
            return this.ms.OutByte();
        }
        
        public override Iclient_requst readbyte(BitsArray buff)
        {
            base.readbyte(buff);

            return this;
        }

    }
	
	
}

/*
 * Defines the server-to-client messages 50032 to 50039. Each one is registered through
 * MessagePortal, and the same number is kept in t_msg_type and set into msg_type_ by its
 * constructor. Each readbyte runs after base.readbyte and walks a BitsArray in a fixed order. Most
 * fields are preceded by one presence bit and are read only when that bit is true, so the order of
 * reads must match the sender's bit order exactly. Int fields start at -9999999, the not-received
 * mark. Where writebyte builds bits, it tests that mark to set each presence bit, then hands the
 * bits to msg_bits.pack_rpc with the message number less 50000.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace NetSocket.Request
{
/// <summary>
///  s2c_self_attchange
/// </summary>
[MessagePortal(50032)]
public class s2c_self_attchange: Protocol_base
{
    /// <summary>
    /// The attribute number, this constant and the constructor's msg_type_ all hold 50032 and have
    /// to be changed together.
    /// </summary>
    public const ushort t_msg_type = 50032;
    public s2c_self_attchange()
    {
        msg_type_ = 50032;
    }
    /// <summary>
    /// Stays null unless readbyte sees its presence bit and at least 7 more bits for the count.
    /// </summary>
    public List<skcdsC> skcds;
    /// <summary>
    /// One entry on the wire is 32 bits: sktp as 16 unsigned bits and cdtm as 16 signed bits.
    /// </summary>
    public class skcdsC
    {
        public uint sktp;

        public int cdtm;
    };

    public Cross.Variant prepo;
    public bool prepo_flag;
    /// <summary>
    /// -9999999 is the not-received mark for every int field in this class. writebyte sends a field
    /// only when it is greater than the mark, and readbyte leaves the mark in place when the
    /// field's presence bit is 0.
    /// </summary>
    public int fhptadd = -9999999;

    public int mpadd = -9999999;

    public int agry_add = -9999999;

    public int tcyb_lott = -9999999;

    public int tcyb_lott_cost = -9999999;

    public int shopptadd = -9999999;

    public int lotexptadd = -9999999;

    public int maxmp = -9999999;

    public int max_shield = -9999999;

    public int act_v = -9999999;

    public int meriv = -9999999;

    public int skilv = -9999999;

    public int carrlvl = -9999999;

    public int noblv = -9999999;

    public int congcnt = -9999999;

    public int hexpadd = -9999999;

    public int clangadd = -9999999;

    public int soulptadd = -9999999;

    public int batptadd = -9999999;

    public int nobptadd = -9999999;

    public int prizelvl = -9999999;

    public int respawn_tms = -9999999;

    public int cltechcnt = -9999999;

    public int cltecdtm = -9999999;

    public int rmv_clstat = -9999999;

    /// <summary>
    /// Both stay null unless their presence bits are read as 1. rmis_tar is only ever read, and
    /// writebyte always sends its bit as 0.
    /// </summary>
    public msg_lvlshare lvlshare;
    public msg_rmis_tar rmis_tar;
    public class clstat_addC
    {
        public uint id;

        public uint lvl;

        public uint end_tm;
    };
    /// <summary>
    /// Filled from 47 bits: an 8-bit id, a 7-bit level and a 32-bit end time.
    /// </summary>
    public clstat_addC clstat_add;

    public int clang = -9999999;

    public int clana = -9999999;

    public int clanawd = -9999999;

    public int congexp = -9999999;

    /*0:减少，1:增加*/
    public int cexp_get = -9999999;

    ///<summary>
    ///阵营
    ///</summary>
    public int camp = -9999999;

    public int ypvip = -9999999;

    public int supervip = -9999999;

    ///<summary>
    ///本次伤害
    ///</summary>
    public int mondmg = -9999999;

    /// <summary>
    /// total_mondmg and mid share mondmg's single presence bit, so all three arrive together or not
    /// at all.
    /// </summary>
    public int total_mondmg = -9999999;

    ///<summary>
    ///怪物id
    ///</summary>
    public int mid = -9999999;

    public int free_frgcnt = -9999999;

    public int mate_iid = -9999999;

    public List<msg_yb_cost_rnk_pt_arr> yb_cost_rnk_pt_arr;

    public int prestigeadd = -9999999;

    public int pet_breeder_pt_add = -9999999;

    ///<summary>
    ///二级充值活动积分
    ///</summary>
    public int cw_hexpt = -9999999;

    public List<msg_strengthen_lv> strengthen_lv_arr;

    public int magicbpt = -9999999;

    public int dmispt = -9999999;

    /// <summary>
    /// Has no not-received mark, so 0 means both absent and sent as 0. writebyte always sends its
    /// presence bit as 0.
    /// </summary>
    public uint add_login_days;

    ///<summary>
    ///月卡类型，位标记    1：返利卡  2:购买的月卡
    ///</summary>
    public msg_month_card month_card;

    public List<mcard_awds> mcard_awds;

    /// <summary>
    /// The server's side, in readbyte's form, of what the stand-in sends: the soul points added (the 1st optional
    /// field), the mana added (the 2nd), the lottery points added (the 7th), the class level (the 13th), the honour added (the 18th), the camp (the 33rd), the share of copy entries (lvlshare, the 39th), the
    /// breeding points added (the 41st), the week's arena points (the 43rd), the slots' strengthen levels (the 46th), the activity points (the 47th), the month card (the 49th) and its day awards
    /// (the 50th); each other optional field before them is absent (its presence bit 0).
    /// </summary>
    public override byte[] writebyte()
    {
        base.writebyte();
        // Bits go out in the same slot order readbyte consumes them: slot k here is the (k+1)th
        // presence bit readbyte tests, and any field's value follows right after its bit.
        BitsArray ba = new BitsArray();
        // Slots 0 to 31 each write one presence bit. Only slots 0, 1, 6, 12, 17 and 29 can be 1;
        // these are fhptadd, mpadd, lotexptadd, carrlvl, hexpadd and clanawd in readbyte's order.
        // Since i takes one value per pass, the order of the if statements below does not change
        // the bits. For example, with only mpadd = 5 set, slot 0 writes 0, slot 1 writes 1 and
        // then 5 in 20 bits, and slots 2 to 31 write 0, giving 52 bits.
        for (int i = 0; i < 32; i++)
        {
            ba.write_bool((i == 0 && fhptadd > -9999999) || (i == 1 && mpadd > -9999999) || (i == 6 && lotexptadd > -9999999) || (i == 12 && carrlvl > -9999999) || (i == 17 && hexpadd > -9999999) || (i == 29 && clanawd > -9999999));
            if (i == 0 && fhptadd > -9999999)
                ba.write_int(fhptadd, 24);
            if (i == 1 && mpadd > -9999999)
                ba.write_int(mpadd, 20);
            if (i == 6 && lotexptadd > -9999999)
                ba.write_int(lotexptadd, 24);
            if (i == 17 && hexpadd > -9999999)
                ba.write_int(hexpadd, 24);
            // 5 bits hold carrlvl values 0 to 31, the range readbyte's read_uint(5) returns.
            if (i == 12 && carrlvl > -9999999)
                ba.write_uint((uint)carrlvl, 5);
            if (i == 29 && clanawd > -9999999)
                ba.write_uint((uint)clanawd, 1);
        }
        // Slot 32 is camp, held in 2 bits, so values 0 to 3.
        ba.write_bool(camp > -9999999);
        if (camp > -9999999)
            ba.write_uint((uint)camp, 2);
        // Writes five 0 bits for slots 33 to 37 (ypvip, supervip, the damage group, free_frgcnt
        // and mate_iid), so that lvlshare lands on slot 38.
        for (int i = 34; i < 39; i++)
            ba.write_bool(false);
        // lvlshare uses 20 fixed bits, then costbuycnt behind its own nested presence bit, in the
        // order readbyte reads them back.
        ba.write_bool(lvlshare != null);
        if (lvlshare != null)
        {
            ba.write_uint(lvlshare.tp, 4);
            ba.write_uint(lvlshare.cntleft, 8);
            ba.write_uint(lvlshare.buycnt, 8);
            ba.write_bool(lvlshare.costbuycnt > -9999999);
            if (lvlshare.costbuycnt > -9999999)
                ba.write_uint((uint)lvlshare.costbuycnt, 8);
        }
        // i runs 40 to 45 but stands for slots 39 to 44. i == 41 is pet_breeder_pt_add (slot 40)
        // and i == 43 is cw_hexpt (slot 42). The other four passes write 0 for prestigeadd,
        // rmis_tar, yb_cost_rnk_pt_arr and magicbpt.
        for (int i = 40; i < 46; i++)
        {
            ba.write_bool((i == 41 && pet_breeder_pt_add > -9999999) || (i == 43 && cw_hexpt > -9999999));
            if (i == 41 && pet_breeder_pt_add > -9999999)
                ba.write_int(pet_breeder_pt_add, 32);
            if (i == 43 && cw_hexpt > -9999999)
                ba.write_int(cw_hexpt, 24);
        }
        // Slot 45. The count goes out in 4 bits, so readbyte can only see 0 to 15 entries; each
        // entry takes 20 bits.
        ba.write_bool(strengthen_lv_arr != null);
        if (strengthen_lv_arr != null)
        {
            ba.write_uint((uint)strengthen_lv_arr.Count, 4);
            foreach (msg_strengthen_lv lv in strengthen_lv_arr)
            {
                ba.write_uint(lv.pos, 8);
                ba.write_uint(lv.lvl, 12);
            }
        }
        // Slot 46 is dmispt, a signed 24-bit value.
        ba.write_bool(dmispt > -9999999);
        if (dmispt > -9999999)
            ba.write_int(dmispt, 24);
        // Slot 47 is add_login_days, always sent as absent.
        ba.write_bool(false);
        // Slot 48 is the month card: 12 fixed bits, then can_fatch behind a nested presence bit.
        ba.write_bool(month_card != null);
        if (month_card != null)
        {
            ba.write_uint(month_card.actice, 4);
            ba.write_uint(month_card.day, 8);
            ba.write_bool(month_card.can_fatch > -9999999);
            if (month_card.can_fatch > -9999999)
                ba.write_uint((uint)month_card.can_fatch, 4);
        }
        // Slot 49. The count is 4 bits and each award is 12 bits; readbyte reads this list last.
        ba.write_bool(mcard_awds != null);
        if (mcard_awds != null)
        {
            ba.write_uint((uint)mcard_awds.Count, 4);
            foreach (mcard_awds awd in mcard_awds)
            {
                ba.write_uint(awd.day, 8);
                ba.write_uint(awd.can_fetch, 4);
            }
        }
        // 32 is this message's number 50032 less 50000, in the same way 33 and 34 are used by the
        // next two classes.
        return msg_bits.pack_rpc(32, ba);
    }
    public override Iclient_requst readbyte(BitsArray buff)
    {
        base.readbyte(buff);
        // One count variable is reused by every list this method reads.
        uint v_uint32 = 0;
        // Each presence test needs more than one bit left. With exactly one bit remaining, that
        // bit is not read and the field keeps -9999999 or null, the same as an absent field. Once
        // fewer than two bits remain, every later field is skipped the same way.
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            fhptadd = buff.read_int(24);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            mpadd = buff.read_int(20);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            // Changes come through signed read_int. Levels, counts and totals come through
            // read_uint and are cast to int.
            agry_add = buff.read_int(8);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            tcyb_lott = buff.read_int(24);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            tcyb_lott_cost = buff.read_int(24);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            shopptadd = buff.read_int(12);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            lotexptadd = buff.read_int(24);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            maxmp = (int)buff.read_uint(24);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            // A 32-bit unsigned read cast to int, under C#'s default unchecked conversion.
            max_shield = (int)buff.read_uint(32);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            act_v = (int)buff.read_uint(5);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            meriv = (int)buff.read_uint(24);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            skilv = (int)buff.read_uint(24);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            carrlvl = (int)buff.read_uint(5);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            noblv = (int)buff.read_uint(8);
        }
        // If the presence bit is 1 but fewer than 7 bits remain, the list stays null. Otherwise
        // the 7-bit count (0 to 127) is followed by 32 bits per entry.
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            if (buff.read_bits_available() >= 7)
            {
                v_uint32 = buff.read_uint(7);
                skcds = new List<skcdsC>();
                for (ushort i = 0; i < v_uint32; i++)
                {
                    skcdsC v_item = new skcdsC();
                    v_item.sktp = buff.read_uint(16);
                    v_item.cdtm = buff.read_int(16);
                    skcds.Add(v_item);
                }
            }
        }
        // prepo's value is a single bit read right after its presence bit.
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            prepo = new Cross.Variant();
            prepo = buff.read_bool();
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            congcnt = (int)buff.read_uint(5);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            hexpadd = buff.read_int(24);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            clangadd = buff.read_int(24);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            soulptadd = buff.read_int(24);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            batptadd = buff.read_int(24);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            nobptadd = buff.read_int(24);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            prizelvl = (int)buff.read_uint(8);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            respawn_tms = (int)buff.read_uint(8);
        }
        // One presence bit covers two values: a 4-bit count and a 32-bit time, 36 bits in all.
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            cltechcnt = (int)buff.read_uint(4);
            cltecdtm = (int)buff.read_uint(32); 
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            rmv_clstat = (int)buff.read_uint(8);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            clstat_add = new clstat_addC();
            clstat_add.id = buff.read_uint(8);
            clstat_add.lvl = buff.read_uint(7);
            clstat_add.end_tm = buff.read_uint(32);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            clang = (int)buff.read_uint(32);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            clana = (int)buff.read_uint(32);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            // A 1-bit read, so clanawd can only become 0 or 1.
            clanawd = (int)buff.read_uint(1);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            congexp = (int)buff.read_uint(32);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            cexp_get = (int)buff.read_uint(1);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            camp = (int)buff.read_uint(2);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            ypvip = (int)buff.read_uint(4);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            supervip = (int)buff.read_uint(2);
        }
        // One presence bit covers 80 bits: two 32-bit values and a 16-bit monster id.
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            mondmg = (int)buff.read_uint(32);
            total_mondmg = (int)buff.read_uint(32);
            mid = (int)buff.read_uint(16);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            free_frgcnt = (int)buff.read_uint(4);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            mate_iid = (int)buff.read_uint(24);
        }
        // Reads 20 fixed bits, then costbuycnt only when its own nested presence bit is 1.
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            lvlshare = new msg_lvlshare();
            lvlshare.tp = buff.read_uint(4);
            lvlshare.cntleft = buff.read_uint(8);
            lvlshare.buycnt = buff.read_uint(8);
            if (buff.read_bits_available() > 1 && buff.read_bool())
                lvlshare.costbuycnt = (int)buff.read_uint(8);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            prestigeadd = buff.read_int(24);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            pet_breeder_pt_add = buff.read_int(32);
        }
        // rmis_tar takes 68 bits: 16 + 8 + 8 + 16 + 16 + 4.
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            rmis_tar = new msg_rmis_tar();
            rmis_tar.mistarid = buff.read_uint(16);
            rmis_tar.cnt_type = buff.read_uint(8);
            rmis_tar.cnt = buff.read_uint(8);
            rmis_tar.cnt_tar = buff.read_uint(16);
            rmis_tar.acpmis = buff.read_uint(16);
            rmis_tar.type = buff.read_uint(4);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            cw_hexpt = buff.read_int(24);
        }
        // The count is 3 bits, so at most 7 entries of 74 bits each. If fewer than 3 bits remain
        // after the presence bit, the list stays null.
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            if (buff.read_bits_available() >= 3)
            {
                yb_cost_rnk_pt_arr = new List<msg_yb_cost_rnk_pt_arr>();
                v_uint32 = buff.read_uint(3);  
                for (ushort i = 0; i < v_uint32; i++)
                {
                    msg_yb_cost_rnk_pt_arr v_item = new msg_yb_cost_rnk_pt_arr();
                    v_item.id = buff.read_uint(10);
                    v_item.yb = buff.read_uint(32);
                    v_item.end = buff.read_uint(32);
                    yb_cost_rnk_pt_arr.Add(v_item);
                }
            }
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            magicbpt = buff.read_int(24);
        }
        // Mirrors slot 45 of writebyte: a 4-bit count, then an 8-bit pos and a 12-bit lvl per
        // entry.
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            if (buff.read_bits_available() >= 4)
            {
                strengthen_lv_arr = new List<msg_strengthen_lv>();
                v_uint32 = buff.read_uint(4);
                for (ushort i = 0; i < v_uint32; i++)
                {
                    msg_strengthen_lv v_item = new msg_strengthen_lv();
                    v_item.pos = buff.read_uint(8);
                    v_item.lvl = buff.read_uint(12);
                    strengthen_lv_arr.Add(v_item);
                }
            }
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            dmispt = buff.read_int(24);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            add_login_days = buff.read_uint(32);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            month_card = new msg_month_card();
            month_card.actice = buff.read_uint(4);
            month_card.day = buff.read_uint(8);
            if (buff.read_bits_available() > 1 && buff.read_bool())
                month_card.can_fatch = (int)buff.read_uint(4);
        }
        // Unlike the other lists, the 4-bit count is read with no remaining-bits test. The list is
        // created even when the count is 0.
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            v_uint32 = buff.read_uint(4);
            this.mcard_awds = new List<mcard_awds>();
            for (ushort i = 0; i < v_uint32; i++)
            {
                mcard_awds v_item = new mcard_awds();
                v_item.day = buff.read_uint(8);
                v_item.can_fetch = buff.read_uint(4);
                this.mcard_awds.Add(v_item);
            }
        }
        // Returns the same instance it filled, so the caller gets this object back.
        return this;
    }
};

/// <summary>
/// Item-transfer result: a 32-bit item id, a 1-bit direction and a 1-bit store type behind a
/// presence bit.
/// </summary>
[MessagePortal(50033)]
public class s2c_trans_repo_itm_res: Protocol_base
{
    public const ushort t_msg_type = 50033;
    public s2c_trans_repo_itm_res()
    {
        msg_type_ = 50033;
    }
    public uint item_id;

    ///<summary>
    ///0:仓库到背包，1:背包到仓库
    ///</summary>
    public uint direct;

    ///<summary>
    ///0：通常仓库 1:珍藏仓库
    ///</summary>
    public uint repotp;

    public override byte[] writebyte()
    {
        base.writebyte();
        BitsArray ba = new BitsArray();
        // Writes 35 bits: 32 for item_id, 1 for direct, a presence bit that is always 1, and 1 for
        // repotp.
        ba.write_uint(item_id, 32);
        ba.write_uint(direct, 1);
        ba.write_bool(true);
        ba.write_uint(repotp, 1);
        return msg_bits.pack_rpc(33, ba);
    }
    public override Iclient_requst readbyte(BitsArray buff)
    {
        base.readbyte(buff);
        item_id = buff.read_uint(32);
        direct = buff.read_uint(1);
        // When the presence bit is 0 or too few bits remain, repotp keeps 0, which cannot be told
        // apart from a sent 0.
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            repotp = buff.read_uint(1);
        }
        return this;
    }
};

/// <summary>
/// Achievement change on an item: a 12-bit iid, then two 10-bit ids, each behind a presence bit.
/// </summary>
[MessagePortal(50034)]
public class s2c_cur_archive_change: Protocol_base
{
    public const ushort t_msg_type = 50034;
    public s2c_cur_archive_change()
    {
        msg_type_ = 50034;
    }
    ///<summary>
    ///装备
    ///</summary>
    public uint iid;

    public uint newachid;

    public uint oldachid;

    public override byte[] writebyte()
    {
        base.writebyte();
        BitsArray ba = new BitsArray();
        ba.write_uint(iid, 12);
        // Both presence bits are always 1, so the message is always 12 + 1 + 10 + 1 + 10 = 34
        // bits.
        ba.write_bool(true);
        ba.write_uint(newachid, 10);
        ba.write_bool(true);
        ba.write_uint(oldachid, 10);
        return msg_bits.pack_rpc(34, ba);
    }
    public override Iclient_requst readbyte(BitsArray buff)
    {
        base.readbyte(buff);
        iid = buff.read_uint(12);
        // An absent id keeps its default 0.
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            newachid = buff.read_uint(10);
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            oldachid = buff.read_uint(10);
        }
        return this;
    }
};

[MessagePortal(50035)]
public class s2c_get_archives_res: Protocol_base
{
    public const ushort t_msg_type = 50035;
    public s2c_get_archives_res()
    {
        msg_type_ = 50035;
    }
    ///<summary>
    ///角色成就
    ///</summary>
    public List<msg_achives> achives;

    ///<summary>
    /// 取消成就
    ///</summary>
    public uint rmv_achive;

    public uint expire_tm;

    /// <summary>
    /// One rank entry: an 8-bit rank type, then a 4-bit count of 8-bit cids, so at most 15 cids.
    /// </summary>
    public class rnkachsC
    {
        public uint rnk_tp;

        public List<uint> cids;
    };
    ///<summary>
    ///成就满级榜添加的
    ///</summary>
    public List<rnkachsC> rnkachs;

    public override byte[] writebyte()
    {
        base.writebyte();
        return ms.OutByte();
    }
    public override Iclient_requst readbyte(BitsArray buff)
    {
        base.readbyte(buff);
        uint v_uint32 = 0;
        // The count is 8 bits, so up to 255 achievements. Each is an 8-bit id, then a 32-bit time
        // behind a presence bit whose test accepts a single remaining bit, unlike the outer tests.
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            if (buff.read_bits_available() >= 8)
            {
                v_uint32 = buff.read_uint(8);
                achives = new List<msg_achives>();
                for (ushort i = 0; i < v_uint32; i++)
                {
                    msg_achives v_item = new msg_achives();
                    v_item.id = buff.read_uint(8);
                    if (buff.read_bits_available() >= 1 && buff.read_bool())
                    {
                        v_item.tm = buff.read_uint(32);
                    }
                    achives.Add(v_item);
                }
            }
        }
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            // rmv_achive is 10 bits, so values 0 to 1023; when absent it stays 0.
            rmv_achive = buff.read_uint(10);
        }

        // This one presence bit covers both expire_tm and rnkachs. The list has no bit of its own
        // and is read right after expire_tm, and only if 8 bits remain for its count.
        if (buff.read_bits_available() > 1 && buff.read_bool())
        {
            expire_tm = buff.read_uint(32);
            if (buff.read_bits_available() >= 8)
            {
                v_uint32 = buff.read_uint(8);
                rnkachs = new List<rnkachsC>();
                for (ushort i = 0; i < v_uint32; i++)
                {
                    rnkachsC v_item = new rnkachsC();
                    v_item.rnk_tp = buff.read_uint(8);
                    // For example, one rank type with two cids takes 8 (list count) + 8 + 4 + 16 =
                    // 36 bits after expire_tm.
                    uint cid_cnt = buff.read_uint(4);
                    v_item.cids = new List<uint>();
                    for (ushort j = 0; j < cid_cnt; j++)
                    {
                        v_item.cids.Add(buff.read_uint(8));
                    }
                    rnkachs.Add(v_item);
                }
            }
        }
        return this;
    }
};

[MessagePortal(50036)]
public class s2c_get_olawd_res: Protocol_base
{
    public const ushort t_msg_type = 50036;
    public s2c_get_olawd_res()
    {
        msg_type_ = 50036;
    }
    public uint gid;

    public uint tmleft;

    public int res = -9999999;

    public override byte[] writebyte()
    {
        base.writebyte();
        return ms.OutByte();
    }
    public override Iclient_requst readbyte(BitsArray buff)
    {
        base.readbyte(buff);
        // res is a signed 16-bit value. gid (6 bits, 0 to 63) and tmleft (20 bits) follow only
        // when res == 1, so a reply with res = 1 is 42 bits and any other reply is 16. Otherwise
        // gid and tmleft keep their earlier values, 0 on a new instance.
        res = buff.read_int(16);
        if (res == 1)
        {
            gid = buff.read_uint(6);
            tmleft = buff.read_uint(20);
        }
        return this;
    }
};

[MessagePortal(50037)]
public class s2c_mod_pkg_spc_res: Protocol_base
{
    public const ushort t_msg_type = 50037;
    public s2c_mod_pkg_spc_res()
    {
        msg_type_ = 50037;
    }
    ///<summary>
    ///返回值增值服务类型:,
/// 1->【包裹上限】,
/// 2->【仓库上限】,
/// 4->【珍藏仓库上限】,
/// 8->【自动挖宝】,
///
    ///</summary>
    public uint maxi_add;

    public uint yb_cost;

    ///<summary>
    ///包裹类型,
/// TT_BAG:0,
///
    ///</summary>
    public uint pkg_tp;

    public override byte[] writebyte()
    {
        base.writebyte();
        return ms.OutByte();
    }
    public override Iclient_requst readbyte(BitsArray buff)
    {
        base.readbyte(buff);
        // No presence bits here: the three values always take 8 + 16 + 2 = 26 bits.
        maxi_add = buff.read_uint(8);
        yb_cost = buff.read_uint(16);
        pkg_tp = buff.read_uint(2);
        return this;
    }
};

[MessagePortal(50038)]
public class s2c_wpn_break_change: Protocol_base
{
    public const ushort t_msg_type = 50038;
    public s2c_wpn_break_change()
    {
        msg_type_ = 50038;
    }
    public uint id;

    public bool brk;

    public override byte[] writebyte()
    {
        base.writebyte();
        return ms.OutByte();
    }
    public override Iclient_requst readbyte(BitsArray buff)
    {
        base.readbyte(buff);
        // The 32-bit id is followed directly by one bit for brk.
        id = buff.read_uint(32);
        brk = buff.read_bool();
        return this;
    }
};

///<summary>
/// eqp_dura_change
///</summary>
[MessagePortal(50039)]
public class s2c_eqp_dura_change:Protocol_base
{
    public const ushort t_msg_type = 50039;
   public s2c_eqp_dura_change()
    {
        msg_type_ = 50039;
    }
    ///<summary>
    /// eqp id
    ///</summary>
    public uint id;

    public uint dura;

    public override byte[] writebyte()
    {
        base.writebyte();
        return ms.OutByte();
    }
    public override Iclient_requst readbyte(BitsArray buff)
    {
      base.readbyte (buff);
      // Always 48 bits: a 32-bit equipment id and a 16-bit durability.
      id = buff.read_uint (32);
      dura = buff.read_uint (16);
     return this;
    }
};
}

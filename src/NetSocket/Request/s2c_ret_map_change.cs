/*
 * Encodes and decodes the result of a map change: the player's map, instance id, group, position,
 * speed and max HP/MP, a pczone flag, an optional is_first value and an optional list of ground
 * drops. Each drop carries id, remaining time and position, plus optional equipment, item and gold
 * parts, and most optional fields are preceded by a presence bit. readbyte follows writebyte's
 * layout but checks the remaining bits before many reads, leaving fields at their defaults when
 * the buffer runs short.
 */
using System.Collections.Generic;
using Cross;
namespace NetSocket.Request
{
    [MessagePortalAttribute(50058)]
    public class s2c_ret_map_change:Protocol_base
    {
        public const ushort t_msg_type=50058;
        public uint mapid=0;
        public uint iid=0;
        public uint gpid=0;
        public uint x=0;
        public uint y=0;
        public uint speed=0;
        public uint maxHp=0;
        public uint maxMp=0;
        public bool in_pczone=false;
        public List<dropItem> dpitms=null;
        /// <summary>
        /// Sent only when non-zero, in 4 bits, so values 1..15 round-trip.
        /// </summary>
        public uint is_first=0;

        public s2c_ret_map_change()
        {
            msg_type_ = 50058u;
        }

        public override byte[] writebyte()
        {
            base.writebyte();

            BitsArray buff = new BitsArray();
            buff.write_uint(mapid, 12);
            buff.write_uint(iid, 12);
            buff.write_uint(gpid, 4);
            buff.write_uint(x, 15);
            buff.write_uint(y, 15);
            buff.write_uint(speed, 10);
            buff.write_uint(maxHp, 32);
            buff.write_uint(maxMp, 24);
            buff.write_bool(in_pczone);
            // A zero is_first sends only the false bit; readbyte then leaves it at 0.
            buff.write_bool(is_first > 0);
            if(is_first > 0)
            {
                buff.write_uint(is_first, 4);
            }

            // An empty drop list goes as no list, which readbyte gives back as null.
            buff.write_bool(dpitms != null && dpitms.Count > 0);
            if(dpitms != null && dpitms.Count > 0)
            {
                // The count takes 10 bits, so a list can hold up to 1023 drops.
                buff.write_uint((uint)dpitms.Count, 10);
                for(int i=0;i<dpitms.Count;i++)
                {
                    dropItem pp=dpitms[i];

                    // Drop coordinates use 8 bits (0..255), unlike the 15-bit player x and y
                    // above.
                    buff.write_uint(pp.dpid, 10);
                    buff.write_uint(pp.left_tm, 7);
                    buff.write_uint(pp.x, 8);
                    buff.write_uint(pp.y, 8);

                    buff.write_bool(pp.eqp != null);
                    if(pp.eqp != null)
                    {
                        buff.write_uint(pp.eqp.id, 16);
                        // Each equipment field is sent behind a presence bit only when it differs
                        // from its unset value: 0 for flvl and flag, -9999999 for flvl_exp and
                        // fpe_exp.
                        buff.write_bool(pp.eqp.flvl != 0);
                        if(pp.eqp.flvl != 0)
                            buff.write_uint(pp.eqp.flvl, 5);
                        buff.write_bool(pp.eqp.flvl_exp != -9999999);
                        if(pp.eqp.flvl_exp != -9999999)
                            buff.write_uint((uint)pp.eqp.flvl_exp, 32);
                        buff.write_bool(pp.eqp.fpe_exp != -9999999);
                        if(pp.eqp.fpe_exp != -9999999)
                            buff.write_uint((uint)pp.eqp.fpe_exp, 32);
                        buff.write_bool(pp.eqp.flag != 0);
                        if(pp.eqp.flag != 0)
                            buff.write_uint(pp.eqp.flag, 24);
                        // When exatt_show is true it is sent as the presence bit and again as the
                        // value bit, so readbyte reads true; a false value costs one bit.
                        buff.write_bool(pp.eqp.exatt_show);
                        if(pp.eqp.exatt_show)
                            buff.write_bool(pp.eqp.exatt_show);
                    }

                    buff.write_bool(pp.itm != null);
                    if(pp.itm != null)
                    {
                        buff.write_uint(pp.itm.id, 16);
                        // The item count takes 4 bits (1..15) when present; 0 is sent as absent.
                        buff.write_bool(pp.itm.cnt != 0);
                        if(pp.itm.cnt != 0)
                            buff.write_uint(pp.itm.cnt, 4);
                    }

                    buff.write_bool(pp.gold != null);
                    if(pp.gold != null)
                    {
                        // The gold amount is 16 bits, 0..65535.
                        buff.write_uint(pp.gold.gold, 16);
                    }
                }
            }

            return msg_bits.pack_rpc(t_msg_type - message_define.S2C_RPC_BASE_ID, buff);
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            base .readbyte(buff);

            mapid = buff.read_uint(12);
            iid = buff.read_uint(12);
            gpid = buff.read_uint(4);
            x = buff.read_uint(15);
            y = buff.read_uint(15);
            speed = buff.read_uint(10);
            maxHp = buff.read_uint(32);
            maxMp = buff.read_uint(24);
            in_pczone = buff.read_bool();
            // The presence bit is read only when more than one bit remains; a short buffer leaves
            // is_first at 0.
            if(buff.read_bits_available() > 1 && buff.read_bool())
            {
                is_first = buff.read_uint(4);
            }

            // The list is read only if its presence bit is set and more than 10 bits remain for
            // the count; otherwise dpitms stays null.
            if(buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() > 10)
            {
                uint cnt = buff.read_uint(10);

                dpitms = new List<dropItem>();
                for(int i=0;i<cnt;i++)
                {
                    dropItem pp=new dropItem();

                    // Each fixed drop field is read only when enough bits remain, so a truncated
                    // buffer leaves the rest at 0 instead of reading past the end.
                    if(buff.read_bits_available() > 10)
                        pp.dpid = buff.read_uint(10);
                    if(buff.read_bits_available() > 7)
                        pp.left_tm = buff.read_uint(7);
                    if(buff.read_bits_available() > 8)
                        pp.x = buff.read_uint(8);
                    if(buff.read_bits_available() > 8)
                        pp.y = buff.read_uint(8);

                    if(buff.read_bits_available() > 1 && buff.read_bool())
                    {
                        pp.eqp = new EquipInfo();
                        // Once the equipment presence bit is set, its 16-bit id is read with no
                        // remaining-bits check.
                        pp.eqp.id = buff.read_uint(16);
                        if(buff.read_bits_available() > 1 && buff.read_bool())
                            pp.eqp.flvl = buff.read_uint(5);
                        if(buff.read_bits_available() > 1 && buff.read_bool())
                            pp.eqp.flvl_exp = (int)buff.read_uint(32);
                        if(buff.read_bits_available() > 1 && buff.read_bool())
                            pp.eqp.fpe_exp = (int)buff.read_uint(32);
                        if(buff.read_bits_available() > 1 && buff.read_bool())
                            pp.eqp.flag = buff.read_uint(24);
                        if(buff.read_bits_available() > 1 && buff.read_bool())
                            pp.eqp.exatt_show = buff.read_bool();
                    }

                    if(buff.read_bits_available() > 1 && buff.read_bool())
                    {
                        pp.itm = new ItemInfo();

                        if(buff.read_bits_available() > 16)
                            pp.itm.id = buff.read_uint(16);
                        // The count needs its presence bit set and more than 4 bits left;
                        // otherwise cnt is not assigned.
                        if(buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() > 4)
                            pp.itm.cnt = buff.read_uint(4);
                    }

                    if(buff.read_bits_available() > 1 && buff.read_bool())
                    {
                        pp.gold = new gld();

                        if(buff.read_bits_available() > 16)
                            pp.gold.gold = buff.read_uint(16);
                    }

                    // Every drop is added, even when the buffer ran short and left some of its
                    // fields unset.
                    dpitms.Add(pp);
                }
            }

            return this;
        }
    }
}

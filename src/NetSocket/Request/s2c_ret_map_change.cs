using System.Collections.Generic;
using Cross;
namespace NetSocket.Request
{
    [MessagePortalAttribute((ushort)50058)]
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
        public uint is_first=0;

        public s2c_ret_map_change()
        {
            msg_type_ = 50058u;
        }

        public override byte[] writebyte()
        {
            base.writebyte();

            return ms.OutByte();
        }

        /// <summary>
        /// Fixed header fields come first: 12+12+4+15+15+10+32+24+1 = 125 bits, read without any
        /// length checks.
        /// </summary>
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
            // is_first stays 0 when its presence bit is absent.
            if(buff.read_bits_available() > 1 && buff.read_bool())
            {
                is_first = buff.read_uint(4);
            }

            // Drop list requires a presence bit and then more than 10 bits for the count;
            // otherwise dpitms stays null.
            if(buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() > 10)
            {
                uint cnt = buff.read_uint(10);

                dpitms = new List<dropItem>();
                // The 10-bit count allows up to 1023 drops.
                for(int i=0;i<cnt;i++)
                {
                    dropItem pp=new dropItem();

                    // Each drop field is skipped when too few bits remain, leaving it at its
                    // default while the drop is still added.
                    if(buff.read_bits_available() > 10)
                        pp.dpid = buff.read_uint(10);
                    if(buff.read_bits_available() > 7)
                        pp.left_tm = buff.read_uint(7);
                    // Positions are 8 bits here (0 to 255), narrower than the 15-bit player
                    // coordinates.
                    if(buff.read_bits_available() > 8)
                        pp.x = buff.read_uint(8);
                    if(buff.read_bits_available() > 8)
                        pp.y = buff.read_uint(8);

                    if(buff.read_bits_available() > 1 && buff.read_bool())
                    {
                        pp.eqp = new EquipInfo();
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

                        // The strict > 16 check skips the id when exactly 16 bits remain.
                        if(buff.read_bits_available() > 16)
                            pp.itm.id = buff.read_uint(16);
                        if(buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() > 4)
                            pp.itm.cnt = buff.read_uint(4);
                    }

                    if(buff.read_bits_available() > 1 && buff.read_bool())
                    {
                        pp.gold = new gld();

                        if(buff.read_bits_available() > 16)
                            pp.gold.gold = buff.read_uint(16);
                    }

                    dpitms.Add(pp);
                }
            }

            return this;
        }
    }
}

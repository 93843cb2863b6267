/*
 * Encodes and decodes a level-up message: a 12-bit iid and 10-bit level, then a presence bit and,
 * when it is set, the pinfo stats followed by mod_exp. readbyte also accepts a second optional bit
 * group carrying if_fly, which writebyte never emits, so a message written here and read back
 * leaves if_fly null.
 */
using Cross;
namespace NetSocket.Request
{
    [MessagePortalAttribute(50060)]
    public class s2c_lvl_up:Protocol_base
    {
        public const ushort t_msg_type=50060;
        public uint iid=0;
        public uint level=0;
        public pinfo pinfo=null;
        public int mod_exp=0;
        public Variant if_fly=null;

        public s2c_lvl_up()
        {
            msg_type_ = 50060u;
        }

        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray ba = new BitsArray();
            ba.write_uint(iid, 12);
            ba.write_uint(level, 10);
            // mod_exp travels inside the pinfo block, so when pinfo is null mod_exp is not sent
            // and the reader keeps it at 0.
            ba.write_bool(pinfo != null);
            if (pinfo != null)
            {
                ba.write_uint(pinfo.exp, 32);
                ba.write_uint(pinfo.expex, 8);
                ba.write_uint(pinfo.max_hp, 32);
                ba.write_uint(pinfo.max_mp, 24);
                ba.write_uint(pinfo.max_dp, 32);
                ba.write_uint(pinfo.att_pt, 16);
                ba.write_int(mod_exp, 32);
            }
            // The RPC id 60 is given as a literal here, not derived from t_msg_type.
            return msg_bits.pack_rpc(60, ba);
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            base .readbyte(buff);

            iid = buff.read_uint(12);
            level = buff.read_uint(10);

            // The presence bit is read only when more than one bit remains; otherwise pinfo stays
            // null and mod_exp stays 0.
            if(buff.read_bits_available() > 1 && buff.read_bool())
            {
                pinfo = new pinfo();

                pinfo.exp = buff.read_uint(32);
                pinfo.expex = buff.read_uint(8);
                pinfo.max_hp = buff.read_uint(32);
                pinfo.max_mp = buff.read_uint(24);
                pinfo.max_dp = buff.read_uint(32);
                pinfo.att_pt = buff.read_uint(16);

                mod_exp = buff.read_int(32);
            }

            if(buff.read_bits_available() > 1 && buff.read_bool())
            {
                // The value comes from the next bit and is stored in the Variant field.
                if_fly = new Variant();
                if_fly = buff.read_bool();
            }

            return this;
        }
    }
}

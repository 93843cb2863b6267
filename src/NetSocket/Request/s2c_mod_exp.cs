/*
 * Carries an experience change: a signed 32-bit mod_exp, then a presence bit and, when it is set,
 * one bool held in the is_mon Variant. writebyte derives the presence bit from is_mon != null and
 * packs the message under RPC id 61.
 */
using Cross;
namespace NetSocket.Request
{
    [MessagePortalAttribute(50061)]
    public class s2c_mod_exp:Protocol_base
    {
        public const ushort t_msg_type=50061;
        public int mod_exp=0;
        public Variant is_mon=null;

        public s2c_mod_exp()
        {
            msg_type_ = 50061u;
        }

        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray ba = new BitsArray();
            ba.write_int(mod_exp, 32);
            ba.write_bool(is_mon != null);
            if (is_mon != null)
                ba.write_bool(is_mon._bool);
            return msg_bits.pack_rpc(61, ba);
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            base .readbyte(buff);

            mod_exp = buff.read_int(32);
            // A missing or false presence bit leaves is_mon null, which matches a written message
            // whose is_mon was null.
            if(buff.read_bits_available() > 1 && buff.read_bool())
            {
                is_mon = new Variant();
                is_mon = buff.read_bool();
            }

            return this;
        }
    }
}

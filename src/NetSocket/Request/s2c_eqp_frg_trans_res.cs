/*
 * Decodes the reply to message 50059: a 16-bit result code and, when it is 1, a fixed run of item
 * fields and then an optional flvl_exp. writebyte puts none of these fields on the wire and only
 * returns the bytes of the inherited ms stream.
 */
using Cross;
namespace NetSocket.Request
{
    [MessagePortalAttribute(50059)]
    public class s2c_eqp_frg_trans_res:Protocol_base
    {
        public const ushort t_msg_type=50059;
        public int res=0;
        public uint gld_cost=0;
        public uint frmid=0;
        public uint toid=0;
        public uint flvl=0;
        public uint fpt=0;
        public uint fp=0;
        public uint exatt=0;
        public uint flag=0;
        public bool bnd=false;
        public int flvl_exp=-9999999;

        public s2c_eqp_frg_trans_res()
        {
            msg_type_ = 50059u;
        }

        public override byte[] writebyte()
        {
            base.writebyte();

            return ms.OutByte();
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            base .readbyte(buff);

            // If fewer than 16 bits remain, no result code is read and every field keeps its
            // default.
            if(buff.read_bits_available() >= 16)
            {
                res = buff.read_int(16);

                if(res == 1)
                {
                    // After the result code the fixed fields take 24+32+32+5+30+22+22+24+1 = 192
                    // bits and must be read in exactly this order.
                    gld_cost = buff.read_uint(24);
                    frmid = buff.read_uint(32);
                    toid = buff.read_uint(32);
                    flvl = buff.read_uint(5);
                    fpt = buff.read_uint(30);
                    fp = buff.read_uint(22);
                    exatt = buff.read_uint(22);
                    flag = buff.read_uint(24);
                    bnd = buff.read_bool();
                    // The flag bit is read only when more than one bit remains; if it is absent or
                    // false, flvl_exp keeps its -9999999 default.
                    if(buff.read_bits_available() > 1 && buff.read_bool())
                        flvl_exp = (int)buff.read_uint(32);
                }
            }

            return this;
        }
    }
}

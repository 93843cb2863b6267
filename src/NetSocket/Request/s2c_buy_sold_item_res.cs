/*
 * Decodes the reply to message 50064: a 16-bit signed result and, only when it equals 1, a 32-bit
 * id and a 24-bit cost.
 */
using Cross;
namespace NetSocket.Request
{
    [MessagePortalAttribute(50064)]
    public class s2c_buy_sold_item_res:Protocol_base
    {
        public const ushort t_msg_type=50064;
        public int res=0;
        public uint id=0;
        public uint cost=0;

        public s2c_buy_sold_item_res()
        {
            msg_type_ = 50064u;
        }

        public override byte[] writebyte()
        {
            base.writebyte();

            // Returns the bytes of the inherited ms stream; none of this class's fields are
            // written.
            return ms.OutByte();
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            base .readbyte(buff);

            // If fewer than 16 bits remain, res, id and cost all keep their 0 defaults.
            if(buff.read_bits_available() >= 16)
            {
                res = buff.read_int(16);

                if(res == 1)
                {
                    id = buff.read_uint(32);
                    cost = buff.read_uint(24);
                }
            }

            return this;
        }
    }
}

/*
 * Encodes and decodes the reply to selling an item: a 16-bit signed result and, only when it
 * equals 1, a 32-bit id and a 24-bit earn. writebyte and readbyte test the same condition, so for
 * any other result neither id nor earn is sent or assigned on read.
 */
using Cross;
namespace NetSocket.Request
{
    [MessagePortalAttribute(50063)]
    public class s2c_sell_item_res:Protocol_base
    {
        public const ushort t_msg_type=50063;
        public int res=0;
        public uint id=0;
        public uint earn=0;

        public s2c_sell_item_res()
        {
            msg_type_ = 50063u;
        }

        public override byte[] writebyte()
        {
            base.writebyte();

            BitsArray buff = new BitsArray();
            buff.write_int(res, 16);
            if(res == 1)
            {
                buff.write_uint(id, 32);
                // earn must fit 24 bits, 0..16777215.
                buff.write_uint(earn, 24);
            }
            return msg_bits.pack_rpc(t_msg_type - message_define.S2C_RPC_BASE_ID, buff);
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            base .readbyte(buff);

            // If fewer than 16 bits remain, res, id and earn all stay at 0.
            if(buff.read_bits_available() >= 16)
            {
                res = buff.read_int(16);

                if(res == 1)
                {
                    id = buff.read_uint(32);
                    earn = buff.read_uint(24);
                }
            }

            return this;
        }
    }
}

/*
 * Carries one int result code under message type 50252. writebyte and readbyte both put it in a
 * 16-bit field with write_int and read_int, so the value round-trips only if both keep that width.
 */
using Cross;

namespace NetSocket.Request
{
    [MessagePortalAttribute(t_msg_type)]
    public class s2c_err_msg : Protocol_base
    {
        // s2c_err_msg
        public const ushort t_msg_type = 50252;

        public int res;

        public s2c_err_msg()
        {
            msg_type_ = 50252;
        }

        public override byte[] writebyte()
        {
            base.writebyte();

            BitsArray buff = new BitsArray();
            buff.write_int(res, 16);
            return msg_bits.pack_rpc(t_msg_type - message_define.S2C_RPC_BASE_ID, buff);
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            base.readbyte(buff);

            res = buff.read_int(16);

            return this;
        }
    }
}

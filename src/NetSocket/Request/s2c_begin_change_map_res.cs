/*
 * Carries one 16-bit signed result code for message 50057. writebyte packs it as an RPC whose id
 * is the message type minus message_define.S2C_RPC_BASE_ID, and readbyte reads it back at the same
 * width.
 */
using Cross;
namespace NetSocket.Request
{
    [MessagePortalAttribute(50057)]
    public class s2c_begin_change_map_res:Protocol_base
    {
        public const ushort t_msg_type=50057;
        /// <summary>
        /// Default value, replaced whenever readbyte runs, because the result is read without a
        /// bits check.
        /// </summary>
        public int res=-9999999;

        public s2c_begin_change_map_res()
        {
            msg_type_ = 50057u;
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
            base .readbyte(buff);

            res = buff.read_int(16);
            return this;
        }
    }
}

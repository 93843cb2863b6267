/*
 * Asks for a player's details by cid. cid is packed into 24 bits (0–16777215) after command byte
 * 52, and the body gets an RPC header of its length plus 2.
 */
using System;
using System.Text;
using System.IO;

namespace NetSocket.Request
{
    [MessagePortalAttribute(c2s_get_player_detail_info.t_msg_type)]
    public class c2s_get_player_detail_info : Protocol_base
    {
        public  const ushort t_msg_type = 60052;
        public uint cid;         

        public c2s_get_player_detail_info() {
            msg_type_ = 60052;
        }

        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray bits = new BitsArray();
            bits.write_uint(cid, 24);
            MemoryStream os = new MemoryStream();
            byte[] tt = BitConverter.GetBytes(52);
            os.Write(tt, 0, 1);
            os.Write(bits.byte_ary, 0, (int)bits.get_byte_size());
            tt = os.ToArray();
            ms.WriteBytes((ushort)make_rpc_pkg_header(((uint)tt.Length + 2), 0));
            ms.WriteBytes(tt);
            return ms.OutByte();
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            // Reads nothing back from bits.
            return this;
        }
    };
}

/*
 * Reports a stop at (x, y) with facing face as bit-packed RPC command 10, and can decode the same
 * layout.
 */
using System;
using System.Text;
using System.IO;

namespace NetSocket.Request
{
    [MessagePortalAttribute(c2s_stop.t_msg_type)]
    public class c2s_stop : Protocol_base
    {
        public  const ushort t_msg_type = 60010;
        public uint tm;
        public uint x;
        public uint y;
        public uint face;


        public c2s_stop() {
            msg_type_ = 60010;
        }
 
        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray bits = new BitsArray();
            // 32 + 14 + 14 + 3 = 63 bits, so face fits 0–7 and x and y fit 0–16383.
            bits.write_uint(tm, 32);
            bits.write_uint(x, 14);
            bits.write_uint(y, 14);
            bits.write_uint(face, 3);

            MemoryStream os = new MemoryStream();
            byte[] tt = BitConverter.GetBytes(10);
            os.Write(tt, 0, 1);
            os.Write(bits.byte_ary, 0, (int)bits.get_byte_size());
            tt = os.ToArray();
            ms.WriteBytes((ushort)make_rpc_pkg_header(((uint)tt.Length + 2), 0));
            ms.WriteBytes(tt);   
            
            return ms.OutByte();
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            // base.readbyte is called on the same buffer first; the fields are then read in
            // writebyte's order.
            base.readbyte(buff);
            tm = buff.read_uint(32);
            x = buff.read_uint(14);
            y = buff.read_uint(14);
            face = buff.read_uint(3);
            return this;
        }
    };
}

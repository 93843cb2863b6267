/*
 * Sends a move from (frm_x, frm_y) to (to_x, to_y) as bit-packed RPC command 9, and can decode the
 * same layout back into its fields.
 */
using System;
using System.Text;
using System.IO;

namespace NetSocket.Request
{
    [MessagePortalAttribute(c2s_move.t_msg_type)]
    public class c2s_move : Protocol_base
    {
        public  const ushort t_msg_type = 60009;
        public uint start_tm;   
        public uint frm_x;
        public uint frm_y;
        public uint to_x;
        public uint to_y;
        public bool is_rocker;
        public bool is_skill_move;
        public c2s_move() {
            msg_type_ = 60009;
        }

        public override byte[] writebyte()
        {
            base.writebyte();
           

            BitsArray bits = new BitsArray();
            // Layout: a 32-bit start time, four 14-bit coordinates (0–16383 each) and two 1-bit
            // flags, 90 bits in all.
            bits.write_uint(start_tm, 32);  
            bits.write_uint(frm_x, 14);
            bits.write_uint(frm_y, 14);
            bits.write_uint(to_x, 14);  
            bits.write_uint(to_y, 14);
            bits.write_bool(is_rocker);
            bits.write_bool(is_skill_move);


            MemoryStream os = new MemoryStream();
            byte[] tt = BitConverter.GetBytes(9);
            os.Write(tt, 0, 1);
            os.Write(bits.byte_ary, 0, (int)bits.get_byte_size());
            tt = os.ToArray();
            ms.WriteBytes((ushort)make_rpc_pkg_header(((uint)tt.Length + 2), 0));
            ms.WriteBytes(tt);   
            
            return ms.OutByte();
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            // Reads must follow writebyte's order and widths; any mismatch shifts every later
            // field.
            start_tm = buff.read_uint(32);
            frm_x = buff.read_uint(14);
            frm_y = buff.read_uint(14);
            to_x = buff.read_uint(14);
            to_y = buff.read_uint(14);
            is_rocker = buff.read_bool();
            is_skill_move = buff.read_bool();
            return this;
        }
    };
}

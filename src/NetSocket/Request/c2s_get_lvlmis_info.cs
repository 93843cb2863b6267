/*
 * Three bit-packed query requests whose payload sizes vary. Each writebyte builds optional bits
 * and puts a single command byte in front (117, 118 or 114, the last digits of the message types).
 * It then writes an RPC header of body length plus 2 and returns the stream's bytes. Only
 * c2s_get_mis_line_state reads its payload back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace NetSocket.Request
{
    [MessagePortalAttribute(c2s_get_lvlmis_info.t_msg_type)]
    public class c2s_get_lvlmis_info : Protocol_base
    {       
        public const ushort t_msg_type = 60117;        

        public c2s_get_lvlmis_info() {
            msg_type_ = 60117;
        }
        public override byte[] writebyte()
        {
            base.writebyte();
            // No fields, so the body is only the command byte 117.
            BitsArray bits = new BitsArray();            
            MemoryStream os = new MemoryStream();
            byte[] tt = BitConverter.GetBytes(117);
            os.Write(tt, 0, 1);
            os.Write(bits.byte_ary, 0, (int)bits.get_byte_size());
            tt = os.ToArray();
            ms.WriteBytes((ushort)make_rpc_pkg_header(((uint)tt.Length + 2), 0));
            ms.WriteBytes(tt);            
            return ms.OutByte();
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            return this;
        }
    };

    [MessagePortalAttribute(c2s_get_lvlsh_info.t_msg_type)]
    public class c2s_get_lvlsh_info : Protocol_base
    {       
        public const ushort t_msg_type = 60118;        
        public int idx;
        /// <summary>
        /// -9999999 marks tp as unset; while tp stays there, no bits are written.
        /// </summary>
        public int tp = -9999999;

        public c2s_get_lvlsh_info() {
            msg_type_ = 60118;
        }
        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray bits = new BitsArray();
            if (tp > -9999999) {
                // tp is cast to uint and packed in 6 bits, so only 0–63 fit.
                bits.write_uint((uint)tp, 6);
                if (tp == (int)LVLSH_TP.FRNS_HB_GRID) {
                    //nothing
                } else if (tp == (int)LVLSH_TP.FRNS_INV_GRID) {
                    // Only FRNS_INV_GRID carries extra data, idx as a signed 10-bit value, for 16
                    // bits in total; the other listed types and any unlisted tp send tp alone.
                    bits.write_int(idx, 10);
                } else if (tp == (int)LVLSH_TP.FRNS_GRID_INFO) {
                    //nothing
                }            
            }
            MemoryStream os = new MemoryStream();
            byte[] tt = BitConverter.GetBytes(118);
            os.Write(tt, 0, 1);
            os.Write(bits.byte_ary, 0, (int)bits.get_byte_size());
            tt = os.ToArray();
            ms.WriteBytes((ushort)make_rpc_pkg_header(((uint)tt.Length + 2), 0));
            ms.WriteBytes(tt);            
            return ms.OutByte();
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            return this;
        }
    };
    
    [MessagePortalAttribute(c2s_get_mis_line_state.t_msg_type)]
    public class c2s_get_mis_line_state : Protocol_base
    {       
        public const ushort t_msg_type = 60114;
        /// <summary>
        /// null sends an empty payload; otherwise a count is sent, then each id.
        /// </summary>
        public List<uint> lineids;

        public c2s_get_mis_line_state() {
            msg_type_ = 60114;
        }
        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray bits = new BitsArray();
            if (lineids != null ) {
                int arry = lineids.Count;
                // The count and each id take 8 bits, so at most 255 ids, each 0–255; lineids {3,
                // 7} packs as 2, 3, 7 in 24 bits.
                bits.write_uint((uint)arry, 8);
                for (var i = 0; i < arry; i++) {
                    bits.write_uint(lineids[i], 8);
                }
            }            
            MemoryStream os = new MemoryStream();
            byte[] tt = BitConverter.GetBytes(114);
            os.Write(tt, 0, 1);
            os.Write(bits.byte_ary, 0, (int)bits.get_byte_size());
            tt = os.ToArray();
            ms.WriteBytes((ushort)make_rpc_pkg_header(((uint)tt.Length + 2), 0));
            ms.WriteBytes(tt);            
            return ms.OutByte();
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            // The list is created only when at least 8 bits remain for a count; otherwise lineids
            // keeps its previous value.
            if (buff.read_bits_available() >= 8) {
                lineids = new List<uint>();
                // Counts down from the count just read, reading one 8-bit id per step.
                for (uint n = buff.read_uint(8); n > 0; n--) {
                    lineids.Add(buff.read_uint(8));
                }
            }
            return this;
        }
    };
}

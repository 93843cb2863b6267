/*
 * Five combat requests, each of which packs its fields into a bit-packed payload. Every writebyte
 * calls base.writebyte and packs fields with fixed bit widths into a BitsArray. It puts one
 * command byte in front, writes an RPC header sized from that body plus 2 into the inherited ms
 * stream, and returns ms.OutByte(). Where readbyte does read bits, it reads them in the same order
 * and widths as writebyte, so the two must change together.
 */
using System;
using System.Text;
using System.IO;


namespace NetSocket.Request
{
    [MessagePortalAttribute(c2s_attack.t_msg_type)]
    public class c2s_attack : Protocol_base
    {
        /// <summary>
        /// The attribute above and the constructor both use this same number.
        /// </summary>
        public  const ushort t_msg_type = 60003;

        public uint start_tm;    
        public uint to_iid;
        public c2s_attack() {
            msg_type_ = 60003;
        }

        public override byte[] writebyte()
        {
            base.writebyte();

            BitsArray bits = new BitsArray();
            bits.write_uint(start_tm, 32);  
            // to_iid gets only 12 bits, so only values 0–4095 fit.
            bits.write_uint(to_iid, 12);
          

            MemoryStream os = new MemoryStream();
            // BitConverter.GetBytes returns the int's four bytes in host byte order. Only the
            // first is written, which on little-endian hosts is 3, the command byte ahead of the
            // bits.
            byte[] tt = BitConverter.GetBytes(3);
            os.Write(tt, 0, 1);
            os.Write(bits.byte_ary, 0, (int)bits.get_byte_size());
            tt = os.ToArray();
            // tt holds the command byte and the payload, and the header receives tt.Length + 2;
            // with a 6-byte payload that is 1 + 6 + 2 = 9.
            ms.WriteBytes((ushort)make_rpc_pkg_header(((uint)tt.Length + 2), 0));
            ms.WriteBytes(tt);   
            
            return ms.OutByte();
        }
        public override Iclient_requst readbyte(BitsArray buff)
        {
            // Reads no bits; the object is returned unchanged.
            return this;
        }
    };


    [MessagePortalAttribute(c2s_cast_target_skill.t_msg_type)]
    public class c2s_cast_target_skill : Protocol_base
    {
        public  const ushort t_msg_type = 60004;

        public uint start_tm;    
        public uint to_iid;
        public uint sid;
        public uint x;
        public uint y;

        public c2s_cast_target_skill() {
            msg_type_ = 60004;
        }

        public override byte[] writebyte()
        {
            base.writebyte();

            // Layout: 32 + 12 + 12 + 14 + 14 = 84 bits, so x and y each range 0–16383 and sid
            // 0–4095.
            BitsArray bits = new BitsArray();
            bits.write_uint(start_tm, 32);  
            bits.write_uint(to_iid, 12);
            bits.write_uint(sid, 12);
            bits.write_uint(x, 14);
            bits.write_uint(y, 14);
            
            
            MemoryStream os = new MemoryStream();
            byte[] tt = BitConverter.GetBytes(4);
            os.Write(tt, 0, 1);
            os.Write(bits.byte_ary, 0, (int)bits.get_byte_size());
            tt = os.ToArray();
            ms.WriteBytes((ushort)make_rpc_pkg_header(((uint)tt.Length + 2), 0));
            ms.WriteBytes(tt);   
            
            return ms.OutByte();
        }
        public override Iclient_requst readbyte(BitsArray buff)
        {
            // Reads must follow writebyte's order and widths exactly, or every later field shifts.
            start_tm = buff.read_uint(32);
            to_iid = buff.read_uint(12);
            sid = buff.read_uint(12);
            x = buff.read_uint(14);
            y = buff.read_uint(14);
            return this;
        }
    };

    [MessagePortalAttribute(60005)]
    public class c2s_cast_ground_skill : Protocol_base
    {
        public const ushort t_msg_type = 60003;

        public uint start_tm;        
        public uint x;
        public uint y;
        public uint to_iid;
        public int angle;
        public uint sid;
        public c2s_cast_ground_skill() {
            msg_type_ = 60003;
        }

        public override byte[] writebyte()
        {
            base.writebyte();

            BitsArray bits = new BitsArray();
            bits.write_uint(start_tm, 32);
            // Only x is tested: when x is 0 the coordinates are left out even if y is set, and a
            // reader sees just one false bit.
            if (x > 0) {
                bits.write_bool(true);
                bits.write_uint(x, 14);
                bits.write_uint(y, 14);
            }
            else {
                bits.write_bool(false);
            }
            // The target part is present only for a nonzero to_iid; in this layout to_iid takes 14
            // bits and angle a signed 10-bit value.
            if (to_iid > 0) {
                bits.write_bool(true);
                bits.write_uint(to_iid, 14);
                bits.write_int(angle, 10);
            }
            else {
                bits.write_bool(false);
            }       
            // With neither optional part the payload is 32 + 1 + 1 + 12 = 46 bits; with both it is
            // 32 + 29 + 25 + 12 = 98.
            bits.write_uint(sid, 12);            

            MemoryStream os = new MemoryStream();
            byte[] tt = BitConverter.GetBytes(3);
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

    [MessagePortalAttribute(c2s_cast_self_skill.t_msg_type)]
    public class c2s_cast_self_skill : Protocol_base
    {
        public const ushort t_msg_type = 60006;

        public uint start_tm;
        public uint to_iid;
        public uint sid;

        public c2s_cast_self_skill() {
            msg_type_ = 60006;
        }

        public override byte[] writebyte()
        {
            base.writebyte();

            BitsArray bits = new BitsArray();
            bits.write_uint(start_tm, 32);                   
            // Here sid comes before to_iid, the reverse of the target-skill layout; readbyte
            // follows this same order.
            bits.write_uint(sid, 12);
            bits.write_uint(to_iid, 12);
            

            MemoryStream os = new MemoryStream();
            byte[] tt = BitConverter.GetBytes(6);
            os.Write(tt, 0, 1);
            os.Write(bits.byte_ary, 0, (int)bits.get_byte_size());
            tt = os.ToArray();
            ms.WriteBytes((ushort)make_rpc_pkg_header(((uint)tt.Length + 2), 0));
            ms.WriteBytes(tt);

            return ms.OutByte();
        }
        public override Iclient_requst readbyte(BitsArray buff)
        {
            start_tm = buff.read_uint(32);
            sid = buff.read_uint(12);
            to_iid = buff.read_uint(12);
            return this;
        }
    };

    [MessagePortalAttribute(c2s_stop_atk.t_msg_type)]
    public class c2s_stop_atk : Protocol_base
    {
        public const ushort t_msg_type = 60008;
        public c2s_stop_atk() {
            msg_type_ = 60008;
        }

        public override byte[] writebyte()
        {
            base.writebyte();

            // No fields are packed, so the body is the command byte plus whatever get_byte_size
            // reports for an empty BitsArray.
            BitsArray bits = new BitsArray();

            MemoryStream os = new MemoryStream();
            byte[] tt = BitConverter.GetBytes(8);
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
}

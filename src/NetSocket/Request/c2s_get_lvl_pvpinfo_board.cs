/*
 * Encodes request 60239 as a 4-bit tp, with mapid in 12 bits and mid in 16 added only when tp is
 * 4.
 */
using Cross;
using System;
using System.Text;

namespace NetSocket.Request
{
    /// <summary>
    /// RPC function clan_statemachine.c2s_get_lvl_pvpinfo_board
    /// </summary>
    [MessagePortalAttribute(60239)]
    public class c2s_get_lvl_pvpinfo_board : Protocol_base
    {
        public c2s_get_lvl_pvpinfo_board()
        {
            msg_type_ = (ushort)60239u;
        }
        public const ushort t_msg_type = (ushort)60239u;
        public uint tp;
        public uint mapid;
        public uint mid;
        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray _ba = new BitsArray();
            _ba.write_uint(tp, 4);
            // Every tp other than 4 sends tp alone; tp 4 sends 4 + 12 + 16 = 32 bits, four whole
            // bytes.
            if (tp == 4u)
            {
                _ba.write_uint(mapid, 12);
                _ba.write_uint(mid, 16);
            }
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            Byte[] temp = System.BitConverter.GetBytes(239); // msg_id
            stream.Write(temp, 0, 1);
            stream.Write(_ba.byte_ary, 0, (int)_ba.get_byte_size()); // data
            temp = stream.ToArray();
            ms.WriteBytes((ushort)make_rpc_pkg_header((uint)(temp.Length + 2), 0)); // len
            ms.WriteBytes(temp);
            return ms.OutByte();
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            // readbyte reads only the base class's part and leaves tp, mapid and mid as they were.
            var base_readbyte = base.readbyte(buff);
            return this;
        }
    }
}

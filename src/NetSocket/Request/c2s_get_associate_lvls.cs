/*
 * Encodes request 60243 as lmtp in 4 bits followed by entercd behind a presence bit that
 * entercd_flag sets.
 */
using Cross;
using System;
using System.Text;

namespace NetSocket.Request
{
    /// <summary>
    /// RPC function clan_statemachine.c2s_get_associate_lvls
    /// </summary>
    [MessagePortalAttribute(60243)]
    public class c2s_get_associate_lvls : Protocol_base
    {
        public c2s_get_associate_lvls()
        {
            msg_type_ = (ushort)60243u;
        }
        public const ushort t_msg_type = (ushort)60243u;
        public uint lmtp;
        /// <summary>
        /// entercd_flag only decides whether entercd goes on the wire; the flag itself is never
        /// sent.
        /// </summary>
        public bool entercd_flag;
        public bool entercd;
        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray _ba = new BitsArray();
            _ba.write_uint(lmtp, 4);
            // lmtp with the flag set sends 4 + 1 + 1 = 6 payload bits; with the flag clear, it
            // sends 5.
            if (entercd_flag)
            {
                _ba.write_bool(true);
                _ba.write_bool(entercd);
            }
            else
            {
                _ba.write_bool(false);
            }
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            Byte[] temp = System.BitConverter.GetBytes(243); // msg_id
            stream.Write(temp, 0, 1);
            stream.Write(_ba.byte_ary, 0, (int)_ba.get_byte_size()); // data
            temp = stream.ToArray();
            ms.WriteBytes((ushort)make_rpc_pkg_header((uint)(temp.Length + 2), 0)); // len
            ms.WriteBytes(temp);
            return ms.OutByte();
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            // readbyte takes only the base class's part and sets none of this class's fields.
            var base_readbyte = base.readbyte(buff);
            return this;
        }
    }
}

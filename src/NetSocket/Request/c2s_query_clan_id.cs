/*
 * Encodes request 60223, carrying only name through write_str, behind the one-byte id and length
 * header.
 */
using Cross;
using System;
using System.Text;

namespace NetSocket.Request
{
    /// <summary>
    /// RPC function clan_statemachine.c2s_query_clan_id
    /// </summary>
    [MessagePortalAttribute(60223)]
    public class c2s_query_clan_id : Protocol_base
    {
        public c2s_query_clan_id()
        {
            msg_type_ = (ushort)60223u;
        }
        public const ushort t_msg_type = (ushort)60223u;
        public string name;
        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray _ba = new BitsArray();
            // The payload size depends on the name and on write_str's encoding, so the length
            // header grows with the name.
            _ba.write_str(name);
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            Byte[] temp = System.BitConverter.GetBytes(223); // msg_id
            stream.Write(temp, 0, 1);
            stream.Write(_ba.byte_ary, 0, (int)_ba.get_byte_size()); // data
            temp = stream.ToArray();
            ms.WriteBytes((ushort)make_rpc_pkg_header((uint)(temp.Length + 2), 0)); // len
            ms.WriteBytes(temp);
            return ms.OutByte();
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            // readbyte reads only the base class's part, so name is not decoded.
            var base_readbyte = base.readbyte(buff);
            return this;
        }
    }
}

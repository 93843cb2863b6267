using Cross;
using System;
using System.Text;

namespace NetSocket.Request
{
    /// <summary>
    /// RPC function clan_statemachine.c2s_carrchief
    /// </summary>
    [MessagePortalAttribute(60234)]
    public class c2s_carrchief : Protocol_base
    {
        public c2s_carrchief()
        {
            msg_type_ = (ushort)60234u;
        }
        public const ushort t_msg_type = (ushort)60234u;
        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray _ba = new BitsArray();
            // There are no fields, so the data part is empty.
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            // The id is cut to one byte, so this writes 234 instead of 60234.
            Byte[] temp = System.BitConverter.GetBytes(234); // msg_id
            stream.Write(temp, 0, 1);
            stream.Write(_ba.byte_ary, 0, (int)_ba.get_byte_size()); // data
            temp = stream.ToArray();
            // With no data the length is 1 + 2 = 3.
            ms.WriteBytes((ushort)make_rpc_pkg_header((uint)(temp.Length + 2), 0)); // len
            ms.WriteBytes(temp);
            return ms.OutByte();
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            var base_readbyte = base.readbyte(buff);
            return this;
        }
    }
}

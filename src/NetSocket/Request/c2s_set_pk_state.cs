/*
 * Sets the PK state through RPC command 2, where tp picks the sub-action and only tp 1 carries a
 * pk_state value.
 */
using System;
using System.Text;
using System.IO;

namespace NetSocket.Request
{
    [MessagePortalAttribute(c2s_set_pk_state.t_msg_type)]
    public class c2s_set_pk_state : Protocol_base
    {
        public  const ushort t_msg_type = 60002;
        public uint tp;
        public uint pk_state;

        public c2s_set_pk_state() {
            msg_type_ = 60002;
        }

        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray bits = new BitsArray();
            // tp 0 writes no bits and only logs, so the request still goes out with an empty
            // payload.
            if (tp > 0) {
                // Both tp and pk_state use 3 bits, so they fit 0–7; tp 1 with pk_state 4 makes 6
                // bits.
                bits.write_uint(tp, 3);
                if (tp == 1) {
                    bits.write_uint(pk_state, 3);
                }
            }
            else {
                DebugTrace.add(2, "c2s tp err cmd[" + 2 + "]");
            }

            MemoryStream os = new MemoryStream();
            byte[] tt = BitConverter.GetBytes(2);
            os.Write(tt, 0, 1);
            os.Write(bits.byte_ary, 0, (int)bits.get_byte_size());
            tt = os.ToArray();
            ms.WriteBytes((ushort)make_rpc_pkg_header(((uint)tt.Length + 2), 0));
            ms.WriteBytes(tt);

            return ms.OutByte();
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            // Mirrors writebyte: pk_state is read only for tp 1; otherwise it keeps its earlier
            // value.
            tp = buff.read_uint(3);
            if (tp == 1)
                pk_state = buff.read_uint(3);
            return this;
        }
    };
}

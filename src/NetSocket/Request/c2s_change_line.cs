/*
 * Requests a switch to line idx by packing a one-entry dictionary as a PKG_TP.change_line type
 * package, behind a type-package header sized bytes.Length + 4.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
    [MessagePortalAttribute(c2s_change_line.t_msg_type)]
    public class c2s_change_line : Protocol_base
    {
        public  const ushort t_msg_type = 20007;
        public uint idx;

        public c2s_change_line() {
            msg_type_ = 20007;
        }
        /// <summary>
        /// dict lives on the instance and Dictionary.Add rejects a key already present, so
        /// writebyte can run only once per object.
        /// </summary>
        private Dictionary<string, object> dict = new Dictionary<string, object>();
        public override byte[] writebyte()
        {
            base.writebyte();
            dict.Add("idx", idx);             
            byte[] bytes = Package.ins.pack_type_package((uint)PKG_TP.change_line, dict);
            ms.WriteBytes(Protocol_base.make_type_pkg_header((uint)(bytes.Length + 4), 0));
            ms.WriteBytes(bytes);
            return ms.OutByte();
        }

        public override Iclient_requst readbyte(Cross.Variant buff)
        {
            base.readbyte(buff);
            // A missing key leaves idx at its current value; a present value is cast to uint.
            if (buff.ContainsKey("idx"))
                idx = (uint)buff["idx"];
            return this;
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            return this;
        }
    };
}

/*
 * Asks to delete character cid through a one-key dictionary packed as PKG_TP.del_char, and can
 * restore cid from a variant.
 */
using System.Collections.Generic;
namespace NetSocket.Request
{
    [MessagePortalAttribute(c2s_delete_char.t_msg_type)]
    public class c2s_delete_char : Protocol_base
    {
        public  const ushort t_msg_type = 20004;
        public uint cid;

        public c2s_delete_char() {
            msg_type_ = 20004;
        }

        /// <summary>
        /// Per-instance dictionary; Add throws on a repeated key, so writebyte runs once per
        /// object.
        /// </summary>
        private Dictionary<string, object> dict = new Dictionary<string, object>();
        public override byte[] writebyte()
        {
            base.writebyte();
            dict.Add("cid", cid);
            byte[] bytes = Package.ins.pack_type_package((uint)PKG_TP.del_char, dict);
            ms.WriteBytes(Protocol_base.make_type_pkg_header((uint)(bytes.Length + 4), 0));
            ms.WriteBytes(bytes);
            return ms.OutByte();
        }

        public override Iclient_requst readbyte(Cross.Variant buff)
        {
            base.readbyte(buff);
            // If the key is absent, cid keeps its current value.
            if (buff.ContainsKey("cid"))
                cid = (uint)buff["cid"];
            return this;
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            return this;
        }
    }

}

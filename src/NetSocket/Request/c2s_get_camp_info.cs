/*
 * Requests camp information as a PKG_TP.get_camp_info type package that carries no keys.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
    [MessagePortalAttribute(c2s_get_camp_info.t_msg_type)]
    public class c2s_get_camp_info : Protocol_base
    {
        public  const ushort t_msg_type = 20008;
        public c2s_get_camp_info() {
            msg_type_ = 20008;
        }
        /// <summary>
        /// Nothing is ever added, so the packed dictionary is always empty.
        /// </summary>
        private Dictionary<string, object> dict = new Dictionary<string, object>();
        public override byte[] writebyte()
        {
            base.writebyte();            
            byte[] bytes = Package.ins.pack_type_package((uint)PKG_TP.get_camp_info, dict);
            ms.WriteBytes(Protocol_base.make_type_pkg_header((uint)(bytes.Length + 4), 0));
            ms.WriteBytes(bytes);
            return ms.OutByte();
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            return this;
        }
    };
}

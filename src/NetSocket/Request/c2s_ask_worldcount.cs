/*
 * Sends the world-count request as a type package of kind PKG_TP.ask_worldcount with no keys,
 * behind a header whose length is the package length plus 4.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
    /// <summary>
    /// Asks for the world's player count (s2c_ret_world_count). It carries no keys.
    /// </summary>
    [MessagePortalAttribute(c2s_ask_worldcount.t_msg_type)]
    public class c2s_ask_worldcount : Protocol_base
    {
        public  const ushort t_msg_type = 20006;

        public c2s_ask_worldcount() {
            msg_type_ = 20006;
        }

        /// <summary>
        /// Nothing adds to dict, so every writebyte call packs the same empty dictionary.
        /// </summary>
        private Dictionary<string, object> dict = new Dictionary<string, object>();
        public override byte[] writebyte()
        {
            base.writebyte();
            byte[] bytes = Package.ins.pack_type_package((uint)PKG_TP.ask_worldcount, dict);
            ms.WriteBytes(Protocol_base.make_type_pkg_header((uint)(bytes.Length + 4), 0));
            ms.WriteBytes(bytes);
            return ms.OutByte();
        }
    }
}

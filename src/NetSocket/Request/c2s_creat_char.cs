/*
 * Builds a character-creation request. name, carr, sex and camp go into a dictionary, which is
 * packed as a PKG_TP.creat_char type package behind a header of bytes.Length + 4.
 * readbyte(Cross.Variant) fills the same four fields back from a variant.
 */
using System.Collections.Generic;
namespace NetSocket.Request
{
    [MessagePortalAttribute(c2s_creat_char.t_msg_type)]
    public class c2s_creat_char : Protocol_base
    {
        public  const ushort t_msg_type = 20005;
        public string name;
        public uint carr;
        public uint sex;
        public uint camp;
        public c2s_creat_char() {
            msg_type_ = 20005;
        }

        /// <summary>
        /// Per-instance dictionary; because Add throws on an existing key, a second writebyte on
        /// the same object fails.
        /// </summary>
        private Dictionary<string, object> dict = new Dictionary<string, object>();
        public override byte[] writebyte()
        {
            base.writebyte();
            dict.Add("name", name);
            dict.Add("carr", carr);
            dict.Add("sex", sex);
            dict.Add("camp", camp);
            byte[] bytes = Package.ins.pack_type_package((uint)PKG_TP.creat_char, dict);
            ms.WriteBytes(Protocol_base.make_type_pkg_header((uint)(bytes.Length + 4), 0));
            ms.WriteBytes(bytes);
            return ms.OutByte();
        }

        public override Iclient_requst readbyte(Cross.Variant buff)
        {
            base.readbyte(buff);
            // Each key is optional; an absent key leaves its field untouched.
            if (buff.ContainsKey("name"))
                name = (string)buff["name"];
            if (buff.ContainsKey("carr"))
                carr = (uint)buff["carr"];
            if (buff.ContainsKey("sex"))
                sex = (uint)buff["sex"];
            if (buff.ContainsKey("camp"))
                camp = (uint)buff["camp"];
            return this;
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            // The bit-packed form carries nothing for this request.
            return this;
        }
    }

}

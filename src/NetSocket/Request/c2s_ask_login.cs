/*
 * Builds the login request as a keyed type package: writebyte copies the seven fields into dict,
 * packs them as PKG_TP.login and puts a type-package header in front, while readbyte(Variant)
 * copies back whichever of the same keys are present.
 */
using System.Collections.Generic;
using Cross;

namespace NetSocket.Request
{
    /// <summary>
    /// Login on the game server with the token that the login server gave out. recon is 1 when
    /// the connection was made again after a loss.
    /// </summary>
    [MessagePortalAttribute(c2s_ask_login.t_msg_type)]
    public class c2s_ask_login : Protocol_base
    {
        public  const ushort t_msg_type = 20002;
        public string token;
        public int clnt;
        public uint uid;
        public string OS;
        public string MAC;
        public string device;
        public int recon;

        public c2s_ask_login() {
            msg_type_ = 20002;
        }

        /// <summary>
        /// dict is a field, and Dictionary.Add throws on a key that is already present, so only the
        /// first writebyte call on an instance gets past the Add calls.
        /// </summary>
        private Dictionary<string, object> dict = new Dictionary<string, object>();
        public override byte[] writebyte()
        {
            base.writebyte();
            dict.Add("token", token);
            dict.Add("clnt", clnt);
            dict.Add("uid", uid);
            dict.Add("OS", OS);
            dict.Add("MAC", MAC);
            dict.Add("device", device);
            dict.Add("recon", recon);
            byte[] bytes = Package.ins.pack_type_package((uint)PKG_TP.login, dict);
            // The header is given the package length plus 4, e.g. a 40-byte package gives 44.
            ms.WriteBytes(Protocol_base.make_type_pkg_header((uint)(bytes.Length + 4), 0));
            ms.WriteBytes(bytes);
            return ms.OutByte();
        }

        public override Iclient_requst readbyte(Variant buff)
        {
            base.readbyte(buff);
            // A missing key leaves that field as it was, so a Variant with only some keys fills
            // part of the instance; readbyte then returns this.
            if (buff.ContainsKey("token"))
                token = (string)buff["token"];
            if (buff.ContainsKey("clnt"))
                clnt = (int)buff["clnt"];
            if (buff.ContainsKey("uid"))
                uid = (uint)buff["uid"];
            if (buff.ContainsKey("OS"))
                OS = (string)buff["OS"];
            if (buff.ContainsKey("MAC"))
                MAC = (string)buff["MAC"];
            if (buff.ContainsKey("device"))
                device = (string)buff["device"];
            if (buff.ContainsKey("recon"))
                recon = (int)buff["recon"];
            return this;
        }
    }
}

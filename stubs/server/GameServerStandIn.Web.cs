// Stands in for the game's web server, on http://127.0.0.1:port/ (see README.md for each url and its reply):
// the game config that UpdateStep_GetIp reads, registration and login (LoginPanel.DoReg, SystemManager._DoLogin),
// the server list's entry (SystemManager.DoEnter), the announcement (LoginPanel.ShowAnouncement), the config tables
// (do.php, LoadConfigManager.DownLoadConifg) and the files placed under www/ or in the assets folder (a hotfix patch,
// HotfixManager.DownLoadHotfixFile).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace ServerStandIn
{
    public partial class GameServerStandIn
    {
        async Task AcceptHttp()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = await _http.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Serve(ctx));
            }
        }

        /// <summary>
        /// The fields of a query or of a url-encoded form; a field without "=" has the value "".
        /// </summary>
        static Dictionary<string, string> Fields(string text)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (string pair in text.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                string key = WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq));
                fields[key] = eq < 0 ? string.Empty : WebUtility.UrlDecode(pair.Substring(eq + 1));
            }
            return fields;
        }

        static readonly JsonSerializerOptions JsonFields = new JsonSerializerOptions { IncludeFields = true };

        static byte[] Json(object value)
        {
            return JsonSerializer.SerializeToUtf8Bytes(value, JsonFields);
        }

        void Serve(HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;
            string path = req.Url.AbsolutePath;
            Dictionary<string, string> fields = Fields(req.Url.Query);
            if (req.HasEntityBody)
            {
                using (StreamReader r = new StreamReader(req.InputStream, Encoding.UTF8))
                    foreach (KeyValuePair<string, string> f in Fields(r.ReadToEnd()))
                        fields[f.Key] = f.Value;
            }
            byte[] body;
            lock (world)
            {
                body = path.EndsWith("/" + world.settings.gameConfigName, StringComparison.Ordinal) ? GameConfig()
                    : path == "/register" ? Register(fields)
                    : path == "/login" ? Login(fields)
                    : path == "/enter" ? Enter(fields)
                    : path == "/announcement" || path.EndsWith("/anouncementFile.txt", StringComparison.Ordinal) ? Json(world.settings.announcement)
                    : path == "/do.php" ? Table(fields)
                    : FileBytes(path);
            }
            ctx.Response.StatusCode = body == null ? 404 : 200;
            Log("http: " + req.HttpMethod + " " + path + " " + ctx.Response.StatusCode);
            if (body != null)
                ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }

        /// <summary>
        /// The game config, every value a string as UpdateStep_GetIp reads them: the asset host (this web side), the
        /// release version and whether the server is closed, and the check keys it needs when the client's release
        /// is not behind.
        /// </summary>
        byte[] GameConfig()
        {
            Settings s = world.settings;
            Dictionary<string, string> conf = new Dictionary<string, string>();
            conf["assetIp"] = Host + ":" + HttpPort;
            conf["releaseVersion"] = s.releaseVersion.ToString();
            conf["svrClosed"] = s.svrClosed.ToString();
            conf["svrClosedTips"] = s.svrClosedTips;
            conf["hintContent"] = s.hintContent;
            conf["CheckName"] = string.Empty;
            conf["CheckServerIp"] = Host;
            conf["CheckServerPort"] = TcpPort.ToString();
            conf["CheckType"] = "0";
            conf["CheckIp"] = string.Empty;
            conf["snAddress"] = string.Empty;
            conf["skipUrl"] = string.Empty;
            conf["upGameType"] = "1";
            return Json(conf);
        }

        /// <summary>
        /// LoginPanel.DoReg's form (username, password): {"res":"1"}, or {"res":"0"} when the name is taken or a
        /// field is empty.
        /// </summary>
        byte[] Register(Dictionary<string, string> f)
        {
            string name, password;
            f.TryGetValue("username", out name);
            f.TryGetValue("password", out password);
            bool ok = world.Register(name, password);
            return Json(new Dictionary<string, string> { { "res", ok ? "1" : "0" } });
        }

        /// <summary>
        /// SystemManager._DoLogin's form (unm, pwd): the server list, an object of entries by sid, each entry's url
        /// the entry of that server with this login's ticket, and bs the port of this web side (the client's config
        /// url is "http://" + server_ip + bs + "/do.php"); {"r":"-1"} for a wrong name or password.
        /// </summary>
        byte[] Login(Dictionary<string, string> f)
        {
            string name, password;
            f.TryGetValue("unm", out name);
            f.TryGetValue("pwd", out password);
            Account a = world.Login(name, password);
            if (a == null)
                return Json(new Dictionary<string, string> { { "r", World.ERR_REFUSED.ToString() } });
            Dictionary<string, object> list = new Dictionary<string, object>();
            foreach (Settings.ServerEntry e in world.settings.servers)
            {
                Dictionary<string, object> entry = new Dictionary<string, object>();
                entry["sid"] = e.sid;
                entry["srv_name"] = e.srv_name;
                entry["srv_status"] = e.srv_status;
                entry["combine_sid"] = e.combine_sid;
                entry["country"] = e.country;
                entry["lanname"] = e.lanname;
                entry["url"] = BaseUrl + "enter?sid=" + e.sid + "&uid=" + a.uid + "&ticket=" + a.ticket;
                entry["bs"] = ":" + HttpPort;
                list[e.sid.ToString()] = entry;
            }
            return Json(list);
        }

        /// <summary>
        /// SystemManager.DoEnter: {server_ip, server_port, token, uid} for the login's ticket, or "-2" (a text that
        /// is not JSON, which DoEnter reports as a failed login).
        /// </summary>
        byte[] Enter(Dictionary<string, string> f)
        {
            string sid, uid, ticket;
            f.TryGetValue("sid", out sid);
            f.TryGetValue("uid", out uid);
            f.TryGetValue("ticket", out ticket);
            int s;
            uint u;
            Account a = int.TryParse(sid, out s) && uint.TryParse(uid, out u) ? world.Enter(u, ticket, s) : null;
            if (a == null)
                return Encoding.UTF8.GetBytes("-2");
            Dictionary<string, object> reply = new Dictionary<string, object>();
            reply["server_ip"] = Host;
            reply["server_port"] = TcpPort;
            reply["token"] = a.token;
            reply["uid"] = a.uid;
            return Json(reply);
        }

        /// <summary>
        /// do.php?sid=S&amp;get_conf&amp;name=N (N.cxml), &amp;get_maps (maps.cxml) or &amp;get_mons (mons.cxml):
        /// the table as it ships, for a server of the list.
        /// </summary>
        byte[] Table(Dictionary<string, string> f)
        {
            string sid, name;
            int s;
            if (!f.TryGetValue("sid", out sid) || !int.TryParse(sid, out s) || world.Server(s) == null)
                return null;
            string path = f.ContainsKey("get_maps") ? world.TablePath("maps")
                : f.ContainsKey("get_mons") ? world.TablePath("mons")
                : f.ContainsKey("get_conf") && f.TryGetValue("name", out name) ? world.TablePath(name)
                : null;
            return path != null && File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        /// <summary>
        /// A file of the newer version's folder (updates), or under www/ beside the stand-in (a hotfix patch is placed there), or else in the assets folder that
        /// the game config names as the asset host.
        /// </summary>
        byte[] FileBytes(string urlPath)
        {
            string rel = Uri.UnescapeDataString(urlPath).TrimStart('/');
            string[] roots = { updates != null ? Path.GetFullPath(updates) : null, Path.Combine(folder, "www"), Path.GetFullPath(Path.Combine(folder, world.settings.assets)) };
            foreach (string root in roots)
            {
                if (root == null)
                    continue;
                string full = Path.GetFullPath(Path.Combine(root, rel));
                if (full.StartsWith(root + Path.DirectorySeparatorChar) && File.Exists(full))
                    return File.ReadAllBytes(full);
            }
            return null;
        }
    }
}

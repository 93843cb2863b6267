// Stands in for the game's server on 127.0.0.1: its web side (GameServerStandIn.Web.cs) and its TCP game side
// (GameSession), over one World of accounts, roles and bags kept in memory. The host and the tests start it in
// their own process (Start, Stop); Program.Main starts it on its own.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace ServerStandIn
{
    public partial class GameServerStandIn
    {
        public const string Host = "127.0.0.1";

        public readonly string folder;
        /// <summary>A newer version's files (its version, file list, changed bundles and hotfix patch), served before
        /// those of www/ and the assets; none when null.</summary>
        public string updates;
        public readonly World world;
        public int HttpPort { get; private set; }
        public int TcpPort { get; private set; }
        /// <summary>Where each line of what it does goes; nowhere when null.</summary>
        public Action<string> log;

        HttpListener _http;
        TcpListener _tcp;
        readonly List<GameSession> _sessions = new List<GameSession>();
        readonly List<Task> _tasks = new List<Task>();
        // The roles in the world, by cid and by name: through them an answer reaches another role's session.
        readonly Dictionary<uint, GameSession> _online = new Dictionary<uint, GameSession>();
        readonly Dictionary<string, GameSession> _onlineByName = new Dictionary<string, GameSession>();

        GameServerStandIn(string folder)
        {
            this.folder = Path.GetFullPath(folder);
            Settings settings = Settings.Load(Path.Combine(this.folder, "data", "settings.json"));
            world = new World(settings, Path.GetFullPath(Path.Combine(this.folder, settings.tables)));
        }

        /// <summary>
        /// Starts the stand-in whose data is in folder (stubs/server): its web side on httpPort and its game side on
        /// tcpPort, both on 127.0.0.1; a port of 0 is one that is free.
        /// </summary>
        public static GameServerStandIn Start(string folder, int httpPort = 0, int tcpPort = 0, Action<string> log = null)
        {
            GameServerStandIn s = new GameServerStandIn(folder);
            s.log = log;
            s._tcp = new TcpListener(IPAddress.Loopback, tcpPort);
            s._tcp.Start();
            s.TcpPort = ((IPEndPoint)s._tcp.LocalEndpoint).Port;
            s.HttpPort = httpPort != 0 ? httpPort : FreePort();
            s._http = new HttpListener();
            s._http.Prefixes.Add("http://" + Host + ":" + s.HttpPort + "/");
            s._http.Start();
            s._tasks.Add(Task.Run(s.AcceptTcp));
            s._tasks.Add(Task.Run(s.AcceptHttp));
            s.Log("stand-in of the game's server: web http://" + Host + ":" + s.HttpPort + "/, game " + Host + ":" + s.TcpPort);
            return s;
        }

        static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// The base of its web side, http://127.0.0.1:port/.
        /// </summary>
        public string BaseUrl
        {
            get { return "http://" + Host + ":" + HttpPort + "/"; }
        }

        public void Stop()
        {
            _tcp.Stop();
            _http.Close();
            lock (_sessions)
            {
                foreach (GameSession s in _sessions)
                    s.Close();
            }
            Task[] tasks;
            lock (_sessions)
                tasks = _tasks.ToArray();
            Task.WaitAll(tasks, 5000);
        }

        /// <summary>
        /// The session of the role of that cid in the world, or null.
        /// </summary>
        public GameSession Online(uint cid)
        {
            GameSession s;
            lock (_online)
                return _online.TryGetValue(cid, out s) ? s : null;
        }

        /// <summary>
        /// The session of the role of that name in the world, or null.
        /// </summary>
        public GameSession Online(string name)
        {
            GameSession s;
            lock (_online)
                return _onlineByName.TryGetValue(name, out s) ? s : null;
        }

        /// <summary>
        /// The sessions of the roles on that map, but for one.
        /// </summary>
        public List<GameSession> OnMap(uint map, GameSession but)
        {
            return Others(but, s => s.Role.map == map);
        }

        /// <summary>
        /// The sessions of the roles online (those that which takes, when given), but for one.
        /// </summary>
        public List<GameSession> Others(GameSession but, Func<GameSession, bool> which = null)
        {
            List<GameSession> on = new List<GameSession>();
            lock (_online)
            {
                foreach (GameSession s in _online.Values)
                {
                    if (s != but && (which == null || which(s)))
                        on.Add(s);
                }
            }
            return on;
        }

        /// <summary>
        /// The session's role enters the world (online true) or leaves it; a role is left only by the session that
        /// holds it.
        /// </summary>
        internal void SetOnline(GameSession session, Role role, bool online)
        {
            lock (_online)
            {
                if (online)
                {
                    _online[role.cid] = session;
                    _onlineByName[role.name] = session;
                }
                else if (Online(role.cid) == session)
                {
                    _online.Remove(role.cid);
                    _onlineByName.Remove(role.name);
                }
            }
        }

        public void Log(string line)
        {
            log?.Invoke(line);
        }

        async Task AcceptTcp()
        {
            while (true)
            {
                Socket socket;
                try
                {
                    socket = await _tcp.AcceptSocketAsync();
                }
                catch (Exception)
                {
                    return;
                }
                socket.NoDelay = true;
                GameSession session = new GameSession(this, socket);
                lock (_sessions)
                {
                    _sessions.Add(session);
                    _tasks.Add(Task.Run(async () =>
                    {
                        await session.Run();
                        lock (_sessions)
                            _sessions.Remove(session);
                    }));
                }
            }
        }
    }
}

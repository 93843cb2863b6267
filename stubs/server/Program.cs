// Stands in for the game's server, on its own: `dotnet run --project stubs/server [-- --http PORT --tcp PORT]`
// starts it on 127.0.0.1 with the ports of data/settings.json (or those given; 0 is a free one) until Enter or
// Ctrl+C.
using System;
using System.IO;
using System.Threading;

namespace ServerStandIn
{
    public static class Program
    {
        /// <summary>
        /// The stand-in's folder: the nearest one above the program that holds data/settings.json.
        /// </summary>
        static string FindFolder()
        {
            for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
            {
                if (File.Exists(Path.Combine(d.FullName, "data", "settings.json")))
                    return d.FullName;
            }
            throw new DirectoryNotFoundException("no data/settings.json above " + AppContext.BaseDirectory);
        }

        public static int Main(string[] args)
        {
            string folder = FindFolder();
            Settings settings = Settings.Load(Path.Combine(folder, "data", "settings.json"));
            int http = settings.httpPort;
            int tcp = settings.tcpPort;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--http")
                    http = int.Parse(args[i + 1]);
                else if (args[i] == "--tcp")
                    tcp = int.Parse(args[i + 1]);
                else
                {
                    Console.Error.WriteLine("usage: [--http PORT] [--tcp PORT]");
                    return 2;
                }
            }
            GameServerStandIn server = GameServerStandIn.Start(folder, http, tcp, Console.WriteLine);
            Console.WriteLine("Login_url " + server.BaseUrl + "login, Reg_url " + server.BaseUrl + "register, game config "
                + server.BaseUrl + settings.gameConfigName + ", announcement " + server.BaseUrl + "announcement");
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            if (Console.IsInputRedirected)
                stop.WaitOne();
            else
            {
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    Console.ReadLine();
                    stop.Set();
                });
                stop.WaitOne();
            }
            server.Stop();
            return 0;
        }
    }
}

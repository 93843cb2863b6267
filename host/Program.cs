// The program's start: `dotnet run --project host [-- options] [< script]`. It starts the host (and the game-server
// stand-in in this process, unless --server names one started separately), runs the frame loop, and runs each line
// of standard input as a command (GameHost.Help) until the game quits or the input ends. The game's own log goes to
// standard error (or --log FILE), the commands' output to standard output.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;

namespace Host
{
    public static class Program
    {
        const string Usage =
            "usage: dotnet run --project host [-- --server URL] [--log FILE] [--persistent DIR] [--frame-pace S] [--updates DIR]\n" +
            "  --server URL      use a game-server stand-in started separately (its web side, e.g. http://127.0.0.1:18080/);\n" +
            "                    also from the environment variable GAME_SERVER_URL; by default the host starts one itself\n" +
            "  --log FILE        where the game's log goes (default: standard error)\n" +
            "  --persistent DIR  the game's persistent data folder (default: a new one under the temp folder)\n" +
            "  --frame-pace S    real seconds that a frame takes at least (default: 1/30)\n" +
            "  --updates DIR     the in-process server stand-in serves a newer version from DIR (e.g. host/examples/update)";

        public static int Main(string[] args)
        {
            HostOptions options = new HostOptions();
            options.ServerUrl = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
            if (string.IsNullOrEmpty(options.ServerUrl))
                options.ServerUrl = null;
            string log = null;
            for (int i = 0; i < args.Length; i++)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                if (args[i] == "--server" && value != null)
                    options.ServerUrl = value;
                else if (args[i] == "--log" && value != null)
                    log = value;
                else if (args[i] == "--persistent" && value != null)
                    options.PersistentPath = value;
                else if (args[i] == "--updates" && value != null)
                    options.Updates = value;
                else if (args[i] == "--frame-pace" && value != null)
                    options.FramePace = float.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                else
                {
                    Console.Error.WriteLine(Usage);
                    return 2;
                }
                i++;
            }

            TextWriter output = Console.Out;
            TextWriter gameLog = TextWriter.Synchronized(log != null ? new StreamWriter(log) { AutoFlush = true } : Console.Error);
            Console.SetOut(gameLog);
            // The game's warnings, errors and exceptions (the engine stand-in's Debug writes them to standard error) too.
            if (log != null)
                Console.SetError(gameLog);
            // The in-process server stand-in's lines (its threads) go to the game's log too, marked as its own.
            options.ServerLog = line => gameLog.WriteLine("server: " + line);

            // Standard input is read on its own thread, so that the frames run while nothing is typed.
            BlockingCollection<string> lines = new BlockingCollection<string>();
            Thread reader = new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null)
                    lines.Add(line);
                lines.CompleteAdding();
            });
            reader.IsBackground = true;
            reader.Start();

            using (GameHost host = GameHost.Start(options))
            {
                output.WriteLine("game-server stand-in: " + host.ServerUrl + (host.Server != null ? " (started by the host)" : string.Empty));
                output.WriteLine("type help for the commands");
                while (!host.HasQuit)
                {
                    string line;
                    if (lines.TryTake(out line))
                    {
                        output.WriteLine("> " + line);
                        string result = host.Execute(line);
                        if (result.Length > 0)
                            output.WriteLine(result);
                    }
                    else if (lines.IsCompleted)
                        break;
                    else
                        host.RunFrame();
                }
            }
            gameLog.Flush();
            return 0;
        }
    }
}

// Stand-in for the game server: the console program (--port N, --seed FILE, --time-scale X).
using System;
using System.Globalization;
using System.Threading;

namespace SylaDorServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 8733;
            string seed = null;
            double scale = 60;
            for (int i = 0; i < args.Length; i++)
            {
                var next = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i])
                {
                    case "--port": port = int.Parse(next); i++; break;
                    case "--seed": seed = next; i++; break;
                    case "--time-scale": scale = double.Parse(next, CultureInfo.InvariantCulture); i++; break;
                    default:
                        Console.Error.WriteLine("usage: mono Server.exe [--port 8733] [--seed seed.json] [--time-scale 60]");
                        return 2;
                }
            }

            using (var server = new GameServer(port, seed, scale) { Log = Console.Out })
            {
                Console.WriteLine("SylaDor game server stand-in listening on " + server.BaseAddress + " (also http://localhost:" + server.Port + "/)");
                Console.WriteLine("  " + server.BaseAddress + "UserCtrl.svc, " + server.BaseAddress + "FoxCtrl.svc, JSON-RPC " + server.BaseAddress + "rpc");
                Console.WriteLine("  time scale " + scale + " (cooldowns, travels and blocks run that many times faster); Ctrl-C or end of input stops it");
                Console.Out.Flush();

                var stop = new ManualResetEventSlim();
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                // End of input stops it, unless input was closed from the start (started in the background with </dev/null).
                var started = DateTime.Now;
                new Thread(() =>
                {
                    string line;
                    bool any = false;
                    while ((line = Console.In.ReadLine()) != null) { any = true; if (line.Trim() == "quit") break; }
                    if (any || (DateTime.Now - started).TotalSeconds > 1) stop.Set();
                }) { IsBackground = true }.Start();
                stop.Wait();
                Console.WriteLine("stopped");
            }
            return 0;
        }
    }
}

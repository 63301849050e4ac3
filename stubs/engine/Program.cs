/*
 * Stand-in for the backup engine: the console entry point.
 *   mono stubs/engine/bin/engine.exe [--port N] [catalogDir]
 * Listens on 127.0.0.1 (port 22024 by default) and serves the catalog folder (by default the
 * catalog folder beside bin/) until the process is stopped.
 */
using System;
using System.IO;
using System.Threading;

namespace engine
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 22024;
            string dir = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length && int.TryParse(args[i + 1], out port))
                    i++;
                else if (dir == null && !args[i].StartsWith("-"))
                    dir = args[i];
                else
                {
                    Console.Error.WriteLine("usage: engine.exe [--port N] [catalogDir]");
                    return 2;
                }
            }
            dir = dir ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "catalog");
            EngineServer server;
            try
            {
                server = new EngineServer(dir, port);
                server.Start();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("engine: " + ex.Message);
                return 1;
            }
            Console.WriteLine("engine stand-in: serving {0} on 127.0.0.1:{1}", Path.GetFullPath(dir), server.Port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}

using System;
using System.IO;
using System.Threading;

namespace FenneVexServer
{
    /// <summary>
    /// FenneVexServer.exe [port] [seed folder]: serves the back-end stand-in on 127.0.0.1 until
    /// stopped (default port 18080, seed data from the Seed folder beside the program).
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18080;
            string dataDir = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Seed");
            FenneVexServer server = new FenneVexServer(dataDir);
            server.Start(port);
            Console.WriteLine("FenneVexServer listening on http://127.0.0.1:{0}/", port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}

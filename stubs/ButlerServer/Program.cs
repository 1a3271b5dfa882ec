// Plain stand-in for the butler server: console start of StandInServer.
using System;
using System.IO;
using System.Threading;
using Butler.Core.Config;

namespace ButlerServer
{
    public static class Program
    {
        /// <summary>
        /// ButlerServer.exe [port] [project] [master: true|false|none] [processors] [pages] [data folder]
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length > 0)
                ConfigData.WebServicePort = int.Parse(args[0]);
            string project = args.Length > 1 ? args[1] : "Home";
            bool? master = args.Length > 2 && args[2] != "none" ? bool.Parse(args[2]) : (bool?)null;
            int processors = args.Length > 3 ? int.Parse(args[3]) : 3;
            int pages = args.Length > 4 ? int.Parse(args[4]) : 1;
            string data = args.Length > 5 ? args[5] : Path.Combine(Path.GetTempPath(), "ButlerServer");

            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };

            using (StandInServer server = new StandInServer(project, master, processors, pages, data))
            {
                server.Start();
                Console.WriteLine("Butler stand-in server for project '" + project + "' at " + server.BaseURL
                    + " (" + ConfigData.ConfigURL + ", " + ConfigData.MainURL + "), data in " + data + "; Ctrl+C stops");
                stop.WaitOne();
            }
            return 0;
        }
    }
}

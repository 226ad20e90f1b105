using System;
using System.Threading;

namespace VersionUpdateServer
{
    internal class Program
    {
        /// <summary>
        /// 用法：VersionUpdateServer.exe 版本根目录 [端口=8082] [IP=127.0.0.1]
        /// </summary>
        private static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("VersionUpdateServer.exe <root> [port=8082] [ip=127.0.0.1]");
                return;
            }
            UpdateServer server = new UpdateServer(args[0], args.Length > 2 ? args[2] : "127.0.0.1", args.Length > 1 ? int.Parse(args[1]) : 8082);
            server.Start();
            Console.WriteLine("listening on port " + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}

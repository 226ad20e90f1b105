using System;
using System.IO;
using System.Threading;

namespace TranslateService
{
    internal class Program
    {
        /// <summary>
        /// 用法：TranslateService.exe 端口 appid 密钥 词表文件
        /// </summary>
        private static void Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.WriteLine("TranslateService.exe <port> <appid> <secret> <words: to\\tsrc\\tdst lines>");
                return;
            }
            string prefix = "http://127.0.0.1:" + args[0] + "/";
            new TranslateServer(prefix, args[1], args[2], File.ReadAllLines(args[3])).Start();
            Console.WriteLine("listening on " + prefix);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}

/*
 * Process utilities over System.Diagnostics: checking whether a process name is running, killing
 * every process with a name, and launching an executable, optionally with arguments quoted so each
 * reaches the program whole. The launch methods return once the process has started, without
 * waiting for it to exit.
 */
using System;
using System.Diagnostics;

namespace NormalHelper
{
    /// <summary>
    /// 进程
    /// </summary>
    public class ProcessHelper
    {
        /// <summary>
        /// 检测进程是否运行
        /// </summary>
        /// <param name="processName"></param>
        /// <returns></returns>
        public static bool IsRunn(string processName)
        {

            Process[] processes = Process.GetProcesses();
            foreach (Process process in processes)
            {
                // ProcessName carries no ".exe" suffix, so callers pass "notepad" rather than
                // "notepad.exe"; case is ignored.
                if (process.ProcessName.Equals(processName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;

        }

        /// <summary>
        /// 关闭进程
        /// </summary>
        /// <param name="processName"></param>
        public static void Close(string processName)
        {
            // GetProcessesByName also matches the name without its extension.
            Process[] processes = Process.GetProcessesByName(processName);

            foreach (Process process in processes)
            {
                try
                {
                    process.Kill();
                }
                catch (Exception ex)
                {
                    // A process whose Kill throws is logged and the loop goes on to the rest.
                    LogHelper.WriteLine("进程关闭失败", process, ex.Message);
                    // 忽略关闭进程时出现的异常
                }
            }
        }
        /// <summary>
        /// 启动程序
        /// </summary>
        /// <param name="exeFilePath"></param>
        public static void StartExe(string exeFilePath)
        {
            // 启动可执行文件
            System.Diagnostics.Process.Start(exeFilePath);
        }
        /// <summary>
        /// 启动程序
        /// </summary>
        /// <param name="exeFilePath"></param>
        public static void StartExe(string exeFilePath, string[] args)
        {
            if (args == null || args.Length == 0)
            {
                StartExe(exeFilePath);
                return;
            }
            // Arguments are quoted and joined with single spaces, so an argument containing
            // spaces or quotes arrives whole.
            string arguments = QuoteArgument(args[0]);
            for (int i = 1; i < args.Length; i++)
            {
                arguments = arguments + " " + QuoteArgument(args[i]);
            }
            // 指定要启动的可执行文件的路径和参数
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = exeFilePath;
            // 添加启动参数
            startInfo.Arguments = arguments;
            // 启动可执行文件
            Process process = new Process();
            process.StartInfo = startInfo;
            process.Start();
        }

        /// <summary>
        /// 给参数加引号：引号前和末尾的反斜杠加倍，引号转义
        /// </summary>
        private static string QuoteArgument(string arg)
        {
            // Trace: say "hi" becomes say \"hi\"; a run of n backslashes before a quote becomes 2n
            // backslashes followed by the escaped quote.
            string escaped = System.Text.RegularExpressions.Regex.Replace(arg, @"(\\*)""", @"$1$1\""");
            // Trailing backslashes are doubled so they cannot escape the closing quote: C:\dir\ is
            // sent as "C:\dir\\" and parsed back as C:\dir\. An empty argument becomes "" and
            // still counts as one argument.
            escaped = System.Text.RegularExpressions.Regex.Replace(escaped, @"(\\+)$", @"$1$1");
            return "\"" + escaped + "\"";
        }

    }
}

/*
 * Appends timestamped messages, each optionally followed by the JSON of up to two objects, to
 * log.txt in a Log folder under the start-up directory. All work runs inside one lock so callers
 * write one at a time, and exceptions are printed to the console instead of reaching the caller. A
 * log.txt grown past LogFileMaxLength is renamed with a timestamp, and a folder holding five files
 * is emptied through FoldHelper.ClearFolder.
 */
using Newtonsoft.Json;
using System;
using System.IO;

namespace NormalHelper
{
    /// <summary>
    /// 日志操作
    /// </summary>
    public class LogHelper
    {

        /// <summary>
        /// 是否写入日志
        /// </summary>
        public static bool Enabled = true;
        /// <summary>
        /// 每个文件最大的大小
        /// </summary>
        public static int LogFileMaxLength = 512000;

        /// <summary>
        /// 日志路径
        /// </summary>
        public static string LogDirectoryPath = Path.Combine(Directory.GetCurrentDirectory(), "Log");
        /// <summary>
        /// 日志文件路径
        /// </summary>
        public static string LogTxtPath = Path.Combine(LogDirectoryPath, "log.txt");

        /// <summary>
        /// Shared by every WriteLine call so that checking, writing and renaming happen as one
        /// step.
        /// </summary>
        private static readonly object _lock = new object();
        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="message"></param>
        public static void WriteLine(string message, object obj1 = null, object obj2 = null)
        {
            lock (_lock)
            {

                try
                {
                    if (!Enabled)
                    {
                        return;
                    }



                    // 判断文件夹是否存在，不存在则创建
                    if (!Directory.Exists(LogDirectoryPath))
                    {
                        Directory.CreateDirectory(LogDirectoryPath);
                    }
                    else
                    {
                        var files = Directory.GetFiles(LogDirectoryPath);
                        // Only top-level files count, and only exactly five triggers: with log.txt
                        // plus four renamed files, the next call deletes them all, subfolders
                        // included, and starts a fresh log.txt.
                        if (files != null && files.Length == 5)
                        {
                            // 删除文件夹里面的文件
                            FoldHelper.ClearFolder(LogDirectoryPath);
                        }
                    }
                    //写内容
                    message = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + message;




                    // The timestamp is joined to the message with no separator; each object is
                    // serialised by Json.NET on its own line below.
                    if (obj1 != null)
                    {

                        message += Environment.NewLine;
                        message += JsonConvert.SerializeObject(obj1);
                    }

                    if (obj2 != null)
                    {
                        message += Environment.NewLine;
                        message += JsonConvert.SerializeObject(obj2);
                    }


                    if (!File.Exists(LogTxtPath))
                    {
                        //文件不存在则创建文件
                        File.WriteAllLines(LogTxtPath, new string[] { message });
                        // A newly created file returns here, so the size check below runs only
                        // after appends.
                        return;
                    }
                    else
                    {
                        //文件存在，则在文件后面的新行再添加
                        using (StreamWriter sw = new StreamWriter(LogTxtPath, true))
                        {
                            sw.WriteLine(message);
                        }
                    }


                    var fileInfo = new FileInfo(LogTxtPath);
                    // LogFileMaxLength is in bytes; the file that crossed it is renamed with a
                    // second-resolution timestamp and the next call creates a new log.txt.
                    if (fileInfo.Length > LogFileMaxLength)
                    {
                        var newLogFileFullPath = Path.Combine(LogDirectoryPath, "log" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss") + ".txt");
                        fileInfo.MoveTo(newLogFileFullPath);
                    }

                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            }

        }

    }
}

/*
 * Static file helpers that resolve a relative path against the current directory, append lines to
 * a fixed log file, list a folder's files by extension, read a file's lines, and let the user pick
 * a file through a dialog. ReadAllLine returns null for a bad path instead of throwing. The
 * methods share no state, except that SelectFile's dialog puts back the current directory that
 * GetFullPath combines with.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace NormalHelper
{
    /// <summary>
    /// 文件操作
    /// </summary>
    public class FileHelper
    {
        #region 获取绝对路径

        /// <summary>
        /// 获取绝对路径
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetFullPath(string path)
        {
            // Path.Combine returns path unchanged when it is already rooted, so "C:\x.txt" passes
            // through while "a\b.txt" is appended to whatever the current directory is at call
            // time.
            return Path.Combine(Environment.CurrentDirectory, path);
        }
        #endregion
        #region 写日志
        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="content"></param>
        public static void WriteLog(string content)
        {
            // The first call creates the file with WriteAllText and later calls append through
            // StreamWriter; both branches end the content with a newline, so entries stay one per
            // line.
            string path = "D:\\log.txt";
            if (!File.Exists(path))
            {
                //文件不存在则创建文件

                File.WriteAllText(path, content + Environment.NewLine);
            }
            else
            {
                //文件存在，则在文件后面的新行再添加

                using (StreamWriter sw = new StreamWriter(path, true))
                {
                    sw.WriteLine(content);
                }
            }
        }
        #endregion

        #region 获取文件 FileInfo
        /// <summary>
        /// 获取文件对象
        /// </summary>
        /// <param name="fileFullPath"></param>
        /// <returns></returns>
        public static FileInfo GetFileInfo(string fileFullPath)
        {
            return new FileInfo(fileFullPath);
        }


        /// <summary>
        /// 获取文件夹下的文件
        /// </summary>
        /// <param name="foldFullPath"></param>
        /// <param name="imageExtendNames">后缀</param>
        /// <returns></returns>

        public static List<string> GetImageFileFullPaths(string foldFullPath, List<string> imageExtendNames)
        {
            DirectoryInfo dInfo = new DirectoryInfo(foldFullPath);
            // GetFiles without a pattern lists only the folder's own files, not those in
            // subfolders.
            FileInfo[] fileInfos = dInfo.GetFiles();
            var filePaths = new List<string>();
            foreach (FileInfo fileInfo in fileInfos)
            {
                // FileInfo.Extension includes the leading dot and List.Contains compares
                // case-sensitively, so the list needs ".png" and ".PNG" to match both spellings.
                if (imageExtendNames.Contains(fileInfo.Extension))
                {
                    filePaths.Add(fileInfo.FullName);
                }
            }
            return filePaths;
        }


        /// <summary>
        /// 读文件
        /// </summary>
        /// <param name="fullPath"></param>
        /// <returns></returns>
        public static string[] ReadAllLine(string fullPath)
        {
            if (string.IsNullOrEmpty(fullPath))
            {
                return null;
            }
            if (!File.Exists(fullPath))
            {
                return null;
            }
            return File.ReadAllLines(fullPath);
        }


        /// <summary>
        /// 选择一个文件
        /// </summary>
        /// <returns></returns>
        public static string SelectFile()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                return openFileDialog1.FileName;
            }

            // A cancelled dialog gives null here, whereas FoldHelper.SelectFold gives an empty
            // string.
            return null;
        }


        #endregion



    }
}

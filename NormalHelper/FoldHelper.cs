/*
 * Folder helpers built on System.IO and WinForms: picking a folder through a dialog, emptying a
 * folder while keeping it, opening it in Explorer, listing child folders, and walking a tree into
 * a flat list of DirectoryItemDto entries. GetDirectoryDetail recurses depth-first into a list the
 * caller owns, tagging each entry with its parent's path relative to the starting folder.
 * LogHelper calls ClearFolder to reset its log folder.
 */
using NormalHelper.Dto;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace NormalHelper
{
    /// <summary>
    /// 文件夹帮助类
    /// </summary>
    public class FoldHelper
    {
        #region 选择文件夹
        /// <summary>
        /// 选择文件夹
        /// </summary>
        /// <returns></returns>
        public static string SelectFold()
        {
            // Starts empty so a cancelled dialog returns string.Empty rather than null.
            string path = string.Empty;
            using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
            {
                folderDialog.Description = "请选择一个文件夹";
                if (folderDialog.ShowDialog() == DialogResult.OK)
                {
                    path = folderDialog.SelectedPath;
                }
            }
            return path;
        }

        /// <summary>
        /// 清空文件夹
        /// </summary>
        public static void ClearFolder(string folderPath)
        {
            try
            {
                // A missing folder counts as already empty and returns without error.
                if (!Directory.Exists(folderPath))
                {
                    return;
                }
                // 清空文件夹中的文件
                string[] files = Directory.GetFiles(folderPath);
                if (files != null && files.Length > 0)
                {
                    foreach (string file in files)
                    {
                        // A locked or read-only file throws here, which jumps to the catch and is
                        // passed on to the caller, as the folder is not cleared.
                        File.Delete(file);
                    }
                }

                // 清空文件夹中的子文件夹
                string[] subFolders = Directory.GetDirectories(folderPath);
                foreach (string subFolder in subFolders)
                {
                    // Files go first, then each subfolder with its whole contents; the folder
                    // itself is kept, and anything deleted before a failure stays deleted.
                    Directory.Delete(subFolder, true);
                }

            }
            catch (Exception ex)
            {
                // 处理异常情况
                Console.WriteLine("An error occurred: " + ex.Message);
                // A bare throw passes on the same exception with its original stack trace, after
                // the console message.
                throw;
            }
        }
        #endregion


        /// <summary>
        /// 打开文件夹
        /// </summary>
        /// <param name="foldPath"></param>
        public static void OpenFold(string foldPath)
        {

            System.Diagnostics.Process.Start("explorer.exe", foldPath);
        }


        #region 文件夹相关
        /// <summary>
        /// 获取文件夹名称
        /// </summary>
        /// <param name="foldFullPath"></param>
        /// <returns></returns>
        public static string GetFoldName(string foldFullPath)
        {
            // GetFileName returns the last path segment, so "C:\a\b" gives "b", but a trailing
            // separator as in "C:\a\b\" gives an empty string.
            return Path.GetFileName(foldFullPath);
        }

        /// <summary>
        /// 获取文件夹下的文件夹
        /// </summary>
        /// <param name="foldFullPath"></param>
        /// <returns></returns>
        public static string[] GetChildFolds(string foldFullPath)
        {
            if (string.IsNullOrEmpty(foldFullPath))
            {
                throw new Exception("文件夹路径不能为空！");
            }
            if (!Directory.Exists(foldFullPath))
            {
                throw new Exception("文件夹路径不存在!");
            }
            // Only direct children are returned, as full paths.
            return Directory.GetDirectories(foldFullPath);
        }
        /// <summary>
        /// 获取文件夹列表
        /// </summary>
        /// <param name="list"></param>
        public static void GetDirectoryDetail(string foldPath, string foldRelativePath, List<DirectoryItemDto> list)
        {
            // Callers pass an existing list and an empty relative path for the root. Trace for
            // root R holding file x.txt and folder A with file y.txt: x.txt and A get "", the call
            // for A uses Path.Combine("", "A") = "A", so y.txt gets "A".
            string[] files = Directory.GetFiles(foldPath);
            if (files != null && files.Length > 0)
            {
                foreach (var item in files)
                {
                    var fileItem = new DirectoryItemDto(item, foldRelativePath);
                    list.Add(fileItem);
                }
            }
            var folds = Directory.GetDirectories(foldPath);
            if (folds == null || folds.Length == 0)
            {
                return;
            }
            foreach (string fold in folds)
            {
                var foldItem = new DirectoryItemDto(fold, foldRelativePath);
                list.Add(foldItem);
                // Each folder's entry is added before its contents, so every folder precedes its
                // descendants in the list.
                var path = Path.Combine(foldRelativePath, foldItem.Name);
                GetDirectoryDetail(fold, path, list);
            }
        }
        #endregion

    }
}

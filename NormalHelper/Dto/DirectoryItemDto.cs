using System.IO;

namespace NormalHelper.Dto
{
    /// <summary>
    /// 目录项
    /// </summary>
    public class DirectoryItemDto
    {
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="fullPath">完整路径</param>
        /// <param name="relativePath">相对父路径</param>
        public DirectoryItemDto(string fullPath, string relativePath)
        {
            this.Name = Path.GetFileName(fullPath);
            this.FullPath = fullPath;
            this.RelativeParentPath = relativePath;
            // Any path that is not an existing file, including a folder or a missing path, is
            // treated as not a file, and its FileByteLength stays 0.
            this.IsFile = File.Exists(fullPath);
            if (IsFile)
            {
                // The length is read once here and is not updated if the file changes afterwards.
                FileInfo fileInfo = new FileInfo(fullPath);
                FileByteLength = fileInfo.Length;
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 完整路径
        /// </summary>
        public string FullPath { get; set; }
        /// <summary>
        /// 相对父路径
        /// </summary>
        public string RelativeParentPath { get; set; }

        /// <summary>
        /// 是否是文件
        /// </summary>
        public bool IsFile { get; set; }
        /// <summary>
        /// 文件的长度
        /// </summary>
        public long FileByteLength { get; set; }
    }
}

/*
 * Describes image files brought into a project and the rectangle marks stored beside them.
 * TempFileInfo splits a path into name parts and can repoint itself to a BMP after conversion, and
 * TempProjectFileCheckResult groups such entries into five lists. ProjectFileDto pairs an image
 * with a same-named .txt in its folder and parses each text line into a ProjectFileRectDto on
 * construction. It writes the list back as one space-separated line per rectangle, and its copy
 * and move methods send both files to another folder together.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace WelreTia.Dto
{
    /// <summary>
    /// 项目文件导入导出时使用，文件类型为 jpg bmp
    /// </summary>
    public class TempFileInfo
    {
        public TempFileInfo(string fileFullPath)
        {
            var fileInfo = new FileInfo(fileFullPath);
            // For "D:\p\cat.jpg" this gives Name "cat", Extend ".jpg" with its leading dot,
            // FullName "cat.jpg" and FullPath unchanged.
            this.Name = Path.GetFileNameWithoutExtension(fileFullPath);
            this.Extend = fileInfo.Extension;
            this.FullName = fileInfo.Name;
            this.FullPath = fileFullPath;
        }
        public string Name { get; set; }
        public string Extend { get; set; }
        public string FullName { get; set; }
        public string FullPath { get; set; }

        public bool CovnertToBMP()
        {
            try
            {
                NormalHelper.BitmapHelper.ConvertJPGToBmp(this.FullPath);
                // The fields are repointed only after the helper returns, to Name plus ".bmp" in
                // the same folder; if the helper throws, they still describe the original file and
                // false is returned.
                this.Extend = ".bmp";
                this.FullName = this.Name + this.Extend;
                var foldPath = Path.GetDirectoryName(this.FullPath);
                this.FullPath = Path.Combine(foldPath, this.FullName);
                return true;
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine($"ProjectDto.ConvertToBMP执行异常" + ex.Message, new { this.FullPath });
                return false;
            }
        }
    }

    internal class TempProjectFileCheckResult
    {
        public TempProjectFileCheckResult()
        {
            // All five lists start empty, so callers can add to them without null checks.
            this.BmpFiles = new List<TempFileInfo>();
            this.JPGFiles = new List<TempFileInfo>();
            this.RepeatFIles = new List<TempFileInfo>();
            this.TxtFiles = new List<TempFileInfo>();
            this.NotAllowFiles = new List<TempFileInfo>();
        }
        public List<TempFileInfo> BmpFiles { get; set; }
        public List<TempFileInfo> JPGFiles { get; set; }
        public List<TempFileInfo> RepeatFIles { get; set; }
        public List<TempFileInfo> TxtFiles { get; set; }
        public List<TempFileInfo> NotAllowFiles { get; set; }
    }


    /// <summary>
    /// 图像文件：电脑上的文件路径；
    /// 矩形数据文件：与图像文件同名的txt
    /// </summary>
    public class ProjectFileDto
    {
        #region 数据和属性设置

        /// <summary>
        /// Number of decimal places kept for every coordinate and size written to the mark file.
        /// </summary>
        private const int _floatLen = 6;

        private ConstTexts textObj = new ConstTexts();

        public ProjectFileDto() { }

        /// <summary>
        /// 初始化文件
        /// </summary>
        /// <param name="fileFullPath">图像文件路径</param>
        public ProjectFileDto(string fileFullPath)
        {
            // For a missing image the constructor returns at once, leaving every property null,
            // Rects included.
            if (!File.Exists(fileFullPath))
            {
                return;
            }

            this.ImageFileFullPath = fileFullPath;
            this.Rects = new List<ProjectFileRectDto>();

            var imgFile = new FileInfo(fileFullPath);
            this.ImageFileName = imgFile.Name;

            // Only the last extension is replaced; a name like "a.jpg.jpg" becomes "a.jpg.txt".
            this.ImageFileDataName = Path.GetFileNameWithoutExtension(ImageFileName)
                                        + ".txt";
            // The mark file sits in the image's folder, e.g. "D:\p\cat.jpg" pairs with
            // "D:\p\cat.txt".
            this.ImageFileDataFullPath = Path.Combine(imgFile.Directory.FullName, ImageFileDataName);

            //没有标记矩形文件
            if (File.Exists(this.ImageFileDataFullPath) == false)
            {
                // Without a mark file, or with an empty one, Rects stays an empty list rather than
                // null.
                return;
            }

            var lines = File.ReadAllLines(this.ImageFileDataFullPath);
            if (lines == null || lines.Length == 0)
            {
                return;
            }

            var temp = new List<ProjectFileRectDto>();
            foreach (var item in lines)
            {
                if (string.IsNullOrEmpty(item))
                {
                    continue;
                }

                // A malformed line is logged and skipped and the other lines still load; blank
                // lines are passed over before parsing.
                try
                {
                    var rect = new ProjectFileRectDto(item);
                    temp.Add(rect);
                }
                catch (Exception ex)
                {
                    NormalHelper.LogHelper.WriteLine($"ProjectFileDto.ProjectFileDto(string)构造函数读取矩形txt异常" + ex.Message);
                }
            }
            this.Rects = temp;
        }

        public ProjectFileDto(ProjectFileDto obj)
        {
            this.ImageFileFullPath = obj.ImageFileFullPath;
            this.ImageFileDataFullPath = obj.ImageFileDataFullPath;
            this.ImageFileName = obj.ImageFileName;
            this.ImageFileDataName = obj.ImageFileDataName;
            // Rects is the same list object as the source's, so changes to its rectangles show in
            // both.
            this.Rects = obj.Rects;
        }

        public string ImageFileFullPath { get; set; }
        public string ImageFileDataFullPath { get; set; }

        public string ImageFileName { get; set; }
        public string ImageFileDataName { get; set; }
        public List<ProjectFileRectDto> Rects { get; set; }

        /// <summary>
        /// 保存文件，notSaveIds传入的Id不会保存
        /// </summary>
        /// <param name="notSaveIds"></param>
        public void SaveRectsData(List<int> notSaveIds = null)
        {
            var lines = new List<string>();
            // With no rectangles the file is still written, empty, so earlier marks on disk are
            // removed.
            if (this.Rects == null || this.Rects.Count == 0)
            {
                File.WriteAllLines(this.ImageFileDataFullPath, lines.ToArray());
                return;
            }
            foreach (var item in this.Rects)
            {
                // Every rectangle whose MarkId is listed is left out of the file, though it stays
                // in Rects.
                if (notSaveIds != null && notSaveIds.Count > 0 && notSaveIds.Contains(item.MarkId))
                {
                    continue;
                }
                // Rounding changes the in-memory rectangles too, so after saving, a CenterX of
                // 0.65489871234 holds 0.654899.
                item.CenterX = Math.Round(item.CenterX, _floatLen);
                item.CenterY = Math.Round(item.CenterY, _floatLen);
                item.RectWidth = Math.Round(item.RectWidth, _floatLen);
                item.RectHeight = Math.Round(item.RectHeight, _floatLen);

                // Each line reads "MarkId CenterX CenterY Width Height", the five space-separated
                // fields that the ProjectFileRectDto string constructor parses back.
                var line = item.MarkId + " " + item.CenterX + " " + item.CenterY + " " + item.RectWidth + " " + item.RectHeight;
                lines.Add(line);
            }
            File.WriteAllLines(this.ImageFileDataFullPath, lines.ToArray());
        }

        /// <summary>
        /// Writes every rectangle to the given path instead, with no id filter;
        /// ImageFileDataFullPath stays unchanged.
        /// </summary>
        public void SaveRectsData(string txtFilePath)
        {
            var lines = new List<string>();
            if (this.Rects == null || this.Rects.Count == 0)
            {
                File.WriteAllLines(txtFilePath, lines.ToArray());
                return;
            }
            foreach (var item in this.Rects)
            {
                item.CenterX = Math.Round(item.CenterX, _floatLen);
                item.CenterY = Math.Round(item.CenterY, _floatLen);
                item.RectWidth = Math.Round(item.RectWidth, _floatLen);
                item.RectHeight = Math.Round(item.RectHeight, _floatLen);

                var line = item.MarkId + " " + item.CenterX + " " + item.CenterY + " " + item.RectWidth + " " + item.RectHeight;
                lines.Add(line);
            }
            File.WriteAllLines(txtFilePath, lines.ToArray());
        }
        #endregion

        /// <summary>
        /// 复制文件
        /// </summary>
        public void ExcuteCopy(string foldPath)
        {
            var imgFullPath = Path.Combine(foldPath, this.ImageFileName);
            // The image copy overwrites a file of the same name, and the mark file is copied only
            // if it exists. This object keeps pointing at the source files.
            File.Copy(this.ImageFileFullPath, imgFullPath, true);

            if (File.Exists(this.ImageFileDataFullPath))
            {
                var txtFileFullPath = Path.Combine(foldPath, this.ImageFileDataName);
                File.Copy(this.ImageFileDataFullPath, txtFileFullPath, true);
            }
        }
        public void ExcuteMove(string foldPath)
        {
            var imgFullPath = Path.Combine(foldPath, this.ImageFileName);
            // File.Move throws if the target already exists. If the image moves and the mark file
            // then fails, the image has already left its folder. The path properties are not
            // updated to the new folder.
            File.Move(this.ImageFileFullPath, imgFullPath);

            if (File.Exists(this.ImageFileDataFullPath))
            {
                var txtFileFullPath = Path.Combine(foldPath, this.ImageFileDataName);
                File.Move(this.ImageFileDataFullPath, txtFileFullPath);
            }
        }
    }
}

/*
 * Keeps a project's automatic-rectangle settings and, for each mark type, a library of template
 * bitmaps on disk. ProjectAutoRectDto takes the project's config folder from a ProjectDto and
 * builds one ProjectAutoRectMarkPictureItemDto per mark type. SaveConfig and ReadConfig move the
 * settings as JSON through 自动框图设置/config.txt under that folder, and the template bitmaps are kept
 * out of the JSON. Each item keeps its bitmaps in a subfolder named after its mark item, loads
 * them when constructed, and writes them back as 1.bmp, 2.bmp and so on. Files are always listed
 * in the same sorted order, so a PictureList index matches a file index.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using WelreTia.Dto;
using System.IO;
using NormalHelper;

namespace WelreTia.Dto
{
    /// <summary>
    /// 项目自动框图生成所需的信息,每个项目对象存储一份,存储在Config/自动框图设置文件夹内
    /// </summary>
    public class ProjectAutoRectDto
    {
        /// <summary>
        /// This is the folder name under the project config path. It is the same literal as the
        /// private constant in the item class, so config.txt and the per-mark template folders
        /// share one parent folder.
        /// </summary>
        public const string MarkFold = "自动框图设置";

        public ProjectAutoRectDto()
        { }

        /// <summary>
        /// ProjectConfigPath must be set before the Select runs, because each item's constructor
        /// uses it. ToList runs every item constructor at once, and each one creates folders and
        /// reads all bitmaps of its mark type from disk.
        /// </summary>
        public ProjectAutoRectDto(ProjectDto _projectInfo)
        {
            ProjectConfigPath = _projectInfo.ConfigFoldFullPath;

            this.MarkItems = _projectInfo.MarkTypes.Select(u => new ProjectAutoRectMarkPictureItemDto(this.ProjectConfigPath,u)).ToList();
        }

        public int[] HSIRange { get; set; }
        /// <summary>
        /// These nullable sizes stay null unless they are set or read from config.txt. When no file
        /// exists, ReadConfig gives a default only to SizeEdge and SizeFilterArea.
        /// </summary>
        public int? SizeFS { get; set; }
        public int? SizePZ { get; set; }
        public int? SizeDBD { get; set; }
        public int? SizeEdge { get; set; }
        public int? SizeFilterArea { get; set; }
        public int? SizeMoveX { get; set; }
        public int? SizeMoveY { get; set; }

        /// <summary>
        /// This path is serialized along with the settings.
        /// </summary>
        public string ProjectConfigPath { get; set; }


        /// <summary>
        /// JsonIgnore keeps the bitmap lists out of config.txt, and ReadConfig never touches this
        /// list.
        /// </summary>
        [JsonIgnore]
        public List<ProjectAutoRectMarkPictureItemDto> MarkItems { get; set; }


        /// <summary>
        /// Creates the settings folder if needed, then overwrites config.txt with the JSON of this
        /// object.
        /// </summary>
        public void SaveConfig()
        {
            string _configFoldPath = Path.Combine(this.ProjectConfigPath, MarkFold);

            if (!Directory.Exists(_configFoldPath))
            {
                Directory.CreateDirectory(_configFoldPath);
            }

            var _json = Newtonsoft.Json.JsonConvert.SerializeObject(this);

            string _confinFileFullPath = Path.Combine(_configFoldPath, "config.txt");
            File.WriteAllText(_confinFileFullPath, _json);
        }

        /// <summary>
        /// 读取本地配置好的参数
        /// </summary>
        public void ReadConfig()
        {

            // The current ProjectConfigPath locates the file, so it must already be set, for
            // example by the ProjectDto constructor. With the parameterless constructor it is
            // null, and Path.Combine throws ArgumentNullException.
            string _configFoldPath = Path.Combine(this.ProjectConfigPath, MarkFold);

            if (!Directory.Exists(_configFoldPath))
            {
                Directory.CreateDirectory(_configFoldPath);
            }

            string _confinFileFullPath = Path.Combine(_configFoldPath, "config.txt");

            // When no file exists, only these two fields get values (20 and 100). The other
            // properties keep whatever they already hold.
            if (!File.Exists(_confinFileFullPath))
            {
                SizeEdge = 20;
                SizeFilterArea = 100;
            }
            else
            {
                string _tempJson = File.ReadAllText(_confinFileFullPath);
                // The values are copied property by property onto this instance instead of
                // replacing it, so MarkItems stays as the constructor built it.
                var model = Newtonsoft.Json.JsonConvert.DeserializeObject<ProjectAutoRectDto>(_tempJson);

                this.HSIRange = model.HSIRange;
                this.SizeFS = model.SizeFS;
                this.SizePZ = model.SizePZ;
                this.SizeDBD = model.SizeDBD;
                this.SizeEdge = model.SizeEdge;
                this.SizeFilterArea = model.SizeFilterArea;
                this.SizeMoveX = model.SizeMoveX;
                this.SizeMoveY = model.SizeMoveY;
                // The path used to find the file is replaced with the stored one, and later
                // SaveConfig calls write under that stored path.
                this.ProjectConfigPath = model.ProjectConfigPath;
            }
        }
    }

    /// <summary>
    /// Manages the template bitmaps for one mark type in the folder
    /// &lt;config&gt;/自动框图设置/&lt;MarkItem.Name&gt;. It keeps PictureList as copies loaded from that
    /// folder.
    /// </summary>
    public class ProjectAutoRectMarkPictureItemDto
    {
        private const string MarkFold = "自动框图设置";

        public ProjectAutoRectMarkPictureItemDto(string projectConfigPath, ProjectMarkItemDto markItem)
        {
            this.MarkItem = markItem;
            this.ProjectConfigPath = projectConfigPath;

            // GetBitmap returns null when the folder has no files at all, and the empty list here
            // keeps PictureList non-null. A folder holding only non-.bmp files yields an empty
            // list directly.
            PictureList = GetBitmap()??new List<System.Drawing.Bitmap>();
        }

        public List<System.Drawing.Bitmap> PictureList { get; set; }
        public ProjectMarkItemDto MarkItem { get; set; }
        public string ProjectConfigPath { get; set; }

        /// <summary>
        /// 构建模板库路径
        /// </summary>
        /// <returns></returns>
        public string BuildMarkPictureSaveFoldPath()
        {
            // Both folder levels are created on demand, so every caller can list or write files
            // without checking first.
            string _foldPath = Path.Combine(this.ProjectConfigPath, MarkFold);

            if (!Directory.Exists(_foldPath))
            {
                Directory.CreateDirectory(_foldPath);
            }

            _foldPath = Path.Combine(_foldPath, this.MarkItem.Name);

            if (!Directory.Exists(_foldPath))
            {
                Directory.CreateDirectory(_foldPath);
            }

            return _foldPath;
        }

        /// <summary>
        /// 移除记录的模板库图片
        /// </summary>
        /// <param name="index"></param>
        public void DeleteBitmapFile(int index)
        {
            // Index refers to the bmp files in the order of GetBitmapFiles, which is the order of
            // GetBitmap and of the 1.bmp, 2.bmp, … names AddPicture writes, so it matches PictureList.
            var files = this.GetBitmapFiles();

            // The method returns silently when the folder has no .bmp files or when index is at
            // least the file count. A negative index is not caught here, and the list indexer
            // throws.
            if (!(files != null && files.Count != 0 && files.Count > index))
            {
                return;
            }

            var currFile = files[index];

            File.Delete(currFile);
            // PictureList is reloaded from disk, and the remaining files keep their names. For
            // example, deleting index 0 from 1.bmp, 2.bmp, 3.bmp leaves 2.bmp and 3.bmp at indexes
            // 0 and 1. If the folder becomes empty, GetBitmap returns null and PictureList becomes
            // null.
            this.PictureList = GetBitmap();
        }
        
        /// <summary>
        /// 获取文件夹内所有bmp文件的完整路径
        /// </summary>
        /// <returns></returns>
        public List<string> GetBitmapFiles()
        {
            string _foldPath = this.BuildMarkPictureSaveFoldPath();
            var _files = OrderFiles(System.IO.Directory.GetFiles(_foldPath));
            // This null result is only for a folder with no files. If no file passes the extension
            // test, an empty list is returned.
            if (_files == null || _files.Length == 0)
            {
                return null;
            }

            var _paths = new List<string>();
            for (int i = 0; i < _files.Length; i++)
            {
                System.IO.FileInfo _file = new System.IO.FileInfo(_files[i]);
                // The extension comparison is case-sensitive, so a file ending in .BMP is skipped.
                if (_file.Extension != ".bmp")
                {
                    continue;
                }

                _paths.Add(_file.FullName);
            }

            return _paths;
        }

        /// <summary>
        /// 获取文件夹内的所有图片对象
        /// </summary>
        /// <returns></returns>
        public List<System.Drawing.Bitmap> GetBitmap()
        {
            string _foldPath = this.BuildMarkPictureSaveFoldPath();
            var _files = OrderFiles(System.IO.Directory.GetFiles(_foldPath));
            if (_files == null || _files.Length == 0)
            {
                return null;
            }

            var _bitmaps = new List<System.Drawing.Bitmap>();
            for (int i = 0; i < _files.Length; i++)
            {
                System.IO.FileInfo _file = new System.IO.FileInfo(_files[i]);
                if (_file.Extension != ".bmp")
                {
                    continue;
                }

                // The bitmap is decoded from an in-memory copy of the bytes, so the file on disk
                // is not held open by the Bitmap. That lets DeleteBitmapFile and AddPicture delete
                // or overwrite it.
                var FileByte = System.IO.File.ReadAllBytes(_file.FullName);

                using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(FileByte))
                using (System.Drawing.Bitmap decoded = new System.Drawing.Bitmap(memoryStream))
                {
                    // 将字节数组转换成Bitmap对象，复制一份，因为解码的图像需要它的流，而流在此关闭
                    System.Drawing.Bitmap returnImage = new System.Drawing.Bitmap(decoded);
                    _bitmaps.Add(returnImage);
                }
            }
            return _bitmaps;
        }

        /// <summary>
        /// 在本地添加模板库图片
        /// </summary>
        /// <param name="bitmap"></param>
        public void AddPicture(System.Drawing.Bitmap bitmap)
        {
            // PictureList can be null here after DeleteBitmapFile has emptied the folder.
            if (this.PictureList == null || this.PictureList.Count == 0)
            {
                this.PictureList = new List<System.Drawing.Bitmap>();
            }

            this.PictureList.Add(bitmap);

            string _foldPath = this.BuildMarkPictureSaveFoldPath();

            // Every call rewrites the whole list as 1.bmp to N.bmp, so names on disk follow list
            // order. For example, with files 2.bmp and 3.bmp loaded as [a, b], adding c writes a
            // to 1.bmp, b to 2.bmp and c to 3.bmp.
            for (int i = 0; i < this.PictureList.Count; i++)
            {
                var currBitmap = this.PictureList[i];
                var fileName = (i + 1).ToString() + ".bmp";
                var fileFullPath = Path.Combine(_foldPath, fileName);

                try
                {
                    currBitmap.Save(fileFullPath, System.Drawing.Imaging.ImageFormat.Bmp);
                }
                catch
                {
                    // If a save fails, the partially written file is deleted so a broken bitmap is
                    // not loaded later, and the caller is told that the picture was not saved.
                    if (File.Exists(fileFullPath))
                    {
                        File.Delete(fileFullPath);
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// 按文件名排序，数字名按数值：1.bmp, 2.bmp, …, 10.bmp
        /// </summary>
        private static string[] OrderFiles(string[] files)
        {
            // Sorting by name length first puts 9.bmp (5 characters) before 10.bmp (6 characters).
            // Names of equal length then compare ordinally, so 10.bmp comes before 11.bmp.
            return files.OrderBy(u => Path.GetFileName(u).Length).ThenBy(u => Path.GetFileName(u), System.StringComparer.Ordinal).ToArray();
        }
    }
}

/*
 * Holds one annotation project rooted at an image folder: its name, mark types, display limits,
 * and the lists of suspected-abnormal and audited file names. These are stored as JSON in
 * config/config.txt under that folder. The path constructor sets the folder, seeds default mark
 * types, and either loads the saved config or writes a new one; most methods that change these
 * lists end with SaveConfig. ExcuteFilesCheck cleans the folder (unwanted, orphan and duplicate
 * files deleted, jpg converted to bmp), rewrites each box txt so its boxes fit the image, and
 * flags images whose boxes overlap too much. FindAllFiles or FindAllFilesAsync then loads the bmp
 * files into FileItems, which the delete, audit and mark checks read.
 */
using Newtonsoft.Json;
using NormalHelper;
using static NormalHelper.BitmapHelper;
using WelreTia.Config;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WelreTia.Dto
{
    public class ProjectDto
    {
        /// <summary>
        /// 标记矩形框允许的最小高度
        /// </summary>
        public int? MarkMinHeight { get; set; } = 10;
        /// <summary>
        /// 标记矩形框允许的最小宽度
        /// </summary>
        public int? MarkMinWidth { get; set; } = 10;
        /// <summary>
        /// 标记矩形框允许的最小面积
        /// </summary>
        public int? MarkMinArea { get; set; } = 10 * 10;

        /// <summary>
        /// 标记矩形框颜色
        /// </summary>
        public Color? MarkColor { get; set; } = Color.Red;
        /// <summary>
        /// 标记矩形框文字颜色
        /// </summary>
        public Color? MarkTextColor { get; set; } = Color.White;

        /// <summary>
        /// Supplies the message texts used in the exceptions thrown below.
        /// </summary>
        private ConstTexts textObj = new ConstTexts();

        /// <summary>
        /// Kept free of side effects: Json.NET uses this public parameterless constructor when
        /// ReadConfig deserializes the saved file, so the loading and saving in the path
        /// constructor do not run recursively.
        /// </summary>
        public ProjectDto()
        {
        }

        public ProjectDto(string foldFullPath)
        {
            // FileFoldPath must be set first, since every config path is derived from it and
            // throws while it is empty.
            this.FileFoldPath = foldFullPath;
            this.Name = new DirectoryInfo(foldFullPath).Name;
            // Defaults are assigned before ReadConfig so that SaveConfig writes them when no
            // config exists yet. ReadConfig returns false for a missing or empty config.txt, and
            // only then is a fresh file written; a successful read replaces this list with the
            // saved one.
            this.MarkTypes = DefaultConfig.DefaultProjectMarkItems;
            if (!ReadConfig())
            {
                this.SaveConfig();
            }

            //启动不限制标签数量
            if (SystemConfig.EnableMarkTypeCountNoLimit)
            {
                // Each mark type builds its combined shortcut text here. A failure is only logged,
                // and the project still opens.
                try
                {
                    if (MarkTypes != null && MarkTypes.Count > 0)
                    {
                        foreach (var item in MarkTypes)
                        {
                            item.ExcuteShortKeyStr();
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLine($@"ProjectDto.构造函数中，默认生成组合快捷键异常" + ex.Message);
                }
            }
        }


        /// <summary>
        /// 项目名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 文件夹目录
        /// </summary>
        public string FileFoldPath { get; set; }

        /// <summary>
        /// 项目文件列表
        /// </summary>
        [JsonIgnore]
        public List<ProjectFileDto> FileItems { get; set; }
        /// <summary>
        /// 怀疑为异形的文件名列表
        /// </summary>
        public List<string> ExceptFileNames { get; set; }

        /// <summary>
        /// 已审核文件名称列表
        /// </summary>
        public List<string> AuditedFileNames { get; set; }

        /// <summary>
        /// 标注类型
        /// </summary>
        public List<ProjectMarkItemDto> MarkTypes { get; set; }

        private const string _configFoldName = "config";
        /// <summary>
        /// Throws when FileFoldPath is null or empty, so ReadConfig, SaveConfig and
        /// CycleBinFullPath all fail this way for a project without a folder.
        /// </summary>
        private string _configFoldFullPath
        {
            get
            {
                if (string.IsNullOrEmpty(FileFoldPath))
                {
                    throw new Exception(textObj.项目路径不能为空);
                }
                return System.IO.Path.Combine(FileFoldPath, _configFoldName);
            }
        }
        /// <summary>
        /// config文件夹全路径
        /// </summary>
        public string ConfigFoldFullPath
        {
            get { return _configFoldFullPath; }
        }
        private const string _configFileName = "config.txt";
        private string _configFileFullPath
        {
            get
            {
                // Inherits the empty-path exception from _configFoldFullPath.
                return System.IO.Path.Combine(_configFoldFullPath, _configFileName);
            }
        }

        /// <summary>
        /// 回收站文件夹
        /// </summary>
        public string CycleBinFullPath
        {
            get
            {
                // Resolves to a folder under the config folder. The getter creates it on first
                // use, so even reading this property touches the file system.
                var p = System.IO.Path.Combine(FileFoldPath, _configFoldFullPath);
                p = System.IO.Path.Combine(p, "回收站");
                if (!Directory.Exists(p))
                {
                    Directory.CreateDirectory(p);
                }
                return p;
            }
        }

        /// <summary>
        /// 标签类型的中文名称，和快捷键组合的Dic 启用不限制标签数量后
        /// </summary>
        public Dictionary<string, string> MarkTypeKeysDic
        {
            get
            {
                // Returns null, not an empty dictionary, when there are no mark types.
                // ToDictionary throws on two types with the same Name or a null Name; that is
                // logged and also yields null.
                if (MarkTypes == null || MarkTypes.Count == 0) return null;
                try
                {
                    return MarkTypes.ToDictionary(c => c.Name, u => u.ShortKeyStr);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLine($@"ProjectDto.MarkTypeKeysDic启用不限制标签数量后，标签类型的中文名称，和快捷键组合的Dic执行异常" + ex.Message);
                    return null;
                }
            }
        }

        /// <summary>
        /// 执行文件夹文件检测
        /// 删除无用文件，并转换JPG标注为bmp格式
        /// </summary>
        public void ExcuteFilesCheck(FormProgress progress)
        {
            // Each stage below works from the classification made by ExcuteCheckAllowFiles. Any
            // exception aborts the remaining stages, is only logged, and skips the final
            // SaveConfig.
            try
            {
                if (string.IsNullOrEmpty(FileFoldPath))
                {
                    return;
                }
                if (!Directory.Exists(FileFoldPath))
                {
                    return;
                }
                var files = Directory.GetFiles(FileFoldPath);
                if (files == null || files.Length == 0)
                {
                    return;
                }

                //基于asynawait并行执行
                var result = ExcuteCheckAllowFiles(files).Result;
                //清理不被允许的文件
                if (result.NotAllowFiles != null && result.NotAllowFiles.Count > 0)
                {
                    // Files whose extension is not in _allowExtends are deleted outright, not
                    // moved to the recycle folder.
                    progress.Text = $@"检测到{result.NotAllowFiles.Count}个无关文件，正在删除...";
                    progress.Val = 0;
                    progress.Max = result.NotAllowFiles.Count;
                    for (int i = 0; i < result.NotAllowFiles.Count; i++)
                    {
                        var f = result.NotAllowFiles[i];
                        File.Delete(f.FullPath);
                        progress.Val = i + 1;
                    }
                }
                //清理无匹配的txt文件
                if (result.TxtFiles != null && result.TxtFiles.Count > 0)
                {
                    // These are .txt files whose base name matches no .bmp or .jpg, so they have
                    // no image to annotate.
                    progress.Text = $@"检测到{result.TxtFiles.Count}个无关txt文件，正在删除...";
                    progress.Val = 0;
                    progress.Max = result.TxtFiles.Count;
                    for (int i = 0; i < result.TxtFiles.Count; i++)
                    {
                        var f = result.TxtFiles[i];
                        File.Delete(f.FullPath);
                        progress.Val = i + 1;
                    }
                }
                //清理重名文件
                if (result.RepeatFIles != null && result.RepeatFIles.Count > 0)
                {
                    // When a name has both a .bmp and a .jpg, every file of that name, its .txt
                    // included, is deleted, so such images drop out of the project entirely.
                    progress.Text = $@"检测到{result.RepeatFIles.Count}个重名文件，正在删除...";
                    progress.Val = 0;
                    progress.Max = result.RepeatFIles.Count;
                    for (int i = 0; i < result.RepeatFIles.Count; i++)
                    {
                        var f = result.RepeatFIles[i];
                        File.Delete(f.FullPath);
                        progress.Val = i + 1;
                    }
                }

                //处理jpg=>bmp
                if (result.JPGFiles != null && result.JPGFiles.Count > 0)
                {
                    // The jpg groups are appended to BmpFiles so that converted images take part
                    // in the overlap check below.
                    if (result.BmpFiles == null || result.BmpFiles.Count == 0) result.BmpFiles = new List<TempFileInfo>();
                    progress.Text = $@"检测到{result.JPGFiles.Where(u => u.Extend == ".jpg").Count()}个jpg文件，正在转换成bmp格式";
                    progress.Val = 0;
                    progress.Max = result.JPGFiles.Count;
                    for (int i = 0; i < result.JPGFiles.Count; i++)
                    {
                        var f = result.JPGFiles[i];
                        // Non-jpg entries (the group's .txt) skip conversion and fall through to
                        // BmpFiles. A converted jpg entry is added too, while a failed one is not.
                        if (f.Extend == ".jpg")
                        {
                            if (f.CovnertToBMP())
                            {
                                progress.Val = i + 1;
                            }
                            else
                            {
                                //如果转换失败，则此图片文件和相关txt文件，都删除掉
                                var sourceFile = f.FullPath;
                                // On a failed conversion, the image and its same-named .txt are
                                // both removed, so no orphan txt reaches the overlap check.
                                var txtFile = Path.GetDirectoryName(sourceFile);
                                txtFile = Path.Combine(txtFile, f.Name + ".txt");
                                if (File.Exists(sourceFile))
                                {
                                    File.Delete(sourceFile);
                                }
                                if (File.Exists(txtFile))
                                {
                                    File.Delete(txtFile);
                                }
                                continue;
                            }
                        }
                        result.BmpFiles.Add(f);
                    }
                }
                // With nothing left to examine, ExceptFileNames and the config stay untouched.
                if (result.BmpFiles == null || result.BmpFiles.Count == 0) return;


                //初始化ignore的文件
                if (ExceptFileNames == null || ExceptFileNames.Count == 0)
                {
                    // Existing names are kept, and names flagged in this run are appended to them.
                    ExceptFileNames = new List<string>();
                }


                //首先测试，读取jpg文件能否识别,bmp 文件再次===========================
                // Files are grouped by name without extension, so each group is one image with its
                // box file, if it has one.
                var groups = result.BmpFiles
                    .GroupBy(u => u.Name)
                    .Select(u => u.ToList())
                    .ToList();
                progress.Text = $@"正在检测异常矩形框";
                progress.Val = 0;
                progress.Max = groups.Count;

                //执行多线程
                if (SystemConfig.EnableSpeedMode)
                {
                    // One task per image group, all running concurrently on the thread pool.
                    // WaitAll blocks until every group is checked, so ExceptFileNames is complete
                    // before the de-duplication below.
                    var taskArray = new Task[groups.Count];
                    // Counts finished groups instead of using i, because tasks finish in any
                    // order.
                    int progressIndex = 0;
                    for (int i = 0; i < groups.Count; i++)
                    {
                        var tempFiles = groups[i];
                        var t = Task.Run(() =>
                        {
                            // Runs off the UI thread, so the shared ExceptFileNames list and the
                            // progress counter are only touched inside the lock below. Each group is
                            // checked against the size of its own bitmap.
                            var size = tempFiles.Where(u => u.Extend == ".bmp").Select(u => new BitmapInfoDto(u.FullPath).SizeInfo).FirstOrDefault();
                            // ExcuteCheckTxtFile rewrites the group's .txt as a side effect and
                            // returns pixel boxes. It returns null when there is no usable txt,
                            // and ExcuteCheckRectCross treats null as no overlap.
                            var rects = ExcuteCheckTxtFile(tempFiles, size.Width, size.Height);
                            var isCross = ExcuteCheckRectCross(rects, SystemConfig.ExceptObjectAreaPercent);
                            lock (_txt_cross_lock)
                            {
                                if (isCross)
                                {
                                    var bmp = tempFiles.Where(u => u.Extend == ".bmp").FirstOrDefault();
                                    ExceptFileNames.Add(bmp.FullName);
                                }
                                progressIndex += 1;
                                progress.Val = progressIndex;
                            }
                        });
                        taskArray[i] = t;
                    }
                    Task.WaitAll(taskArray);
                }
                else
                {
                    // Sequential path with the same steps. No lock is needed because everything
                    // runs on the calling thread.
                    for (int i = 0; i < groups.Count; i++)
                    {
                        var tempFiles = groups[i];
                        var size = tempFiles.Where(u => u.Extend == ".bmp").Select(u => new BitmapInfoDto(u.FullPath).SizeInfo).FirstOrDefault();
                        var rects = ExcuteCheckTxtFile(tempFiles, size.Width, size.Height);
                        var isCross = ExcuteCheckRectCross(rects, SystemConfig.ExceptObjectAreaPercent);
                        if (isCross)
                        {
                            var bmp = tempFiles.Where(u => u.Extend == ".bmp").FirstOrDefault();
                            ExceptFileNames.Add(bmp.FullName);
                        }
                        progress.Val = i + 1;
                    }
                }
                //处理结果数据，去重
                ExceptFileNames = ExceptFileNames.Distinct().ToList();
                SaveConfig();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine($@"ProjectDto.ExcuteFilesCheck执行异常" + ex.Message);
            }
        }
        /// <summary>
        /// 解析txt并检测矩形框是否异常
        /// </summary>
        /// <param name="list"></param>
        /// <returns>返回解析好的矩形框</returns>
        private List<Rectangle> ExcuteCheckTxtFile(List<TempFileInfo> list, int bmpWidth, int bmpHeight)
        {
            // Each txt line is read as class, centerX, centerY, width and height, with the four
            // values as fractions of the image size. The values are scaled to pixels. Boxes wholly
            // outside the image, or not above FileCheckRectMinLen on a side, are dropped. Boxes
            // crossing an edge are clipped, and the surviving lines overwrite the txt.
            try
            {
                var rects = new List<Rectangle>();
                // A one-file group is an image without a txt, so it has no boxes. A larger group
                // with no .txt leaves txt null, and the outer catch returns null.
                if (list.Count == 1) return null;
                var txt = list.Where(u => u.Extend == ".txt").FirstOrDefault();
                var lines = File.ReadAllLines(txt.FullPath);
                if (lines == null || lines.Length == 0) return null;
                var resultLine = new List<string>();//需要保存的行

                for (int i = 0; i < lines.Length; i++)
                {
                    var line = lines[i];
                    try
                    {
                        if (string.IsNullOrEmpty(line)) continue;
                        var strs = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        // Lines without exactly five space-separated fields are left out of the
                        // rewritten file.
                        if (strs.Length != 5) continue;
                        int index = Convert.ToInt32(strs[0]);
                        // The int cast truncates toward zero: 0.5 of a 101-pixel width gives 50.
                        int picRectCenterX = (int)(decimal.Parse(strs[1]) * bmpWidth);
                        int picRectCenterY = (int)(decimal.Parse(strs[2]) * bmpHeight);
                        int picRectWidth = (int)(decimal.Parse(strs[3]) * bmpWidth);
                        int picRectHeight = (int)(decimal.Parse(strs[4]) * bmpHeight);
                        if (picRectWidth <= DefaultConfig.FileCheckRectMinLen || picRectHeight <= DefaultConfig.FileCheckRectMinLen) continue;

                        bool isAdjustLine = false;
                        //还原bmp检测需要的方形框参数
                        int bmp_left = picRectCenterX - picRectWidth / 2;
                        int bmp_top = picRectCenterY - picRectHeight / 2;
                        int bmp_right = bmp_left + picRectWidth;
                        int bmp_bottom = bmp_top + picRectHeight;
                        // A box with no part inside the image is discarded.
                        if (bmp_right <= 0 || bmp_bottom <= 0 || bmp_left >= bmpWidth || bmp_top >= bmpHeight) continue;

                        //矩形框的坐标错误，直接使用修正的值
                        if (bmp_left < 0 || bmp_top < 0)
                        {
                            isAdjustLine = true;
                        }
                        else
                        {
                            // A right edge equal to the width, or a bottom edge equal to the
                            // height, also counts as needing adjustment.
                            if (bmp_right >= bmpWidth || bmp_bottom >= bmpHeight)
                            {
                                isAdjustLine = true;
                            }
                        }


                        if (!isAdjustLine)
                        {
                            resultLine.Add(line);
                            rects.Add(new Rectangle(bmp_left, bmp_top, picRectWidth, picRectHeight));
                        }
                        else
                        {
                            // Clipping example on the same 100x50 image: '0 0.05 0.5 0.2 0.4'
                            // gives left -5, top 15, right 15, bottom 35. Left becomes 0, right
                            // stays 15 (the limit is 98) and bottom stays 35 (the limit is 48),
                            // giving 15-0+1=16 by 35-15+1=21 pixels.
                            var tempLeft = bmp_left > 0 ? bmp_left : 0;//x坐标默认从第一个像素开始
                            var tempTop = bmp_top > 0 ? bmp_top : 0;//y坐标默认从第一个像素开始
                            // Right and bottom are capped two pixels short of the image size. The
                            // +1 below counts both end pixels.
                            var tempRight = bmp_right <= bmpWidth - 2 ? bmp_right : bmpWidth - 2;
                            var tempBottom = bmp_bottom <= bmpHeight - 2 ? bmp_bottom : bmpHeight - 2;

                            int tempWidth = tempRight - tempLeft + 1;//图片真实像素点
                            int tempHeight = tempBottom - tempTop + 1;
                            if (tempWidth <= DefaultConfig.FileCheckRectMinLen || tempHeight <= DefaultConfig.FileCheckRectMinLen) continue;

                            //还原成txt的值
                            decimal center_x = Math.Round(((decimal)tempLeft + ((decimal)tempWidth * 1 / 2)) / (decimal)bmpWidth, 6);
                            decimal center_y = Math.Round(((decimal)tempTop + ((decimal)tempHeight * 1 / 2)) / (decimal)bmpHeight, 6);
                            decimal w = Math.Round((decimal)tempWidth * 1M / (decimal)bmpWidth, 6);
                            decimal h = Math.Round((decimal)tempHeight * 1M / (decimal)bmpHeight, 6);
                            line = $@"{index} {center_x} {center_y} {w} {h}";
                            resultLine.Add(line);
                            rects.Add(new Rectangle(tempLeft, tempTop, tempWidth, tempHeight));
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLine($@"ProjectDto.ExcuteCheckTxtFile时，文件{txt.FullPath}行：{line}解析异常：{ex.Message}。此行已排除");
                        // The txt is deleted here, but File.WriteAllLines after the loop recreates
                        // it from resultLine. The net effect is that only the unparseable lines
                        // are lost.
                        File.Delete(txt.FullPath);
                        continue;
                    }
                }
                //保存txt文档
                File.WriteAllLines(txt.FullPath, resultLine);
                return rects;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine($@"ProjectDto.ExcuteCheckTxtFile执行异常" + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// 执行矩形框交叉检测
        /// </summary>
        /// <param name="rects"></param>
        /// <returns>是否存在异常的矩形框</returns>
        private bool ExcuteCheckRectCross(List<Rectangle> rects, int maxOverlapPercent)
        {
            // Compares every pair once, since j starts after i, and returns true at the first pair
            // judged abnormal. Fewer than two boxes can never be flagged.
            if (rects == null || rects.Count == 0) return false;
            for (int i = 0; i < rects.Count - 1; i++)
            {
                var rect = rects[i];
                int nextIndex = i + 1;
                for (int j = nextIndex; j < rects.Count; j++)
                {
                    var other = rects[j];
                    var crossType = RectHelper.IsCross(rect, other);
                    if (crossType == EnumCrossType.NotCross) continue;//两个矩形没有交叉则继续
                    // When one box contains the other, only the integer area ratio matters. Areas
                    // 100 and 150 give 1, which is flagged; 100 and 250 give 2, which is not. A
                    // box at least twice the size of the one inside it is accepted.
                    if (crossType == EnumCrossType.AContainsB || crossType == EnumCrossType.BContainsA)
                    {
                        //直接按照面积占比判断
                        var r1Area = rect.Width * rect.Height;
                        var r2Area = other.Width * other.Height;
                        int bigArea = 0, smallArea = 0;
                        if (r1Area >= r2Area)
                        {
                            bigArea = r1Area;
                            smallArea = r2Area;
                        }
                        else
                        {
                            bigArea = r2Area;
                            smallArea = r1Area;
                        }
                        var areaRatio = bigArea / smallArea;
                        if (areaRatio < 2) return true;
                        continue;
                    }
                    //计算交叉面积
                    var interArea = RectHelper.ExcuteCrossArea(rect, other, crossType);
                    //计算原始面积
                    var rectArea = rect.Width * rect.Height;
                    var otherArea = other.Width * other.Height;
                    var min = Math.Min(rectArea, otherArea);//取最小的面积。目的是找到更小的矩形框，是否基本被包含
                    // The overlap is measured against the smaller box, so a small box mostly
                    // inside a large one is still caught. An overlap of 30 on a smaller area of
                    // 100 gives 30, and the file is flagged only if that is above maxOverlapPercent.
                    var overlapPercent = (int)(((decimal)interArea * 100) / (decimal)min);
                    if (overlapPercent > maxOverlapPercent)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        private readonly List<string> _allowExtends = new List<string> { ".jpg", ".bmp", ".txt" };//允许存在的文件类型
        /// <summary>
        /// Classifies the folder on a thread-pool task. Files with other extensions go to
        /// NotAllowFiles. The rest are grouped by name, and each group lands in exactly one list:
        /// RepeatFIles (bmp and jpg), BmpFiles (bmp only), JPGFiles (jpg only) or TxtFiles
        /// (neither, so txt only).
        /// </summary>
        private async Task<TempProjectFileCheckResult> ExcuteCheckAllowFiles(string[] filePaths)
        {
            var result = new TempProjectFileCheckResult();
            await Task.Run(() =>
            {
                var tempList = new List<TempFileInfo>();
                for (int i = 0; i < filePaths.Length; i++)
                {
                    var filePath = filePaths[i];
                    // Clearing attributes first lets the later File.Delete calls succeed on files
                    // that were read-only.
                    File.SetAttributes(filePath, FileAttributes.Normal);//清空文件的只读属性
                    var fileInfo = new TempFileInfo(filePath);

                    // List.Contains compares case-sensitively, so the match depends on the exact
                    // text of Extend.
                    if (!_allowExtends.Contains(fileInfo.Extend))
                    {
                        result.NotAllowFiles.Add(fileInfo);
                        continue;
                    }
                    tempList.Add(fileInfo);
                }
                var dic = tempList.GroupBy(u => u.Name).ToDictionary(u => u.Key, u => u.ToList());
                foreach (var item in dic)
                {
                    bool hasBmp = false;
                    bool hasJpg = false;
                    var fs = item.Value;
                    foreach (var f in fs)
                    {
                        switch (f.Extend)
                        {
                            case ".bmp":
                                hasBmp = true;
                                break;
                            case ".jpg":
                                hasJpg = true;
                                break;
                            default:
                                break;
                        }
                    }
                    if (hasBmp && hasJpg)
                    {
                        result.RepeatFIles.AddRange(fs);
                    }
                    else if (hasBmp && !hasJpg)
                    {
                        result.BmpFiles.AddRange(fs);
                    }
                    else if (!hasBmp && hasJpg)
                    {
                        result.JPGFiles.AddRange(fs);
                    }
                    else if (!hasBmp && !hasJpg)
                    {
                        result.TxtFiles.AddRange(fs);
                    }
                }
            });

            return result;
        }


        /// <summary>
        /// 添加一个新的标签类型
        /// </summary>
        public ProjectMarkItemDto AddNewMarkItem()
        {
            // Picks the first item of DefaultConfig.DefaultProjectMarkItems whose Id is not yet in
            // MarkTypes. Returns null without saving when every default Id is already taken.
            List<ProjectMarkItemDto> unusedDefaults = new List<ProjectMarkItemDto>();
            if (MarkTypes == null || MarkTypes.Count == 0)
            {
                MarkTypes = new List<ProjectMarkItemDto>();
                unusedDefaults = DefaultConfig.DefaultProjectMarkItems;
            }
            else
            {
                var ids = MarkTypes.Select(u => u.Id).ToList();
                unusedDefaults = DefaultConfig.DefaultProjectMarkItems.Where(u => !ids.Contains(u.Id)).ToList();
            }
            if (unusedDefaults == null || unusedDefaults.Count == 0) return null;
            var firstItem = unusedDefaults.FirstOrDefault();
            MarkTypes.Add(firstItem);
            SaveConfig();
            return firstItem;
        }

        public bool EditMarkItem(ProjectMarkItemDto obj)
        {
            // Only Name and ShortKeys are copied, onto the item with the same Id. The config is
            // saved even when no Id matched, and the return value tells whether one did.
            if (obj == null) throw new Exception(textObj.未传递有效参数);
            if (MarkTypes == null || MarkTypes.Count == 0)
            {
                return false;
            }
            bool isSuccess = false;
            foreach (var item in MarkTypes)
            {
                if (item.Id == obj.Id)
                {
                    item.Name = obj.Name;
                    item.ShortKeys = obj.ShortKeys;
                    isSuccess = true;
                    break;
                }
            }
            SaveConfig();
            return isSuccess;
        }

        public bool RemoveMarkItem(ProjectMarkItemDto obj)
        {
            if (obj == null) throw new Exception(textObj.未传递有效参数);
            if (MarkTypes == null || MarkTypes.Count == 0)
            {
                return false;
            }
            // Builds a new list without that Id. Returns true whenever the old list was non-empty,
            // even if no item had that Id.
            MarkTypes = MarkTypes.Where(u => u.Id != obj.Id).ToList();
            SaveConfig();
            return true;
        }

        /// <summary>
        /// Guards ExceptFileNames and the progress counter shared by the speed-mode tasks in
        /// ExcuteFilesCheck.
        /// </summary>
        private readonly object _txt_cross_lock = new object();//锁对象
        /// <summary>
        /// 读取配置文件
        /// </summary>
        /// <returns>true成功，false失败</returns>
        public bool ReadConfig()
        {
            // Loads the whole saved object and copies selected properties. FileFoldPath keeps the
            // value this instance already has, and FileItems is never in the file because of
            // JsonIgnore.
            if (!File.Exists(_configFileFullPath)) return false;
            var json = File.ReadAllText(_configFileFullPath);
            if (string.IsNullOrEmpty(json)) return false;
            var saved = JsonConvert.DeserializeObject<ProjectDto>(json);
            this.Name = saved.Name;
            this.ExceptFileNames = saved.ExceptFileNames;
            this.MarkTypes = saved.MarkTypes;
            this.AuditedFileNames = saved.AuditedFileNames;

            // Missing colors fall back to red and white. The three size limits, area included,
            // each fall back to 10.
            this.MarkColor = saved.MarkColor == null ? Color.Red : saved.MarkColor.Value;

            this.MarkTextColor = saved.MarkTextColor == null ? Color.White : saved.MarkTextColor.Value;

            this.MarkMinArea = saved.MarkMinArea == null ? 10 : saved.MarkMinArea.Value;

            this.MarkMinWidth = saved.MarkMinWidth == null ? 10 : saved.MarkMinWidth.Value;

            this.MarkMinHeight = saved.MarkMinHeight == null ? 10 : saved.MarkMinHeight.Value;
            return true;
        }
        /// <summary>
        /// 保存配置文件，将当前项目信息保存
        /// </summary>
        public void SaveConfig()
        {
            try
            {
                // Json.NET writes every public readable property, so ConfigFoldFullPath,
                // CycleBinFullPath (which creates the recycle folder) and MarkTypeKeysDic are
                // evaluated and written too.
                if (!Directory.Exists(_configFoldFullPath))
                {
                    Directory.CreateDirectory(_configFoldFullPath);
                }
                var content = JsonConvert.SerializeObject(this);
                File.WriteAllText(_configFileFullPath, content);
            }
            catch (Exception ex)
            {
                // Failures are shown to the user instead of thrown, so callers cannot tell whether
                // the save succeeded.
                Program.ShowMessage(ex.Message);
            }
        }
        /// <summary>
        /// 查找文件夹中所有的bmp文件
        /// </summary>
        public void FindAllFiles()
        {
            // Returns early without touching FileItems when the folder is missing or holds no
            // .bmp, so any earlier list stays in place.
            if (string.IsNullOrEmpty(FileFoldPath)) return;
            if (!Directory.Exists(FileFoldPath)) return;
            var files = Directory.GetFiles(FileFoldPath, "*.bmp");
            if (files == null || files.Count() == 0) return;
            var list = new List<ProjectFileDto>();
            foreach (var file in files)
            {
                list.Add(new ProjectFileDto(file));
            }
            //1.先按照数据标注多少排序，降序。2、按文件名从小到大排序
            if (DrawMarkConfig.Instance.OrderUseFileName)
            {
                FileItems = list.OrderBy(u => u.ImageFileName).ToList();
            }
            else
            {
                // The second sort is a fresh stable sort: files are ordered by box count
                // descending, with ties in file-name order. For example, a(2), b(5), c(2) becomes
                // b, a, c.
                FileItems = list.OrderBy(u => u.ImageFileName).OrderByDescending(u => u.Rects.Count).ToList();
            }
        }

        private readonly object _lock = new object();
        /// <summary>
        /// Gives the same result as FindAllFiles, but each ProjectFileDto is built on its own
        /// thread-pool task.
        /// </summary>
        public async Task FindAllFilesAsync()
        {
            if (string.IsNullOrEmpty(FileFoldPath)) return;
            if (!Directory.Exists(FileFoldPath)) return;
            var files = Directory.GetFiles(FileFoldPath, "*.bmp");
            if (files == null || files.Count() == 0) return;

            var taskList = new Task[files.Length];
            var list = new List<ProjectFileDto>();

            for (int i = 0; i < files.Length; i++)
            {
                var filePath = files[i];
                var t = Task.Run(() =>
                {
                    var p = new ProjectFileDto(filePath);
                    // List<T> is not thread-safe, so adds are serialized. Arrival order does not
                    // matter because the list is sorted afterwards.
                    lock (_lock)
                    {
                        list.Add(p);
                    }
                });
                taskList[i] = t;
            }
            await Task.WhenAll(taskList);
            //1.先按照数据标注多少排序，降序。2、按文件名从小到大排序
            if (DrawMarkConfig.Instance.OrderUseFileName)
            {
                FileItems = list.OrderBy(u => u.ImageFileName).ToList();
            }
            else
            {
                FileItems = list.OrderBy(u => u.ImageFileName).OrderByDescending(u => u.Rects.Count).ToList();
            }
        }

        /// <summary>
        /// 忽略标记
        /// </summary>
        /// <param name="obj"></param>
        public void ExceptTagAdd(ProjectFileDto obj)
        {
            if (ExceptFileNames == null)
            {
                ExceptFileNames = new List<string>();
            }
            // Appends without checking for an existing entry; ExceptTagRemove removes every copy
            // of the name.
            ExceptFileNames.Add(obj.ImageFileName);
            SaveConfig();
        }

        /// <summary>
        /// 取消忽略标记
        /// </summary>
        /// <param name="obj"></param>
        public void ExceptTagRemove(ProjectFileDto obj)
        {
            if (ExceptFileNames == null || ExceptFileNames.Count == 0)
            {
                return;
            }
            // Rebuilds the list without any entry equal to the name, then saves. A null or empty
            // list returns without saving.
            ExceptFileNames = ExceptFileNames.Where(u => u != obj.ImageFileName).ToList();
            SaveConfig();
        }

        /// <summary>
        /// 是否是例外文件
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool ExceptTagExist(ProjectFileDto obj)
        {
            if (ExceptFileNames == null || ExceptFileNames.Count == 0)
            {
                return false;
            }
            return ExceptFileNames.Contains(obj.ImageFileName);
        }

        /// <summary>
        /// 审核切换
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>选中true，取消审核false</returns>
        public bool AuditToggle(ProjectFileDto obj)
        {
            if (AuditedFileNames == null || AuditedFileNames.Count == 0)
            {
                AuditedFileNames = new List<string>();
            }
            // Turning an audit off removes every copy of the name. Turning it on also clears the
            // image's exception flag; ExceptTagRemove saves on its own when that list is
            // non-empty, then SaveConfig runs again.
            if (CheckHasAudited(obj))
            {
                AuditedFileNames = AuditedFileNames.Where(u => u != obj.ImageFileName).ToList();
                SaveConfig();
                return false;
            }
            else
            {
                AuditedFileNames.Add(obj.ImageFileName);
                ExceptTagRemove(obj);
                SaveConfig();
                return true;
            }
        }

        /// <summary>
        /// 判断是否已经审核
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CheckHasAudited(ProjectFileDto obj)
        {
            // Even this check replaces a null or empty list with a new one, changing state without
            // saving.
            if (AuditedFileNames == null || AuditedFileNames.Count == 0)
            {
                AuditedFileNames = new List<string>();
            }
            return AuditedFileNames.Contains(obj.ImageFileName);
        }


        /// <summary>
        /// 删除文件，移动到回收站文件夹
        /// </summary>
        /// <param name="obj"></param>
        public void DeletePicture(ProjectFileDto obj)
        {
            //确保回收站文件夹存在
            if (!Directory.Exists(CycleBinFullPath))
            {
                Directory.CreateDirectory(CycleBinFullPath);
            }
            //图片移动
            var fileName = obj.ImageFileName;
            var dest = Path.Combine(CycleBinFullPath, fileName);
            // A same-named file already in the recycle folder is deleted first in either branch,
            // because File.Move throws when the destination exists. Files are moved there only
            // when SystemConfig.EnableCycleBin is set.
            if (File.Exists(dest))
            {
                File.Delete(dest);
            }
            if (SystemConfig.EnableCycleBin)
            {
                File.Move(obj.ImageFileFullPath, dest);
            }
            else
            {
                File.Delete(obj.ImageFileFullPath);
            }

            //文件移动
            if (File.Exists(obj.ImageFileDataFullPath))
            {
                var dataName = obj.ImageFileDataName;
                var dataDest = Path.Combine(CycleBinFullPath, dataName);
                if (File.Exists(dataDest))
                {
                    File.Delete(dataDest);
                }
                if (SystemConfig.EnableCycleBin)
                {
                    File.Move(obj.ImageFileDataFullPath, dataDest);
                }
                else
                {
                    File.Delete(obj.ImageFileDataFullPath);
                }
            }
            // The exception flag is cleared and saved, and the image is dropped from FileItems;
            // AuditedFileNames keeps its name.
            ExceptTagRemove(obj);
            if (FileItems != null && FileItems.Count > 0)
            {
                FileItems = FileItems.Where(u => u.ImageFileName != obj.ImageFileName).ToList();
            }
        }

        /// <summary>
        /// 检测标注均在可选的范围内，预防越界
        /// </summary>
        /// <returns>true没有问题，false有问题</returns>
        public bool CheckMarks()
        {
            if (FileItems == null || FileItems.Count == 0) return true;
            var rects = FileItems.Where(u => u.Rects != null && u.Rects.Count > 0).SelectMany(u => u.Rects).ToList();
            if (rects == null || rects.Count == 0) return true;
            // MarkId values index into MarkTypes, so a highest MarkId of 4 needs at least 5 types.
            // Otherwise the user is warned and false is returned.
            var maxValue = rects.Max(u => u.MarkId);
            if ((maxValue + 1) > MarkTypes.Count)
            {
                Program.ShowMessage($@"标签类型不够用，请增加！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 依据传递的文本重置标签分类<br></br>
        /// 如果项目已经存在标注，则检测标签类型是否够用
        /// </summary>
        /// <param name="lines"></param>
        public void ResetMarkTypes(List<string> lines)
        {
            if (lines == null || lines.Count == 0)
            {
                Program.ShowMessage($@"标签类型不能为空！");
                return;
            }
            var list = new List<ProjectMarkItemDto>();
            // The i-th line takes the shortcut keys of the i-th default item, and lines beyond the
            // defaults get an empty key list. Ids are the line positions 0, 1, 2 and so on.
            for (int i = 0; i < lines.Count; i++)
            {
                if (DefaultConfig.DefaultProjectMarkItems.Count > i)
                {
                    var def = DefaultConfig.DefaultProjectMarkItems[i];
                    var item = new ProjectMarkItemDto(i, lines[i], def.ShortKeys);
                    list.Add(item);
                }
                else
                {
                    var item = new ProjectMarkItemDto(i, lines[i], new List<Keys>());
                    list.Add(item);
                }
            }
            MarkTypes = list;
            //启动不限制标签数量
            if (SystemConfig.EnableMarkTypeCountNoLimit)
            {
                if (MarkTypes != null && MarkTypes.Count > 0)
                {
                    foreach (var item in MarkTypes)
                    {
                        item.ExcuteShortKeyStr();
                    }
                }
            }
            // Files are reloaded so that CheckMarks sees the current boxes. If the new list is too
            // short, MarkTypes stays replaced in memory but is not saved.
            FindAllFiles();
            if (!this.CheckMarks())
            {
                return;
            }
            SaveConfig();
        }
    }
}

/*
 * A control for boxing one project's images automatically, in bulk or one at a time. Setting
 * DataSource makes sure an empty-background mark type exists, builds one checkbox per mark type,
 * loads the saved auto-rect settings into the attribute panel and shows the first file. The
 * toolbar buttons move a shared file index that ReloadPicture reads to fill the picture panel. The
 * run buttons hand ExcuteAutoRect a background task. That task walks the files from the current
 * index, boxes each one with the settings from the attribute panel and saves the result. A stop
 * flag shared with the stop button ends the walk between files.
 */
using FormHelper.Panels;
using FormHelper.PanelBase;
using NormalHelper;
using WelreTia.Config;
using WelreTia.Dto;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelreTia.UIMenu;

namespace WelreTia.UI.PanelAutoRectControl
{
    public partial class PanelAutoRect : UserControl
    {
        #region 属性变量
        /// <summary>
        /// 数据源
        /// </summary>
        private ProjectDto _dataSource;
        /// <summary>
        /// 空背景标签框图的id
        /// </summary>
        private int _markBackId;
        /// <summary>
        /// Set by the stop button and read by ExcuteAutoRect before each file; ExcuteAutoRect
        /// clears it on entry, so only a stop pressed while a run is going has any effect.
        /// </summary>
        private bool _isStop = false;
        /// <summary>
        /// 配置文件备份
        /// </summary>
        private ProjectAutoRectDto _autoRectConfig;
        /// <summary>
        /// 当前选择的文件下标
        /// </summary>
        private int _fileIndex;
        #endregion
        #region 构造函数
        /// <summary>
        /// Every button handler is wired here, once. Each handler either runs its work on a
        /// thread-pool task and marshals UI changes back with Invoke, or runs directly on the UI
        /// thread.
        /// </summary>
        public PanelAutoRect()
        {
            InitializeComponent();
            Load += PanelAutoRect_Load;
            btn_last.UserClick += btn_last_click;
            btn_next.UserClick += btn_next_click;
            btn_refresh.UserClick += btn_refresh_click;
            btn_back.UserClick += btn_back_click;
            btn_excute_one.UserClick += btn_excute_one_click;
            btn_excute_all.UserClick += btn_excute_all_click;
            // The attribute panel raises this callback when the background colour range should be
            // measured from the current picture.
            panel_attr.UserCalcBackClick += btn_calc_back_click;
            btn_stop.UserClick += Btn_stop_Click;
        }

        #endregion
        #region 基础事件
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PanelAutoRect_Load(object sender, EventArgs e)
        {
            try
            {
                //1. 初始化子控件参数
                this.panel_picture.EnableKeyDown = true;
                //2. 初始加载标签框图
                ReloadMarkTypes();
                //3. 第一张图片
                _fileIndex = 0;
                // Loading the first picture goes through Invoke, like the buttons that reload the
                // picture.
                this.Invoke(new Action(() =>
                {
                    ReloadPicture(_fileIndex);
                }));
                this.panel_picture.Focus();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelAutoRect.Load执行异常" + ex.Message);
            }
        }
        #endregion
        #region 绑定数据源
        /// <summary>
        /// 绑定数据源
        /// </summary>
        public ProjectDto DataSource
        {
            get => _dataSource;
            set
            {
                try
                {
                    // The field is stored before the null check, so assigning null clears the data
                    // source but leaves the current checkboxes, picture and settings as they were.
                    this._dataSource = value;
                    if (value == null)
                    {
                        return;
                    }
                    // An empty or missing list becomes a fresh list, so the background mark below
                    // always has a list to join.
                    if (_dataSource.MarkTypes == null || _dataSource.MarkTypes.Count == 0)
                    {
                        _dataSource.MarkTypes = new List<ProjectMarkItemDto>();
                    }

                    #region 添加背景框图
                    // The empty-background mark type is found by name. When there is none, one is
                    // added, so after this block MarkTypes always holds at least one entry.
                    var backBoderType = _dataSource.MarkTypes.Where(u => u.Name == DefaultConfig.EmptyBackMarkName).FirstOrDefault();
                    if (backBoderType == null)
                    {
                        //添加一个空背景框图
                        //id
                        var maxId = _dataSource.MarkTypes.Count == 0 ? 0 : _dataSource.MarkTypes.Max(u => u.Id);
                        // The new id is one above the largest existing id, or 1 for an empty list.
                        // With ids 1, 4 and 2 it gets id 5. Space is its key.
                        ProjectMarkItemDto backMark = new ProjectMarkItemDto(maxId + 1, DefaultConfig.EmptyBackMarkName, new List<Keys>() { Keys.Space });
                        this._markBackId = backMark.Id;
                        _dataSource.MarkTypes.Add(backMark);
                    }
                    else
                    {
                        this._markBackId = backBoderType.Id;
                    }
                    #endregion

                    // Runs after the background mark is added, so that mark also gets a checkbox,
                    // and the first checkbox is selected.
                    ReloadMarkTypes();

                    _dataSource.FindAllFiles();

                    // The auto-rect settings are built from the project and filled by ReadConfig
                    // before the attribute panel shows them. ExcuteAutoRect later reads them back
                    // from that panel.
                    var autoRectConfig = new ProjectAutoRectDto(value);
                    autoRectConfig.ReadConfig();
                    this.panel_attr.DataSource = autoRectConfig;

                    _fileIndex = 0;
                    // FindAllFiles has refreshed FileItems just above, so index 0 here is the
                    // first file of the new list.
                    ReloadPicture(_fileIndex);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLine("PanelAutoRect.DataSource执行异常" + ex.Message);
                }
            }
        }
        #endregion
        #region 按钮事件
        /// <summary>
        /// The flag is only written here. ExcuteAutoRect sees it at the start of its next file, so
        /// the file in progress is still finished and saved.
        /// </summary>
        private async System.Threading.Tasks.Task Btn_stop_Click(object sender, EventArgs e)
        {
            await System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    this._isStop = true;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLine("PanelAutoRect.Btn_stop_Click执行异常" + ex.Message);
                }
            });
        }

        /// <summary>
        /// Measures the background colour from the picture now shown. The area is the first box
        /// drawn with the empty-background mark, cropped and saved as a temporary BMP. It is then
        /// read back and passed to HSIHelper, and the resulting range is sent to the attribute
        /// panel.
        /// </summary>
        private void btn_calc_back_click()
        {
            this.Invoke(new Action(() =>
            {
                try
                {
                    // Runs inside Invoke because it reads and updates the picture and attribute
                    // panels.
                    var pictureData = panel_picture.DataSource;
                    //1. 获取图片信息
                    var pic = new BitmapHelper.BitmapInfoDto(pictureData.ImageFileFullPath);
                    //2. 查找标签
                    var rect = pictureData.Rects.Where(u => u.MarkId == this._markBackId).FirstOrDefault();
                    if (rect == null)
                    {
                        Program.ShowMessage("请先框出一块标签类型为空背景的区域");
                        return;
                    }
                    // The stored box is converted to a pixel rectangle using the image's own width
                    // and height.
                    var backRect = rect.ConvertToRect(pic.SizeInfo.Width, pic.SizeInfo.Height);
                    // A box of 120 by 40 pixels is refused because its height is below 50; 100 by
                    // 50 passes.
                    if (backRect.Width < 100 || backRect.Height < 50)
                    {
                        Program.ShowMessage("框定的背景区域，宽度不得少于100，高度不得少于50");
                        return;
                    }
                    //3 裁剪出背景图
                    //3.1 文件路径
                    var tempFilePath = Path.Combine(Application.StartupPath, "data", "temp_back.bmp");
                    // The image bytes are decoded from memory, and the crop is written to a fixed
                    // path under the start-up folder's data directory. The file is deleted once
                    // its colours are measured.
                    using (MemoryStream ms = new MemoryStream(pic.Bytes))
                    {
                        using (Bitmap bitmap = new Bitmap(ms))
                        {
                            using (var croppedBitmap = BitmapHelper.CropBitmap(bitmap, backRect))
                            {
                                //保存图片
                                croppedBitmap.Save(tempFilePath, System.Drawing.Imaging.ImageFormat.Bmp);
                            }
                        }
                    }
                    //3.2 读取出裁剪的图片
                    var backPicture = new BitmapHelper.BitmapInfoDto(tempFilePath);
                    //3.3 计算背景色范围
                    var range = HSIHelper.ExcuteRangeHSI(backPicture);
                    //3.4 显示该色彩范围
                    this.panel_attr.SetHSIRange(range);
                    //3.5 删除图片
                    File.Delete(tempFilePath);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLine("PanelAutoRect.btn_select_back_click执行异常" + ex.Message);
                }
            }));
        }
        //执行全部
        private async System.Threading.Tasks.Task btn_excute_all_click(object sender, EventArgs e)
        {
            await System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    // Walks from the file now shown to the end of the list. With 10 files and the
                    // index at 3, files 3 to 9 are boxed.
                    this.ExcuteAutoRect(_dataSource.FileItems, _fileIndex, false);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLine("PanelAutoRect.btn_excute_all_click执行异常" + ex.Message);
                }
            });
        }
        //执行当前
        private async System.Threading.Tasks.Task btn_excute_one_click(object sender, EventArgs e)
        {
            await System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    // The same walk with onlyOne set, so with the index at 3 only file 3 is boxed.
                    this.ExcuteAutoRect(_dataSource.FileItems, _fileIndex, true);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLine("PanelAutoRect.btn_excute_one_click执行异常" + ex.Message);
                }
            });
        }

        /// <summary>
        /// 查找当前选中的标签类型
        /// </summary>
        private ProjectMarkItemDto GetSelectedMarkType()
        {
            try
            {
                if (this.panel_mark_dock.Controls == null || this.panel_mark_dock.Controls.Count == 0)
                {
                    return null;
                }
                // Every child of the dock is cast to PanelBaseCheckbox. A child of another type
                // throws, which the catch turns into a null result. The first selected box wins.
                foreach (PanelBaseCheckbox item in this.panel_mark_dock.Controls)
                {
                    if (item.UserSelected)
                    {
                        var id = item.UserId;
                        // The checkbox stores only the mark id, so the mark type is looked up
                        // again in the data source. The result is null if the id is no longer
                        // there.
                        return this._dataSource.MarkTypes.Where(u => u.Id == id).FirstOrDefault();
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelAutoRect.GetSelectedMarkType执行异常" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 执行批量框图
        /// </summary>
        /// <param name="items"></param>
        /// <param name="startIndex"></param>
        /// <param name="onlyOne"></param>
        private void ExcuteAutoRect(List<ProjectFileDto> items, int startIndex, bool onlyOne)
        {
            // Runs on a thread-pool task. Every UI change goes through Invoke, while the file
            // list, the index and the saved rect data are touched directly.
            try
            {
                this._isStop = false;
                //处理参数
                if (items == null || items.Count == 0 || items.Count <= startIndex)
                {
                    return;
                }
                // Any empty input ends the run without a message: no files, a start index past the
                // end, no mark types, a missing colour range or no selected mark type.
                if (this._dataSource.MarkTypes == null || this._dataSource.MarkTypes.Count == 0)
                {
                    return;
                }
                //保存配置文件
                this._autoRectConfig = panel_attr.DataSource;
                // Whatever the attribute panel holds is saved to the config before use, so a run
                // always leaves its settings on disk.
                this._autoRectConfig.SaveConfig();
                var param = ConvertToRectParam(this._autoRectConfig);
                // The HSI range must have exactly six entries; the designer's default of six zeros
                // passes this check.
                if (param == null || param.ColorLimit == null || param.ColorLimit.Length != 6)
                {
                    return;
                }
                //查找当前标签类型
                var markType = GetSelectedMarkType();
                if (markType == null)
                {
                    return;
                }
                // The background mark is reserved for measuring the background colour, so boxing
                // with it is refused with a message on the UI thread.
                if (markType.Id == this._markBackId)
                {
                    this.Invoke(new Action(() => { Program.ShowMessage("请勿使用空背景框图，请更改标签类型"); }));
                    return;
                }
                //移除该标签原有的数据
                var notSaveIds = new List<int>() { this._markBackId };//不删除空背景的，因为空背景专用于确定背景色
                // Every box found in this run gets the mark type selected when the run started.
                // Changing the selection during the run does not affect it.
                var defaultMarkId = markType.Id;
                for (int i = startIndex; i < items.Count; i++)
                {
                    if (this._isStop)
                    {
                        return;
                    }
                    // With onlyOne the loop ends when it reaches the second file, so only the
                    // start file is processed.
                    if (onlyOne)
                    {
                        if (i > startIndex)
                        {
                            return;
                        }
                    }
                    // The shared index follows the walk, so after a stop or a finished run the
                    // navigation buttons continue from the last file processed.
                    this._fileIndex = i;
                    var item = items[i];
                    //计算标签
                    var pic = new BitmapHelper.BitmapInfoDto(item.ImageFileFullPath);
                    // The image is read fresh from its path for each file, and the detector is
                    // given the settings built once before the loop.
                    var data = BitmapHelper.ExcuteAutoRect2(param, pic);
                    if (data != null && data.PercentRects != null && data.PercentRects.Count > 0)
                    {
                        // Each found entry carries four values, which become one box with the
                        // run's mark id. Earlier boxes on the item are replaced.
                        item.Rects = data.PercentRects.Select(u => new ProjectFileRectDto(defaultMarkId, u[0], u[1], u[2], u[3])).ToList();
                    }
                    else
                    {
                        // When nothing is found, Rects is set to null and still saved, so the
                        // file's earlier boxes for other marks are replaced as well. The ids
                        // passed to the save are the ones left out of the file.
                        item.Rects = null;
                    }
                    //保存数据
                    item.SaveRectsData(notSaveIds);
                    // The item just saved is shown with its 1-based number, so the picture panel
                    // follows the run file by file.
                    this.Invoke(new Action(() =>
                    {
                        var temp = new PanelPictureDataSourceDto(item, this._dataSource.MarkTypes);
                        temp.Number = i + 1;
                        this.panel_picture.DataSource = temp;
                    }));
                }
            }
            catch (Exception ex)
            {
                // Failures inside a run are shown to the user rather than written to the log like
                // the other handlers' errors.
                this.Invoke(new Action(() =>
                {
                    Program.ShowMessage(ex.Message);
                }));
            }
        }

        /// <summary>
        /// 转换为计算参数
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        private BitmapHelper.AuteRectSetDto ConvertToRectParam(ProjectAutoRectDto config)
        {
            try
            {
                // Missing numeric settings become 0 and missing sizes become Size.Empty. A single
                // size value gives a square, so a value of 5 becomes 5 by 5.
                return new BitmapHelper.AuteRectSetDto()
                {
                    BorderWidth = config.SizeEdge ?? 0,
                    ClearArea = config.SizeFilterArea ?? 0,
                    ColorLimit = config.HSIRange,
                    ColorType = EnumColorType.HSI,
                    DBD = config.SizeDBD ?? 0,
                    MoveX = config.SizeMoveX ?? 0,
                    MoveY = config.SizeMoveY ?? 0,
                    SizeFS = config.SizeFS == null ? Size.Empty : new Size(config.SizeFS.Value, config.SizeFS.Value),
                    SizePZ = config.SizePZ == null ? Size.Empty : new Size(config.SizePZ.Value, config.SizePZ.Value)
                };
            }
            catch (Exception ex)
            {
                Program.ShowMessage(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 返回
        /// </summary>
        private async System.Threading.Tasks.Task btn_back_click(object sender, EventArgs e)
        {
            // Switches the program's current view to the manual marking panel for the same
            // project, on the UI thread.
            await System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    this.Invoke(new Action(() =>
                    {
                        Program.Url = new PanelDrawMarks(this._dataSource, false, null);
                    }));
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLine("PanelAutoRect.btn_back_click执行异常" + ex.Message);
                }
            });
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private async System.Threading.Tasks.Task btn_refresh_click(object sender, EventArgs e)
        {
            await System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    // Jumps back to the first file of the current list. The file list is not
                    // searched again.
                    this._fileIndex = 0;
                    this.Invoke(new Action(() =>
                    {
                        ReloadPicture(_fileIndex);
                    }));
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLine("PanelAutoRect.btn_refresh_click执行异常" + ex.Message);
                }
            });
        }
        /// <summary>
        /// 下一个的点击
        /// </summary>
        private async System.Threading.Tasks.Task btn_next_click(object sender, EventArgs e)
        {
            await System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    // At the last file nothing happens. With an empty list, Count - 1 is -1, so
                    // the index moves to 1 and ReloadPicture only clears the picture.
                    if (this._fileIndex == _dataSource.FileItems.Count - 1)
                    {
                        return;
                    }
                    this._fileIndex++;
                    this.Invoke(new Action(() =>
                    {
                        ReloadPicture(_fileIndex);
                    }));
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLine("PanelAutoRect.btn_next_click执行异常" + ex.Message);
                }
            });
        }
        /// <summary>
        /// 上一个的点击
        /// </summary>
        private async System.Threading.Tasks.Task btn_last_click(object sender, EventArgs e)
        {
            await System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    // Index 0 is the lower bound, so pressing the button on the first file leaves
                    // the index and picture unchanged.
                    if (_fileIndex == 0)
                    {
                        return;
                    }
                    this._fileIndex--;
                    this.Invoke(new Action(() =>
                    {
                        ReloadPicture(_fileIndex);
                    }));
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLine("PanelAutoRect.btn_last_click执行异常" + ex.Message);
                }
            });
        }
        #endregion
        #region 图片相关
        /// <summary>
        /// 重装图片信息
        /// </summary>
        private void ReloadPicture(int index)
        {
            try
            {
                // The picture is cleared first, so an index past the end leaves an empty panel
                // rather than the previous image.
                this.panel_picture.DataSource = null;
                if (_dataSource == null || _dataSource.FileItems == null || _dataSource.FileItems.Count <= index)
                {
                    return;
                }
                var items = _dataSource.FileItems;
                var curr = items[index];
                // A new file object is built from the image path instead of passing the list item
                // itself to the picture panel.
                var savedFile = new ProjectFileDto(curr.ImageFileFullPath);
                var temp = new PanelPictureDataSourceDto(savedFile, this._dataSource.MarkTypes);
                // The number shown is 1-based, so index 0 is shown as picture 1.
                temp.Number = index + 1;
                this.panel_picture.DataSource = temp;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelAutoRect.ReloadPicture执行异常" + ex.Message);
            }
        }
        #endregion
        #region 标签框图
        /// <summary>
        /// Replaces every checkbox in the dock with one per mark type, in list order, then clicks
        /// the first one. Its handler makes it the only selection and passes that mark type to the
        /// picture panel.
        /// </summary>
        private void ReloadMarkTypes()
        {
            try
            {
                //1 先清空
                this.panel_mark_dock.Controls.Clear();
                if (this._dataSource == null || this._dataSource.MarkTypes == null || this._dataSource.MarkTypes.Count == 0)
                {
                    return;
                }
                List<Control> controls = new List<Control>();
                //重新加载
                for (int i = 0; i < this._dataSource.MarkTypes.Count; i++)
                {
                    var item = this._dataSource.MarkTypes[i];
                    var butn = new PanelBaseCheckbox();
                    butn.UserText = item.Name;
                    butn.UserId = item.Id;
                    // Every checkbox reports its id to the same handler, which keeps exactly one
                    // checkbox selected.
                    butn.UserSelectedChange = MarkTypeSelectedChange;
                    controls.Add(butn);
                }
                this.panel_mark_dock.UserDataSource = controls;
                //选中第一个
                var first = this.panel_mark_dock.Controls[0] as PanelBaseCheckbox;
                // Raised through the checkbox, so the same selection logic as a user click runs
                // for the first mark type.
                first.UserTriggerClick();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelAutoRect.ReloadMarkTypes执行异常" + ex.Message);
            }
        }
        /// <summary>
        /// 标签框图点击
        /// </summary>
        /// <param name="id"></param>
        private void MarkTypeSelectedChange(int id)
        {
            try
            {
                //1 控制选中
                if (this.panel_mark_dock.Controls == null || this.panel_mark_dock.Controls.Count == 0)
                {
                    return;
                }
                // Single selection: the checkbox with the clicked id is set and all others are
                // cleared. The picture panel's current mark is changed only when the id is still
                // in MarkTypes.
                foreach (PanelBaseCheckbox item in this.panel_mark_dock.Controls)
                {
                    if (item.UserId == id)
                    {
                        item.UserSelected = true;
                        var find = this._dataSource.MarkTypes.Where(u => u.Id == id).FirstOrDefault();
                        if (find != null)
                        {
                            this.panel_picture.SelectMarkItem = find;
                        }
                    }
                    else
                        item.UserSelected = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelAutoRect.MarkTypeClick执行异常" + ex.Message);
            }
        }

        #endregion
    }
}

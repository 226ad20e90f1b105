/*
 * Lets the user tune a background colour range and a set of size, edge, area and offset
 * parameters, step through a project's images, and run automatic rectangle detection on the
 * current image or on all of them. The constructor loads a ProjectAutoRectDto into the input
 * controls. Each run button starts a worker thread that calls ExcuteAutoRect. That method reads
 * the controls back into the same config object through GetRectParam, saves it, runs
 * BitmapHelper.ExcuteAutoRect per image, gives each rectangle a mark id and saves it on the file
 * item. _currentPictureIndex is shared by navigation, loading and the single-image run, and
 * ExcuteNotOver marks a run in progress.
 */
using Language;
using Newtonsoft.Json;
using WelreTia.Dto;
using WelreTia.Helper;
using WelreTia.UIMenu;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using static NormalHelper.BitmapHelper;

namespace WelreTia.UI
{
    /// <summary>
    /// 自动画框
    /// </summary>
    public partial class PanelAutoRects : UserControl
    {
        #region 变量

        /// <summary>
        /// Project whose FileItems, MarkTypes and folder path drive every action here. Only the
        /// parameterised constructor sets it.
        /// </summary>
        public ProjectDto _projectInfo = null;

        /// <summary>
        /// Index into _projectInfo.FileItems of the displayed image. Previous and next keep it
        /// between 0 and Count - 1, and ExcuteAutoRect(true) processes only this entry.
        /// </summary>
        private int _currentPictureIndex = 0;

        /// <summary>
        /// Set and cleared inside Invoke calls around a run. While it is true, a new click shows a
        /// message and returns without processing.
        /// </summary>
        private bool ExcuteNotOver = false;//执行自动画框，当前程序正在执行中

        /// <summary>
        /// Holds the persisted auto-rect settings. GetRectParam overwrites its values from the
        /// controls, and ExcuteAutoRect then saves it.
        /// </summary>
        private ProjectAutoRectDto _autoRectConfig = null;

        /// <summary>
        /// Source of the localised message strings passed to Program.ShowMessage.
        /// </summary>
        private ConstTexts textObj = new ConstTexts();

        #endregion

        #region 初始化
        /// <summary>
        /// Builds only the designer layout. With no project set and no handlers attached, the
        /// buttons do nothing.
        /// </summary>
        public PanelAutoRects()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wires all handlers and fills the controls from the saved config. ReadConfig has to run
        /// before the controls are filled, so the text fields show stored values rather than
        /// designer defaults.
        /// </summary>
        public PanelAutoRects(ProjectDto projectInfo)
        {
            InitializeComponent();
            _projectInfo = projectInfo;
            panel_picture.EnableKeyDown = true; //设置按下键盘按键

            // Records this project's folder in the system config and saves it straight away,
            // before any image is shown.
            Config.SystemConfig.CurrentProjectFoldPath = projectInfo.FileFoldPath;
            Config.SystemConfig.SaveConfig();

            panel_center_top.BackColor = StyleHelper.BackColorCenter;
            panel_picture.BackColor = StyleHelper.BackColorImage;
            panel_right_other_set.BackColor = StyleHelper.BackColorModule;
            panel_back_color.BackColor = StyleHelper.BackColorModule;
            //刷新
            picture_refresh.Click += Picture_refresh_Click;
            StyleHoverHelper.Add(picture_refresh);
            //上一张图
            picture_last.Click += Picture_last_Click;
            StyleHoverHelper.Add(picture_last);
            //下一张图
            picture_next.Click += Picture_next_Click;
            StyleHoverHelper.Add(picture_next);
            //返回
            picture_back.Click += Picture_back_Click;
            StyleHoverHelper.Add(picture_back);
            //执行当前图像
            label_excute_single.Click += Label_excute_single_Click;
            StyleHoverHelper.Add(label_excute_single);
            //执行全部
            label_excute_all.Click += Label_excute_all_Click;
            StyleHoverHelper.Add(label_excute_all);
            //获取背景色
            picture_back_range.Click += Picture_back_range_Click;
            StyleHoverHelper.Add(picture_back_range);
            //接收添加框图
            panel_picture.GetAddRect = GetAddRect;
            //作为通用文件使用，手动绑定读取文件列表
            this.Load += PanelAutoRects_Load;

            //初始化配置
            _autoRectConfig = new ProjectAutoRectDto(_projectInfo);
            // Loads stored settings into _autoRectConfig, so the values copied into the controls
            // below come from disk.
            _autoRectConfig.ReadConfig();
            //界面赋值
            if (_autoRectConfig != null && _autoRectConfig.HSIRange != null && _autoRectConfig.HSIRange.Length == 6)
            {
                panel_back_color.H_Min = _autoRectConfig.HSIRange[0];
                panel_back_color.H_Max = _autoRectConfig.HSIRange[1];
                panel_back_color.S_Min = _autoRectConfig.HSIRange[2];
                panel_back_color.S_Max = _autoRectConfig.HSIRange[3];
                panel_back_color.I_Min = _autoRectConfig.HSIRange[4];
                panel_back_color.I_Max = _autoRectConfig.HSIRange[5];
            }
            // A null setting becomes an empty string. GetRectParam later turns an empty string
            // back into null, so the round trip keeps "not set".
            text_fs.AttrInputValue = _autoRectConfig.SizeFS == null ? "" : _autoRectConfig.SizeFS.ToString();
            text_pz.AttrInputValue = _autoRectConfig.SizePZ == null ? "" : _autoRectConfig.SizePZ.ToString();
            text_dbd.AttrInputValue = _autoRectConfig.SizeDBD == null ? "" : _autoRectConfig.SizeDBD.ToString();
            text_border_width.AttrInputValue = _autoRectConfig.SizeEdge == null ? "" : _autoRectConfig.SizeEdge.ToString();
            text_clear_area.AttrInputValue = _autoRectConfig.SizeFilterArea == null ? "" : _autoRectConfig.SizeFilterArea.ToString();
            text_move_x.AttrInputValue = _autoRectConfig.SizeMoveX == null ? "" : _autoRectConfig.SizeMoveX.ToString();
            text_move_y.AttrInputValue = _autoRectConfig.SizeMoveY == null ? "" : _autoRectConfig.SizeMoveY.ToString();

            //修改标签
            panel_mark_set.SelectedMark += SelectedMark;
            // Gives the mark-set panel the same config object that GetRectParam and SaveConfig
            // use.
            panel_mark_set.DataSource = _autoRectConfig;


            // Runs after every label and text is assigned, so the localised texts replace the
            // designer ones.
            Language.LanguageHelper.ResetControlTexts(this);
        }
        #endregion

        /// <summary>
        /// 某个位置新增了框图
        /// </summary>
        /// <param name="addedRect"></param>
        private void GetAddRect(ProjectFileRectDto addedRect)
        {
            // Ignores notifications that carry no rectangle.
            if (addedRect == null)
                return;

            // Reads the displayed image file again from disk, so the crop comes from the file and
            // not from what is on screen.
            BitmapInfoDto info = new BitmapInfoDto(panel_picture.DataSource.ImageFileFullPath);
            using (var stream = new MemoryStream(info.Bytes))
            {
                Bitmap bitmap = new Bitmap(stream);
                // Turns the rectangle's stored coordinates into a pixel Rectangle for this
                // bitmap's width and height.
                Rectangle rect = addedRect.ConvertToRect(bitmap.Width, bitmap.Height);
                Bitmap newImg = NormalHelper.BitmapHelper.CropBitmap(bitmap, rect);
                // Passes the cropped region to the mark-set panel as a new mark picture.
                panel_mark_set.AddMarkPicture(newImg);
            }
        }

        /// <summary>
        /// 双击选择标签
        /// </summary>
        /// <param name="markItem"></param>
        private void SelectedMark(ProjectMarkItemDto markItem)
        {
            // Makes the double-clicked mark the one the picture panel uses for its next action.
            panel_picture.SelectMarkItem = markItem;
        }

        /// <summary>
        /// 获取当前图的背景色  能进来的左边都是无缺陷图。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Picture_back_range_Click(object sender, EventArgs e)
        {
            //先弹框提示
            int? borderWidth = null;
            // Shows the reminder first. The range is then computed from whatever image is
            // displayed at that moment.
            Program.ShowMessage(textObj.请确认当前显示的图像是纯背景图像_不包含任何物体和或杂质);

            // Assumes an image is loaded. DataSource is read without a null check.
            BitmapInfoDto bitmapDto = new BitmapInfoDto(panel_picture.DataSource.ImageFileFullPath);

            // borderWidth stays null here, so no border width is passed to the range calculation.
            // The six returned values follow the same H/S/I min/max order as HSIRange.
            int[] colorRange = NormalHelper.HSIHelper.ExcuteRange(bitmapDto, borderWidth);

            panel_back_color.H_Min = colorRange[0];
            panel_back_color.H_Max = colorRange[1];
            panel_back_color.S_Min = colorRange[2];
            panel_back_color.S_Max = colorRange[3];
            panel_back_color.I_Min = colorRange[4];
            panel_back_color.I_Max = colorRange[5];

        }

        /// <summary>
        /// Opens the first file whose name contains "back", matched case-sensitively, so a
        /// background image is shown first for range picking. If no name matches, index 0 is used.
        /// </summary>
        private void PanelAutoRects_Load(object sender, EventArgs e)
        {
            if (_projectInfo != null && _projectInfo.FileItems != null && _projectInfo.FileItems.Count > 0)
            {
                int index = 0;
                for (int i = 0; i < _projectInfo.FileItems.Count; i++)
                {
                    ProjectFileDto item = _projectInfo.FileItems[i];
                    if (item.ImageFileName.Contains("back"))
                    {
                        index = i;
                        break;
                    }
                }

                _currentPictureIndex = index;
                ReloadPicture(index);
            }

            // Gives the picture panel keyboard focus, which the key handling enabled in the
            // constructor relies on.
            panel_picture.Focus();//获取焦点一次 等使用users获取到按键
        }

        /// <summary>
        /// 执行全部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_excute_all_Click(object sender, EventArgs e)
        {
            // Runs on a separate thread so the UI stays responsive during the run. Every label
            // change goes through Invoke to the UI thread.
            Thread thread = new Thread(new ThreadStart(() =>
            {
                if (ExcuteNotOver)
                {
                    Program.ShowMessage(textObj.当前处理未结束_请勿重复点击);
                    return;
                }
                // Keeps the original button text so it can be restored after the run, whatever the
                // current language.
                string btnStr = (string)this.Invoke(new Func<string>(() => label_excute_all.Text));

                this.Invoke(new Action(() =>
                {
                    label_excute_all.Text = textObj.执行中;
                    ExcuteNotOver = true;
                }));
                // Runs on the worker thread. Control returns here only after every image has been
                // processed or an exception has been reported.
                ExcuteAutoRect(false);
                this.Invoke(new Action(() =>
                {
                    label_excute_all.Text = btnStr;
                    ExcuteNotOver = false;
                }));
            }));
            thread.Start();

        }

        /// <summary>
        /// Same flow as the run-all button, limited to the image at _currentPictureIndex.
        /// </summary>
        private void Label_excute_single_Click(object sender, EventArgs e)
        {
            Thread thread = new Thread(new ThreadStart(() =>
            {
                if (ExcuteNotOver)
                {
                    Program.ShowMessage(textObj.当前处理未结束_请勿重复点击);
                    return;
                }
                string btnStr = label_excute_single.Text;

                this.Invoke(new Action(() =>
                {
                    label_excute_single.Text = textObj.执行中;
                    ExcuteNotOver = true;
                }));
                ExcuteAutoRect(true);
                this.Invoke(new Action(() =>
                {
                    label_excute_single.Text = btnStr;
                    ExcuteNotOver = false;
                }));
            }));
            thread.Start();
        }

        /// <summary>
        /// 执行自动画框
        /// </summary>
        private void ExcuteAutoRect(bool isCurrent = false)
        {
            // Without files there is nothing to process, and it returns silently. Without mark
            // types there is no fallback id, so the user is told.
            if (_projectInfo == null || _projectInfo.FileItems == null || _projectInfo.FileItems.Count == 0)
                return;
            if (_projectInfo.MarkTypes == null || _projectInfo.MarkTypes.Count == 0)
            {
                Program.ShowMessage(textObj.当前项目不存在标签信息_无法执行自动框图);
                return;
            }

            //获取设置参数
            try
            {
                // Returns null if any numeric field fails to parse. In that case the message has
                // already been shown inside GetRectParam.
                NormalHelper.BitmapHelper.AuteRectSetDto rectParam = GetRectParam();

                // Saves whatever GetRectParam managed to write, even when the check below then
                // stops the run.
                _autoRectConfig.SaveConfig();

                // Requires exactly six colour limits, the H/S/I min and max values. Otherwise the
                // user is told that no background range is set.
                if (rectParam == null || rectParam.ColorLimit == null || rectParam.ColorLimit.Length != 6)
                {
                    this.Invoke(new Action(() =>
                    {
                        Program.ShowMessage(textObj.未设置背景色区间);
                    }));
                    return;
                }

                // Builds per-mark colour data from the mark-set panel, using the background limits
                // and the erosion size. This data lets detected regions be matched to marks.
                Dictionary<int, List<Dictionary<int, List<double>>>> colorList = panel_mark_set.GetAllSet(rectParam.ColorLimit, _autoRectConfig.SizeFS);
                 

                // Fallback label for rectangles that get no mark match and have no usable id in
                // the file name.
                int defaultMarkId = _projectInfo.MarkTypes[0].Id;
                for (int i = 0; i < _projectInfo.FileItems.Count; i++)
                {
                    // In single mode, every index except the current one is skipped. The loop
                    // still runs over the whole list.
                    if (isCurrent && i != _currentPictureIndex)
                        continue;
                    ProjectFileDto item = _projectInfo.FileItems[i];

                    BitmapInfoDto bitmapInfo = new BitmapInfoDto(item.ImageFileFullPath);
                    BitmapAutoRectResultDto resultDto = NormalHelper.BitmapHelper.ExcuteAutoRect(rectParam, bitmapInfo, colorList);
                    // A null result clears the file's rectangles and saves that empty state.
                    if (resultDto == null)
                    {
                        item.Rects = null;
                        item.SaveRectsData();
                    }
                    else
                    {
                        // A name split on '_' into exactly three parts is read as carrying a label
                        // id in the middle part, e.g. "img_3_a.jpg" gives mark id 3, when that part
                        // is a number.
                        var nameArr = item.ImageFileName.Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);

                        //按照每个框图的属性进行
                        if (resultDto.LikeMarkDic != null && resultDto.LikeMarkDic.Count > 0 && resultDto.PercentRects != null && resultDto.PercentRects.Count > 0)
                        {
                            List<ProjectFileRectDto> addItems = new List<ProjectFileRectDto>();
                            for (int j = 0; j < resultDto.PercentRects.Count; j++)
                            {
                                decimal[] line = resultDto.PercentRects[j];
                                // LikeMarkDic is keyed by rectangle index j. A non-null entry
                                // overrides any id taken from the name. line holds the four stored
                                // coordinates passed to ProjectFileRectDto.
                                if (resultDto.LikeMarkDic.ContainsKey(j) && resultDto.LikeMarkDic[j] != null)
                                {
                                    int markId = resultDto.LikeMarkDic[j].Value;
                                    addItems.Add(new ProjectFileRectDto(markId, line[0], line[1], line[2], line[3]));
                                }
                                else
                                {
                                    // Example: "a_5_b.png" splits into three parts, so this
                                    // rectangle gets mark id 5. "a_b.png" or "a_x_b.png" fall back
                                    // to defaultMarkId.
                                    if (nameArr.Length == 3 && int.TryParse(nameArr[1], out _))
                                    {
                                        //如果图像名称还包含了标签id
                                        int markId = Convert.ToInt32(nameArr[1]);
                                        addItems.Add(new ProjectFileRectDto(markId, line[0], line[1], line[2], line[3]));
                                    }
                                    else
                                    {
                                        addItems.Add(new ProjectFileRectDto(defaultMarkId, line[0], line[1], line[2], line[3]));
                                    }

                                }

                            }
                            // Replaces, not merges, any rectangles the file had before.
                            item.Rects = addItems;
                            item.SaveRectsData();
                        }
                        else
                        {
                            if (nameArr.Length == 3 && int.TryParse(nameArr[1], out _))
                            {
                                //如果图像名称还包含了标签id
                                int markId = Convert.ToInt32(nameArr[1]);
                                // In this branch an id from the file name replaces defaultMarkId
                                // for the rectangles assigned below.
                                defaultMarkId = markId;
                            }
                            //使用默认选中的标签或默认标签
                            if (resultDto.PercentRects != null && resultDto.PercentRects.Count > 0)
                            {
                                item.Rects = resultDto.PercentRects.Select(u => new ProjectFileRectDto(defaultMarkId, u[0], u[1], u[2], u[3])).ToList();
                            }
                            else
                            {
                                // A result with no rectangles clears the file's list, just like a
                                // null result.
                                item.Rects = null;
                            }
                            item.SaveRectsData();
                        }
                    }

                    // Shows each processed image as it finishes. Invoke is synchronous, so i is
                    // still this iteration's index, and Number is 1-based: index 0 is shown as 1.
                    this.Invoke(new Action(() =>
                    {
                        PanelPictureDataSourceDto dataSourceItem = new PanelPictureDataSourceDto(item, _projectInfo.MarkTypes);
                        dataSourceItem.Number = i + 1;
                        panel_picture.DataSource = dataSourceItem;
                    }));
                }
            }
            catch (Exception ex)
            {
                // Any failure stops the whole loop. Images already processed keep their saved
                // rectangles, and the message is shown on the UI thread.
                this.Invoke(new Action(() =>
                {
                    Program.ShowMessage(ex.Message);
                }));
            }



        }


        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Picture_refresh_Click(object sender, EventArgs e)
        {
            // Reloads the file list from disk and jumps back to the first image.
            _projectInfo.FindAllFiles();
            _currentPictureIndex = 0;
            ReloadPicture(_currentPictureIndex);
        }

        private void ReloadPicture(int index)
        {
            // Returns silently for an out-of-range index. _projectInfo itself must not be null.
            if (_projectInfo.FileItems == null || index < 0 || index >= _projectInfo.FileItems.Count)
                return;
            ProjectFileDto fileDto = _projectInfo.FileItems[index];
            panel_picture.DataSource = new PanelPictureDataSourceDto(fileDto, _projectInfo.MarkTypes);
        }

        private void Picture_last_Click(object sender, EventArgs e)
        {
            if (_projectInfo == null || _projectInfo.FileItems == null || _projectInfo.FileItems.Count == 0)
                return;

            // Stops at the first image and does not wrap.
            if (_currentPictureIndex == 0)
                return;
            _currentPictureIndex--;
            ReloadPicture(_currentPictureIndex);
        }

        private void Picture_back_Click(object sender, EventArgs e)
        {
            // Sets Program.Url to a new PanelDrawMarks for the same project.
            Program.Url = new PanelDrawMarks(_projectInfo);
        }

        private void Picture_next_Click(object sender, EventArgs e)
        {
            if (_projectInfo == null || _projectInfo.FileItems == null || _projectInfo.FileItems.Count == 0)
                return;

            // Stops at the last image and does not wrap.
            if (_currentPictureIndex == _projectInfo.FileItems.Count - 1)
                return;
            _currentPictureIndex++;
            ReloadPicture(_currentPictureIndex);
        }

        /// <summary>
        /// Copies every control value into _autoRectConfig, then builds the detection settings from
        /// it. An empty field becomes null and then 0 (or Size.Empty). A non-numeric field makes
        /// Convert.ToInt32 throw; the catch reports it and returns null, and fields before it are
        /// already updated.
        /// </summary>
        private AuteRectSetDto GetRectParam()
        {
            try
            {
                //范围 
                _autoRectConfig.HSIRange = panel_back_color.GetColors();

                string strValue = text_fs.AttrInputValue;
                if (!string.IsNullOrEmpty(strValue))
                {
                    _autoRectConfig.SizeFS = Convert.ToInt32(strValue);
                }
                else
                {
                    _autoRectConfig.SizeFS = null;
                }


                strValue = text_pz.AttrInputValue;
                if (!string.IsNullOrEmpty(strValue))
                {
                    _autoRectConfig.SizePZ = Convert.ToInt32(strValue);
                }
                else
                {
                    _autoRectConfig.SizePZ = null;
                }


                strValue = text_dbd.AttrInputValue;
                if (!string.IsNullOrEmpty(strValue))
                {
                    _autoRectConfig.SizeDBD = Convert.ToInt32(strValue);
                }
                else
                {
                    _autoRectConfig.SizeDBD = null;
                }


                strValue = text_border_width.AttrInputValue;
                if (!string.IsNullOrEmpty(strValue))
                {
                    _autoRectConfig.SizeEdge = Convert.ToInt32(strValue);
                }
                else
                {
                    _autoRectConfig.SizeEdge = null;
                }

                strValue = text_clear_area.AttrInputValue;
                if (!string.IsNullOrEmpty(strValue))
                {
                    _autoRectConfig.SizeFilterArea = Convert.ToInt32(strValue);
                }
                else
                {
                    _autoRectConfig.SizeFilterArea = null;
                }

                strValue = text_move_x.AttrInputValue;
                if (!string.IsNullOrEmpty(strValue))
                {
                    _autoRectConfig.SizeMoveX = Convert.ToInt32(strValue);
                }
                else
                {
                    _autoRectConfig.SizeMoveX = null;
                }

                strValue = text_move_y.AttrInputValue;
                if (!string.IsNullOrEmpty(strValue))
                {
                    _autoRectConfig.SizeMoveY = Convert.ToInt32(strValue);
                }
                else
                {
                    _autoRectConfig.SizeMoveY = null;
                }

                // Example: erosion "3" with dilation empty gives SizeFS = Size(3, 3) and SizePZ =
                // Size.Empty. An empty edge-width field gives BorderWidth = 0.
                return new NormalHelper.BitmapHelper.AuteRectSetDto()
                {
                    BorderWidth = _autoRectConfig.SizeEdge.GetValueOrDefault(),
                    ClearArea = _autoRectConfig.SizeFilterArea.GetValueOrDefault(),
                    ColorLimit = _autoRectConfig.HSIRange,
                    ColorType = NormalHelper.EnumColorType.HSI,
                    DBD = _autoRectConfig.SizeDBD.GetValueOrDefault(),
                    MoveX = _autoRectConfig.SizeMoveX.GetValueOrDefault(),
                    MoveY = _autoRectConfig.SizeMoveY.GetValueOrDefault(),
                    SizeFS = _autoRectConfig.SizeFS == null ? Size.Empty : new Size(_autoRectConfig.SizeFS.Value, _autoRectConfig.SizeFS.Value),
                    SizePZ = _autoRectConfig.SizePZ == null ? Size.Empty : new Size(_autoRectConfig.SizePZ.Value, _autoRectConfig.SizePZ.Value),
                };
            }
            catch (Exception ex)
            {
                // The message is shown and null is returned, which ExcuteAutoRect takes as "stop".
                Program.ShowMessage(ex.Message);
                return null;
            }
        }




    }
}

/*
 * Shows the marked rectangles of one mark type across a project's images as a paged grid of
 * picture controls, and lets the user move selected rectangles to another mark type. Setting
 * UserDataSource builds one button per mark type plus a back button, then clicks the first one.
 * MarkTypeClick reloads the project from its folder, fills _markRectList with the matching
 * rectangles and resets the pager. RefreshPictureList then builds controls for the current page
 * only. Moving a rectangle is driven either by the type-name picker or by shortcut keys, depending
 * on configuration; both paths rewrite the rectangle's MarkId on disk, prune _markRectList and
 * refresh.
 */
using FormHelper.Dto;
using FormHelper.Panels;
using NormalHelper;
using WelreTia.Dto;
using WelreTia.UI;
using PanelPage = FormHelper.Panels.PanelPage;
using PageDto = FormHelper.Dto.PageDto;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WelreTia.UITemp
{
    public class PanelCheckMode : UserControl
    {
        /// <summary>
        /// 父级数据源
        /// </summary>
        private ProjectDto _userDataSource = null;

        /// <summary>
        /// 当前检验类型，标签下的所有标记集合
        /// </summary>
        private List<MarkRectDto> _markRectList = null;

        /// <summary>
        /// Designer-created child controls: the top dock holds the mark-type buttons, the main dock
        /// holds one picture control per rectangle on the current page, and the bottom row holds
        /// the tools, the pager and the optional type picker.
        /// </summary>
        private PanelFloatDock dock_mark_list;
        private PanelFloatDock dock_picture_list;
        private PanelPage panel_page;
        private PanelCheckModeTools panel_tools;
        private PanelCheckModelSelectMarkType panel_change_mark_type;
        private Label label_mark_title;

        /// <summary>
        /// 是否支持框选多个图像
        /// </summary>
        public bool EnbaleSelectMany = true;

        /// <summary>
        /// Designer container; it is disposed in Dispose only when it is not null.
        /// </summary>
        private IContainer components = null;

        public PanelCheckMode()
        {
            InitializeComponent();
            // The pager's page change only re-renders; the data in _markRectList stays as it is.
            this.panel_page.UserActionPageIndexChange = PageChange;

            // This configuration flag picks one of two ways to reassign marks. When it is set, the
            // user types into the picker, which is filtered by panel_mark_type_key_change and
            // applied by panel_mark_type_selected. When it is not set, the picker is hidden and
            // shortcut keys go to KeyDownHandler.
            if (Config.SystemConfig.EnableMarkTypeCountNoLimit)
            {
                this.panel_change_mark_type.Visible = true;
                this.label_mark_title.Visible = true;
                this.panel_change_mark_type.UserActionKeysChange = panel_mark_type_key_change;
                this.panel_change_mark_type.UserActionSelectMarkTypeName = panel_mark_type_selected;
            }
            else
            {
                this.panel_change_mark_type.Visible = false;
                this.label_mark_title.Visible = false;
                // The handler is assigned, not added, so it replaces whatever handler
                // Program.KeyDownEvent held before.
                Program.KeyDownEvent = KeyDownHandler;
            }

            // Each tool click only rebuilds the current page, so fresh picture controls are
            // created after the tool's setting changes.
            this.panel_tools.UserSeeClick += user_see_click;
            this.panel_tools.UserScaleBigClick += user_scale_big_click;
            this.panel_tools.UserScaleSmallClick += user_scale_small_click;
            this.panel_tools.UserActionPageSizeChange = () =>
            {
                // Paging is rebuilt from the list count and the configured page size. The previous
                // page number is not copied, so the page becomes whatever PageDto starts at. This
                // assumes a mark type has already been shown, because _markRectList is null until
                // MarkTypeClick runs.
                var pageData = new PageDto(_markRectList.Count, Config.CheckModeConfig.Instance.PageSize);
                this.panel_page.UserDataSource = pageData;
                RefreshPictureList();
            };
            this.Load += PanelCheckMode_Load;
            this.Resize += PanelCheckMode_Resize;
        }

        /// <summary>
        /// 在List中将标记从当前分类中转移到其他类型中
        /// </summary>
        /// <param name="markTypeName"></param>
        private void panel_mark_type_selected(string markTypeName)
        {
            try
            {
                if (this.dock_picture_list.Controls == null && this.dock_picture_list.Controls.Count == 0)
                {
                    return;
                }

                // Only picture controls whose UserSelected flag is set are collected; other kinds
                // of child controls are skipped.
                List<PanelMarkRectPicture> markPictures = new List<PanelMarkRectPicture>();
                for (int i = 0; i < this.dock_picture_list.Controls.Count; i++)
                {
                    PanelMarkRectPicture panelPicture = this.dock_picture_list.Controls[i] as PanelMarkRectPicture;
                    if (panelPicture == null)
                    {
                        continue;
                    }
                    if (panelPicture.UserSelected == false)
                    {
                        continue;
                    }
                    markPictures.Add(panelPicture);
                }

                if (markPictures == null || markPictures.Count == 0)
                {
                    return;
                }

                if (_userDataSource.MarkTypes == null || _userDataSource.MarkTypes.Count == 0)
                {
                    return;
                }

                //准备换的标记
                var markItem = _userDataSource.MarkTypes.Where(u => u.Name == markTypeName).FirstOrDefault();
                // The target type is found by exact name. When several types share a name, the
                // first one wins.
                if (markItem == null)
                {
                    return;
                }

                // The move runs only inside the callback given to Program.ShowMessage, which shows
                // this confirmation text with the count of selected images and the target type
                // name.
                string messageStr = "是否将选中" + markPictures.Count + "个图像，移动到：" + markItem.Name + "中";
                Program.ShowMessage(messageStr, () =>
                    {
                        foreach (var item in markPictures)
                        {
                            MarkRectDto dto = item.UserDataSource;
                            // Each rectangle is re-read from its image file by path and addressed
                            // by the RectIndex captured when the list was built. Only its MarkId
                            // is changed before the file's rectangle data is saved.
                            ProjectFileDto projectFile = new ProjectFileDto(dto.FilePath);
                            ProjectFileRectDto rect = projectFile.Rects[dto.RectIndex];
                            projectFile.Rects[dto.RectIndex].MarkId = markItem.Id;
                            projectFile.SaveRectsData();

                            //重新装配图像列表，去除刚刚选中的
                            List<MarkRectDto> markRectDtos = new List<MarkRectDto>();
                            foreach (var markRect in _markRectList)
                            {
                                // An entry is dropped when it has the same file and index as the
                                // moved one and its MarkId differs from the target. Example: the
                                // list holds (a.jpg,0,type1) and (a.jpg,1,type1) and a.jpg#0 moves
                                // to type2, so the first entry is dropped. If the target were
                                // type1 itself, nothing would be dropped.
                                if (markRect.FilePath == dto.FilePath &&
                                    markRect.RectIndex == dto.RectIndex &&
                                    markRect.MarkId != markItem.Id)
                                {
                                    continue;
                                }
                                markRectDtos.Add(markRect);
                            }
                            //容器重排
                            _markRectList = markRectDtos;
                        }

                        // The refresh runs once after all selected items are processed; the pager
                        // is recomputed from the shrunken list count.
                        RefreshPictureList();
                        return true;
                    }, null);
            }
            catch (Exception exp)
            {
                LogHelper.WriteLine("PanelCheckMode.KeyDownHandler在图像上按下快捷键处理异常" + exp.Message);
            }
        }

        /// <summary>
        /// 更改标签的时候key有变更
        /// </summary>
        /// <param name="keyStr"></param>
        private void panel_mark_type_key_change(string keyStr)
        {
            try
            {
                // The project is reloaded from its folder so the current mark-type key map is
                // used, not the copy held in _userDataSource.
                ProjectDto projectDto = new ProjectDto(_userDataSource.FileFoldPath);
                var markTypeKeysDic = projectDto.MarkTypeKeysDic;

                List<string> matchingNames = new List<string>();
                if (markTypeKeysDic != null && markTypeKeysDic.Count > 0)
                {
                    // Matching is a case-insensitive prefix test on each entry's value, and the
                    // entry's key is collected. Example: "Ab" matches a value of "abc". An empty
                    // keyStr matches every non-empty value, because StartsWith("") is true.
                    keyStr = keyStr.ToLower();
                    foreach (var item in markTypeKeysDic)
                    {
                        if (string.IsNullOrEmpty(item.Value))
                        {
                            continue;
                        }
                        var valueLower = item.Value.ToLower();
                        if (valueLower.StartsWith(keyStr))
                        {
                            matchingNames.Add(item.Key);
                        }
                    }
                }

                // The picker receives the matching names, even when the list is empty.
                this.panel_change_mark_type.ExcuteShowLines(matchingNames);
            }
            catch (Exception exp)
            {
                LogHelper.WriteLine("PanelCheckMode.panel_mark_type_key_change执行异常" + exp.Message);
            }
        }

        /// <summary>
        /// 窗口重置的时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PanelCheckMode_Resize(object sender, EventArgs e)
        {
            try
            {
                //让容器移动到底部的中间
                ControlResize();
            }
            catch (Exception exp)
            {
                LogHelper.WriteLine("PanelCheckMode.PanelCheckMode_Resize执行异常" + exp.Message);
            }
        }

        private void ControlResize()
        {
            var pageControlWidth = this.panel_page.Width;
            var pageControlPoint = this.panel_page.Location;
            // Centres the pager horizontally and keeps its Y position. With the designer sizes,
            // (1224 - 261) / 2 = 481, using integer division.
            int left = (this.Width - pageControlWidth) / 2;
            this.panel_page.Location = new Point(left, pageControlPoint.Y);
        }

        private void PanelCheckMode_Load(object sender, EventArgs e)
        {
            try
            {
                //让容器移动到底部的中间
                ControlResize();
            }
            catch (Exception exp)
            {
                LogHelper.WriteLine("PanelCheckMode.Load执行异常" + exp.Message);
            }
        }

        private void user_scale_small_click(object sender, EventArgs e)
        {
            try
            {
                RefreshPictureList();
            }
            catch (Exception exp)
            {
                LogHelper.WriteLine("PanelCheckMode.user_scale_small_click执行缩小异常" + exp.Message);
            }
        }

        private void user_scale_big_click(object sender, EventArgs e)
        {
            try
            {
                RefreshPictureList();
            }
            catch (Exception exp)
            {
                LogHelper.WriteLine("PanelCheckMode.user_scale_big_click执行放大异常" + exp.Message);
            }
        }

        private void user_see_click(object sender, EventArgs e)
        {
            try
            {
                RefreshPictureList();
            }
            catch (Exception exp)
            {
                LogHelper.WriteLine("PanelCheckMode.user_see_click执行文件名可见异常" + exp.Message);
            }
        }

        /// <summary>
        /// 多个图像快捷键
        /// </summary>
        /// <param name="keys"></param>
        private void KeyDownHandler(Keys keys)
        {
            try
            {
                if (this.dock_picture_list.Controls == null && this.dock_picture_list.Controls.Count == 0)
                {
                    return;
                }

                List<PanelMarkRectPicture> markPictures = new List<PanelMarkRectPicture>();
                for (int i = 0; i < this.dock_picture_list.Controls.Count; i++)
                {
                    PanelMarkRectPicture panelPicture = this.dock_picture_list.Controls[i] as PanelMarkRectPicture;
                    if (panelPicture == null)
                    {
                        continue;
                    }
                    if (panelPicture.UserSelected == false)
                    {
                        continue;
                    }
                    markPictures.Add(panelPicture);
                }

                if (markPictures == null || markPictures.Count == 0)
                {
                    return;
                }

                if (_userDataSource.MarkTypes == null || _userDataSource.MarkTypes.Count == 0)
                {
                    return;
                }

                // KeyEventArgs.KeyCode removes the modifier bits from keys, so Ctrl+1 and 1 both
                // look for the same shortcut.
                KeyEventArgs keyEvent = new KeyEventArgs(keys);
                //准备换的标记
                var markItem = _userDataSource.MarkTypes.Where(u => u.ShortKeys.Contains(keyEvent.KeyCode)).FirstOrDefault();
                if (markItem == null)
                {
                    return;
                }
                // The confirm-and-move step below matches panel_mark_type_selected; the only
                // difference is that the target type here is the first one whose ShortKeys
                // contains the pressed key.
                string messageStr = "是否将选中" + markPictures.Count + "个图像，移动到：" + markItem.Name + "中";
                Program.ShowMessage(messageStr, () =>
                {
                    foreach (var item in markPictures)
                    {
                        MarkRectDto dto = item.UserDataSource;
                        ProjectFileDto projectFile = new ProjectFileDto(dto.FilePath);
                        ProjectFileRectDto rect = projectFile.Rects[dto.RectIndex];
                        projectFile.Rects[dto.RectIndex].MarkId = markItem.Id;
                        projectFile.SaveRectsData();

                        //重新装配图像列表，去除刚刚选中的
                        List<MarkRectDto> markRectDtos = new List<MarkRectDto>();
                        foreach (var markRect in _markRectList)
                        {
                            if (markRect.FilePath == dto.FilePath &&
                                markRect.RectIndex == dto.RectIndex &&
                                markRect.MarkId != markItem.Id)
                            {
                                continue;
                            }
                            markRectDtos.Add(markRect);
                        }
                        //容器重排
                        _markRectList = markRectDtos;
                    }

                    RefreshPictureList();
                    return true;
                }, null);

            }
            catch (Exception exp)
            {
                LogHelper.WriteLine("PanelCheckMode.KeyDownHandler在图像上按下快捷键处理异常" + exp.Message);
            }
        }

        private void PageChange(int currentPage)
        {
            RefreshPictureList();
        }

        public ProjectDto UserDataSource
        {
            set
            {
                try
                {
                    // The field is stored before the docks are cleared. A null source therefore
                    // leaves both docks empty and the field null.
                    _userDataSource = value;
                    this.dock_mark_list.Controls.Clear();
                    this.dock_picture_list.Controls.Clear();

                    if (value == null)
                    {
                        return;
                    }

                    #region 装配标记选择类型
                    List<Control> buttons = new List<Control>();
                    if (value.MarkTypes != null && value.MarkTypes.Count > 0)
                    {
                        foreach (var item in value.MarkTypes)
                        {
                            string shortKeyStr = "";
                            if (item.ShortKeys != null && item.ShortKeys.Count > 0)
                            {
                                // Builds the button suffix from the key names. Example: ShortKeys
                                // [NumPad1, D1] gives "(NumPad1,D1)", which the Replace turns into
                                // "(1,D1)".
                                shortKeyStr = "(" + string.Join(",", item.ShortKeys) + ")";
                                shortKeyStr = shortKeyStr.Replace("NumPad", "");
                            }
                            PanelButton panelButton = new PanelButton();
                            panelButton.Width = 90;
                            panelButton.UserButtonText = item.Name + shortKeyStr;

                            panelButton.UserDataSource = item;
                            panelButton.UserClick += this.MarkTypeClick;
                            buttons.Add(panelButton);
                        }
                    }

                    // The back button is always added last, even when there are no mark types.
                    PanelButton backButton = new PanelButton();
                    backButton.UserButtonText = "返回";
                    backButton.UserClick += this.BackClick;
                    buttons.Add(backButton);
                    this.dock_mark_list.UserDataSource = buttons;

                    //当类型比较多的时候让这个floatDock增加行数
                    if (value.MarkTypes != null && value.MarkTypes.Count > 20)
                    {
                        this.dock_mark_list.Height += 60;
                        var locationTemp = this.dock_picture_list.Location;
                        this.dock_picture_list.Location = new Point(locationTemp.X, locationTemp.Y + 60);
                        this.dock_picture_list.Height -= 60;
                    }

                    // Triggers the first button so a list is shown without any user action. When
                    // the project has no mark types, the only button is the back button.
                    if (this.dock_mark_list.Controls != null && this.dock_mark_list.Controls.Count > 0)
                    {
                        var button = this.dock_mark_list.Controls[0] as PanelButton;
                        if (button != null)
                        {
                            button.UserTriggerClick();
                        }
                    }
                    #endregion
                }
                catch (Exception exp)
                {
                    LogHelper.WriteLine("检验模式绑定数据源异常" + exp.Message, value);
                }
            }
        }

        /// <summary>
        /// 返回到主界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private async Task BackClick(object sender, EventArgs e)
        {
            // The project is reloaded on a worker thread. The new PanelDrawMarks is built and
            // assigned to Program.Url through Invoke, because controls must be created on the UI
            // thread.
            await Task.Run(() =>
           {
               try
               {
                   ProjectDto projectInfo = new ProjectDto(_userDataSource.FileFoldPath);
                   this.Invoke(new Action(() =>
                   {
                       var panel = new PanelDrawMarks(projectInfo, false);
                       Program.Url = panel;
                   }));
               }
               catch (Exception exp)
               {
                   LogHelper.WriteLine("检验模式，返回异常" + exp.Message);
                   Program.ShowMessage("异常");
               }
           }
            );
        }

        /// <summary>
        /// 展示某标签下的所有标记
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private async Task MarkTypeClick(object sender, EventArgs e)
        {
            // All the work is marshalled back to the UI thread through Invoke, so the file loading
            // below runs on the UI thread. The awaited task ends only after that synchronous
            // Invoke returns.
            await Task.Run(() =>
            {
                try
                {
                    this.Invoke(new Action(() =>
                   {
                       ProjectDto projectDto = new ProjectDto(_userDataSource.FileFoldPath);
                       //加载所有文件
                       projectDto.FindAllFiles();

                       // The clicked button carries its mark type in UserDataSource, as set when
                       // the buttons were built.
                       PanelButton button = sender as PanelButton;
                       ProjectMarkItemDto markType = button.UserDataSource as ProjectMarkItemDto;

                       this.dock_picture_list.Controls.Clear();
                       // The pictures and the pager are reset before loading. An early return
                       // below therefore leaves an empty grid, a zero-count pager and an empty,
                       // non-null _markRectList.
                       this.panel_page.UserDataSource = new PageDto(0, Config.CheckModeConfig.Instance.PageSize); ;

                       _markRectList = new List<MarkRectDto>();
                       if (projectDto == null || projectDto.FileItems == null || projectDto.FileItems.Count == 0)
                       { return; }

                       for (int i = 0; i < projectDto.FileItems.Count; i++)
                       {
                           //读取每个文件
                           ProjectFileDto fileDto = projectDto.FileItems[i];
                           if (fileDto.Rects == null || fileDto.Rects.Count == 0)
                           {
                               continue;
                           }
                           for (int j = 0; j < fileDto.Rects.Count; j++)
                           {
                               ProjectFileRectDto rect = fileDto.Rects[j];
                               // Rectangles are matched by MarkId; all others in the file are
                               // skipped.
                               if (rect.MarkId != markType.Id)
                               {
                                   continue;
                               }
                               // The index j is the rectangle's position in fileDto.Rects. The
                               // move code later uses it as RectIndex to address the same
                               // rectangle after re-reading the file.
                               MarkRectDto rectDto = new MarkRectDto(fileDto.ImageFileFullPath, j, projectDto.MarkTypes, rect.MarkId);
                               _markRectList.Add(rectDto);
                           }
                       }

                       if (_markRectList == null || _markRectList.Count == 0)
                       {
                           return;
                       }

                       PageDto pageData = new PageDto(_markRectList.Count, Config.CheckModeConfig.Instance.PageSize);
                       this.panel_page.UserDataSource = pageData;
                       RefreshPictureList();
                   }));
                }
                catch (Exception exp)
                {
                    LogHelper.WriteLine("标签类型点击事件处理异常" + exp.Message);
                }
            }
            );

        }

        private void RefreshPictureList()
        {
            try
            {
                PageDto pageData = this.panel_page.UserDataSource;
                // Paging is recomputed from the current list count while the page size and current
                // page are kept, so the total page count follows moves that shrink the list.
                PageDto newPageData = new PageDto(_markRectList.Count, pageData.PageSize);
                newPageData.CurrentPage = pageData.CurrentPage;
                this.panel_page.UserDataSource = newPageData;

                var pageIndex = this.panel_page.UserDataSource.CurrentPage;
                // One-based page to offset. Example: page 3 with a page size of 20 gives skip = 40
                // and take = 20. The offset uses the configured page size, not pageData.PageSize.
                int skip = (pageIndex - 1) * Config.CheckModeConfig.Instance.PageSize;
                var markRects = _markRectList.Skip(skip).Take(Config.CheckModeConfig.Instance.PageSize).ToList();
                if (markRects == null || markRects.Count == 0)
                {
                    // When the current page holds nothing, for example past the end after
                    // rectangles were moved away, the picture dock is given null.
                    this.dock_picture_list.UserDataSource = null;
                    return;
                }

                //分页显示
                List<Control> pictures = new List<Control>();
                foreach (var rect in markRects)
                {
                    PanelMarkRectPicture picture = new PanelMarkRectPicture();
                    picture.UserDataSource = rect;
                    // When multiple selection is off, every picture gets PanelPictureClick as its
                    // click action, which keeps at most the clicked picture selected.
                    if (!this.EnbaleSelectMany)
                    {
                        picture.UserClickAction = PanelPictureClick;
                    }
                    pictures.Add(picture);
                }
                this.dock_picture_list.UserDataSource = pictures;
            }
            catch (Exception exp)
            {
                LogHelper.WriteLine("检验模式，刷新列表异常" + exp.Message);
                Program.ShowMessage("异常");
            }
        }

        /// <summary>
        /// 单个框框点击事件
        /// </summary>
        /// <param name="obj"></param>
        private void PanelPictureClick(MarkRectDto obj)
        {
            try
            {
                if (this.dock_picture_list.Controls == null && this.dock_picture_list.Controls.Count == 0)
                {
                    return;
                }

                for (int i = 0; i < this.dock_picture_list.Controls.Count; i++)
                {
                    PanelMarkRectPicture panelPicture = this.dock_picture_list.Controls[i] as PanelMarkRectPicture;
                    if (panelPicture == null)
                    {
                        continue;
                    }

                    MarkRectDto markRect = panelPicture.UserDataSource;
                    // Pictures are identified by file path and rectangle index. The clicked one is
                    // left as it is and every other picture is deselected.
                    if (markRect.FilePath == obj.FilePath && markRect.RectIndex == obj.RectIndex)
                    {
                        continue;
                    }
                    panelPicture.UserSelected = false;
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLine("PanelCheckMode.PanelPictureClick执行图像点击事件异常" + exp.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: the components container is released first, then the
            // base control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout at 1224x589. The mark-type dock fills the top 110 pixels, the picture
        /// dock fills the area from y=116 and is anchored on all sides, and the bottom row is
        /// anchored to the bottom edge.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_mark_title = new Label();
            this.panel_change_mark_type = new PanelCheckModelSelectMarkType();
            this.panel_tools = new PanelCheckModeTools();
            this.panel_page = new PanelPage();
            this.dock_picture_list = new PanelFloatDock();
            this.dock_mark_list = new PanelFloatDock();
            this.SuspendLayout();
            // 
            // label_mark_title
            // 
            this.label_mark_title.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.label_mark_title.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label_mark_title.ForeColor = Color.White;
            this.label_mark_title.Location = new Point(723, 542);
            this.label_mark_title.Name = "label_mark_title";
            this.label_mark_title.Size = new Size(44, 42);
            this.label_mark_title.TabIndex = 5;
            this.label_mark_title.Text = "更改标签";
            this.label_mark_title.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel_change_mark_type
            // 
            this.panel_change_mark_type.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.panel_change_mark_type.BackColor = Color.FromArgb(50, 54, 56);
            this.panel_change_mark_type.Location = new Point(761, 540);
            this.panel_change_mark_type.Name = "panel_change_mark_type";
            this.panel_change_mark_type.Size = new Size(260, 46);
            this.panel_change_mark_type.TabIndex = 4;
            this.panel_change_mark_type.UserActionKeysChange = null;
            this.panel_change_mark_type.UserActionSelectMarkTypeName = null;
            // 
            // panel_tools
            // 
            this.panel_tools.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.panel_tools.BackColor = Color.FromArgb(50, 54, 59);
            this.panel_tools.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.panel_tools.Location = new Point(0, 536);
            this.panel_tools.Margin = new Padding(4);
            this.panel_tools.Name = "panel_tools";
            this.panel_tools.Size = new Size(236, 52);
            this.panel_tools.TabIndex = 3;
            this.panel_tools.UserActionPageSizeChange = null;
            this.panel_tools.UserScaleBigClick = null;
            this.panel_tools.UserScaleSmallClick = null;
            this.panel_tools.UserSeeClick = null;
            this.panel_tools.UserSeeFileName = false;
            // 
            // panel_page
            // 
            this.panel_page.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.panel_page.BackColor = Color.FromArgb(80, 84, 86);
            this.panel_page.Location = new Point(404, 542);
            this.panel_page.Name = "panel_page";
            this.panel_page.Size = new Size(261, 42);
            this.panel_page.TabIndex = 2;
            this.panel_page.UserDataSource = null;
            // 
            // dock_picture_list
            // 
            this.dock_picture_list.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dock_picture_list.BackColor = Color.FromArgb(39, 43, 48);
            this.dock_picture_list.Location = new Point(0, 116);
            this.dock_picture_list.Name = "dock_picture_list";
            this.dock_picture_list.Size = new Size(1224, 420);
            this.dock_picture_list.TabIndex = 1;
            this.dock_picture_list.UserDataSource = null;
            this.dock_picture_list.UserMarginBottom = 4;
            this.dock_picture_list.UserMarginRight = 4;
            this.dock_picture_list.UserPadding = new Padding(12);
            // 
            // dock_mark_list
            // 
            this.dock_mark_list.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dock_mark_list.BackColor = Color.FromArgb(39, 43, 48);
            this.dock_mark_list.Location = new Point(0, 0);
            this.dock_mark_list.Name = "dock_mark_list";
            this.dock_mark_list.Size = new Size(1224, 110);
            this.dock_mark_list.TabIndex = 0;
            this.dock_mark_list.UserDataSource = null;
            this.dock_mark_list.UserMarginBottom = 4;
            this.dock_mark_list.UserMarginRight = 12;
            this.dock_mark_list.UserPadding = new Padding(12);
            // 
            // PanelCheckMode
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(50, 54, 59);
            this.Controls.Add(this.label_mark_title);
            this.Controls.Add(this.panel_change_mark_type);
            this.Controls.Add(this.panel_tools);
            this.Controls.Add(this.panel_page);
            this.Controls.Add(this.dock_picture_list);
            this.Controls.Add(this.dock_mark_list);
            this.Name = "PanelCheckMode";
            this.Size = new Size(1224, 589);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Shows a paged viewer of labeled image regions, with a mark-type list at the top, a tile panel in
 * the middle, and paging and relabel tools at the bottom. Choosing a mark type, paging, changing
 * page size and the see or zoom buttons all lead to excute_reload_mark_list_page. That method
 * rescans the project folder off the UI thread, keeps regions whose mark id matches, sorts and
 * pages them, and builds one tile per region. Relabeling works either by a name picked in the
 * bottom selector or by a shortcut key. It rewrites the MarkId of each selected tile's region in
 * its file and then reloads the current page. The project held in UserDataSource is shared by
 * every path, and its folder path and mark types are read on each reload.
 */
using FormHelper.Dto;
using FormHelper.Forms;
using FormHelper.Panels;
using NormalHelper;
using WelreTia.Config;
using WelreTia.Dto;
using WelreTia.UITemp.PanelUserCheckMode;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WelreTia.UITemp.PanelDFUserCheckModes
{
    /// <summary>
    /// 用户查看模式
    /// </summary>
    public class PanelDFUserCheckMode : UserControl
    {
        /// <summary>
        /// 数据源
        /// </summary>
        private ProjectDto _data_source;
        /// <summary>
        /// 底部工具
        /// </summary>
        private PanelUserCheckModeBottomTools panel_bottom_tool;
        /// <summary>
        /// 画则列表
        /// </summary>
        private PanelFloatDockChaos panel_picture_list;
        /// <summary>
        /// 面板标签列表
        /// </summary>
        private PanelUserCheckModeMarkList panel_mark_list;
        /// <summary>
        /// 同步锁
        /// </summary>
        private readonly object _add_lock = new object();
        /// <summary>
        /// 更改标签标题
        /// </summary>
        private System.Windows.Forms.Label label_mark_title;
        /// <summary>
        /// 显示标签选择
        /// </summary>
        private PanelCheckModelSelectMarkType panel_change_mark_type;
        /// <summary>
        /// 组件容器
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// 构造方法
        /// </summary>
        public PanelDFUserCheckMode()
        {
            //初始化组件
            InitializeComponent();
            //初始化事件
            this.panel_bottom_tool.UserActionPageIndexChange = new Action<int>(async(pageIndex) => 
            {
                // A new page index reloads that page for whichever mark is currently selected in
                // the top list.
                await this.panel_page_index_change(pageIndex);
            });
            //页大小改变
            this.panel_bottom_tool.UserActionPageSizeChange = new Action(async() =>
            {
                // A page size change does not keep the current page; it goes back to page 1
                // because the old index may no longer exist.
                await this.panel_page_size_change();
            });
            //用户查看
            this.panel_bottom_tool.UserSeeClick = new EventHandler(async (sender, e) => 
            {
                // The see, zoom-in and zoom-out buttons all just reload the current page for the
                // selected mark.
                await panel_refresh_picture_list();
            });
            //放大画面
            this.panel_bottom_tool.UserScaleBigClick = new EventHandler(async (sender, e) => 
            {
                await panel_refresh_picture_list();
            });
            //缩小画面
            this.panel_bottom_tool.UserScaleSmallClick = new EventHandler(async (sender,e) =>
            {
                await panel_refresh_picture_list();
            });
            //用户点击标签
            this.panel_mark_list.UserMarkTypeClick = new Action<ProjectMarkItemDto>(async (markObj) =>
            {
                // Clicking a mark type always starts its list at page 1.
                await mark_type_click(markObj);
            });
            //搜索快捷键的时候，将搜索到的结果显示在搜索框后面
            panel_change_mark_type.UserActionKeysChange=new Action<string>(panel_mark_type_key_change);
            //用户选择标签
            panel_change_mark_type.UserActionSelectMarkTypeName = new Action<string>(panel_mark_type_selected);
            //监听加载完毕后需要执行的操作
            this.Load += PanelDFUserCheckMode_Load;

        }
        /// <summary>
        /// 当用户选择了标签的时候需要执行的代码
        /// </summary>
        /// <param name="markTypeName"></param>
        private async void panel_mark_type_selected(string markTypeName)
        {
            try
            {
                try
                {
                    // Nothing happens unless the tile panel holds at least one control, the
                    // project has mark types and at least one tile is selected.
                    if (this.panel_picture_list.UserDataSource != null && this.panel_picture_list.UserDataSource.Count > 0)
                    {
                        //获取选中的项目
                        List<PanelUserCheckModePictureItem> selectedItems = new List<PanelUserCheckModePictureItem>();
                        var controls = this.panel_picture_list.UserDataSource;
                        for (int i = 0; i < controls.Count; i++)
                        {
                            // The panel stores plain Controls, so anything that is not a picture
                            // tile is skipped instead of cast.
                            if (!(controls[i] is PanelUserCheckModePictureItem item)) continue;
                            if (item.UserSelected)
                            {
                                selectedItems.Add(item);
                            }
                        }

                        if (selectedItems != null && selectedItems.Count > 0 && this.UserDataSource.MarkTypes != null && this.UserDataSource.MarkTypes.Count > 0)
                        {
                            // The first mark type whose Name equals the chosen name is used, so
                            // duplicate names resolve to the earliest entry.
                            ProjectMarkItemDto markItem = this.UserDataSource.MarkTypes.Where(u => u.Name == markTypeName).FirstOrDefault();

                            if (markItem != null)
                            {
                                bool dia_res_confirm = false;
                                var panel_msg = new PanelUserCheckModeMsg();
                                panel_msg.UserCount = selectedItems.Count;
                                panel_msg.UserMark = markItem.Name;
                                // The flag is read as soon as ShowMessage returns, so relabeling
                                // runs only if the confirm callback was invoked before that
                                // return.
                                Program.ShowMessage(panel_msg, () =>
                                {
                                    dia_res_confirm = true;
                                    return true;
                                });

                                if (dia_res_confirm)
                                {
                                    // Each selected region reloads its own file by path, changes
                                    // only the rect at its RectIndex, and saves the file's rect
                                    // data back.
                                    foreach (var obj in selectedItems)
                                    {
                                        MarkRectDto data = obj.UserDataSource;
                                        ProjectFileDto fileObj = new ProjectFileDto(data.FilePath);
                                        ProjectFileRectDto rectObj = fileObj.Rects[data.RectIndex];
                                        fileObj.Rects[data.RectIndex].MarkId = markItem.Id;
                                        fileObj.SaveRectsData();
                                    }
                                    //重新刷新数据源
                                    await this.panel_refresh_picture_list();
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLine("PanelCheckMode.KeyDownHandler在图像上按下快捷键处理异常" + ex.Message);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelCheckMode.panel_mark_type_selected执行异常" + ex.Message);
            }
        }

        #region 搜索框中正在输入标签文字时底部面板显示搜索结果项目
        /// <summary>
        /// 快捷键后面元素发生改变的时候将需要隔高亮显示的标签名称返回到界面
        /// </summary>
        /// <param name="keyStr"></param>
        private void panel_mark_type_key_change(string keyStr)
        {
            try
            {
                // A fresh ProjectDto is built from the folder path so the shortcut-key table is
                // read as currently stored, not from the cached project.
                ProjectDto dto = new ProjectDto(this.UserDataSource.FileFoldPath);
                Dictionary<string, string> keysValues = dto.MarkTypeKeysDic;
                List<string> selectKeys = new List<string>();
                if (keysValues != null && keysValues.Count > 0)
                {
                    // Matching is a case-insensitive prefix test on the dictionary values, and the
                    // matching keys are collected. For example, typing "CR" matches values "Crack"
                    // and "cr2". A null keyStr throws here and ends in the catch log.
                    keyStr = keyStr.ToLower();
                    foreach (var keyVal in keysValues)
                    {
                        if (string.IsNullOrEmpty(keyVal.Value)) continue;
                        // An empty search string matches nothing, so an empty list is passed on.
                        if (string.IsNullOrEmpty(keyStr)) continue;
                        string tempLower = keyVal.Value.ToLower(); 
                        if (tempLower.StartsWith(keyStr))
                        {
                            selectKeys.Add(keyVal.Key);
                        }
                    }
                }
                //搜索出来后要将搜索到的标签高亮显示
                //1.将当前已选择的标签恢复为普通
                //2.将搜索后的标签∂高亮
                this.panel_change_mark_type.ExcuteShowLines(selectKeys);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelCheckMode.panel_mark_type_key_change执行异常" + ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// 给画面设置快捷键 
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        private async Task KeyDownHandler(Keys keys)
        {
            // Same selection and confirm flow as panel_mark_type_selected, but the mark type is
            // found from a key press instead of a name.
            try
            {
                if (this.panel_picture_list.UserDataSource != null && this.panel_picture_list.UserDataSource.Count > 0)
                {
                    //获取选中的项目
                    List<PanelUserCheckModePictureItem> selectedItems = new List<PanelUserCheckModePictureItem>();
                    var controls = this.panel_picture_list.UserDataSource;
                    for (int i = 0; i < controls.Count; i++)
                    {
                        if (!(controls[i] is PanelUserCheckModePictureItem item)) continue;
                        if (item.UserSelected)
                        {
                            selectedItems.Add(item);
                        }
                    }

                    if (selectedItems != null && selectedItems.Count > 0 && this.UserDataSource.MarkTypes != null && this.UserDataSource.MarkTypes.Count > 0)
                    {
                        // Wrapping the key in KeyEventArgs gives KeyCode, which is the key with
                        // modifier flags such as Shift or Ctrl removed. The first mark type whose
                        // ShortKeys holds that code wins.
                        KeyEventArgs e = new KeyEventArgs(keys);
                        var markItem = this.UserDataSource.MarkTypes.Where(u => u.ShortKeys.Contains(e.KeyCode)).FirstOrDefault();
                        if (markItem != null)
                        {
                            string msg = "是否将选中" + selectedItems.Count + "个图像，移动到：" + markItem.Name + "中";
                            bool dia_res_confirm = false;
                            Program.ShowMessage(msg, () =>
                            {
                                dia_res_confirm = true;
                                return true;
                            });

                            if (dia_res_confirm)
                            {
                                foreach (var obj in selectedItems)
                                {
                                    MarkRectDto data = obj.UserDataSource;
                                    ProjectFileDto fileObj = new ProjectFileDto(data.FilePath);
                                    ProjectFileRectDto rectObj = fileObj.Rects[data.RectIndex];
                                    fileObj.Rects[data.RectIndex].MarkId = markItem.Id;
                                    fileObj.SaveRectsData();
                                }
                                //重新刷新数据源
                                await panel_refresh_picture_list();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelCheckMode.KeyDownHandler在图像上按下快捷键处理异常" + ex.Message);
            }
        }
        /// <summary>
        /// 刷新界面上面的图像列表
        /// </summary>
        private async Task panel_refresh_picture_list()
        {
            try
            {
                // The page index and mark id are read from the bottom tool and the mark list at
                // call time, so the reload shows whatever the user currently has selected.
                int pageIndex = this.panel_bottom_tool.UserPage.CurrentPage;
                int markId = this.panel_mark_list.UserSelectedObj.Id;
                await this.excute_reload_mark_list_page(pageIndex, markId);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelUserCheckMode.panel_refresh_picture_list" + ex.Message);
            }
        }

        /// <summary>
        /// 当界面加载完毕后重新刷新数据源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PanelDFUserCheckMode_Load(object sender, EventArgs e)
        {
            try
            {
                // The data source stored by the setter before the handle existed is applied here.
                this.excute_reload_data_source(_data_source);
                //重新选择第一个类型
                this.panel_mark_list.UserTriggerClick(0);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelUserCheckMode.Load"+ex.Message);
            }
        }

        /// <summary>
        /// 用户数据源
        /// </summary>
        public ProjectDto UserDataSource
        {
            get { return _data_source; }
            set
            {
                _data_source = value;
                // Before the handle is created, the value is only stored; PanelDFUserCheckMode_Load
                // applies it later.
                if (!IsHandleCreated) return;
                // Once the control is live, assigning a project reloads the paging and the mark
                // list at once.
                this.excute_reload_data_source(value);
            }
        }

        /// <summary>
        /// 重新加载数据源
        /// </summary>
        /// <param name="value"></param>
        private void excute_reload_data_source(ProjectDto value)
        {
            try
            {
                //刷新配置数据
                CheckModeConfig.Instance.ReadConfig();
                //设置显示项目
                this.panel_bottom_tool.UserPage = new PageDto(0, CheckModeConfig.Instance.PageSize);
                //设置显示的项目
                this.panel_mark_list.UserDataSource = value;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelUserCheckMode.excute_reload_data_source" + ex.Message);
            }
        }

        /// <summary>
        /// 页大小改变
        /// </summary>
        private async Task panel_page_size_change()
        {
            try
            {
                // If no mark is selected, reading Id throws and the catch below logs it.
                ProjectMarkItemDto selectedMark = this.panel_mark_list.UserSelectedObj;
                //重新刷新数据
                await excute_reload_mark_list_page(1, selectedMark.Id);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelUserCheckMode.page_page_size_change" + ex.Message);
            }
        }

        /// <summary>
        /// 页索引改变
        /// </summary>
        /// <param name="pageIndex"></param>
        private async Task panel_page_index_change(int pageIndex)
        {
            try
            {
                ProjectMarkItemDto selectedMark = this.panel_mark_list.UserSelectedObj;
                //重新刷新数据
                await excute_reload_mark_list_page(pageIndex, selectedMark.Id);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelUserCheckMode.panel_page_index_change" + ex.Message);
            }
        }

        /// <summary>
        /// 重新加载标签列表中第pageIndex页
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="markId"></param>
        private async Task excute_reload_mark_list_page(int pageIndex, int markId)
        {
            // All work runs inside UserLoadExcute, which closes and disposes the dialog itself at
            // the end, on success or failure. ShowDialog returns after that Close.
            FormLoading dialog = new FormLoading();
            dialog.UserLoadExcute = async () =>
            {
                try
                {
                    //获取配置文件
                    CheckModeConfig.Instance.ReadConfig();
                    // PageSize is re-read from the config on each reload rather than cached.
                    var pageSize = CheckModeConfig.Instance.PageSize;
                    int total = 0;
                    //设置显示项目
                    this.panel_bottom_tool.UserPage = new PageDto(0, pageSize);
                    List<MarkRectDto> items = new List<MarkRectDto>();
                    // The folder scan runs on a worker thread. The result and total come back
                    // through the captured items list and the local total.
                    await Task.Run(() =>
                    {
                        items = excute_query_mark_list(this.UserDataSource.FileFoldPath, markId, pageIndex, pageSize, out total);
                    });
                    //将总数量设置到底部面板
                    PageDto page = new PageDto(total, pageSize);
                    //设置显示项目
                    page.CurrentPage = pageIndex;
                    //重新绑定搜索框下方的项目
                    this.panel_bottom_tool.UserPage = page;
                    //绑定列表数据源
                    await Task.Run(() =>
                    {
                        //转换集合
                        var controls = new List<PanelUserCheckModePictureItem>();
                        //标签列表
                        if (items != null && items.Count > 0)
                        {
                            // One task is started per region to build its tile, and Task.WaitAll
                            // blocks this worker thread until every tile exists.
                            List<Task> tasks = new List<Task>();
                            foreach (var item in items)
                            {
                                Task task = Task.Run(() =>
                                {
                                    PanelUserCheckModePictureItem pic_obj = new PanelUserCheckModePictureItem();
                                    pic_obj.UserDataSource = item;
                                    // When a tile reports a data change, this file routes global
                                    // key presses to KeyDownHandler and reloads the current page
                                    // for the selected mark.
                                    pic_obj.UserDataChange = new Action(async () =>
                                    {
                                        //快捷键委托处理
                                        Program.KeyDownEvent = new Action<Keys>(async (keys) =>
                                        {
                                            await this.KeyDownHandler(keys);
                                        });
                                        //重新刷新当前页
                                        int currentPage = this.panel_bottom_tool.UserPage.CurrentPage;
                                        int selectedMarkId = this.panel_mark_list.UserSelectedObj.Id;
                                        await this.excute_reload_mark_list_page(currentPage, selectedMarkId);
                                    });
                                    //添加所有列表项到controls集合中
                                    lock (this._add_lock)
                                    {
                                        controls.Add(pic_obj);
                                    }

                                });
                                tasks.Add(task);
                            }
                            Task.WaitAll(tasks.ToArray());
                        }
                        //为列表排序, 重新编写序号
                        var sortedTiles = controls.OrderBy(u => u.UserDataSource.TempNum).Select(u => u as Control).ToList();
                        // The panel is a UI control, so its data source is assigned through Invoke
                        // on the UI thread.
                        this.panel_picture_list.Invoke(new Action(() =>
                        {
                            this.panel_picture_list.UserDataSource = sortedTiles;
                        }));
                    });
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLine("PanelUserCheckMode.excute_reload_mark_list_page" + ex.Message);
                }
                dialog.Close();
                dialog.Dispose();
            };
            dialog.ShowDialog();
            // The work is already finished when ShowDialog returns, so this await completes at
            // once.
            await Task.CompletedTask;
        }

        /// <summary>
        /// Returns one page of regions with the given mark id, and puts the count of all matching
        /// regions, across every page, in total. Page indexes are 1-based.
        /// </summary>
        private List<MarkRectDto> excute_query_mark_list(string projectFoldPath, int markId, int pageIndex, int pageSize, out int total)
        {
            try
            {
                total = 0;
                //获取项目中所有样本
                ProjectDto dto = new ProjectDto(projectFoldPath);
                // The folder is rescanned on every call, so rect labels saved by a relabel are
                // picked up.
                dto.FindAllFiles();
                if (dto == null || dto.FileItems == null || dto.FileItems.Count == 0) return null;
                // Files are ordered by image file name, descending. The later sort is stable, so
                // this order breaks ties between regions of equal height.
                dto.FileItems = dto.FileItems.OrderByDescending(u => u.ImageFileName).ToList();
                var items = new List<MarkRectDto>();
                //遍历每张图像
                for (int i = 0; i < dto.FileItems.Count; i++)
                {
                    ProjectFileDto _file = dto.FileItems[i];
                    if (_file.Rects == null || _file.Rects.Count == 0) continue;
                    for (int j = 0; j < _file.Rects.Count; j++)
                    {
                        ProjectFileRectDto _rect = _file.Rects[j];
                        // Regions of other mark types are skipped. j is kept as the RectIndex that
                        // relabeling uses to find the rect again.
                        if (_rect.MarkId != markId) continue;
                        //添加到集合中
                        var markObj=new FormHelper.Dto.MarkRectDto(_file.ImageFileFullPath, j, dto.MarkTypes, _rect.MarkId);

                        //转换为合适的尺寸
                        var rect = _rect.ConvertToRect(DefaultConfig.ImageWidth, DefaultConfig.ImageHeight);
                        markObj.TempRect = rect;
                        // A region counts as vertical when width is not greater than height, so
                        // squares go in the vertical group.
                        markObj.TempIsVertical = rect.Width > rect.Height ? false : true;
                        markObj.TempWidth = rect.Width;
                        markObj.TempHeight = rect.Height;
                        markObj.TempMaxLen = rect.Width > rect.Height ? rect.Width : rect.Height;
                        items.Add(markObj);
                    }
                }
                // When no region matches, null is returned and total stays 0.
                if (items == null || items.Count == 0) return null;
                // Sorting is done on all matches before paging, so each page is a slice of one
                // global order.
                items = excute_order_mark_rect(items);
                total = items.Count;
                //分页处理
                List<MarkRectDto> list = items.Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
                //设置序号
                if (list != null && list.Count > 0)
                {
                    // TempNum is the 1-based position in the overall sorted list, so the tiles on
                    // page 3 of 20 are numbered 41 to 60.
                    int start = (pageIndex - 1) * pageSize;
                    for (int i = 0; i < list.Count; i++)
                    {
                        MarkRectDto item = list[i];
                        item.TempNum = start + i + 1;
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelUserCheckMode.excute_reset_mark_rects" + ex.Message);
                // An out parameter must be assigned on every path, including after an exception.
                total = 0;
                return null;
            }
        }

        /// <summary>
        /// 对查找出来的标签集合进行排序，按横放竖放分离，并且按照图片的高度进行降序排列
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        private List<MarkRectDto> excute_order_mark_rect(List<MarkRectDto> items)
        {
            try
            {
                if (items == null || items.Count == 0) return null;
                List<MarkRectDto> horizList = new List<MarkRectDto>();
                List<MarkRectDto> orderedItems = new List<MarkRectDto>();
                // Regions are grouped by orientation and each group is sorted by TempHeight,
                // descending. For example, 40x80, 60x60 and 100x50 come out as 40x80, 60x60, then
                // 100x50.
                var groups = items.GroupBy(u => u.TempIsVertical).ToDictionary(u => u.Key, u => u.OrderByDescending(t => t.TempHeight));
                // Vertical regions are added before horizontal ones. A missing group is skipped,
                // so a list of one orientation still works.
                if (groups.ContainsKey(true))
                {
                    orderedItems.AddRange(groups[true].ToList());
                }
                if (groups.ContainsKey(false))
                {
                    orderedItems.AddRange(groups[false].ToList());
                }
                return orderedItems;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelUserCheckMode.excute_order_mark_rect" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 当标签类型点击的时候重新编写列表
        /// </summary>
        /// <param name="selectedMarkObj"></param>
        private async Task mark_type_click(ProjectMarkItemDto selectedMarkObj)
        {
            try
            {
                // A newly chosen mark type always starts at page 1.
                await excute_reload_mark_list_page(1, selectedMarkObj.Id);

            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelUserCheckMode.mark_type_click" + ex.Message);
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true; the base class then
            // disposes the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_bottom_tool = new PanelUserCheckModeBottomTools();
            this.panel_picture_list = new PanelFloatDockChaos();
            this.panel_mark_list = new PanelUserCheckModeMarkList();
            this.label_mark_title = new System.Windows.Forms.Label();
            this.panel_change_mark_type = new PanelCheckModelSelectMarkType();
            this.SuspendLayout();
            // 
            // panel_bottom_tool
            // 
            this.panel_bottom_tool.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel_bottom_tool.BackColor = Color.FromArgb(50, 54, 59);
            this.panel_bottom_tool.Location = new Point(0, 537);
            this.panel_bottom_tool.Name = "panel_bottom_tool";
            this.panel_bottom_tool.Size = new Size(1224, 52);
            this.panel_bottom_tool.TabIndex = 5;
            this.panel_bottom_tool.UserActionPageIndexChange = null;
            this.panel_bottom_tool.UserActionPageSizeChange = null;
            this.panel_bottom_tool.UserPage = null;
            this.panel_bottom_tool.UserScaleBigClick = null;
            this.panel_bottom_tool.UserScaleSmallClick = null;
            this.panel_bottom_tool.UserSeeClick = null;
            this.panel_bottom_tool.UserSeeFileName = false;
            // 
            // panel_picture_list
            // 
            this.panel_picture_list.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel_picture_list.BackColor = Color.FromArgb(39, 43, 48);
            this.panel_picture_list.Location = new Point(0, 125);
            this.panel_picture_list.Name = "panel_picture_list";
            this.panel_picture_list.Size = new Size(1224, 408);
            this.panel_picture_list.TabIndex = 4;
            this.panel_picture_list.UserDataSource = null;
            this.panel_picture_list.UserMarginBottom = 12;
            this.panel_picture_list.UserMarginRight = 12;
            this.panel_picture_list.UserPadding = new Padding(12, 12, 0, 0);
            // 
            // panel_mark_list
            // 
            this.panel_mark_list.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel_mark_list.BackColor = Color.FromArgb(39, 43, 48);
            this.panel_mark_list.Location = new Point(0, 1);
            this.panel_mark_list.Name = "panel_mark_list";
            this.panel_mark_list.Size = new Size(1224, 120);
            this.panel_mark_list.TabIndex = 3;
            this.panel_mark_list.UserMarkTypeClick = null;
            // 
            // label_mark_title
            // 
            this.label_mark_title.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.label_mark_title.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label_mark_title.ForeColor = Color.White;
            this.label_mark_title.Location = new Point(791, 544);
            this.label_mark_title.Name = "label_mark_title";
            this.label_mark_title.Size = new Size(44, 42);
            this.label_mark_title.TabIndex = 7;
            this.label_mark_title.Text = "更改标签";
            this.label_mark_title.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel_change_mark_type
            // 
            this.panel_change_mark_type.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.panel_change_mark_type.BackColor = Color.FromArgb(50, 54, 56);
            this.panel_change_mark_type.Location = new Point(829, 542);
            this.panel_change_mark_type.Name = "panel_change_mark_type";
            this.panel_change_mark_type.Size = new Size(260, 46);
            this.panel_change_mark_type.TabIndex = 6;
            this.panel_change_mark_type.UserActionKeysChange = null;
            this.panel_change_mark_type.UserActionSelectMarkTypeName = null;
            // 
            // PanelDFUserCheckMode
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(50, 54, 59);
            this.Controls.Add(this.label_mark_title);
            this.Controls.Add(this.panel_change_mark_type);
            this.Controls.Add(this.panel_bottom_tool);
            this.Controls.Add(this.panel_picture_list);
            this.Controls.Add(this.panel_mark_list);
            this.Name = "PanelDFUserCheckMode";
            this.Size = new Size(1224, 590);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Shows a project's labelled regions one label at a time, as a paged grid of picture tiles that
 * the user can select and then delete or relabel from the keyboard. The mark list, the bottom
 * toolbar, the key hook and each tile all lead into excute_reload_mark_list_page. Behind a loading
 * dialog, that method rescans the project folder through excute_query_mark_list, which filters,
 * orders and pages the regions, then builds one tile per region and hands the sorted tiles to the
 * picture panel. The toolbar's current page and the mark list's selected entry are the shared
 * state that every refresh reads back.
 */
using FormHelper;
using FormHelper.Dto;
using FormHelper.Forms;
using NormalHelper;
using WelreTia.Config;
using WelreTia.Dto;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using FormHelper.Panels;

namespace WelreTia.UITemp.PanelUserCheckMode
{
    public partial class PanelUserCheckMode : UserControl
    {
        /// <summary>
        /// Project shown by this control; the setter stores it, and Load applies it if the handle
        /// did not exist yet.
        /// </summary>
        private ProjectDto _data_source;
        /// <summary>
        /// One flag for the whole grid: each click flips it and copies it onto every tile, so
        /// individual selections are overwritten.
        /// </summary>
        private bool _selected_all = false;

        public PanelUserCheckMode()
        {
            InitializeComponent();

            // Paging changes, the see button and both scale buttons all reload through the same
            // path, reusing the selected mark.
            panel_bottom_tool.UserActionPageIndexChange = async (pageIndex) =>
            {
                await panel_page_index_change(pageIndex);
            };
            panel_bottom_tool.UserActionPageSizeChange = async () =>
            {
                await panel_page_size_change();
            };
            panel_bottom_tool.UserSeeClick = async (sender, e) =>
            {
                await panel_refresh_picture_list();
            };
            panel_bottom_tool.UserScaleBigClick = async (sender, e) =>
            {
                await panel_refresh_picture_list();
            };
            panel_bottom_tool.UserScaleSmallClick = async (sender, e) =>
            {
                await panel_refresh_picture_list();
            };
            panel_mark_list.UserMarkTypeClick = async (markObj) =>
            {
                await mark_type_click(markObj);
            };
            // Assignment replaces whatever handler Program.KeyDownEvent held before, so this
            // control receives key presses until something else reassigns it.
            Program.KeyDownEvent = async (keys) =>
            {
                await KeyDownHandler(keys);
            };
            btn_selecte_all.UserClick = btn_selected_all_click;
            this.Load += PanelUserCheckMode_Load;
        }

        /// <summary>
        /// Example: with two of five tiles already selected, the first click selects all five and a
        /// second click clears all five.
        /// </summary>
        private async Task btn_selected_all_click(object arg1, EventArgs args)
        {
            try
            {
                _selected_all = !_selected_all;
                var controls = panel_picture_list.UserDataSource;
                for (int i = 0; i < controls.Count; i++)
                {
                    var item = controls[i] as PanelUserCheckModePictureItem;
                    if (item == null)
                        continue;
                    item.UserSelected = _selected_all;
                }
                await Task.CompletedTask;
            }
            catch(Exception ex)
            {
                LogHelper.WriteLine("全选" + ex.Message);
            }
        }

        /// <summary>
        /// Acts only when at least one tile is selected and the project has mark types; otherwise
        /// the key is ignored, including Delete.
        /// </summary>
        private async Task KeyDownHandler(Keys keys)
        {
            try
            {
                if (panel_picture_list.UserDataSource == null || panel_picture_list.UserDataSource.Count == 0)
                    return;
                var selected_items = new List<PanelUserCheckModePictureItem>();
                var controls = panel_picture_list.UserDataSource;
                for (int i = 0; i < controls.Count; i++)
                {
                    var item = controls[i] as PanelUserCheckModePictureItem;
                    if (item == null)
                        continue;
                    if (item.UserSelected)
                    {
                        selected_items.Add(item);
                    }
                }
                if (selected_items == null || selected_items.Count == 0)
                    return;
                if (UserDataSource.MarkTypes == null || UserDataSource.MarkTypes.Count == 0)
                    return;
                // KeyEventArgs.KeyCode strips modifier bits, so Ctrl+Delete counts as Delete and
                // Shift plus a shortcut key matches the same mark.
                var keyEvent = new KeyEventArgs(keys);
                if (keyEvent.KeyCode == Keys.Delete)
                {
                    var message = "是否将选中" + selected_items.Count + "个图像删除";
                    bool deleteConfirmed = false;
                    // deleteConfirmed is read right after this call. This relies on ShowMessage
                    // returning only after the user has answered, with the callback running only
                    // on confirmation.
                    Program.ShowMessage(message, () =>
                    {
                        deleteConfirmed = true;
                        return true;
                    }, null);
                    if (!deleteConfirmed)
                        return;
                    // Each deletion has its own try, so one failing file is logged and the rest
                    // are still deleted before the refresh.
                    foreach (var item in selected_items)
                    {
                        try
                        {
                            var data = item.UserDataSource;
                            var fileObj = new ProjectFileDto(data.FilePath);
                            _data_source.DeletePicture(fileObj);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLine("PanelUserCheckMode.KeyDownHandler执行删除源文件异常"+ex.Message);
                        }
                    }
                    await panel_refresh_picture_list();
                    return;
                }
                var e = new KeyEventArgs(keys);
                // The first mark type whose ShortKeys contain the key wins; a key with no mark
                // type does nothing.
                var markItem = UserDataSource.MarkTypes
                    .Where(u => u.ShortKeys.Contains(e.KeyCode)).FirstOrDefault();
                if (markItem == null)
                    return;
                bool moveConfirmed = false;
                var panel_msg = new PanelUserCheckModeMsg();
                panel_msg.UserCount = selected_items.Count;
                panel_msg.UserMark = markItem.Name;
                Program.ShowMessage(panel_msg, () =>
                {
                    moveConfirmed = true;
                    return true;
                }, null);
                if (moveConfirmed)
                {
                    // These items have no per-item try: an exception on one file skips the
                    // remaining files and the refresh, and the outer catch logs it.
                    foreach (var item in selected_items)
                    {
                        var data = item.UserDataSource;
                        // Each region's label is changed by reloading its file data from the path,
                        // setting MarkId on the region at RectIndex and saving the file's rect
                        // data.
                        var fileObj = new ProjectFileDto(data.FilePath);
                        var rectObj = fileObj.Rects[data.RectIndex];
                        fileObj.Rects[data.RectIndex].MarkId = markItem.Id;
                        fileObj.SaveRectsData();
                    }
                    await panel_refresh_picture_list();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelCheckMode.KeyDownHandler在图像上按下快捷键处理异常"+ex.Message);
            }
        }

        /// <summary>
        /// Reloads the page and mark that are currently shown; if no mark is selected or there is
        /// no page yet, the resulting exception is logged.
        /// </summary>
        private async Task panel_refresh_picture_list()
        {
            try
            {
                var pageIndex = panel_bottom_tool.UserPage.CurrentPage;
                var markId = panel_mark_list.UserSelectedObj.Id;
                await excute_reload_mark_list_page(pageIndex, markId);
            }
            catch(Exception ex)
            {
                LogHelper.WriteLine("PanelUserCheckMode.panel_refresh_picture_list"+ex.Message);
            }
        }

        private void PanelUserCheckMode_Load(object sender, EventArgs e)
        {
            try
            {
                excute_reload_data_source(_data_source);
                // Runs after the mark list has been given the project, so that UserTriggerClick(0)
                // acts on the loaded entries.
                panel_mark_list.UserTriggerClick(0);
            }
            catch(Exception ex)
            {
                LogHelper.WriteLine("PanelUserCheckMode.Load" + ex.Message);
            }
        }

        public ProjectDto UserDataSource
        {
            get => _data_source;
            set
            {
                _data_source = value;
                // Before the handle exists only the field is updated; PanelUserCheckMode_Load
                // applies it later.
                if (!IsHandleCreated)
                    return;
                excute_reload_data_source(value);
            }
        }

        /// <summary>
        /// Re-reads CheckModeConfig so the toolbar gets the current page size, with a total of zero
        /// until a query fills it in.
        /// </summary>
        private void excute_reload_data_source(ProjectDto value)
        {
            try
            {
                CheckModeConfig.Instance.ReadConfig();
                panel_bottom_tool.UserPage = new PageDto(0, CheckModeConfig.Instance.PageSize);
                panel_mark_list.UserDataSource = value;
            }
            catch(Exception ex)
            {
                LogHelper.WriteLine("PanelUserCheckMode.excute_reload_data_source"+ex.Message);
            }
        }

        /// <summary>
        /// Starts again at page 1, because the old page number can point past the end once the page
        /// size changes.
        /// </summary>
        private async Task panel_page_size_change()
        {
            try
            {
                var selectedMark = panel_mark_list.UserSelectedObj;
                await excute_reload_mark_list_page(1, selectedMark.Id);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelUserCheckMode.page_page_size_change"+ex.Message);
            }
        }

        private async Task panel_page_index_change(int pageIndex)
        {
            try
            {
                var selectedMark = panel_mark_list.UserSelectedObj;
                await excute_reload_mark_list_page(pageIndex, selectedMark.Id);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelUserCheckMode.panel_page_index_change"+ex.Message);
            }
        }

        /// <summary>
        /// The loading dialog runs the work and closes and disposes itself when it finishes;
        /// ShowDialog blocks until that close, so callers resume only after the grid is rebuilt.
        /// </summary>
        private async Task excute_reload_mark_list_page(int pageIndex, int markId)
        {
            var dialog = new FormLoading();
            dialog.UserLoadExcute =async  () =>
            {
                try
                {
                    CheckModeConfig.Instance.ReadConfig();
                    var pageSize = CheckModeConfig.Instance.PageSize;
                    var total = 0;
                    // The toolbar is set to an empty page while the query runs and is replaced
                    // below once the total is known.
                    panel_bottom_tool.UserPage = new PageDto(0, pageSize);
                    List<MarkRectDto> items = new List<MarkRectDto>();
                    // The folder scan runs off the UI thread; total is carried out of the lambda
                    // through the captured local.
                    await Task.Run(() =>
                    {
                        items = excute_query_mark_list(UserDataSource.FileFoldPath, markId, pageIndex, pageSize, out total);
                    });
                    //重置page哦按段
                    var page = new PageDto(total, pageSize);
                    // Example: 45 matches with page size 20 give a PageDto(45, 20), with
                    // CurrentPage set to the requested index.
                    page.CurrentPage = pageIndex;
                    panel_bottom_tool.UserPage = page;
                    await Task.Run(() =>
                    {
                        var controls = new List<PanelUserCheckModePictureItem>();
                        if(items != null && items.Count > 0)
                        {
                            // Tiles are built in parallel, so they are added to controls in any
                            // order; the lock is there because List<T> is not thread-safe.
                            var tasks = new List<Task>();
                            foreach(var item in items)
                            {
                                var task = Task.Run(() =>
                                {
                                    var obj = new PanelUserCheckModePictureItem();
                                    obj.UserDataSource = item;
                                    // When a tile reports a change, this control takes back
                                    // Program.KeyDownEvent and reloads the page and mark shown at
                                    // that moment, not the ones captured when the tile was built.
                                    obj.UserDataChange = async () =>
                                    {
                                        Program.KeyDownEvent = async (keys) =>
                                        {
                                            await KeyDownHandler(keys);
                                        };
                                        var current_page_index = panel_bottom_tool.UserPage.CurrentPage;
                                        var current_mark_id = panel_mark_list.UserSelectedObj.Id;
                                        await excute_reload_mark_list_page(current_page_index, current_mark_id);
                                    };
                                    lock(_add_lock)
                                    controls.Add(obj);
                                });
                                tasks.Add(task);
                            }
                            // Blocks this worker thread until every tile exists, so the sort below
                            // sees the complete list.
                            Task.WaitAll(tasks.ToArray());
                        }
                        // TempNum restores the query order that the parallel build lost.
                        var sortedTiles = controls.OrderBy(u => u.UserDataSource.TempNum).Select(u => (Control)u).ToList();
                        // The tile list is assigned on the picture panel's UI thread through
                        // Invoke.
                        panel_picture_list.Invoke(new Action(() =>
                        {
                            panel_picture_list.UserDataSource = sortedTiles;
                        }));
                    });
                }
                catch(Exception ex)
                {
                    LogHelper.WriteLine("PanelUserCheckMode.excute_reload_mark_list_page"+ex.Message);
                }
                // Runs after success or a logged failure alike, so the dialog is always closed and
                // ShowDialog returns.
                dialog.Close();
                dialog.Dispose();
            };
            dialog.ShowDialog();
            await Task.CompletedTask;
        }

        /// <summary>
        /// Returns one page of matching regions and their full count in total; it returns null with
        /// total 0 when the folder has no files or when any step throws.
        /// </summary>
        private List<MarkRectDto> excute_query_mark_list(string projectFoldPath, int markId, int pageIndex, int pageSize,out int total)
        {
            try
            {
                total = 0;
                // Works from a fresh ProjectDto built from the folder path rather than the
                // in-memory UserDataSource, so labels just saved and pictures just deleted are
                // read from the project again.
                var projectObj = new ProjectDto(projectFoldPath);
                projectObj.FindAllFiles();
                if(projectObj == null || projectObj.FileItems == null || projectObj.FileItems.Count == 0)
                    return null;
                // Files are taken in descending file-name order; since LINQ's ordering is stable,
                // this order survives the later sort as a tie-breaker between regions of equal
                // height.
                projectObj.FileItems = projectObj.FileItems.OrderByDescending(u=>u.ImageFileName).ToList();
                var results = new List<MarkRectDto>();
                //analize
                for (int i = 0; i < projectObj.FileItems.Count; i++)
                {
                    var item = projectObj.FileItems[i];
                    if(item.Rects == null || item.Rects.Count == 0)
                        continue;
                    for (int j = 0; j < item.Rects.Count; j++)
                    {
                        var itemRect = item.Rects[j];
                        if (itemRect.MarkId != markId)
                            continue;
                        var markObj = new MarkRectDto(item.ImageFileFullPath, j, projectObj.MarkTypes,itemRect.MarkId);
                        // Region coordinates are converted using the configured image width and
                        // height.
                        var rect = itemRect.ConvertToRect(DefaultConfig.ImageWidth, DefaultConfig.ImageHeight);
                        markObj.TempRect = rect;
                        // A region counts as vertical unless it is strictly wider than tall, so
                        // squares are vertical; TempMaxLen is the longer side, e.g. 80 for an
                        // 80x20 region.
                        markObj.TempIsVertical = rect.Width > rect.Height ? false : true;
                        markObj.TempWidth = rect.Width;
                        markObj.TempHeight = rect.Height;
                        markObj.TempMaxLen = rect.Width > rect.Height ? rect.Width : rect.Height;
                        // Only regions whose label matches markId reach the page. The dialog
                        // closes and the list is rebuilt only after every region in the project has
                        // been scanned.
                        results.Add(markObj);
                    }
                }
                // An empty match list comes back from ordering as null and is replaced with an
                // empty list, so total becomes 0 and the page is empty.
                results = excute_order_mark_rect(results) ?? new List<MarkRectDto>();
                total = results.Count;
                // pageIndex is 1-based: with page 3 and size 20 it skips 40, takes up to 20 and
                // numbers them 41 to 60.
                var result_items = results.Skip((pageIndex-1) * pageSize).Take(pageSize).ToList();
                if(result_items != null && result_items.Count > 0)
                {
                    int startIndex = (pageIndex - 1) * pageSize;
                    for(int i = 0; i < result_items.Count; i++)
                    {
                        var item = result_items[i];
                        item.TempNum = startIndex + i + 1;
                    }
                }
                return result_items;
            }
            catch(Exception ex)
            {
                LogHelper.WriteLine("PanelUserCheckMode.excute_reset_mark_rects"+ex.Message);
                total = 0;
                return null;
            }
        }

        /// <summary>
        /// Puts all vertical regions before all horizontal ones, each group by descending height;
        /// e.g. 30x50, 80x20 and 40x40 come out as 30x50, 40x40, 80x20.
        /// </summary>
        private List<MarkRectDto> excute_order_mark_rect(List<MarkRectDto> items)
        {
            try
            {
                if (items == null || items.Count == 0)
                    return null;
                var orderedItems = new List<MarkRectDto>();
                var titems = new List<MarkRectDto>();
                // The dictionary holds only the orientations that occur, so each group is added
                // only if its key is present.
                var groups = items.GroupBy(u => u.TempIsVertical).ToDictionary(u=>u.Key, u=>u.OrderByDescending(t=>t.TempHeight));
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
            catch(Exception ex)
            {
                LogHelper.WriteLine("PanelUserCheckMode.excute_order_mark_rect"+ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Choosing a different mark always shows its first page.
        /// </summary>
        private async Task mark_type_click(WelreTia.Dto.ProjectMarkItemDto selectedMarkObj)
        {
            try
            {
                await excute_reload_mark_list_page(1, selectedMarkObj.Id);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelUserCheckMode.mark_type_click"+ex.Message);
            }
        }
    }
}

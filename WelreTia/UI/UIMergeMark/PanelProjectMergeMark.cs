/*
 * Lets the user reshape a project's list of mark types by adding, inserting, removing, renaming,
 * reordering and merging them, then rewrites every file's rects to match. Load reads the project
 * from SystemConfig.CurrentProjectFoldPath and turns each mark type into a TempMarkItemDto.
 * ReloadMarkList builds one PanelBaseMarkItem row per DTO, stacks the rows by Y and sets each
 * MarkId to its row index. Most buttons read the rows back in Y order through GetMarkControls,
 * build a new DTO list and reload it; up and down instead swap two rows' Location and MarkId in
 * place. Excute applies the edited list: it maps source ids to row MarkIds, rewrites and saves
 * each file's rects, and resets the project's mark types to the row names.
 */
using FormHelper;
using NormalHelper;
using WelreTia.Config;
using WelreTia.Dto;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;


namespace WelreTia.UI.UIMergeMark
{
    public partial class PanelProjectMergeMark : UserControl
    {

        /// <summary>
        /// When false, a row click makes PanelMarkClick clear the selection of every other row;
        /// when true, other rows are left alone, so several rows can be selected.
        /// </summary>
        private bool _enableSelectedMany = false;
        public bool EnableSelectedMany
        {
            get { return _enableSelectedMany; }
            // Green marks multi-select as on; when off, the button goes back to 51,56,62, the same
            // colour the designer gives the whole control.
            set
            {
                _enableSelectedMany = value;
                if (_enableSelectedMany)
                {
                    btn_select_many.BackColor = Color.Green;
                }
                else
                {
                    btn_select_many.BackColor = Color.FromArgb(51, 56, 62);
                }
            }
        }

        /// <summary>
        /// Set only by Load; it stays null when the folder path is empty or missing, and Excute
        /// then returns true without changing anything.
        /// </summary>
        ProjectDto _projectInfo = null;

        public PanelProjectMergeMark()
        {
            InitializeComponent();
            btn_add.Click += Btn_add_Click;
            this.btn_add.AddHover();
            this.btn_remove.Click += Btn_remove_Click;
            this.btn_remove.AddHover();
            this.btn_insert.Click += Btn_insert_Click;
            this.btn_insert.AddHover();
            this.btn_modify.Click += Btn_modify_Click;
            this.btn_modify.AddHover();
            this.btn_merge.Click += Btn_merge_Click;
            this.btn_merge.AddHover();
            this.btn_up.Click += Btn_up_Click;
            this.btn_up.AddHover();
            this.btn_down.Click += Btn_down_Click;
            this.btn_down.AddHover();
            this.btn_clear_select.Click += Btn_clear_select_Click;
            this.btn_clear_select.AddHover();
            btn_select_many.Click += Btn_select_many_Click;
            this.Load += PanelProjectMergeMark_Load;
        }

        private void Btn_select_many_Click(object sender, EventArgs e)
        {
            try
            {
                this.EnableSelectedMany = !this.EnableSelectedMany;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelProjectMergeMark.Btn_select_many_click执行异常" + ex.Message);
            }
        }

        private void PanelProjectMergeMark_Load(object sender, EventArgs e)
        {
            try
            {
                if (String.IsNullOrEmpty(SystemConfig.CurrentProjectFoldPath))
                {
                    return;
                }
                if (!Directory.Exists(SystemConfig.CurrentProjectFoldPath))
                {
                    return;
                }
                _projectInfo = new ProjectDto(SystemConfig.CurrentProjectFoldPath);
                // Called once here; Excute later reads _projectInfo.FileItems without calling it
                // again.
                _projectInfo.FindAllFiles();
                var src = new List<TempMarkItemDto>();
                if (_projectInfo.MarkTypes != null && _projectInfo.MarkTypes.Count > 0)
                {

                    foreach (var item in _projectInfo.MarkTypes)
                    {
                        var tmp = new TempMarkItemDto();
                        // Each mark type's Id and Name seed a DTO; ReloadMarkList then overwrites
                        // MarkId with the list position.
                        tmp.Init(item.Id, item.Name);
                        src.Add(tmp);
                    }

                }
                // With no mark types the empty list just clears the panel.
                ReloadMarkList(src);


            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelProjectMergeMark.Load执行异常" + ex.Message);
            }
        }

        private void Btn_clear_select_Click(object sender, EventArgs e)
        {
            try
            {
                var src = GetMarkControls();

                if (src == null || src.Count == 0)
                {
                    return;
                }
                foreach (var item in src)
                {
                    item.UserSelected = false;
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelProjectMergeMark.Btn_clear_select_Click执行异常" + ex.Message);
            }
        }

        private void Btn_down_Click(object sender, EventArgs e)
        {
            try
            {
                var src = GetMarkControls();

                if (src == null || src.Count == 0)
                {
                    return;
                }
                var count = src.Where(u => u.UserSelected == true).Count();
                if (count != 1)
                {
                    Program.ShowMessage("只能选中一个！");
                    return;
                }

                // The loop stops before the last row, so a selected bottom row has nothing below
                // it and stays where it is.
                for (int i = 0; i < src.Count - 1; i++)
                {
                    var item = src[i];
                    if (!item.UserSelected)
                    {
                        continue;
                    }
                    var nextIndex = i + 1;
                    var nextItem = src[nextIndex];

                    var nextLocation = nextItem.Location;
                    var curLocation = item.Location;

                    // Swapping locations instead of reloading keeps the current selection;
                    // GetMarkControls sorts by Y, so later calls see the new order.
                    item.Location = nextLocation;
                    nextItem.Location = curLocation;
                    int nextMarkId = nextItem.UserDataSource.MarkId;
                    int curMarkId = item.UserDataSource.MarkId;
                    // MarkIds are swapped too, so each row's MarkId still equals its position as
                    // ReloadMarkList set it. For example, moving the row at 1 down gives it MarkId
                    // 2 and the former row 2 gets MarkId 1. PanelMarkClick and Excute rely on
                    // this.
                    nextItem.UserDataSource.MarkId = curMarkId;
                    item.UserDataSource.MarkId = nextMarkId;

                    break;
                }


            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelProjectMergeMark.Btn_down_Click执行异常" + ex.Message);
            }
        }

        /// <summary>
        /// Rows are returned in Y order, not Controls order, because up and down move rows without
        /// reordering panel_list.Controls. Null stands for no rows.
        /// </summary>
        private List<PanelBaseMarkItem> GetMarkControls()
        {
            try
            {
                if (panel_list.Controls == null || panel_list.Controls.Count == 0)
                {
                    return null;
                }
                var dict = new Dictionary<int, PanelBaseMarkItem>();

                // The cast expects every child of panel_list to be a PanelBaseMarkItem, and
                // ReloadMarkList adds only those.
                foreach (PanelBaseMarkItem mark in panel_list.Controls)
                {
                    // Y is the key, so two rows at the same Y make Add throw. The catch then
                    // returns null, and callers treat that as an empty list.
                    dict.Add(mark.Location.Y, mark);
                }
                return dict.OrderBy(u => u.Key).Select(u => u.Value).ToList();

            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelProjectMergeMark.GetMarkControls执行异常" + ex.Message);
                return null;
            }

        }

        private void Btn_up_Click(object sender, EventArgs e)
        {
            try
            {
                var src = GetMarkControls();

                if (src == null || src.Count == 0)
                {
                    return;
                }
                var count = src.Where(u => u.UserSelected).Count();
                if (count != 1)
                {
                    Program.ShowMessage("只能选中一个！");
                    return;
                }

                // Starting at 1 leaves a selected top row in place, since nothing is above it.
                for (int i = 1; i < src.Count; i++)
                {
                    var item = src[i];
                    if (!item.UserSelected)
                    {
                        continue;
                    }
                    var prevIndex = i - 1;
                    var prevItem = src[prevIndex];

                    var prevLocation = prevItem.Location;
                    var curLocation = item.Location;

                    // This mirrors Btn_down_Click: location and MarkId swap together, so row order
                    // and MarkId order stay the same.
                    item.Location = prevLocation;
                    prevItem.Location = curLocation;
                    int prevMarkId = prevItem.UserDataSource.MarkId;
                    int curMarkId = item.UserDataSource.MarkId;
                    prevItem.UserDataSource.MarkId = curMarkId;
                    item.UserDataSource.MarkId = prevMarkId;

                    break;
                }


            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelProjectMergeMark.Btn_up_Click执行异常" + ex.Message);
            }
        }

        private void Btn_merge_Click(object sender, EventArgs e)
        {
            try
            {
                var src = GetMarkControls();

                if (src == null || src.Count == 0)
                {
                    return;
                }
                var count = src.Where(u => u.UserSelected).Count();
                // At least two selected rows are needed, one to keep and one or more to fold into
                // it.
                if (count <= 1)
                {
                    Program.ShowMessage("请同时选中多个");
                    return;
                }
                //合并到第一个选中的对象中
                var middleModify = new List<TempMarkItemDto>();
                // Before the first selected row is reached, every row has been copied one-for-one,
                // so index i in src is also index i in middleModify.
                int? firstControlIndex = null;
                for (int i = 0; i < src.Count; i++)
                {
                    var item = src[i];
                    if (!item.UserSelected)
                    {
                        middleModify.Add(item.UserDataSource);
                        continue;
                    }
                    if (firstControlIndex == null)
                    {
                        firstControlIndex = i;
                        middleModify.Add(item.UserDataSource);
                    }
                    else
                    {
                        // For rows A,B,C,D with B and D selected, middleModify becomes A,B,C and D
                        // is merged into B. The reload then gives A,B,C MarkIds 0,1,2.
                        middleModify[firstControlIndex.Value].Merge(item.UserDataSource);
                    }
                }


                // The reload renumbers MarkIds, and because all rows are rebuilt the selection is
                // cleared.
                ReloadMarkList(middleModify);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelProjectMergeMark.Btn_merge_Click执行异常" + ex.Message);
            }
        }

        private void Btn_modify_Click(object sender, EventArgs e)
        {
            try
            {
                var src = GetMarkControls();

                if (src == null || src.Count == 0)
                {
                    return;
                }
                var count = src.Where(u => u.UserSelected).Count();
                if (count != 1)
                {
                    Program.ShowMessage("只能选中一个！");
                    return;
                }
                var firstControl = src.Where(u => u.UserSelected).FirstOrDefault();

                var modifyName = new PanelModifyMarkName();
                modifyName.UserSrcText = firstControl.UserDataSource.Name;
                var form = new FormDialog();
                form.Url = modifyName;
                form.BtnExcuteText = "确定";
                // An empty name shows a message and returns false, leaving the DTO unchanged; any
                // other name is written to the selected row's DTO.
                form.ExcuteClick = () =>
                {
                    var newName = modifyName.UserNewText;
                    if (String.IsNullOrEmpty(newName))
                    {
                        Program.ShowMessage("标签类型名称不能为空！");
                        return false;
                    }
                    // The DTO is renamed in place with no reload, so MarkIds, row order and
                    // selection stay as they are.
                    var middleModify = firstControl.UserDataSource;
                    middleModify.Name = newName;
                    firstControl.UserDataSource = middleModify;
                    return true;
                };

                form.ShowDialog();
                form.Dispose();

            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelProjectMergeMark.Btn_modify_Click执行异常" + ex.Message);
            }
        }

        private void Btn_insert_Click(object sender, EventArgs e)
        {
            try
            {
                var src = GetMarkControls();

                if (src == null || src.Count == 0)
                {
                    return;
                }
                var count = src.Where(u => u.UserSelected).Count();
                if (count != 1)
                {
                    Program.ShowMessage("必须选中一个！");
                    return;
                }
                var middleModify = new List<TempMarkItemDto>();

                // Once the new item is added, every later row moves down one position.
                var inseted = false;

                for (int i = 0; i < src.Count; i++)
                {
                    var item = src[i];
                    var middleItem = item.UserDataSource;
                    if (inseted)
                    {
                        // For rows A,B,C with B selected, the list becomes A, new(1), B(2), C(3).
                        // ReloadMarkList renumbers them all anyway, giving the same ids.
                        middleItem.MarkId = i + 1;
                        middleModify.Add(middleItem);
                        continue;
                    }

                    if (!item.UserSelected)
                    {
                        middleModify.Add(middleItem);
                        continue;
                    }

                    var insertItem = new TempMarkItemDto();
                    // The new item takes the selected row's index, so it appears above that row.
                    insertItem.InitNew(i, "新插入的标签");
                    middleModify.Add(insertItem);
                    middleItem.MarkId = i + 1;
                    middleModify.Add(middleItem);
                    inseted = true;


                }


                ReloadMarkList(middleModify);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelProjectMergeMark.Btn_insert_Click执行异常" + ex.Message);
            }
        }

        private void Btn_remove_Click(object sender, EventArgs e)
        {
            try
            {
                var src = GetMarkControls();

                if (src == null || src.Count == 0)
                {
                    return;
                }
                var count = src.Where(u => u.UserSelected).Count();
                if (count != 1)
                {
                    Program.ShowMessage("必须选中一个！");
                    return;
                }
                // The removed row's DTO is dropped. Its source ids then get no mapping in Excute,
                // so rects that still carry them are removed from every file.
                var middleRemove = new List<TempMarkItemDto>();
                foreach (var control in src)
                {
                    if (control.UserSelected)
                    {
                        continue;
                    }

                    middleRemove.Add(control.UserDataSource);
                }
                ReloadMarkList(middleRemove);


            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelProjectMergeMark.Btn_remove_Click执行异常" + ex.Message);
            }
        }

        private void Btn_add_Click(object sender, EventArgs e)
        {
            try
            {
                var src = GetMarkControls();

                if (src == null || src.Count == 0)
                {
                    return;
                }
                // The DTOs in display order, used as the base for the new list.
                var middleAdd = src.Select(u => u.UserDataSource).ToList();
                var last = middleAdd.LastOrDefault();

                var lastMarkId = last.MarkId;

                var appendItem = new TempMarkItemDto();
                // Ids follow row index, so the last MarkId plus one equals the row count: three
                // rows 0..2 give the new item 3.
                appendItem.InitNew(lastMarkId + 1, "新增的标签");
                middleAdd.Add(appendItem);

                ReloadMarkList(middleAdd);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelProjectMergeMark.Btn_add_Click执行异常" + ex.Message);
            }
        }

        /// <summary>
        /// Replaces all rows with one control per DTO. This is the only place MarkIds are
        /// renumbered and rows laid out, and callers use it to apply any change of membership or
        /// order.
        /// </summary>
        public void ReloadMarkList(List<TempMarkItemDto> list)
        {
            try
            {
                panel_list.Controls.Clear();
                if (list == null || list.Count == 0)
                {
                    return;
                }
                for (int i = 0; i < list.Count; i++)
                {
                    var item = list[i];
                    // The DTOs passed in are changed directly, so callers' lists end up renumbered
                    // 0..n-1.
                    item.MarkId = i;


                    var panelMark = new PanelBaseMarkItem();
                    panelMark.UserDataSource = item;
                    // With the designer's 575-pixel list panel, each row is 531 pixels wide.
                    panelMark.Width = panel_list.Width - 44;
                    var x = 12;
                    // Rows are placed with 4-pixel gaps: with a row height of 30, rows 0, 1 and 2
                    // sit at Y 4, 38 and 72. Distinct Ys keep the GetMarkControls dictionary keys
                    // unique.
                    var y = (i + 1) * 4 + i * panelMark.Height;
                    panelMark.Location = new Point(x, y);
                    // Each row reports clicks here with its DTO, so single-select can be enforced.
                    panelMark.UserClick = PanelMarkClick;
                    panel_list.Controls.Add(panelMark);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelProjectMergeMark.ReloadMarkList执行异常" + ex.Message);
            }
        }

        private void PanelMarkClick(TempMarkItemDto clickedItem)
        {
            try
            {
                // In multi-select mode clicks only affect the clicked row, so nothing else is
                // cleared.
                if (this.EnableSelectedMany)
                {
                    return;
                }
                var src = GetMarkControls();

                if (src == null || src.Count == 0)
                {
                    return;
                }
                foreach (var item in src)
                {
                    // Rows are matched by MarkId, which is unique because it equals the row
                    // position.
                    if (item.UserDataSource.MarkId == clickedItem.MarkId)
                    {
                        continue;
                    }
                    item.UserSelected = false;
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelProjectMergeMark.PanelMarkClick执行异常" + ex.Message);
            }
        }

        /// <summary>
        /// 执行合并
        /// </summary>
        /// <returns></returns>
        public bool Excute()
        {
            try
            {
                var src = GetMarkControls();

                if (src == null || src.Count == 0)
                {
                    // An empty list is refused, since the mark types would have nothing to reset
                    // to.
                    Program.ShowMessage("标签类型不能为空！");
                    return false;
                }
                // With no project or no files there are no rects to rewrite; the method returns
                // true, and the mark types are not reset.
                if (_projectInfo == null || _projectInfo.FileItems == null || _projectInfo.FileItems.Count == 0)
                {
                    return true;
                }
                // The DTOs are taken as a list before the work runs, so the work reads this list
                // rather than the controls.
                var temps = src.Select(u => u.UserDataSource).ToList();

                var progress = new FormProgress();
                progress.Text = "正在修改标签类型...";
                progress.Max = _projectInfo.FileItems.Count;
                // Assigning the work runs it while FormProgress is shown and returns once it is
                // done; the true returned below is returned even if the work failed.
                progress.ExcuteShowInvoke = () =>
                {
                    // dict maps each source MarkId to the new MarkId of the row holding it;
                    // containerIds holds the same source ids for the membership test.
                    var dict = new Dictionary<int, int>();
                    var containerIds = new List<int>();
                    foreach (var tmp in temps)
                    {
                        if (tmp.SrcList == null || tmp.SrcList.Count == 0)
                        {
                            continue;
                        }
                        foreach (var srcItem in tmp.SrcList)
                        {
                            // Each source id may map to only one target; a duplicate source id
                            // makes Dictionary.Add throw, which the outer catch does not reach
                            // because this lambda runs on a worker thread inside the progress form.
                            dict.Add(srcItem.MarkId, tmp.MarkId);
                            containerIds.Add(srcItem.MarkId);
                        }
                    }

                    // Val is set to i+1, so it reaches Max on the last file.
                    for (int i = 0; i < _projectInfo.FileItems.Count; i++)
                    {
                        progress.Val = i + 1;
                        var fileItem = _projectInfo.FileItems[i];

                        if (fileItem.Rects == null || fileItem.Rects.Count == 0)
                        {
                            continue;
                        }
                        var newRects = new List<ProjectFileRectDto>();
                        foreach (var rect in fileItem.Rects)
                        {
                            // A rect whose MarkId appears in no row's source list, such as one
                            // from a removed type, is dropped from the file.
                            if (!(containerIds.Contains(rect.MarkId)))
                            {
                                continue;
                            }
                            // If the row at position 0 holds source ids 0 and 2, a rect with
                            // MarkId 2 becomes MarkId 0.
                            rect.MarkId = dict[rect.MarkId];
                            newRects.Add(rect);
                        }
                        // Every file that has rects is saved, even if none of its ids changed.
                        fileItem.Rects = newRects;
                        fileItem.SaveRectsData();
                    }
                    //重置标签类型
                    var markNames = temps.Select(u => u.Name).ToList();
                    // The names are passed in row order, the same order that set the new MarkIds
                    // written to the rects above.
                    _projectInfo.ResetMarkTypes(markNames);


                };
                return true;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelProjectMergeMark.Excute执行异常" + ex.Message);
                return false;
            }

        }
    }
}

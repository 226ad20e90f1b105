/*
 * Lists a project's mark types as stacked PanelMarkItem rows and keeps one of them selected.
 * Setting DataSource rebuilds the rows through ReloadList, which also selects the first row. Row
 * clicks, the SelectRow setter and reloads all go through RowClick, which updates _selectRow and
 * the row borders and raises SelectChange. The toolbar pictures add a row, put the selected row
 * into edit mode, delete the selected type together with its rectangles in every file, or raise
 * MarkSearchClick. The same _projectInfo is handed to every row, and each row saves its name edits
 * into it directly.
 */
using WelreTia.Config;
using WelreTia.Dto;
using WelreTia.Helper;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WelreTia.UI
{
    /// <summary>
    /// 标注项列表控件
    /// </summary>
    public partial class PanelMarkList : UserControl
    {
        /// <summary>
        /// 头部搜索按钮事件
        /// </summary>
        public Action MarkSearchClick;
        /// <summary>
        /// Project shown by the list; the add and delete handlers use it without a null check, so
        /// DataSource must be set before they run.
        /// </summary>
        private ProjectDto _projectInfo;
        /// <summary>
        /// Item of the currently selected row; only RowClick and the SelectRow setter write it.
        /// </summary>
        private ProjectMarkItemDto _selectRow;
        /// <summary>
        /// Supplies the message text for the item-limit exception.
        /// </summary>
        private ConstTexts textObj = new ConstTexts();
        //行改变事件
        public Action SelectChange;
        /// <summary>
        /// 编辑
        /// </summary>
        public Action MarkEdit;

        /// <summary>
        /// 删除
        /// </summary>
        public Action MarkDelete;

        /// <summary>
        /// Each toolbar picture gets its click handler and hover styling here; rows are created
        /// only once DataSource is set.
        /// </summary>
        public PanelMarkList()
        {
            InitializeComponent();
            //右侧按钮初始化
            picture_mark_add.Click += picture_mark_add_Click;
            WelreTia.Helper.StyleHoverHelper.Add(this.picture_mark_add);
            picture_mark_edit.Click += picture_mark_edit_Click;
            WelreTia.Helper.StyleHoverHelper.Add(this.picture_mark_edit);
            picture_mark_delete.Click += picture_mark_delete_Click;
            WelreTia.Helper.StyleHoverHelper.Add(this.picture_mark_delete);
            picture_mark_search.Click += Picture_mark_search_Click;
            WelreTia.Helper.StyleHoverHelper.Add(this.picture_mark_search);
            //语言包
            Language.LanguageHelper.ResetControlTexts(this);
        }
        /// <summary>
        /// 搜索按钮
        /// </summary>
        private void Picture_mark_search_Click(object sender, EventArgs e)
        {
            MarkSearchClick?.Invoke();
        }

        #region 绑定数据源
        /// <summary>
        /// 设置数据源
        /// </summary>
        public ProjectDto DataSource
        {
            get
            {
                return _projectInfo;
            }
            set
            {
                _projectInfo = value;
                // A null project keeps the existing rows; only a non-null project triggers a
                // rebuild.
                if (_projectInfo == null)
                {
                    return;
                }
                ReloadList();
            }
        }

        /// <summary>
        /// 重载列表
        /// </summary>
        private void ReloadList()
        {
            // Because the rows are cleared first, an empty MarkTypes leaves an empty list, no
            // selection change and no SelectChange.
            panel_list.Controls.Clear();
            var dataList = _projectInfo.MarkTypes;
            if (dataList == null || dataList.Count == 0)
            {
                return;
            }
            //行间隔
            int _offsetY = 8;

            // Rows start 8 px down and overlap by 1 px so adjacent borders merge: with 38 px rows,
            // y runs 8, 45, 82, and so on.
            foreach (ProjectMarkItemDto _item in dataList)
            {
                PanelMarkItem itemPanel = new PanelMarkItem(_item, _projectInfo);
                // The += goes through the row's Click property, which also hooks the row's child
                // labels and text box.
                itemPanel.Click += RowClick;
                itemPanel.Location = new Point(8, _offsetY);
                panel_list.Controls.Add(itemPanel);
                _offsetY = _offsetY + itemPanel.Height - 1;
            }
            //选中默认第一行
            var firstRow = panel_list.Controls[0];
            // Index 0 is the first MarkTypes entry, so every non-empty reload selects it and
            // raises SelectChange.
            RowClick(firstRow, null);
        }

        /// <summary>
        /// 选中行
        /// </summary>
        public ProjectMarkItemDto SelectRow
        {
            get
            {
                return _selectRow;
            }
            set
            {
                _selectRow = value;
                // The value is stored even when the list is empty or no row matches; in those
                // cases RowClick does not run and SelectChange is not raised.
                if (_selectRow == null || panel_list.Controls == null || panel_list.Controls.Count == 0)
                {
                    return;
                }
                foreach (PanelMarkItem _item in panel_list.Controls)
                {
                    // Rows are matched by Id, so another object with the same Id still selects the
                    // row, and duplicate Ids would call RowClick once per match.
                    if (_item.ProjectMarkItem.Id == value.Id)
                    {
                        RowClick(_item, null);
                    }
                }
            }
        }

        /// <summary>
        /// 行点击
        /// </summary>
        private void RowClick(object sender, EventArgs e)
        {
            // Covers a null sender; the loop below casts every control in panel_list to
            // PanelMarkItem.
            if (sender is PanelMarkItem == false)
            {
                return;
            }
            var clickedRow = sender as PanelMarkItem;
            _selectRow = clickedRow.ProjectMarkItem;
            foreach (Control _item in panel_list.Controls)
            {
                var itemPanel = _item as PanelMarkItem;
                if (itemPanel.ProjectMarkItem.Id != clickedRow.ProjectMarkItem.Id)
                {
                    itemPanel.IsSelected = false;
                }
                else
                {
                    // In the matching branch it is clickedRow that gets selected, so the clicked
                    // row turns green and rows with other Ids turn black.
                    clickedRow.IsSelected = true;
                }
            }
            SelectChange?.Invoke();
        }
        #endregion


        #region 添加/修改/删除
        /// <summary>
        /// 添加标注项
        /// </summary>
        private void picture_mark_add_Click(object sender, EventArgs e)
        {
            int _count = (panel_list.Controls == null || panel_list.Controls.Count == 0) ? 0 : panel_list.Controls.Count;
            // Throws once the current count reaches the default item count, so no row beyond that
            // number is added.
            if (_count >= DefaultConfig.DefaultProjectMarkItems.Count)
            {
                throw new Exception(textObj.标签不得超过限制个数 + DefaultConfig.DefaultProjectMarkItems.Count);
            }
            // The project creates the new item before its row is built; the new row is not
            // selected and SelectChange is not raised.
            ProjectMarkItemDto _newMarkItem = _projectInfo.AddNewMarkItem();
            var itemPanel = new PanelMarkItem(_newMarkItem, _projectInfo);
            itemPanel.Click += RowClick;
            int _offsety = 0;
            if (_count > 0)
            {
                var lastItem = panel_list.Controls[_count - 1];
                // A new row goes directly below the last one, without ReloadList's 1 px overlap: a
                // last row at y=45, 38 high, puts the new one at 83. An empty list starts it at
                // y=0.
                _offsety = lastItem.Location.Y + lastItem.Height;
            }
            itemPanel.Location = new Point(8, _offsety);
            panel_list.Controls.Add(itemPanel);
        }

        /// <summary>
        /// 编辑标注项
        /// </summary>
        private void picture_mark_edit_Click(object sender, EventArgs e)
        {
            if (panel_list.Controls == null || panel_list.Controls.Count == 0)
            {
                return;
            }
            // Only the selected rows enter edit mode; switching a row off here just swaps the text
            // box for the label and does not save its typed text.
            foreach (PanelMarkItem _item in panel_list.Controls)
            {
                if (_item.IsSelected == false)
                {
                    _item.AllowEdit = false;
                }
                else
                {
                    _item.AllowEdit = true;
                }
            }
            MarkEdit?.Invoke();
        }

        /// <summary>
        /// 删除标注项
        /// 有标记的图片的话 此标注项无法删除
        /// </summary>
        private void picture_mark_delete_Click(object sender, EventArgs e)
        {
            if (SelectRow == null)
            {
                return;
            }
            if (_projectInfo.MarkTypes == null || _projectInfo.MarkTypes.Count == 0)
            {
                return;
            }
            //移除当前
            _projectInfo.RemoveMarkItem(SelectRow);
            //处理图片数据
            if (_projectInfo.FileItems != null && _projectInfo.FileItems.Count > 0)
            {
                foreach (ProjectFileDto _file in _projectInfo.FileItems)
                {
                    if (_file.Rects != null && _file.Rects.Count > 0)
                    {
                        // The filter uses SelectRow, which still holds the removed item, so it
                        // must run before ReloadList, because the reload selects the first row and
                        // replaces SelectRow.
                        _file.Rects = _file.Rects.Where(u => u.MarkId != this.SelectRow.Id).ToList();
                        // Only files that had rectangles are rewritten.
                        _file.SaveRectsData();
                    }
                }
            }
            //重载
            ReloadList();
            // Listeners run after the reload, which has already raised SelectChange if any rows
            // remain; if none remain, SelectRow still refers to the removed item.
            MarkDelete?.Invoke();
        }
        #endregion
    }
}

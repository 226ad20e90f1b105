/*
 * Shows a ProjectDto's FileItems one page at a time as PanelPictureListRow controls stacked in
 * panel1, with a header, a PanelPage pager and a vertical scroll bar. Setting DataSource, or a
 * page change from the pager, rebuilds the rows through ReloadPictureItems, which calls Reset
 * first, and then selects row 0. The selection is an index into panel1.Controls that
 * SelectedIndex, Row_Click and ExcuteDeleteSelectItem update before raising RowClick. UpdateRow,
 * AuditToggle and ExcuteDeleteSelectItem change the project through its fields or methods and then
 * patch the matching rows in place instead of rebuilding the page.
 */
using Language;
using WelreTia.Dto;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WelreTia.UI
{
    /// <summary>
    /// Paged list of project images, _pageSize rows per page, one PanelPictureListRow per image,
    /// with a single selected row and flags for excluded and reviewed images.
    /// </summary>
    public class PanelPictureList : UserControl
    {
        /// <summary>
        /// Raised with no arguments after a selection change, so a handler has to read
        /// SelectPictureInfo, SelectPictureNumber or SelectedIndex to learn which row it was.
        /// </summary>
        public Action RowClick;

        /// <summary>
        /// Holds only PanelPictureListRow controls; the casts and foreach loops in this class rely
        /// on that.
        /// </summary>
        private Panel panel1;
        private ConstTexts textObj = new ConstTexts();

        /// <summary>
        /// Index into panel1.Controls on the current page, not into the whole FileItems list; -1
        /// means nothing is selected.
        /// </summary>
        private int _selectIndex = -1;
        /// <summary>
        /// Starts null and changes only through DataSource; PageChange, ReloadPictureItems and the
        /// edit methods read its FileItems directly.
        /// </summary>
        private ProjectDto _dataSource = null;


        /// <summary>
        /// Rows per page; by the Skip and Take in ReloadPictureItems, 1201 items give pages of 500,
        /// 500 and 201 rows.
        /// </summary>
        private int _pageSize = 500;
        private PanelScrollVertical scrollBar;
        private PanelPage panel_page;
        private PanelPictureListHeader panel_header;

        private System.ComponentModel.IContainer components = null;

        public PanelPictureList()
        {
            this.InitializeComponent();
            // The pager calls back into PageChange with the page number it wants shown.
            this.panel_page.PageChange = this.PageChange;

            LanguageHelper.ResetControlTexts(this);
        }

        public Action<string> FileNameChangeAction
        {
            // Write-only; the value is passed straight on to the header control.
            set { this.panel_header.FileNameChangeAction = value; }
        }

        /// <summary>
        /// Ignores page numbers past the last page and selects the first row of the new page.
        /// </summary>
        private void PageChange(int currentPage)
        {
            if (this._dataSource.FileItems == null || this._dataSource.FileItems.Count == 0)
            {
                return;
            }
            // A fresh PageDto is built from the current item count, so PageTotal reflects any
            // deletions since the last page change.
            PageDto pageDto = new PageDto(_dataSource.FileItems.Count, this._pageSize);
            if (pageDto.PageTotal < currentPage)
            {
                return;
            }
            pageDto.CurrentPage = currentPage;
            this.ReloadPictureItems(pageDto);
            // Every page change moves the selection to the first row, which also raises RowClick.
            this.SelectedIndex = 0;
        }

        /// <summary>
        /// Out-of-range values are ignored, keeping the old selection; a valid value also moves the
        /// scroll bar and raises RowClick.
        /// </summary>
        public int SelectedIndex
        {
            set
            {
                if (this.panel1.Controls == null || this.panel1.Controls.Count == 0)
                {
                    return;
                }

                if (value >= this.panel1.Controls.Count || value < 0)
                {
                    return;
                }
                this._selectIndex = value;
                // Only rows that are currently selected are cleared, so unchanged rows are not
                // written to.
                for (int i = 0; i < this.panel1.Controls.Count; i++)
                {
                    PanelPictureListRow row = this.panel1.Controls[i] as PanelPictureListRow;
                    if (i == this._selectIndex)
                    {
                        row.IsSelected = true;
                    }
                    else
                    {
                        if (row.IsSelected)
                        {
                            row.IsSelected = false;
                        }
                    }
                }

                // The scroll bar receives the index within the current page.
                scrollBar.RefreshBar(_selectIndex);

                if (this.RowClick != null)
                {
                    this.RowClick();
                }
            }
            get
            {
                return this._selectIndex;
            }
        }

        /// <summary>
        /// Returns the row's DataSource, or null when the page is empty or nothing is selected.
        /// </summary>
        public ProjectFileDto SelectPictureInfo
        {
            get
            {
                if (this.panel1.Controls == null || this.panel1.Controls.Count == 0)
                {
                    return null;
                }

                if (this.SelectedIndex < 0)
                {
                    return null;
                }
                if (this.SelectedIndex >= this.panel1.Controls.Count)
                {
                    return null;
                }
                PanelPictureListRow row = this.panel1.Controls[this.SelectedIndex] as PanelPictureListRow;
                return row.DataSource;
            }
        }

        /// <summary>
        /// Returns the row's 1-based number across all pages, or 0 when nothing is selected.
        /// </summary>
        public int SelectPictureNumber
        {
            get
            {
                if (this.panel1.Controls == null || this.panel1.Controls.Count == 0)
                {
                    return 0;
                }

                if (this.SelectedIndex < 0)
                {
                    return 0;
                }
                if (this.SelectedIndex >= this.panel1.Controls.Count)
                {
                    return 0;
                }
                PanelPictureListRow row = this.panel1.Controls[this.SelectedIndex] as PanelPictureListRow;
                // Number was set from the page's start offset in ReloadPictureItems, so it counts
                // across all pages.
                return row.Number;
            }
        }

        /// <summary>
        /// Copies only Rects into the matching project item, then gives the row the new object
        /// itself; matching is by full path.
        /// </summary>
        public void UpdateRow(ProjectFileDto file)
        {
            // On an empty page the project item's Rects are not updated either.
            if (this.panel1.Controls == null || this.panel1.Controls.Count == 0)
            {
                return;
            }

            // Stops at the first item with the same path, so only that one project item receives
            // the new Rects.
            foreach (ProjectFileDto item in this._dataSource.FileItems)
            {
                if (item.ImageFileFullPath == file.ImageFileFullPath)
                {
                    item.Rects = file.Rects;
                    break;
                }
            }
            // Every row with the same path gets the new object, not a copy of Rects.
            foreach (PanelPictureListRow r in this.panel1.Controls)
            {
                if (r.DataSource.ImageFileFullPath == file.ImageFileFullPath)
                {
                    r.DataSource = file;
                }
            }
        }
        /// <summary>
        /// Empties the page and clears selection, scroll and paging state together so they never
        /// disagree.
        /// </summary>
        private void Reset()
        {
            // The removed rows are released with their handles and handlers.
            while (this.panel1.Controls.Count > 0)
            {
                // Disposing a child also removes it from panel1.Controls, which is what lets the
                // count fall and the loop end.
                this.panel1.Controls[0].Dispose();
            }
            this.panel1.Controls.Clear();
            this._selectIndex = -1;
            // The scroll bar and the pager are reset together with the rows so none of them still
            // shows the old page.
            this.scrollBar.Reset();
            this.panel_page.Reset();
        }

        /// <summary>
        /// A null or empty project clears the list; otherwise the first page is shown and its first
        /// row selected.
        /// </summary>
        public ProjectDto DataSource
        {
            set
            {
                // The value is stored even when it is null or empty, so later calls see the same
                // project the list was last given.
                this._dataSource = value;
                if (value == null || value.FileItems == null || value.FileItems.Count == 0)
                {
                    this.Reset();
                    return;
                }

                // CurrentPage is not set here, so the page shown is whatever PageDto starts with.
                PageDto pageDto = new PageDto(_dataSource.FileItems.Count, this._pageSize);
                this.ReloadPictureItems(pageDto);
                this.SelectedIndex = 0;
            }
            get
            {
                return this._dataSource;
            }
        }

        /// <summary>
        /// Counts rows on the current page only, not all items in the project.
        /// </summary>
        public int RowsCount
        {
            get
            {
                return this.panel1.Controls.Count;
            }
        }

        /// <summary>
        /// Rebuilds the rows for one page, e.g. page 3 at 500 per page shows items 1000 to 1499
        /// numbered 1001 to 1500.
        /// </summary>
        private void ReloadPictureItems(PageDto pageInfo)
        {
            if (this._dataSource.FileItems == null || this._dataSource.FileItems.Count == 0)
            {
                return;
            }
            // Reset also clears the pager, which is why the pager is given pageInfo again right
            // after.
            this.Reset();
            this.panel_page.DataSource = pageInfo;

            // For example, page 3 gives start = 500 * 2 = 1000.
            int start = pageInfo.PageSize * (pageInfo.CurrentPage - 1);
            List<ProjectFileDto> itemCollection = this._dataSource.FileItems.Skip(start).Take(pageInfo.PageSize).ToList();

            // Created only to measure a row's size; it is never added to panel1.
            PanelPictureListRow sampleRow = new PanelPictureListRow();
            int rowHeight = sampleRow.Height;
            int rowWidth = sampleRow.Width;

            // With no scroll bar needed, the rows and header are centred horizontally; otherwise
            // they sit at the left edge beside the bar.
            bool haveBar = (rowHeight * itemCollection.Count) > this.Height;

            if (!haveBar)
            {
                // For example, a control 260 wide with 244-wide rows gives x = 16 / 2 = 8; an odd
                // difference such as 17 gives 8.5, which the int cast truncates to 8.
                int x = (int)Decimal.Divide(this.Width - rowWidth,2);
                panel1.Location = new System.Drawing.Point(x, panel1.Location.Y);
                panel_header.Location = new System.Drawing.Point(x, 0);
                scrollBar.Enable = false;
            }
            else
            {
                panel1.Location = new System.Drawing.Point(0, panel1.Location.Y);
                panel_header.Location = new System.Drawing.Point(0, 0);
                scrollBar.Enable = true;
            }

            int y = 0;
            // Incremented before use, so the first row on page 1 gets Number 1.
            int number = start;
            foreach (ProjectFileDto item in itemCollection)
            {
                number++;

                PanelPictureListRow control = new PanelPictureListRow();
                control.DataSource = item;
                control.Number = number;

                // Flags are read from the project so a rebuilt page shows the current excluded and
                // reviewed state.
                control.IsExcept = this._dataSource.ExceptTagExist(item);
                if (this._dataSource.CheckHasAudited(item))
                {
                    control.HasAudited = true;
                }
                control.Location = new System.Drawing.Point(0, y);
                // Every row shares Row_Click, which works out the clicked row's index from the
                // sender.
                control.Click += this.Row_Click;
                this.panel1.Controls.Add(control);
                y += control.Height;
            }

            if (haveBar)
            {
                // The scroll bar is given panel1 only when the rows overflow the control's height.
                this.scrollBar.DataSource = panel1;
            }
        }

        /// <summary>
        /// Matches rows by file name, so rows with duplicate names would all be treated as the
        /// clicked row.
        /// </summary>
        private void Row_Click(object sender, EventArgs e)
        {
            PanelPictureListRow curControl = sender as PanelPictureListRow;
            int i = 0;
            foreach (PanelPictureListRow con in this.panel1.Controls)
            {
                // The match is by file name, not by reference or full path.
                if (con.DataSource.ImageFileName == curControl.DataSource.ImageFileName)
                {
                    // The field, not SelectedIndex, so RowClick is raised once, below.
                    curControl.IsSelected = true;
                    // The scroll bar is not refreshed here, unlike in the SelectedIndex setter.
                    this._selectIndex = i;
                }
                else
                {
                    con.IsSelected=false;
                }
                i++;
            }
            if (this.RowClick != null)
            {
                this.RowClick();
            }
        }

        /// <summary>
        /// 执行图片的删除
        /// </summary>
        /// <exception cref="Exception"></exception>
        public void ExcuteDeleteSelectItem()
        {
            // Throws when the stored index points past the last row on the page.
            if (this.panel1.Controls.Count <= this._selectIndex)
            {
                throw new Exception(textObj.指定索引的控件行不存在);
            }
            // Read before the row is removed, because SelectPictureInfo looks up the row by
            // _selectIndex.
            ProjectFileDto file = this.SelectPictureInfo;
            // The project drops the item first, so FileItems is already one shorter when the page
            // is recounted and refilled below.
            this._dataSource.DeletePicture(file);
            this.panel1.Controls.RemoveAt(this._selectIndex);

            //页码重载
            PageDto pageInfo = new PageDto(_dataSource.FileItems.Count, this._pageSize);
            // Keeps the current page while recalculating the page total for the reduced item
            // count.
            pageInfo.CurrentPage = this.panel_page.DataSource.CurrentPage;
            this.panel_page.DataSource = pageInfo;

            // When the deleted row was the last one on the page, the method returns after the
            // message without choosing a new selection.
            if (this.panel1.Controls == null || this.panel1.Controls.Count == 0)
            {
                Program.ShowMessage(textObj.当前页已全部删除);
                return;
            }
            // The shift uses the first row's height and assumes every row has that height.
            int h = this.panel1.Controls[0].Height;
            for (int i = 0; i < this.panel1.Controls.Count; i++)
            {
                // Rows above the removed one keep their position; rows at or after it move up one
                // row height and their Number drops by one.
                if (i < this._selectIndex)
                {
                    Control p = this.panel1.Controls[i];
                    p.Location = new System.Drawing.Point(p.Location.X, p.Location.Y);
                }
                else
                {
                    PanelPictureListRow p = this.panel1.Controls[i] as PanelPictureListRow;
                    p.Location = new System.Drawing.Point(p.Location.X, p.Location.Y - h);
                    p.Number -= 1;
                }
            }

            PanelPictureListRow lastRow = this.panel1.Controls[this.panel1.Controls.Count - 1] as PanelPictureListRow;
            // lastRow.Number is 1-based, so the next item's 0-based index in FileItems is
            // lastRow.Number, i.e. index + 1.
            int index = lastRow.Number-1;
            // For example, with 1200 items on page 1 and one deleted, 1199 remain, the last row is
            // now 499 and index is 498, so FileItems[499] exists and is appended as row 500,
            // keeping the page full.
            if (this._dataSource.FileItems.Count > index+1)
            {
                ProjectFileDto imageFileInfo = this._dataSource.FileItems[index + 1];
                PanelPictureListRow control = new PanelPictureListRow();
                control.DataSource = imageFileInfo;
                control.Number = lastRow.Number + 1;
                control.IsExcept = this._dataSource.ExceptTagExist(imageFileInfo);
                if (this._dataSource.CheckHasAudited(imageFileInfo))
                {
                    control.HasAudited = true;
                }
                // The new row goes directly below the shifted last row.
                control.Location = new System.Drawing.Point(0, lastRow.Location.Y + lastRow.Height);
                control.Click += this.Row_Click;
                this.panel1.Controls.Add(control);
            }

            //Refresh selectIndex
            this.SelectedIndex = this._selectIndex == this.panel1.Controls.Count ? this.panel1.Controls.Count - 1 : this._selectIndex;
        }

        /// <summary>
        /// Changes only the row's display flag; the project data is left unchanged.
        /// </summary>
        public void ExceptTagClear(ProjectFileDto projectFile)
        {
            if (this.panel1.Controls == null || this.panel1.Controls.Count == 0)
            {
                return;
            }
            // Matching is by file name, so every row with that name gets the flag.
            foreach (PanelPictureListRow r in this.panel1.Controls)
            {
                if (r.DataSource.ImageFileName == projectFile.ImageFileName)
                {
                    r.IsExcept = false;
                }
            }
        }
        /// <summary>
        /// Changes only the row's display flag; the project data is left unchanged.
        /// </summary>
        public void ExceptTagAdd(ProjectFileDto projectFile)
        {
            if (this.panel1.Controls == null || this.panel1.Controls.Count == 0)
            {
                return;
            }
            foreach (PanelPictureListRow r in this.panel1.Controls)
            {
                if (r.DataSource.ImageFileName == projectFile.ImageFileName)
                {
                    r.IsExcept = true;
                }
            }
        }

        /// <summary>
        /// 质检状态切换,并返回切换后的状态
        /// </summary>
        /// <returns></returns>
        public bool AuditToggle()
        {
            // On an empty page the project's audit state is left unchanged and false is returned.
            if (this.panel1.Controls == null || this.panel1.Controls.Count == 0)
            {
                return false;
            }
            ProjectFileDto projectFile = this.SelectPictureInfo;
            // The project performs the toggle and returns the new state, which is then copied onto
            // the matching rows.
            bool hasAudited = this._dataSource.AuditToggle(projectFile);

            foreach (PanelPictureListRow r in this.panel1.Controls)
            {
                if (r.DataSource.ImageFileName == projectFile.ImageFileName)
                {
                    r.HasAudited = hasAudited;
                }
            }
            return hasAudited;
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_header = new WelreTia.UI.PanelPictureListHeader();
            this.panel_page = new WelreTia.UI.PanelPage();
            this.scrollBar = new WelreTia.UI.PanelScrollVertical();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(0, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(244, 382);
            this.panel1.TabIndex = 0;
            // 
            // panel_header
            // 
            this.panel_header.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(54)))), ((int)(((byte)(59)))));
            this.panel_header.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_header.Location = new System.Drawing.Point(0, 0);
            this.panel_header.Name = "panel_header";
            this.panel_header.Size = new System.Drawing.Size(244, 41);
            this.panel_header.TabIndex = 4;
            // 
            // panel_page
            // 
            this.panel_page.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_page.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(84)))), ((int)(((byte)(86)))));
            this.panel_page.DataSource = null;
            this.panel_page.Location = new System.Drawing.Point(2, 426);
            this.panel_page.Name = "panel_page";
            this.panel_page.Size = new System.Drawing.Size(256, 32);
            this.panel_page.TabIndex = 3;
            // 
            // scrollBar
            // 
            this.scrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.scrollBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(63)))), ((int)(((byte)(67)))));
            this.scrollBar.BarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(101)))), ((int)(((byte)(104)))));
            this.scrollBar.DataSource = null;
            this.scrollBar.Enable = false;
            this.scrollBar.Location = new System.Drawing.Point(244, 40);
            this.scrollBar.MH = 0;
            this.scrollBar.Name = "scrollBar";
            this.scrollBar.ScrollBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(63)))), ((int)(((byte)(67)))));
            this.scrollBar.Size = new System.Drawing.Size(16, 384);
            this.scrollBar.TabIndex = 2;
            // 
            // PanelPictureList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(54)))), ((int)(((byte)(59)))));
            this.Controls.Add(this.panel_header);
            this.Controls.Add(this.panel_page);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.scrollBar);
            this.Name = "PanelPictureList";
            this.Size = new System.Drawing.Size(260, 460);
            this.ResumeLayout(false);

        }

        #endregion
    }

}

/*
 * Hosts the image-marking screen, with a file list, a mark toolbar, a picture panel, a mark-items
 * panel and an audit toolbar, all linked through delegate properties set in the Load handler. A
 * single ProjectDto in _projectInfo is shared by every child. The search and filter handlers
 * reload the full file list, narrow FileItems in place, and reassign picture_list.DataSource so
 * the list redraws. Selecting a row builds one picture data source and hands it to both picture
 * panels. An edit in either panel is copied to the other panel and to the list row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WelreTia.Config;
using WelreTia.Dto;
using WelreTia.PanelBase;
using WelreTia.UIMenu;
using NormalHelper;
using System.Collections.Generic;
using System.Diagnostics;

namespace WelreTia.UI
{
    public class PanelDrawMarks : UserControl
    {
        /// <summary>
        /// The project shown by every child control. RefreshAllMenus replaces it with a new
        /// instance, and the filter handlers overwrite its FileItems.
        /// </summary>
        public ProjectDto _projectInfo;

        /// <summary>
        /// When true, Load neither scans the folder nor applies _mark_search, so only the files
        /// passed to the constructor are listed.
        /// </summary>
        bool _oneFileMode = false;
        MarkSearchDto _mark_search = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Leaves _projectInfo null and attaches no Load handler, so the child controls receive no
        /// data or callbacks.
        /// </summary>
        public PanelDrawMarks() {
            InitializeComponent();
        }
        /// <summary>
        /// Stores the folder as the current project path and saves the config. It then builds a new
        /// ProjectDto from that path instead of keeping the caller's instance. In one-file mode
        /// only FileItems are copied, and only when the list is non-empty. Otherwise the file list
        /// is filled during Load.
        /// </summary>
        public PanelDrawMarks(ProjectDto projectInfo, bool oneFileMode = false, MarkSearchDto param = null) {
            InitializeComponent();
            this._oneFileMode = oneFileMode;
            this._mark_search = param;
            panel_picture.EnableKeyDown = true;
            SystemConfig.CurrentProjectFoldPath = projectInfo.FileFoldPath;
            _projectInfo = new ProjectDto(projectInfo.FileFoldPath);

            // 图像文件打开方式情况下，只加载图像文件到工程文件列表
            if (oneFileMode) {
                if (projectInfo.FileItems != null && projectInfo.FileItems.Count > 0) {
                    _projectInfo.FileItems = projectInfo.FileItems;
                }
            }
            SystemConfig.SaveConfig();
            this.Load += PanelDrawMarks_Load;
            Language.LanguageHelper.ResetControlTexts(this);
        }

        /// <summary>
        /// In speed mode the scan is awaited, so the search, the data binding and the wiring below
        /// all run after the files are loaded. The search runs before DataSource is assigned, so
        /// the list first appears already filtered.
        /// </summary>
        async void PanelDrawMarks_Load(object sender, EventArgs e) {
            panel_tool_audit.Visible = DrawMarkConfig.Instance.EnablePictureAudit;
            picture_list.RowClick = RefreshPicture;
            if (!_oneFileMode) {
                //性能模式下使用快速加载方式
                if (SystemConfig.EnableSpeedMode) {
                    await _projectInfo.FindAllFilesAsync();
                }else {
                    _projectInfo.FindAllFiles();
                }
                //进行mark查询操作
                if (_mark_search != null && _mark_search.Items != null && _mark_search.Items.Count > 0) {
                    excute_search(_projectInfo, _mark_search);
                }
            }
            picture_list.DataSource = _projectInfo;
            // Copies the toolbar's selected mark to the picture panel whenever a mark is clicked.
            mark_tool.MarkClick = () => {
                panel_picture.SelectMarkItem = mark_tool.SelectMarkItem;
            };
            mark_tool.DataSource = _projectInfo;
            // For more than 20 mark types the toolbar gets an extra row. With the designer sizes,
            // the toolbar grows from 128 to 168, and panel_picture moves from y 128 to 168 and
            // shrinks from 372 to 332. Its bottom therefore stays at 500, above the mark-items
            // panel.
            if (_projectInfo.MarkTypes != null && _projectInfo.MarkTypes.Count > 20) {
                //类型多于20个的话，工具栏多一行
                this.mark_tool.Height += 40;
                Point location = this.panel_picture.Location;
                this.panel_picture.Location = new Point(location.X, location.Y + 40);
                this.panel_picture.Height -= 40;
            }
            mark_tool.LastClick = LastPictureClick;
            mark_tool.NextClick = NextPictureClick;


            // Keyboard navigation in the picture panel uses the same bounds-checked handlers as
            // the toolbar buttons.
            panel_picture.LastPictureKeyDown = LastPictureClick;
            panel_picture.NextPictureKeyDown = NextPictureClick;


            mark_tool.DelectClick = DeletePictureClick;
            mark_tool.RefreshClick = RefreshAllMenus;
            mark_tool.HideTextClick = HideTextClick;
            mark_tool.ExceptTagClick = ExceptTagClick;
            mark_tool.MarkSearchClick = MarkSearchClick;
            mark_tool.ExceptSearchClick = ExceptSearchClick;
            mark_tool.RecycleBinClick = RecycleBinClick;
            mark_tool.EmptyClick = EmptyClick;
            mark_tool.MergeMarkClick = MergeMarkClick;

            panel_tool_audit.AuditClick = AuditClick;
            panel_tool_audit.ShowAuditClick = ShowAuditClick;
            panel_picture.MarkChange = PictureMarkChange;
            panel_picture_mark_items.MarkChange = PictureMarkItemsChange;
            picture_list.FileNameChangeAction = FileNameChangeAction;

            // Focus goes to the picture panel, so key handling that was enabled in the constructor
            // receives input.
            panel_picture.Focus();


        }
        /// <summary>
        /// 执行mark阀值查询
        /// </summary>
        /// <param name="project"></param>
        /// <param name="param"></param>
        private void excute_search(ProjectDto project, MarkSearchDto param) {
            // Replaces project.FileItems with the files that satisfy the search rows, counting
            // each file's rectangles per MarkId. Empty files or empty rows leave the list
            // unchanged. Files with no rectangles are always dropped, even for a row such as
            // "equals 0". Example: a file with rects of MarkId 1, 1 and 2, with rows (1 DaYu 1)
            // and (2 XiaoYu 1), gives counts 2 > 1 true and 1 < 1 false. AND excludes that file,
            // while OR includes it.
            if (project.FileItems == null || project.FileItems.Count == 0) {
                return;
            }
            if (param == null || param.Items == null || param.Items.Count == 0) {
                return;
            }
            List<ProjectFileDto> results = new List<ProjectFileDto>();
            foreach (ProjectFileDto item in project.FileItems) {
                if (item.Rects == null || item.Rects.Count == 0) {
                    continue;
                }
                if (param.IsAnd == false) {
                    //or条件，有一个条件成立即可
                    foreach (MarkSearchRowDto filter in param.Items) {
                        int count = item.Rects.Where(u => u.MarkId == filter.MarkId).Count();
                        bool matches = false;
                        switch (filter.CompareType) {
                            case EnumCompareType.DaYu: matches = count > filter.Val; break;
                            case EnumCompareType.XiaoYu: matches = count < filter.Val; break;
                            case EnumCompareType.DengYu: matches = count == filter.Val; break;
                        }
                        // Under OR, the first matching row adds the file and stops, so a file is
                        // never added twice.
                        if (matches) {
                            results.Add(item);
                            break;
                        }
                    }
                    continue;
                }
                //and条件
                bool allMatch = true;
                foreach (MarkSearchRowDto filter in param.Items) {
                    int count = item.Rects.Where(u => u.MarkId == filter.MarkId).Count();
                    // A compare type outside these three leaves allMatch as it is, so under AND
                    // such a row never excludes a file. Under OR it never matches.
                    switch (filter.CompareType) {
                        case EnumCompareType.DaYu: allMatch &= count > filter.Val; break;
                        case EnumCompareType.XiaoYu: allMatch &= count < filter.Val; break;
                        case EnumCompareType.DengYu: allMatch &= count == filter.Val; break;
                    }
                    // Under AND, the loop stops at the first failed row because later rows cannot
                    // restore allMatch.
                    if (allMatch == false) {
                        break;
                    }
                }
                if (allMatch) {
                    results.Add(item);
                }
            }
            // The new list may be empty, and the list control then shows no rows.
            project.FileItems = results;
            return;
        }
        /// <summary>
        /// Rescans the folder, then keeps the files whose ImageFileName contains fileName. The
        /// match is a case-sensitive substring, so an empty string keeps every file. Failures are
        /// logged and reported instead of propagating.
        /// </summary>
        private void FileNameChangeAction(string fileName) {
            try {
                _projectInfo.FindAllFiles();
                if (_projectInfo.FileItems != null && _projectInfo.FileItems.Count > 0) {
                    _projectInfo.FileItems = _projectInfo.FileItems.Where(u => u.ImageFileName.Contains(fileName)).ToList();
                }
                this.picture_list.DataSource = _projectInfo;
            } catch (Exception ex) {
                LogHelper.WriteLine("表头文件搜索功能异常" + ex.Message);
                Program.ShowMessage("异常");
            }
        }
        /// <summary>
        /// Lists the files not yet audited. When no names are audited, the full rescanned list is
        /// kept.
        /// </summary>
        private void ShowAuditClick() {

            _projectInfo.FindAllFiles();
            List<ProjectFileDto> results = _projectInfo.FileItems ?? new List<ProjectFileDto>();
            if (_projectInfo.FileItems != null && _projectInfo.FileItems.Count > 0) {
                if (_projectInfo.AuditedFileNames != null && _projectInfo.AuditedFileNames.Count > 0) {
                    results = _projectInfo.FileItems.Where(u => !_projectInfo.AuditedFileNames.Contains(u.ImageFileName)).ToList();
                    if (results == null) {
                        results = new List<ProjectFileDto>();
                    }
                }
            }
            _projectInfo.FileItems = results;
            this.picture_list.DataSource = _projectInfo;
        }
        /// <summary>
        /// Moves to the next picture only when AuditToggle reports success.
        /// </summary>
        private void AuditClick() {
            if (picture_list.AuditToggle()) {
                //如果审核成功，那么自动进行一次跳转操作
                NextPictureClick();
            }
        }
        private void MergeMarkClick() {
            RefreshAllMenus();
        }
        /// <summary>
        /// Collects the files that have no rectangles and asks for confirmation. The deletions run
        /// inside the callback passed to ShowMessage.
        /// </summary>
        private void EmptyClick() {
            if (_projectInfo == null || _projectInfo.FileItems == null || _projectInfo.FileItems.Count == 0) {
                Program.ShowMessage("没有发现图像文件！");
                return;
            }
            List<ProjectFileDto> files = _projectInfo.FileItems.Where(u => u.Rects == null || u.Rects.Count == 0).ToList();
            if (files == null || files.Count == 0) {
                Program.ShowMessage("没有发现空图，无需执行清除！");
                return;
            }
            Program.ShowMessage("发现" + files.Count + "个图片将被清除，请确认！", () => {
                for (int i = 0; i < files.Count; i++) {
                    _projectInfo.DeletePicture(files[i]);
                }
                return true;
            });

            // Replaces the screen with a new PanelDrawMarks for the same folder, built without
            // one-file mode or a search, so its Load rescans the whole folder.
            Program.Url = new PanelDrawMarks(new ProjectDto(_projectInfo.FileFoldPath));
        }
        private void RecycleBinClick() {
            FoldHelper.OpenFold(_projectInfo.CycleBinFullPath);
        }
        /// <summary>
        /// Rescans the folder, then keeps the files with at least one rectangle of the toolbar's
        /// selected mark. Files without rectangles never match.
        /// </summary>
        private void MarkSearchClick() {
            //文件mark项查询操作
            _projectInfo.FindAllFiles();
            List<ProjectFileDto> results = new List<ProjectFileDto>();
            ProjectMarkItemDto markItem = this.mark_tool.SelectMarkItem;
            if (_projectInfo.FileItems != null && _projectInfo.FileItems.Count > 0) {
                foreach (ProjectFileDto item in _projectInfo.FileItems) {
                    if (item.Rects != null && item.Rects.Count > 0) {
                        if (item.Rects.Where(u => u.MarkId == markItem.Id).Any()) {
                            results.Add(item);
                        }
                    }
                }
            }
            _projectInfo.FileItems = results;
            this.picture_list.DataSource = _projectInfo;
        }
        /// <summary>
        /// Keeps the files whose names are in ExceptFileNames. When there are none, the list
        /// becomes empty instead of showing all files.
        /// </summary>
        private void ExceptSearchClick() {
            //例外标记文件查询操作
            _projectInfo.FindAllFiles();
            List<ProjectFileDto> results = new List<ProjectFileDto>();
            if (_projectInfo.FileItems != null && _projectInfo.FileItems.Count > 0) {
                if (_projectInfo.ExceptFileNames != null && _projectInfo.ExceptFileNames.Count > 0) {
                    results = _projectInfo.FileItems.Where(u => _projectInfo.ExceptFileNames.Contains(u.ImageFileName)).ToList();
                    if (results == null) {
                        results = new List<ProjectFileDto>();
                    }
                }
            }
            _projectInfo.FileItems = results;
            this.picture_list.DataSource = _projectInfo;
        }
        /// <summary>
        /// Applies the same filter as MarkSearchClick.
        /// </summary>
        private void MarkSearch() {
            _projectInfo.FindAllFiles();
            List<ProjectFileDto> results = new List<ProjectFileDto>();
            ProjectMarkItemDto markItem = this.mark_tool.SelectMarkItem;
            if (_projectInfo.FileItems != null && _projectInfo.FileItems.Count > 0) {
                foreach (ProjectFileDto item in _projectInfo.FileItems) {
                    if (item.Rects != null && item.Rects.Count > 0) {
                        if (item.Rects.Where(u => u.MarkId == markItem.Id).Any()) {
                            results.Add(item);
                        }
                    }
                }
            }
            _projectInfo.FileItems = results;
            this.picture_list.DataSource = _projectInfo;
        }
        /// <summary>
        /// Building a new ProjectDto discards every filter applied earlier. Both the list and the
        /// toolbar are rebound, and the audit toolbar's visibility is re-read from config.
        /// </summary>
        private void RefreshAllMenus() {
            _projectInfo = new ProjectDto(_projectInfo.FileFoldPath);
            _projectInfo.FindAllFiles();
            picture_list.DataSource = _projectInfo;
            mark_tool.DataSource = _projectInfo;
            panel_tool_audit.Visible = DrawMarkConfig.Instance.EnablePictureAudit;
        }
        /// <summary>
        /// A change in the picture panel flows to the mark-items panel and to the list row.
        /// PictureMarkItemsChange handles the reverse direction.
        /// </summary>
        private void PictureMarkChange() {
            PanelPictureDataSourceDto pictureData = panel_picture.DataSource;
            this.panel_picture_mark_items.DataSource = pictureData;
            picture_list.UpdateRow(pictureData);
        }
        private void PictureMarkItemsChange() {
            PanelPictureDataSourceDto pictureData = panel_picture_mark_items.DataSource;
            this.panel_picture.DataSource = pictureData;
            picture_list.UpdateRow(pictureData);
        }
        private void HideTextClick(bool hide) {
            this.panel_picture.HideText = hide;
        }
        /// <summary>
        /// Toggles the selected file's except tag in the project and in the list, so the two stay
        /// in step.
        /// </summary>
        private void ExceptTagClick() {

            ProjectFileDto select = picture_list.SelectPictureInfo;
            if (select == null) {
                return;
            }
            if (_projectInfo.ExceptTagExist(select)) {
                _projectInfo.ExceptTagRemove(select);
                picture_list.ExceptTagClear(select);
            } else {
                _projectInfo.ExceptTagAdd(select);
                picture_list.ExceptTagAdd(select);
            }
        }
        private void DeletePictureClick() {
            ProjectFileDto select = picture_list.SelectPictureInfo;
            if (select == null) {
                return;
            }
            this.picture_list.ExcuteDeleteSelectItem();
        }
        /// <summary>
        /// Stops at the last row. For example, with 5 rows and SelectedIndex 4, nothing changes.
        /// </summary>
        private void NextPictureClick() {
            if (this.picture_list.RowsCount == 0) {
                return;
            }
            if (this.picture_list.SelectedIndex == this.picture_list.RowsCount - 1) {
                return;
            }
            this.picture_list.SelectedIndex += 1;
        }
        /// <summary>
        /// Stops at the first row when SelectedIndex is 0.
        /// </summary>
        private void LastPictureClick() {
            if (this.picture_list.RowsCount == 0) {
                return;
            }
            if (this.picture_list.SelectedIndex == 0) {
                return;
            }
            this.picture_list.SelectedIndex -= 1;
        }
        /// <summary>
        /// Builds a new data source for each selection and gives the same object to both picture
        /// panels, so they start from shared data.
        /// </summary>
        private void RefreshPicture() {
            ProjectFileDto select = picture_list.SelectPictureInfo;
            PanelPictureDataSourceDto dataSource = new PanelPictureDataSourceDto(select, _projectInfo.MarkTypes);
            dataSource.Number = picture_list.SelectPictureNumber;
            this.panel_picture.DataSource = dataSource;
            this.panel_picture_mark_items.DataSource = dataSource;
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.panel_picture_mark_items = new WelreTia.UI.PanelPictureMarkItems();
            this.mark_tool = new WelreTia.UI.PanelDrawMarkTools();
            this.panel_picture = new WelreTia.UI.PanelPicture();
            this.picture_list = new WelreTia.UI.PanelPictureList();
            this.panel_tool_audit = new WelreTia.UI.PanelDrawMarkToolsAudit();
            this.SuspendLayout();
            // 
            // panel_tool_audit
            // 
            this.panel_tool_audit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_tool_audit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(43)))), ((int)(((byte)(48)))));
            this.panel_tool_audit.Location = new System.Drawing.Point(1180, 229);
            this.panel_tool_audit.Name = "panel_tool_audit";
            this.panel_tool_audit.Size = new System.Drawing.Size(56, 100);
            this.panel_tool_audit.TabIndex = 19;
            // 
            // picture_list
            // 
            this.picture_list.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.picture_list.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(54)))), ((int)(((byte)(59)))));
            this.picture_list.DataSource = null;
            this.picture_list.Location = new System.Drawing.Point(0, 0);
            this.picture_list.Name = "picture_list";
            this.picture_list.SelectedIndex = -1;
            this.picture_list.Size = new System.Drawing.Size(260, 640);
            this.picture_list.TabIndex = 18;
            // 
            // panel_picture
            // 
            this.panel_picture.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_picture.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(32)))), ((int)(((byte)(36)))));
            this.panel_picture.DataSource = null;
            this.panel_picture.HideText = false;
            this.panel_picture.Location = new System.Drawing.Point(260, 128);
            this.panel_picture.MarkChange = null;
            this.panel_picture.Name = "panel_picture";
            this.panel_picture.SelectMarkItem = null;
            this.panel_picture.Size = new System.Drawing.Size(968, 372);
            this.panel_picture.TabIndex = 17;
            // 
            // mark_tool
            // 
            this.mark_tool.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mark_tool.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(43)))), ((int)(((byte)(48)))));
            this.mark_tool.DataSource = null;
            this.mark_tool.Location = new System.Drawing.Point(260, 0);
            this.mark_tool.Name = "mark_tool";
            this.mark_tool.SelectMarkItem = null;
            this.mark_tool.Size = new System.Drawing.Size(968, 128);
            this.mark_tool.TabIndex = 16;
            // 
            // panel_picture_mark_items
            // 
            this.panel_picture_mark_items.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_picture_mark_items.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panel_picture_mark_items.DataSource = null;
            this.panel_picture_mark_items.Location = new System.Drawing.Point(260, 500);
            this.panel_picture_mark_items.Name = "panel_picture_mark_items";
            this.panel_picture_mark_items.Size = new System.Drawing.Size(968, 140);
            this.panel_picture_mark_items.TabIndex = 15;
            // 
            // PanelDrawMarks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(43)))), ((int)(((byte)(48)))));
            this.Controls.Add(this.panel_tool_audit);
            this.Controls.Add(this.picture_list);
            this.Controls.Add(this.panel_picture);
            this.Controls.Add(this.mark_tool);
            this.Controls.Add(this.panel_picture_mark_items);
            this.Name = "PanelDrawMarks";
            this.Size = new System.Drawing.Size(1240, 640);
            this.ResumeLayout(false);

        }

        #endregion

        private PanelPictureMarkItems panel_picture_mark_items;
        private PanelDrawMarkTools mark_tool;
        private PanelPicture panel_picture;
        private PanelPictureList picture_list;
        private PanelDrawMarkToolsAudit panel_tool_audit;
    }
}

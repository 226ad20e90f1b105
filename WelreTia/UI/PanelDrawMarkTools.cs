/*
 * Shows a two-part toolbar: a fixed row of clickable labels and, below it, a panel listing the
 * current project's label types. The host assigns DataSource, which rebuilds and wraps the type
 * list and then selects the first type through Mark_Click. That raises MarkClick, and the host
 * reads SelectMarkItem. Most toolbar clicks only raise the public Action fields. The others open a
 * FormDialog or replace the page through Program.Url. The project-settings, file-check,
 * open-folder and statistics handlers read _projectInfo, so DataSource should be set before those
 * buttons are used.
 */
using ExcelHelper;
using FormHelper;
using WelreTia.Config;
using WelreTia.Dto;
using WelreTia.Helper;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace WelreTia.UI
{
    /// <summary>
    /// Toolbar above the drawing area. Most buttons only raise a public Action, and the host does
    /// the work. A few buttons act here directly: project settings, merge labels, file check, open
    /// folder and statistics.
    /// </summary>
    public class PanelDrawMarkTools : UserControl
    {
        /// <summary>
        /// Shared by DataSource and the handlers that act on the project. It stays null until
        /// DataSource is assigned, and several handlers pass it on or dereference it.
        /// </summary>
        private ProjectDto _projectInfo;

        /// <summary>
        /// Public delegate fields, null until the host assigns them. Each handler invokes them with
        /// ?., so a click with nothing assigned does nothing.
        /// </summary>
        public Action ExceptSearchClick;
        public Action MarkSearchClick;
        public Action RecycleBinClick;
        public Action EmptyClick;
        public Action ExceptTagClick;
        /// <summary>
        /// Raised by the merge-label handler once its dialog has closed.
        /// </summary>
        public Action MergeMarkClick;
        /// <summary>
        /// Raised with no argument, both on a user click and when DataSource selects the first
        /// type. The host reads SelectMarkItem to learn the choice.
        /// </summary>
        public Action MarkClick;
        /// <summary>
        /// Set by Mark_Click. It starts as the first label type each time DataSource is assigned
        /// with at least one type.
        /// </summary>
        private ProjectMarkItemDto _selectMarkItem;
        public Action RefreshClick;
        /// <summary>
        /// Receives the new hidden state; the first click sends true.
        /// </summary>
        public Action<bool> HideTextClick;
        /// <summary>
        /// Toggled on each click and passed to HideTextClick, so the host sees the new state. It is
        /// never reset when DataSource changes.
        /// </summary>
        bool _isHide = false;
        /// <summary>
        /// Raised by the delete-picture label.
        /// </summary>
        public Action DelectClick;
        /// <summary>
        /// LastClick and NextClick are raised by the previous and next labels and carry no
        /// position; the host tracks which picture is current.
        /// </summary>
        public Action LastClick;
        public Action NextClick;
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public PanelDrawMarkTools()
        {
            // Must run first: the wiring below uses the labels it creates, and they are null
            // before it runs.
            InitializeComponent();
           
            // Each toolbar label gets a click handler and the same StyleHoverHelper.Add call. A
            // new button needs both lines and a designer entry.
            picture_last.Click += picture_last_Click;
            StyleHoverHelper.Add(picture_last, null, true);
            picture_next.Click += picture_next_Click;
            StyleHoverHelper.Add(picture_next, null, true);
            picture_statistic.Click += picture_statistic_Click;
            StyleHoverHelper.Add(picture_statistic, null, true);
            picture_delete.Click += Picture_delete_Click;
            StyleHoverHelper.Add(picture_delete, null, true);
            picture_hide_text.Click += Picture_hide_text_Click;
            StyleHoverHelper.Add(picture_hide_text, null, true);
            picture_refresh.Click += Picture_refresh_Click;
            StyleHoverHelper.Add(picture_refresh, null, true);
            picture_change_mark.Click += Picture_change_mark_Click;
            StyleHoverHelper.Add(picture_change_mark, null, true);
            picture_open_project_fold.Click += Picture_open_project_fold_Click;
            StyleHoverHelper.Add(picture_open_project_fold, null, true);
            picture_except.Click += Picture_except_Click;
            StyleHoverHelper.Add(picture_except, null, true);
            picture_check_repeat.Click += Picture_check_repeat_Click;
            StyleHoverHelper.Add(picture_check_repeat, null, true);
            btn_clear_empty.Click += Btn_clear_empty_Click;
            StyleHoverHelper.Add(btn_clear_empty, null, true);
            // Hidden when SystemConfig.EnableCycleBin is false. The click handler is still
            // attached, but a hidden label cannot be clicked.
            btn_recycle_bin.Visible = SystemConfig.EnableCycleBin;
            btn_recycle_bin.Click += Btn_recycle_bin_Click;
            StyleHoverHelper.Add(btn_recycle_bin, null, true);
            btn_project_set.Click += Btn_project_set_Click;
            StyleHoverHelper.Add(btn_project_set, null, true);
            btn_mark_search.Click += Btn_mark_search_Click;
            StyleHoverHelper.Add(btn_mark_search, null, true);
            picture_except_search.Click += Picture_except_search_Click;
            StyleHoverHelper.Add(picture_except_search, null, true);

            // Runs after every control exists, so the translated texts replace the designer texts
            // on all of them.
            Language.LanguageHelper.ResetControlTexts(this);
        }

        private void Picture_except_search_Click(object sender, EventArgs e)
        {
            this.ExceptSearchClick?.Invoke();
        }

        private void Btn_mark_search_Click(object sender, EventArgs e)
        {
            this.MarkSearchClick?.Invoke();
        }

        private void Btn_project_set_Click(object sender, EventArgs e)
        {
            // Gets whatever _projectInfo holds, including null if DataSource was never set.
            var url = new UIMenu.PanelSetChangeProject();
            url.DataSource = this._projectInfo;
            FormDialog fm = new FormDialog();
            fm.Title = "项目文件夹配置";
            fm.Url = url;
            // The dialog calls the panel's Save through ExcuteClick. The panel edits the same
            // ProjectDto instance this toolbar holds.
            fm.ExcuteClick = url.Save;
            // Modal, so the handler waits here. The label-type list is not rebuilt afterwards; the
            // panel shows changes only when DataSource is assigned again.
            fm.ShowDialog();
        }

        private void Btn_recycle_bin_Click(object sender, EventArgs e)
        {
            RecycleBinClick?.Invoke();
        }

        private void Btn_clear_empty_Click(object sender, EventArgs e)
        {
            EmptyClick?.Invoke();
        }

        private void Picture_check_repeat_Click(object sender, EventArgs e)
        {
            try
            {
                // FormProgress.ExcuteShowInvoke holds the work to run; only the delegate is set in
                // this handler.
                var frm = new FormProgress();
                frm.Text = "正在执行文件检测...";
                // Runs inside FormProgress. The new PanelDrawMarks is created through Invoke
                // because ExcuteShowInvoke may run off the UI thread.
                frm.ExcuteShowInvoke = () =>
                  {
                      // The check receives the progress form itself as its argument.
                      _projectInfo.ExcuteFilesCheck(frm);
                      this.Invoke(new Action(() =>
                      {
                          // Replaces the current page with a fresh PanelDrawMarks built on the
                          // checked project. The false and null arguments are passed as they
                          // stand.
                          Program.Url = new PanelDrawMarks(_projectInfo,false,null);
                      }));
                  };

            }
            catch (Exception ex)
            {
                // Catches only exceptions thrown while the delegate is being set up. Exceptions
                // thrown later inside ExcuteShowInvoke are outside this try.
                NormalHelper.LogHelper.WriteLine("PanelDrawMarkTools.Picture_check_repeat_Click执行异常" + ex.Message);

            }
        }

        private void Picture_except_Click(object sender, EventArgs e)
        {
            this.ExceptTagClick?.Invoke();
        }

        private void Picture_open_project_fold_Click(object sender, EventArgs e)
        {
            // Opens the folder in the file manager (explorer.exe). A null _projectInfo here throws
            // before anything starts.
            NormalHelper.FoldHelper.OpenFold(_projectInfo.FileFoldPath);
        }

        private void Picture_to_bmp_Click(object sender, EventArgs e)
        {
            // Replaces the current page with a PanelConvertToBmp whose ProjectPath is the project
            // folder. It needs a non-null _projectInfo.
            var url = new PanelConvertToBmp();
            url.ProjectPath = this._projectInfo.FileFoldPath;
            Program.Url = url;
        }

        private void Picture_change_mark_Click(object sender, EventArgs e)
        {
            // The merge panel gets no project from this toolbar; it is built with its defaults.
            var url = new UIMenu.PanelSetMergeMark();
            FormDialog fm = new FormDialog();
            fm.Title = "合并标签";
            fm.Url = url;
            // The dialog runs the panel's Excute through ExcuteClick.
            fm.ExcuteClick = url.Excute;
            fm.ShowDialog();

            // Raised after ShowDialog returns, whatever the user chose, so the host reloads even
            // if the dialog was cancelled.
            MergeMarkClick?.Invoke();

        }

        /// <summary>
        /// Setting this rebuilds the label-type list and selects the first type. With null or no
        /// MarkTypes, the list stays empty and the selection keeps its old value.
        /// </summary>
        public ProjectDto DataSource
        {
            get
            {
                // Returns the same instance the setter stored, not a copy.
                return this._projectInfo;
            }
            set
            {
                // Stored before the list is cleared, so assigning null still empties the panel.
                this._projectInfo = value;
                // Clearing first stops labels from a previous project staying alongside the new
                // ones; the old labels are released.
                while (panel_mark_list.Controls.Count > 0)
                    panel_mark_list.Controls[0].Dispose();
                // Disposing a child removes it from its parent, which is what lets the loop above
                // end. This Clear then runs on an empty collection.
                panel_mark_list.Controls.Clear();
                // With no project there are no labels and MarkClick is not raised.
                if (_projectInfo == null) return;
                if (_projectInfo.MarkTypes == null || _projectInfo.MarkTypes.Count == 0) return;



                // Read once before the labels are added, so it stays the wrap width for the whole
                // layout pass.
                int panelWidth = panel_mark_list.Width;
                // One label per type, in MarkTypes order. Index i in the label name therefore
                // matches the label's position in panel_mark_list.Controls.
                for (int i = 0; i < _projectInfo.MarkTypes.Count; i++)
                {
                    var item = _projectInfo.MarkTypes[i];
                    // Stays empty when a type has no shortcut keys, so the label shows the bare
                    // name.
                    string shortkeys = "";
                    if (item.ShortKeys != null && item.ShortKeys.Count > 0)
                    {
                        // Joins each key's string form with commas before the prefix is stripped.
                        shortkeys = string.Join(",", item.ShortKeys);
                        // Example: keys NumPad1 and NumPad2 become "(1,2)", giving a label such as
                        // "cat(1,2)".
                        shortkeys = "(" + shortkeys.Replace("NumPad", "") + ")";
                    }
                    Label btn = new Label();
                    btn.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
                    btn.AutoSize = true;
                    btn.Text = item.Name + shortkeys;
                    // Holds the DTO so Mark_Click can recover the type from the clicked label.
                    btn.Tag = item;
                    // Mark_Click matches the highlight by this name. The index keeps names unique
                    // even when two types share a Name.
                    btn.Name = "Label_Mark_Type_" + i;
                    // Light grey text to match the dark background set in InitializeComponent.
                    btn.ForeColor = Color.FromArgb(230, 230, 230);
                    btn.Click += Mark_Click;

                    // The layout loop below reads the labels back by index in this same order.
                    panel_mark_list.Controls.Add(btn);
                }

                // Labels sit 16 apart in a row and rows sit 8 apart.
                int currentX = 0;
                int currentY = 0;
                int columnGap = 16;
                int rowGap = 8;

                // 遍历Panel中的所有控件
                for (int i = 0; i < panel_mark_list.Controls.Count; i++)
                {
                    Control control = panel_mark_list.Controls[i];

                    // 检查当前控件是否需要换行
                    if (currentX + control.Width > panelWidth)
                    {
                        currentX = 0;
                        // Uses the height of the label that wraps. Rows of mixed heights could
                        // overlap if an earlier label was taller.
                        currentY += control.Height + rowGap;
                        control.Location = new Point(currentX, currentY);
                        currentX += control.Width + columnGap;
                    }
                    else
                    {
                       
                        control.Location = new Point(currentX, currentY);
                        currentX += control.Width + columnGap;
                    }
                }
                // Safe to index because the MarkTypes check above returned when there were no
                // types.
                var firstControl = panel_mark_list.Controls[0];
                // Called directly with a null EventArgs. MarkClick is raised, so the host learns
                // the default selection.
                Mark_Click(firstControl, null);

            }
        }

        /// <summary>
        /// Selects the clicked type, moves the highlight and then notifies the host. The user's
        /// clicks and the DataSource setter both call it.
        /// </summary>
        private void Mark_Click(object sender, EventArgs e)
        {
            // sender must be one of the list labels, because a null cast here would throw.
            Label btn = sender as Label;
            // The cast gives null if a label's Tag is not a ProjectMarkItemDto.
            ProjectMarkItemDto projectMark = btn.Tag as ProjectMarkItemDto;
            _selectMarkItem = projectMark;
            for (int i = 0; i < panel_mark_list.Controls.Count; i++)
            {
                var control = panel_mark_list.Controls[i];
                // Only the clicked label gets the highlight. Every other label is reset to
                // Transparent.
                if (control.Name == btn.Name)
                {
                    // Green background marks the selected type.
                    control.BackColor = Color.FromArgb(140, 168, 109);
                }
                else
                {
                    control.BackColor = Color.Transparent;
                }
            }

            // Raised after _selectMarkItem is updated, so a handler reading SelectMarkItem sees
            // the new type.
            this.MarkClick?.Invoke();
        }

        /// <summary>
        /// The setter does not move the highlight or raise MarkClick.
        /// </summary>
        public ProjectMarkItemDto SelectMarkItem
        {
            get
            {
                return this._selectMarkItem;
            }
            set
            {
                // Lets the host change the selection without touching the list, so the highlighted
                // label may then differ from the stored item.
                this._selectMarkItem = value;
            }
        }
        private void Picture_refresh_Click(object sender, EventArgs e)
        {
            this.RefreshClick?.Invoke();
        }

        private void Picture_hide_text_Click(object sender, EventArgs e)
        {

            // Flipped before the invoke, so the host always receives the state after the click.
            _isHide = !_isHide;
            this.HideTextClick?.Invoke(_isHide);
        }

        private void Picture_delete_Click(object sender, EventArgs e)
        {
            DelectClick?.Invoke();
        }

        private void picture_statistic_Click(object sender, EventArgs e)
        {
            // Statistics replaces the current page through Program.Url instead of opening a
            // dialog.
            Program.Url = new PanelMarkStatistic(this._projectInfo);
        }

        private void picture_last_Click(object sender, EventArgs e)
        {
            LastClick?.Invoke();
        }

        private void picture_next_Click(object sender, EventArgs e)
        {

            NextClick?.Invoke();
        }

        protected override void Dispose(bool disposing)
        {
            // components is null here, so only base.Dispose runs. It disposes the child controls,
            // including the labels built in DataSource.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out 15 labels, each 68 by 42 at Y 12 and 74 apart starting at X 12, plus
        /// panel_mark_list at (12, 60). The panel is anchored on all sides, so its width, and with
        /// it the wrap width read in DataSource, follows the control's width.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_project_set = new System.Windows.Forms.Label();
            this.picture_delete = new System.Windows.Forms.Label();
            this.picture_refresh = new System.Windows.Forms.Label();
            this.picture_except = new System.Windows.Forms.Label();
            this.picture_last = new System.Windows.Forms.Label();
            this.picture_next = new System.Windows.Forms.Label();
            this.picture_statistic = new System.Windows.Forms.Label();
            this.btn_mark_search = new System.Windows.Forms.Label();
            this.picture_check_repeat = new System.Windows.Forms.Label();
            this.btn_clear_empty = new System.Windows.Forms.Label();
            this.picture_hide_text = new System.Windows.Forms.Label();
            this.picture_change_mark = new System.Windows.Forms.Label();
            this.picture_open_project_fold = new System.Windows.Forms.Label();
            this.panel_mark_list = new System.Windows.Forms.Panel();
            this.btn_recycle_bin = new System.Windows.Forms.Label();
            this.picture_except_search = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_project_set
            // 
            this.btn_project_set.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_project_set.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_project_set.Location = new System.Drawing.Point(86, 12);
            this.btn_project_set.Name = "btn_project_set";
            this.btn_project_set.Size = new System.Drawing.Size(68, 42);
            this.btn_project_set.TabIndex = 17;
            this.btn_project_set.Text = "系统设置";
            this.btn_project_set.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picture_delete
            // 
            this.picture_delete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture_delete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.picture_delete.Location = new System.Drawing.Point(160, 12);
            this.picture_delete.Name = "picture_delete";
            this.picture_delete.Size = new System.Drawing.Size(68, 42);
            this.picture_delete.TabIndex = 18;
            this.picture_delete.Text = "删除图片";
            this.picture_delete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picture_refresh
            // 
            this.picture_refresh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture_refresh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.picture_refresh.Location = new System.Drawing.Point(12, 12);
            this.picture_refresh.Name = "picture_refresh";
            this.picture_refresh.Size = new System.Drawing.Size(68, 42);
            this.picture_refresh.TabIndex = 19;
            this.picture_refresh.Text = "刷新";
            this.picture_refresh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picture_except
            // 
            this.picture_except.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture_except.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.picture_except.Location = new System.Drawing.Point(234, 12);
            this.picture_except.Name = "picture_except";
            this.picture_except.Size = new System.Drawing.Size(68, 42);
            this.picture_except.TabIndex = 20;
            this.picture_except.Text = "标记异常";
            this.picture_except.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picture_last
            // 
            this.picture_last.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture_last.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.picture_last.Location = new System.Drawing.Point(308, 12);
            this.picture_last.Name = "picture_last";
            this.picture_last.Size = new System.Drawing.Size(68, 42);
            this.picture_last.TabIndex = 21;
            this.picture_last.Text = "上一张";
            this.picture_last.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picture_next
            // 
            this.picture_next.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture_next.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.picture_next.Location = new System.Drawing.Point(382, 12);
            this.picture_next.Name = "picture_next";
            this.picture_next.Size = new System.Drawing.Size(68, 42);
            this.picture_next.TabIndex = 22;
            this.picture_next.Text = "下一张";
            this.picture_next.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picture_statistic
            // 
            this.picture_statistic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture_statistic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.picture_statistic.Location = new System.Drawing.Point(456, 12);
            this.picture_statistic.Name = "picture_statistic";
            this.picture_statistic.Size = new System.Drawing.Size(68, 42);
            this.picture_statistic.TabIndex = 23;
            this.picture_statistic.Text = "标签统计";
            this.picture_statistic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_mark_search
            // 
            this.btn_mark_search.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_mark_search.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_mark_search.Location = new System.Drawing.Point(530, 12);
            this.btn_mark_search.Name = "btn_mark_search";
            this.btn_mark_search.Size = new System.Drawing.Size(68, 42);
            this.btn_mark_search.TabIndex = 24;
            this.btn_mark_search.Text = "标签查询";
            this.btn_mark_search.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picture_check_repeat
            // 
            this.picture_check_repeat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture_check_repeat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.picture_check_repeat.Location = new System.Drawing.Point(678, 12);
            this.picture_check_repeat.Name = "picture_check_repeat";
            this.picture_check_repeat.Size = new System.Drawing.Size(68, 42);
            this.picture_check_repeat.TabIndex = 25;
            this.picture_check_repeat.Text = "文件检测";
            this.picture_check_repeat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_clear_empty
            // 
            this.btn_clear_empty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_clear_empty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_clear_empty.Location = new System.Drawing.Point(752, 12);
            this.btn_clear_empty.Name = "btn_clear_empty";
            this.btn_clear_empty.Size = new System.Drawing.Size(68, 42);
            this.btn_clear_empty.TabIndex = 26;
            this.btn_clear_empty.Text = "清除空图";
            this.btn_clear_empty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picture_hide_text
            // 
            this.picture_hide_text.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture_hide_text.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.picture_hide_text.Location = new System.Drawing.Point(826, 12);
            this.picture_hide_text.Name = "picture_hide_text";
            this.picture_hide_text.Size = new System.Drawing.Size(68, 42);
            this.picture_hide_text.TabIndex = 27;
            this.picture_hide_text.Text = "隐藏文字";
            this.picture_hide_text.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picture_change_mark
            // 
            this.picture_change_mark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture_change_mark.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.picture_change_mark.Location = new System.Drawing.Point(900, 12);
            this.picture_change_mark.Name = "picture_change_mark";
            this.picture_change_mark.Size = new System.Drawing.Size(68, 42);
            this.picture_change_mark.TabIndex = 28;
            this.picture_change_mark.Text = "合并标签";
            this.picture_change_mark.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picture_open_project_fold
            // 
            this.picture_open_project_fold.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture_open_project_fold.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.picture_open_project_fold.Location = new System.Drawing.Point(974, 12);
            this.picture_open_project_fold.Name = "picture_open_project_fold";
            this.picture_open_project_fold.Size = new System.Drawing.Size(68, 42);
            this.picture_open_project_fold.TabIndex = 29;
            this.picture_open_project_fold.Text = "打开目录";
            this.picture_open_project_fold.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_mark_list
            // 
            this.panel_mark_list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_mark_list.Location = new System.Drawing.Point(12, 60);
            this.panel_mark_list.Name = "panel_mark_list";
            this.panel_mark_list.Size = new System.Drawing.Size(1105, 62);
            this.panel_mark_list.TabIndex = 30;
            // 
            // btn_recycle_bin
            // 
            this.btn_recycle_bin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_recycle_bin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_recycle_bin.Location = new System.Drawing.Point(1048, 12);
            this.btn_recycle_bin.Name = "btn_recycle_bin";
            this.btn_recycle_bin.Size = new System.Drawing.Size(68, 42);
            this.btn_recycle_bin.TabIndex = 31;
            this.btn_recycle_bin.Text = "回收站";
            this.btn_recycle_bin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picture_except_search
            // 
            this.picture_except_search.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture_except_search.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.picture_except_search.Location = new System.Drawing.Point(604, 12);
            this.picture_except_search.Name = "picture_except_search";
            this.picture_except_search.Size = new System.Drawing.Size(68, 42);
            this.picture_except_search.TabIndex = 32;
            this.picture_except_search.Text = "异常查询";
            this.picture_except_search.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PanelDrawMarkTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(43)))), ((int)(((byte)(48)))));
            this.Controls.Add(this.picture_except_search);
            this.Controls.Add(this.btn_recycle_bin);
            this.Controls.Add(this.panel_mark_list);
            this.Controls.Add(this.picture_open_project_fold);
            this.Controls.Add(this.picture_change_mark);
            this.Controls.Add(this.picture_hide_text);
            this.Controls.Add(this.btn_clear_empty);
            this.Controls.Add(this.picture_check_repeat);
            this.Controls.Add(this.btn_mark_search);
            this.Controls.Add(this.picture_statistic);
            this.Controls.Add(this.picture_next);
            this.Controls.Add(this.picture_last);
            this.Controls.Add(this.picture_except);
            this.Controls.Add(this.picture_refresh);
            this.Controls.Add(this.picture_delete);
            this.Controls.Add(this.btn_project_set);
            this.Name = "PanelDrawMarkTools";
            this.Size = new System.Drawing.Size(1128, 128);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Every toolbar item is a Label, whatever its btn_ or picture_ prefix; the Click and hover
        /// wiring in the constructor makes it behave as a button.
        /// </summary>
        private System.Windows.Forms.Label btn_project_set;
        private System.Windows.Forms.Label picture_delete;
        private System.Windows.Forms.Label picture_refresh;
        private System.Windows.Forms.Label picture_except;
        private System.Windows.Forms.Label picture_last;
        private System.Windows.Forms.Label picture_next;
        private System.Windows.Forms.Label picture_statistic;
        private System.Windows.Forms.Label btn_mark_search;
        private System.Windows.Forms.Label picture_check_repeat;
        private System.Windows.Forms.Label btn_clear_empty;
        private System.Windows.Forms.Label picture_hide_text;
        private System.Windows.Forms.Label picture_change_mark;
        private System.Windows.Forms.Label picture_open_project_fold;
        /// <summary>
        /// Holds only the generated type labels. Its children are disposed and replaced on each
        /// DataSource assignment.
        /// </summary>
        private System.Windows.Forms.Panel panel_mark_list;
        private System.Windows.Forms.Label btn_recycle_bin;
        private System.Windows.Forms.Label picture_except_search;
    }
}

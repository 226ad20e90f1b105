/*
 * Toolbar that lists the mark types of the project folder holding the current image, and lets the
 * user pick one or delete the image. Setting UserDataSource rebuilds one clickable label per mark
 * type, laid out left to right with wrapping. Clicking a label stores its DTO as SelectMarkItem,
 * highlights the label and raises UserActionMarkClick. The delete label removes the image through
 * ProjectDto and then raises UserDeleteClick.
 */
using FormHelper;
using NormalHelper;
using WelreTia.Dto;
using WelreTia.UI;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WelreTia.UITemp.PanelUserCheckMode
{
    public partial class PanelUserCheckModeProjectFileTools : UserControl
    {
        public PanelUserCheckModeProjectFileTools()
        {
            InitializeComponent();

            btn_delete.Click += btn_delete_click;
            StyleHelper.AddHover(btn_delete);
        }

        private ProjectMarkItemDto _selectMarkItem;

        public Action UserActionMarkClick;
        private PanelPictureDataSourceDto _dataSource;

        /// <summary>
        /// Each read builds a new ProjectDto from the image's folder. It is null when there is no
        /// data source or no path.
        /// </summary>
        private ProjectDto _projectInfo
        {
            get
            {
                if (this.UserDataSource == null || string.IsNullOrEmpty(this.UserDataSource.ImageFileFullPath))
                    return null;
                else
                {
                    string projectPath = System.IO.Path.GetDirectoryName(this.UserDataSource.ImageFileFullPath);
                    return new ProjectDto(projectPath);
                }
            }
        }

        /// <summary>
        /// 触发按钮点击
        /// </summary>
        public void UserTriggerClick(int index)
        {
            try
            {
                // An index past the last label is ignored, for example 0 when no mark types were
                // loaded.
                if (this.panel_dock.Controls != null && this.panel_dock.Controls.Count > index)
                {
                    Label label = this.panel_dock.Controls[index] as Label;
                    Mark_Click(label, null);
                }
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("PanelUserCheckModeProjectFileTools.UserTriggerClick" + ex.Message);
            }
        }

        private void excute_reload_mark_list()
        {
            try
            {
                // Disposing a child removes it from the collection, so index 0 points at the next
                // remaining label until none are left.
                while (this.panel_dock.Controls.Count > 0)
                    this.panel_dock.Controls[0].Dispose();
                this.panel_dock.Controls.Clear();
                // With no data source or no mark types, the dock stays empty.
                if (this._projectInfo == null || this._projectInfo.MarkTypes == null || this._projectInfo.MarkTypes.Count == 0) return;
                //构造标记展示控件
                int panelWidth = this.panel_dock.Width;
                for (int markIndex = 0; markIndex < this._projectInfo.MarkTypes.Count; markIndex++)
                {
                    ProjectMarkItemDto markItem = this._projectInfo.MarkTypes[markIndex];
                    string shortKeyText = "";
                    if (markItem.ShortKeys != null && markItem.ShortKeys.Count > 0)
                    {
                        // For the keys NumPad1 and NumPad2, the suffix becomes (1,2).
                        shortKeyText = "(" + string.Join(",", markItem.ShortKeys) + ")";
                        shortKeyText = shortKeyText.Replace("NumPad", "");
                    }
                    Label label = new Label();
                    label.Padding = new Padding(6, 4, 6, 4);
                    label.AutoSize = true;
                    label.Text = markItem.Name + shortKeyText;
                    //把实体挂载到控件上
                    label.Tag = markItem;
                    // Names are unique per index; Mark_Click compares them to find the label to
                    // highlight.
                    label.Name = "Label_Mark_Type_" + markIndex;
                    label.ForeColor = Color.FromArgb(230, 230, 230);
                    label.Click += Mark_Click;

                    this.panel_dock.Controls.Add(label);
                }

                //计算标记展示控件位置
                int OffSetX = 0; // 设置X坐标的偏移量  
                int OffSetY = 0; // 设置Y坐标的偏移量  
                int ControlSpacingX = 16;//  水平控件间距  
                int ControlSpacingY = 8;

                // Flow layout: with 100-pixel labels in the 748-pixel dock, X advances by 116 per
                // label. After six labels X is 696, so the seventh (696 + 100 = 796 > 748) starts
                // a new row.
                for (int i = 0; i < this.panel_dock.Controls.Count; i++)
                {
                    var control = this.panel_dock.Controls[i];
                    //计算是否换行
                    if (OffSetX + control.Width > panelWidth)
                    {
                        // 换行  
                        OffSetX = 0; // 重置X坐标偏移量  
                        // The row step uses the height of the label that wraps, plus 8 pixels.
                        OffSetY += control.Height + ControlSpacingY; // 增加Y坐标偏移量  
                        control.Location = new Point(OffSetX, OffSetY);
                        OffSetX += control.Width + ControlSpacingX;
                    }
                    else
                    {
                        // 不换行，直接添加到当前行  
                        control.Location = new Point(OffSetX, OffSetY);
                        OffSetX += control.Width + ControlSpacingX;
                    }
                }

            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("PanelUserCheckModeProjectFileTools.excute_reload_mark_list" + ex.Message);
            }
        }

        /// <summary>
        /// 选择某些类型，来打标才有效果
        /// </summary>
        public ProjectMarkItemDto SelectMarkItem
        {
            get { return this._selectMarkItem; }

            set { this._selectMarkItem = value; }
        }

        private void Mark_Click(object sender, EventArgs e)
        {
            Label label = sender as Label;
            ProjectMarkItemDto item = label.Tag as ProjectMarkItemDto;

            // Stored before the callback so the parent reads the new value through SelectMarkItem.
            this._selectMarkItem = item;

            //展示样式变化
            for (int i = 0; i < this.panel_dock.Controls.Count; i++)
            {
                var control = this.panel_dock.Controls[i];
                // Only the clicked label gets the green background; all others are reset to
                // transparent.
                if (control.Name == label.Name)
                    control.BackColor = Color.FromArgb(140, 168, 109);
                else
                    control.BackColor = Color.Transparent;
            }

            if (this.UserActionMarkClick != null) this.UserActionMarkClick();
        }

        public Action UserDeleteClick { get; set; }

        private void btn_delete_click(object sender, EventArgs e)
        {
            try
            {
                // Deletes the file from the project folder derived from the image path, then lets
                // the parent react.
                if (this.UserDataSource == null) return;
                string projectPath = System.IO.Path.GetDirectoryName(this.UserDataSource.ImageFileFullPath);
                ProjectDto projectDto = new ProjectDto(projectPath);
                ProjectFileDto file = new ProjectFileDto(this.UserDataSource.ImageFileFullPath);
                projectDto.DeletePicture(file);

                if (this.UserDeleteClick != null) UserDeleteClick();
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("PanelUserCheckModeProjectFileTools.btn_delete_click" + ex.Message);
            }
        }

        public PanelPictureDataSourceDto UserDataSource
        {
            get { return _dataSource; }

            set
            {
                _dataSource = value;
                // Every assignment, including null, clears and rebuilds the labels; the previous
                // SelectMarkItem is kept.
                excute_reload_mark_list();
            }
        }
    }
}

/*
 * Shows one label's template images under a title bar and toggles a selected state on double-click
 * anywhere in the control. DataSource rebuilds the picture list and AddPicture appends one
 * picture. Every picture box, the title and the empty panel area share one double-click handler,
 * which flips Selected and reports the new state.
 */
using WelreTia.Dto;
using WelreTia.Helper;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelreTia.UI
{
    /// <summary>
    /// 一个标签的模板库：标题为标签名，下面是模板图片；双击切换选中
    /// </summary>
    public class PanelAutoRectMarkLikeSet : UserControl
    {
        private ProjectAutoRectMarkPictureItemDto _dataSource;
        private bool _selected = false;
        private Label label_name;
        private FlowLayoutPanel panel_pictures;

        /// <summary>
        /// 双击后的选中状态和该标签
        /// </summary>
        public Action<bool, ProjectMarkItemDto> SelectedClick;

        public PanelAutoRectMarkLikeSet()
        {
            this.label_name = new Label() { Dock = DockStyle.Top, Height = 32, Font = new Font("微软雅黑", 10F), ForeColor = Color.White, BackColor = Color.FromArgb(70, 74, 78), TextAlign = ContentAlignment.MiddleCenter };
            this.panel_pictures = new FlowLayoutPanel() { Dock = DockStyle.Fill, AutoScroll = true };
            // The Fill panel is added before the Top label, so docking lays out the label's 32 px
            // strip first and the pictures take the remaining 217 px.
            this.Controls.Add(this.panel_pictures);
            this.Controls.Add(this.label_name);
            this.BackColor = Color.FromArgb(50, 54, 59);
            this.Size = new Size(200, 249);
            this.label_name.DoubleClick += Set_DoubleClick;
            this.panel_pictures.DoubleClick += Set_DoubleClick;
        }

        /// <summary>
        /// 标签和它的模板图片
        /// </summary>
        public ProjectAutoRectMarkPictureItemDto DataSource
        {
            get
            {
                return this._dataSource;
            }
            set
            {
                this._dataSource = value;
                // Old picture boxes are removed even when the new value is null. MarkItem must be
                // non-null for any non-null value.
                this.panel_pictures.Controls.Clear();
                if (value == null)
                {
                    return;
                }
                this.label_name.Text = value.MarkItem.Name;
                if (value.PictureList != null)
                {
                    foreach (Bitmap bmp in value.PictureList)
                    {
                        this.ShowPicture(bmp);
                    }
                }
            }
        }

        /// <summary>
        /// 是否选中；设置时不触发 SelectedClick
        /// </summary>
        public bool Selected
        {
            get
            {
                return this._selected;
            }
            set
            {
                this._selected = value;
                this.label_name.BackColor = value ? Color.Green : Color.FromArgb(70, 74, 78);
            }
        }

        /// <summary>
        /// 添加模板图片，同时保存到模板库文件夹
        /// </summary>
        public void AddPicture(Bitmap bmp)
        {
            // Requires DataSource to be set, because the DTO is called before anything is shown.
            this._dataSource.AddPicture(bmp);
            this.ShowPicture(bmp);
        }

        /// <summary>
        /// Images are shown at 80 by 80 in zoom mode, so their aspect ratio is kept. The same
        /// bitmap object is shown here and held in the DTO list.
        /// </summary>
        private void ShowPicture(Bitmap bmp)
        {
            PictureBox box = new PictureBox() { Image = bmp, SizeMode = PictureBoxSizeMode.Zoom, Size = new Size(80, 80), BackColor = StyleHelper.BackColorImage };
            box.DoubleClick += Set_DoubleClick;
            this.panel_pictures.Controls.Add(box);
        }

        private void Set_DoubleClick(object sender, EventArgs e)
        {
            // The flag is flipped first, so the callback receives the new state: an unselected set
            // becomes selected and reports true. The mark item is null if no DataSource was
            // assigned.
            this.Selected = !this.Selected;
            this.SelectedClick?.Invoke(this.Selected, this._dataSource?.MarkItem);
        }
    }
}

using WelreTia.Dto;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelreTia.UI
{
    /// <summary>
    /// 图片的一个标签框，显示 "序号.标签名"（如 "2.Cat"，同图上的文字），点击切换选中
    /// </summary>
    public class PanelPictureMarkItem : Label
    {
        private bool _isChecked = false;
        private Color _backColor = Color.FromArgb(70, 74, 78);

        public PanelPictureMarkItem() : this(null, null, 0)
        {
        }

        /// <summary>
        /// markItem is null when the box's MarkId is no longer a label of the project; only the
        /// number is shown then.
        /// </summary>
        public PanelPictureMarkItem(ProjectMarkItemDto markItem, ProjectFileRectDto rect, int number)
        {
            this.DataSource = rect;
            this.SetStyle(ControlStyles.StandardDoubleClick, false);
            this.Font = new Font("微软雅黑", 10F);
            this.ForeColor = Color.White;
            this.BackColor = this._backColor;
            this.TextAlign = ContentAlignment.MiddleCenter;
            this.Cursor = Cursors.Hand;
            this.Text = $"{number}.{markItem?.Name}";
            this.Size = new Size(TextRenderer.MeasureText(this.Text, this.Font).Width + 20, 30);
        }

        /// <summary>
        /// 标签框
        /// </summary>
        public ProjectFileRectDto DataSource { get; private set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return this._isChecked;
            }
            set
            {
                this._isChecked = value;
                this.BackColor = value ? Color.Green : this._backColor;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            this.IsChecked = !this.IsChecked;
            base.OnClick(e);
        }
    }
}

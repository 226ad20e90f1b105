using WelreTia.Helper;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelreTia.UI
{
    /// <summary>
    /// 复选框：文字在左，勾选框在右，点击切换选中状态。
    /// The text is kept in Text, so LanguageHelper collects and translates it.
    /// </summary>
    public class PanelCheckBox : UserControl
    {
        private bool _checked = false;

        public PanelCheckBox()
        {
            // Every click toggles, also a quick second click that would otherwise be a double-click.
            this.SetStyle(ControlStyles.StandardDoubleClick, false);
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            this.Font = new Font("微软雅黑", 10F);
            this.ForeColor = Color.White;
            this.Cursor = Cursors.Hand;
            this.Size = new Size(232, 40);
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool Checked
        {
            get
            {
                return this._checked;
            }
            set
            {
                this._checked = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 文字
        /// </summary>
        public string LabelText
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }

        /// <summary>
        /// 勾选框的位置
        /// </summary>
        protected virtual Rectangle BoxRect
        {
            get { return new Rectangle(this.Width - 28, (this.Height - 16) / 2, 16, 16); }
        }

        /// <summary>
        /// The state changes before the Click handlers run, so they read the new value.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            this.Checked = !this.Checked;
            base.OnClick(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle box = this.BoxRect;
            // The text takes the side the box is not on.
            Rectangle textRect = box.X < this.Width / 2
                ? new Rectangle(box.Right + 8, 0, this.Width - box.Right - 8, this.Height)
                : new Rectangle(12, 0, box.X - 16, this.Height);
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, textRect, this.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            using (Pen pen = new Pen(this.ForeColor))
            {
                e.Graphics.DrawRectangle(pen, box);
            }
            if (this._checked)
            {
                using (Brush brush = new SolidBrush(StyleHelper.BtnSaveColor))
                {
                    e.Graphics.FillRectangle(brush, box.X + 3, box.Y + 3, box.Width - 5, box.Height - 5);
                }
            }
        }
    }
}

using WelreTia.Helper;
using System;
using System.Drawing;

namespace WelreTia.UI
{
    /// <summary>
    /// 复选框：勾选框在左，文字在右，点击切换选中状态，鼠标经过时高亮（UserCloseHove 关闭）
    /// </summary>
    public class PanelCheckBoxLeft : PanelCheckBox
    {
        private Color _leaveColor;
        private bool _isHove = false;

        public PanelCheckBoxLeft()
        {
            this.Size = new Size(212, 40);
        }

        /// <summary>
        /// 点击事件，在选中状态切换之后触发。
        /// A field rather than the base event, so designers can assign it (Click = null) as well
        /// as add to it.
        /// </summary>
        public new EventHandler Click;

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool Selected
        {
            get
            {
                return this.Checked;
            }
            set
            {
                this.Checked = value;
            }
        }

        /// <summary>
        /// 绑定的值
        /// </summary>
        public object BindVal { get; set; }

        /// <summary>
        /// 关闭鼠标经过的高亮
        /// </summary>
        public bool UserCloseHove { get; set; }

        protected override Rectangle BoxRect
        {
            get { return new Rectangle(12, (this.Height - 16) / 2, 16, 16); }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            this.Click?.Invoke(this, e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (this.UserCloseHove || this._isHove)
            {
                return;
            }
            // The colour is taken on enter, so a BackColor set after construction is restored.
            this._isHove = true;
            this._leaveColor = this.BackColor;
            this.BackColor = StyleHelper.BackColorHove;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (!this._isHove)
            {
                return;
            }
            this._isHove = false;
            this.BackColor = this._leaveColor;
        }
    }
}

/*
 * A scrolling container that positions its children itself. It flows them left to right in
 * Controls order and wraps to a new row when the next child would pass the right padding edge.
 * ExcuteLayout recomputes every child's location from scratch and runs whenever padding, spacing
 * or size changes, or a child is added. Bulk replacement through UserDataSource sets a flag so the
 * per-add passes are skipped and a single pass runs at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FormHelper.Panels
{
    /// <summary>
    /// 浮动布局容器：子控件按顺序从左到右排列，超出宽度换行，行高取该行最高的控件。
    /// 尺寸改变或直接添加子控件时重新排列，内容超出时出现滚动条。
    /// </summary>
    public class PanelFloatDock : Panel
    {
        /// <summary>
        /// Zero on every side by default; only the layout pass reads it, and it is separate from
        /// the control's own Padding.
        /// </summary>
        private Padding _userPadding = new Padding(0);
        private int _userMarginRight;
        private int _userMarginBottom;
        /// <summary>
        /// 设置数据源时，添加完全部控件后才统一排列一次
        /// </summary>
        private bool _isLoading = false;

        public PanelFloatDock()
        {
            this.AutoScroll = true;
            this.BackColor = Color.FromArgb(39, 43, 48);
        }

        /// <summary>
        /// 子控件集合；赋值时清空后按顺序作为直接子控件添加，null只清空
        /// </summary>
        public List<Control> UserDataSource
        {
            get
            {
                // Returns a new list each time, so adding to that list does not add to the panel;
                // only assigning a list back does.
                return this.Controls.Cast<Control>().ToList();
            }
            set
            {
                this._isLoading = true;
                this.SuspendLayout();
                try
                {
                    // Removes the old children without disposing them, so the caller still owns
                    // them.
                    this.Controls.Clear();
                    if (value != null)
                    {
                        foreach (Control item in value)
                        {
                            this.Controls.Add(item);
                        }
                    }
                }
                finally
                {
                    this._isLoading = false;
                    // ResumeLayout(false) skips the framework's own layout; positions come only
                    // from the ExcuteLayout call that follows.
                    this.ResumeLayout(false);
                }
                this.ExcuteLayout();
            }
        }

        /// <summary>
        /// 内容与容器边缘的距离
        /// </summary>
        public Padding UserPadding
        {
            get { return this._userPadding; }
            set { this._userPadding = value; this.ExcuteLayout(); }
        }

        /// <summary>
        /// 同一行控件之间的水平间距
        /// </summary>
        public int UserMarginRight
        {
            get { return this._userMarginRight; }
            set { this._userMarginRight = value; this.ExcuteLayout(); }
        }

        /// <summary>
        /// 行与行之间的垂直间距
        /// </summary>
        public int UserMarginBottom
        {
            get { return this._userMarginBottom; }
            set { this._userMarginBottom = value; this.ExcuteLayout(); }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (!this._isLoading)
            {
                this.ExcuteLayout();
            }
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            this.ExcuteLayout();
        }

        /// <summary>
        /// Example: width 300, padding (12, 12, 0, 0), margin right 4, items 90 wide: x = 12, 106,
        /// 200, and the fourth (294 + 90 > 300) starts the next row at x = 12.
        /// </summary>
        private void ExcuteLayout()
        {
            int left = this._userPadding.Left;
            int right = this.ClientSize.Width - this._userPadding.Right;
            int x = left;
            int y = this._userPadding.Top;
            int rowHeight = 0;
            // Locations are client coordinates, so the scroll offset is added back in.
            Point scroll = this.AutoScrollPosition;
            foreach (Control item in this.Controls)
            {
                // A control wider than the row still gets a row of its own.
                if (x > left && x + item.Width > right)
                {
                    x = left;
                    // The next row starts below the tallest control of the row just finished, plus
                    // the row gap.
                    y += rowHeight + this._userMarginBottom;
                    rowHeight = 0;
                }
                item.Location = new Point(x + scroll.X, y + scroll.Y);
                // The gap is added after every control, including the last one in a row, but it
                // only affects the wrap test.
                x += item.Width + this._userMarginRight;
                rowHeight = Math.Max(rowHeight, item.Height);
            }
        }
    }
}

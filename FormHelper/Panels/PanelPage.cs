/*
 * A pager strip with previous and next buttons on either side of a page counter. It keeps a
 * reference to the caller's PageDto. A click moves CurrentPage within 1..PageTotal, writes the new
 * value into that same object, redraws the counter and then passes the page number to the caller.
 * Assigning UserDataSource only redraws. With no data or zero pages the counter reads 0/0 and
 * clicks do nothing.
 */
using FormHelper.Dto;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FormHelper.Panels
{
    /// <summary>
    /// 分页条：上一页、当前页/总页数、下一页
    /// </summary>
    public class PanelPage : UserControl
    {
        private PageDto _dataSource;
        private Label btn_last;
        private Label label_page;
        private Label btn_next;

        public PanelPage()
        {
            this.btn_last = this.CreateLabel("<", DockStyle.Left);
            this.btn_next = this.CreateLabel(">", DockStyle.Right);
            this.label_page = this.CreateLabel("", DockStyle.Fill);
            // The counter is built by the button factory but is not clickable, so its hand cursor
            // is undone.
            this.label_page.Cursor = Cursors.Default;
            this.btn_last.Click += (s, e) => this.ChangePage(-1);
            this.btn_next.Click += (s, e) => this.ChangePage(1);
            // Fill is added first so it is laid out last, between the two docked buttons.
            this.Controls.Add(this.label_page);
            this.Controls.Add(this.btn_last);
            this.Controls.Add(this.btn_next);
            this.BackColor = Color.FromArgb(80, 84, 86);
            this.Size = new Size(261, 42);
            // Shows 0/0 before any data is assigned.
            this.RefreshText();
        }

        private Label CreateLabel(string text, DockStyle dock)
        {
            Label label = new Label();
            label.Text = text;
            label.Dock = dock;
            label.Width = 60;
            label.ForeColor = Color.FromArgb(230, 230, 230);
            label.Font = new Font("微软雅黑", 10.5F);
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Cursor = Cursors.Hand;
            return label;
        }

        /// <summary>
        /// 分页数据；赋值只刷新显示，不触发页码改变事件
        /// </summary>
        public PageDto UserDataSource
        {
            get { return this._dataSource; }
            set
            {
                this._dataSource = value;
                this.RefreshText();
            }
        }

        /// <summary>
        /// 用户翻页后触发，参数为新的页码（从1开始）；触发前UserDataSource.CurrentPage已是新页码
        /// </summary>
        public Action<int> UserActionPageIndexChange { get; set; }

        /// <summary>
        /// 上一页(-1)/下一页(1)；不会超出1..PageTotal。A CurrentPage left past the end (e.g. 5 of
        /// 3, after items were moved away) goes to the last page.
        /// </summary>
        private void ChangePage(int step)
        {
            if (this._dataSource == null)
            {
                return;
            }
            // Only the top is capped here. Example: page 2 of 3 plus 1 gives 3; pressing next
            // again gives min(4, 3) = 3, which equals CurrentPage, so nothing happens.
            int page = Math.Min(this._dataSource.CurrentPage + step, this._dataSource.PageTotal);
            // page < 1 covers stepping back from page 1 (1 - 1 = 0) and a PageTotal of 0, where
            // the cap above gives 0.
            if (page < 1 || page == this._dataSource.CurrentPage)
            {
                return;
            }
            // The shared PageDto is updated before the callback runs, so the handler sees the new
            // page in either place.
            this._dataSource.CurrentPage = page;
            this.RefreshText();
            if (this.UserActionPageIndexChange != null)
            {
                this.UserActionPageIndexChange(page);
            }
        }

        private void RefreshText()
        {
            if (this._dataSource == null || this._dataSource.PageTotal == 0)
            {
                this.label_page.Text = "0/0";
                return;
            }
            this.label_page.Text = this._dataSource.CurrentPage + "/" + this._dataSource.PageTotal;
        }
    }
}

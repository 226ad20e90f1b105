using WelreTia.Dto;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelreTia.UI
{
    /// <summary>
    /// 分页条：上一页、页码输入框（回车跳转）、下一页、总页数。
    /// It only shows DataSource; a page change is handed to PageChange and the owner sets the new
    /// DataSource, so the panel never moves to a page the owner did not accept.
    /// </summary>
    public class PanelPage : UserControl
    {
        /// <summary>
        /// 页码变化，参数为新的页码（从1开始）
        /// </summary>
        public Action<int> PageChange;

        private PageDto _dataSource = null;
        private ConstTexts textObj = new ConstTexts();
        private Label btn_last;
        private TextBox text_page;
        private Label btn_next;
        private Label label_total;

        public PanelPage()
        {
            Font font = new Font("微软雅黑", 10F);
            this.btn_last = new Label() { Text = "<", Font = font, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter, Bounds = new Rectangle(4, 4, 28, 24), Cursor = Cursors.Hand };
            this.text_page = new TextBox() { Font = font, ForeColor = Color.White, BackColor = Color.FromArgb(29, 32, 36), BorderStyle = BorderStyle.FixedSingle, TextAlign = HorizontalAlignment.Center, Bounds = new Rectangle(36, 4, 50, 24) };
            this.btn_next = new Label() { Text = ">", Font = font, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter, Bounds = new Rectangle(90, 4, 28, 24), Cursor = Cursors.Hand };
            this.label_total = new Label() { Font = font, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleLeft, Bounds = new Rectangle(124, 4, 120, 24) };
            this.Controls.AddRange(new Control[] { this.btn_last, this.text_page, this.btn_next, this.label_total });
            this.BackColor = Color.FromArgb(80, 84, 86);
            this.Size = new Size(256, 32);

            this.btn_last.Click += (s, e) => this.ChangePage(this._dataSource == null ? 0 : this._dataSource.CurrentPage - 1);
            this.btn_next.Click += (s, e) => this.ChangePage(this._dataSource == null ? 0 : this._dataSource.CurrentPage + 1);
            this.text_page.KeyDown += Text_page_KeyDown;
            this.ShowPage();
        }

        /// <summary>
        /// 分页信息；null 清空显示
        /// </summary>
        public PageDto DataSource
        {
            get
            {
                return this._dataSource;
            }
            set
            {
                this._dataSource = value;
                this.ShowPage();
            }
        }

        /// <summary>
        /// 清空分页信息
        /// </summary>
        public void Reset()
        {
            this.DataSource = null;
        }

        private void Text_page_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            e.SuppressKeyPress = true;
            int page;
            // Text that is not a number puts the current page back in the box.
            if (!int.TryParse(this.text_page.Text.Trim(), out page))
            {
                this.ShowPage();
                return;
            }
            this.ChangePage(page);
        }

        /// <summary>
        /// Pages outside 1..PageTotal and the page already shown are not handed on.
        /// </summary>
        private void ChangePage(int page)
        {
            if (this._dataSource != null && page >= 1 && page <= this._dataSource.PageTotal && page != this._dataSource.CurrentPage)
            {
                this.PageChange?.Invoke(page);
            }
            this.ShowPage();
        }

        private void ShowPage()
        {
            this.text_page.Text = this._dataSource == null ? "" : this._dataSource.CurrentPage.ToString();
            this.label_total.Text = $"{textObj.共}{(this._dataSource == null ? 0 : this._dataSource.PageTotal)}{textObj.页}";
        }
    }

    /// <summary>
    /// 分页信息
    /// </summary>
    public class PageDto
    {
        /// <summary>
        /// For example 1001 items at 500 per page give 3 pages; 0 items give 0 pages.
        /// </summary>
        public PageDto(int total, int pageSize)
        {
            this.PageSize = pageSize;
            this.PageTotal = (int)Math.Ceiling(total / (double)pageSize);
        }

        /// <summary>
        /// 每页条数
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// 当前页，从1开始
        /// </summary>
        public int CurrentPage { get; set; } = 1;

        /// <summary>
        /// 总页数
        /// </summary>
        public int PageTotal { get; private set; }
    }
}

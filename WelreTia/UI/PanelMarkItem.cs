/*
 * A single mark-type row that shows an item's name and shortcut keys, switches between a read-only
 * label and an editable text box, and writes edited names back to the project. Clicks on the row
 * and on its child controls all go through Panel_Click into one stored handler, which is called
 * with this control as sender. A double-click or Enter in the text box leaves edit mode and saves
 * through SaveMarkItem, which updates the DTO, then the project, then raises MarkChange. Selection
 * only changes the border colour, which OnPaint draws.
 */
using WelreTia.Dto;
using WelreTia.Helper;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WelreTia.UI
{
    /// <summary>
    /// 标注项控件
    /// </summary>
    public partial class PanelMarkItem : UserControl
    {
        /// <summary>
        /// Project that receives EditMarkItem when a name is saved; only the two-argument
        /// constructor sets it.
        /// </summary>
        private ProjectDto _projectInfo;
        /// <summary>
        /// The mark item this row shows and edits; the list's RowClick and SelectRow match rows by
        /// its Id.
        /// </summary>
        public ProjectMarkItemDto ProjectMarkItem;
        /// <summary>
        /// Single combined handler behind the Click property; Panel_Click calls it with this
        /// control as sender.
        /// </summary>
        private EventHandler _click;
        /// <summary>
        /// 标注项变更
        /// </summary>
        public Action MarkChange;

        #region 外观样式
        /// <summary>
        /// Starts false, so the constructor's AllowEdit assignment puts every new row in label
        /// mode.
        /// </summary>
        private bool _allowEdit = false;
        private bool _isSelected = false;
        private Color _BorderColor = Color.Black;
        private int _BorderSize = 1;
        #endregion

        /// <summary>
        /// 选中状态
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                _isSelected = value;
                // BorderColor's setter invalidates the control, so the new colour appears on the
                // next paint.
                if (_isSelected)
                {
                    BorderColor = Color.Green;
                }
                else
                {
                    BorderColor = Color.Black;
                }
            }
        }
        /// <summary>
        /// 编辑状态
        /// </summary>
        public bool AllowEdit
        {
            get
            {
                return _allowEdit;
            }
            set
            {
                _allowEdit = value;
                // label2 and textBox1 share the same bounds (20,10, 156x17), so exactly one of
                // them is visible at a time.
                if (_allowEdit)
                {
                    label2.Hide();
                    textBox1.Show();
                    // These edit colours are not reset when editing ends; the box is hidden
                    // instead.
                    textBox1.BackColor = Color.White;
                    textBox1.ForeColor = Color.Black;
                }
                else
                {
                    label2.Show();
                    textBox1.Hide();
                }
            }
        }

        /// <summary>
        /// Builds only the designer layout: ProjectMarkItem and the project stay unset and no
        /// events are wired.
        /// </summary>
        public PanelMarkItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="markItem"></param>
        public PanelMarkItem(ProjectMarkItemDto markItem, ProjectDto projectInfo)
        {
            InitializeComponent();
            _projectInfo = projectInfo;
            ProjectMarkItem = markItem;
            // MouseClick on the row itself feeds Panel_Click; the child controls are hooked when
            // the Click property is assigned.
            this.MouseClick += Panel_Click;
            this.DoubleClick += PanelMarkItem_DoubleClick;
            label1.DoubleClick += PanelMarkItem_DoubleClick;
            label2.DoubleClick += PanelMarkItem_DoubleClick;
            textBox1.DoubleClick += PanelMarkItem_DoubleClick;
            BorderStyle = BorderStyle.FixedSingle;
            this.BackColor = Color.FromArgb(50, 54, 59);
            textBox1.BackColor = Color.FromArgb(45, 48, 53);

            textBox1.KeyPress += TextBox1_KeyPress;
            //名称
            textBox1.Text = ProjectMarkItem.Name;
            label2.Text = ProjectMarkItem.Name;
            // A null or empty ShortKeys list leaves label1 with its designer text.
            if (ProjectMarkItem.ShortKeys?.Count > 0)
            {
                // Example: entries NumPad1 and NumPad2 give "[NumPad1,NumPad2]", which becomes
                // "[1,2]" after the replace.
                string shortKey = "[" + String.Join(",", ProjectMarkItem.ShortKeys) + "]";
                shortKey = shortKey.Replace("NumPad", "");
                label1.Text = shortKey;
            }
            //相应式样
            new StyleHoverHelper(this);
            //编辑状态
            AllowEdit = _allowEdit;
            //语言包
            Language.LanguageHelper.ResetControlTexts(this);
        }

        /// <summary>
        /// 双击编辑列表项
        /// </summary>
        private void PanelMarkItem_DoubleClick(object sender, EventArgs e)
        {
            // Double-click toggles edit mode: leaving it saves the text box content, while
            // entering it saves nothing.
            if (AllowEdit == true)
            {
                AllowEdit = false;
                SaveMarkItem();
            }
            else
            {
                AllowEdit = true;
            }
        }

        /// <summary>
        /// 所有空间绑定同一个Click事件
        /// </summary>
        public new EventHandler Click
        {
            // Returns the stored handler, so "+=" keeps earlier subscribers.
            get
            {
                return _click;
            }
            set
            {
                // Assignment replaces the stored handler; assigning null stops Panel_Click from
                // forwarding, but the child subscriptions stay in place.
                _click = value;
                // The child controls are subscribed once, however often this is assigned.
                label1.Click -= Panel_Click;
                label1.Click += Panel_Click;
                textBox1.Click -= Panel_Click;
                textBox1.Click += Panel_Click;
                label2.Click -= Panel_Click;
                label2.Click += Panel_Click;
            }
        }

        /// <summary>
        /// 组件点击事件触发
        /// </summary>
        private void Panel_Click(object sender, EventArgs e)
        {
            // The incoming EventArgs are passed through unchanged, and the sender is swapped for
            // this row.
            if (_click != null)
            {
                _click(this, e);
            }
        }

        /// <summary>
        /// 回车完成编辑
        /// </summary>
        private void TextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter ends editing; the key press is not marked as handled.
            if (e.KeyChar == (char)Keys.Enter)
            {
                AllowEdit = false;
                SaveMarkItem();
            }
        }

        /// <summary>
        /// 保存名称
        /// </summary>
        private void SaveMarkItem()
        {
            // The DTO is updated first, so EditMarkItem and the MarkChange listeners both see the
            // new name.
            ProjectMarkItem.Name = textBox1.Text;
            label2.Text = ProjectMarkItem.Name;
            _projectInfo.EditMarkItem(ProjectMarkItem);
            MarkChange?.Invoke();
        }

        #region 设置选中边框
        // 边框颜色
        [Browsable(true)]
        [Description("边框颜色")]
        [Category("自定义分组")]
        public Color BorderColor
        {
            get
            {
                return _BorderColor;
            }
            set
            {
                _BorderColor = value;
                // Invalidate triggers OnPaint, so the border is redrawn with the new colour.
                this.Invalidate();
            }
        }

        // 边框宽度
        [Browsable(true)]
        [Description("边框粗细")]
        [Category("自定义分组")]
        public int BorderSize
        {
            get
            {
                return _BorderSize;
            }
            set
            {
                _BorderSize = value;
                // Invalidate triggers OnPaint, so the border is redrawn with the new width.
                this.Invalidate();
            }
        }

        // 绘制边框
        protected override void OnPaint(PaintEventArgs e)
        {
            // Draws all four sides of the client rectangle in one colour and width; with the
            // default BorderSize of 1, a selected row gets a 1-pixel green frame.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                _BorderColor, _BorderSize, ButtonBorderStyle.Solid, // 左边
                _BorderColor, _BorderSize, ButtonBorderStyle.Solid, // 右边
                _BorderColor, _BorderSize, ButtonBorderStyle.Solid, // 顶边
                _BorderColor, _BorderSize, ButtonBorderStyle.Solid); // 底边
        }
        #endregion


    }
}

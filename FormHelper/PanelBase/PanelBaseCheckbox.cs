/*
 * A fixed-size tile button whose click only reports its bound id through a callback. It never
 * changes its own selected look, so a caller that groups several tiles decides which ones are
 * highlighted by setting UserSelected, and can build either radio-style or multi-select behaviour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FormHelper.PanelBase
{
    /// <summary>
    /// 选择按钮：点击只通知UserSelectedChange(UserId)，选中样式由调用方设置UserSelected
    /// </summary>
    public class PanelBaseCheckbox : UserControl
    {
        private Label label_text;
        /// <summary>
        /// Backing value for UserSelected; it starts false, so a new tile shows no highlight.
        /// </summary>
        private bool _userSelected = false;

        public PanelBaseCheckbox()
        {
            this.label_text = new Label();
            this.label_text.Dock = DockStyle.Fill;
            this.label_text.BorderStyle = BorderStyle.FixedSingle;
            this.label_text.ForeColor = Color.FromArgb(230, 230, 230);
            this.label_text.Font = new Font("微软雅黑", 9F);
            this.label_text.TextAlign = ContentAlignment.MiddleCenter;
            this.label_text.Cursor = Cursors.Hand;
            // Only the label is wired, but it fills the whole control, so this covers every
            // visible click, and it goes through the same path as a click triggered from code.
            this.label_text.Click += (s, e) => this.UserTriggerClick();
            this.Controls.Add(this.label_text);
            this.BackColor = Color.FromArgb(39, 43, 48);
            this.Size = new Size(90, 32);
        }

        public string UserText
        {
            get { return this.label_text.Text; }
            set { this.label_text.Text = value; }
        }

        /// <summary>
        /// 绑定的id，点击时传给UserSelectedChange
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// 是否选中：只改变显示（选中为绿色）
        /// </summary>
        public bool UserSelected
        {
            get { return this._userSelected; }
            set
            {
                this._userSelected = value;
                // Color.Empty makes the label take its parent's background again, so unselecting
                // restores the control's dark color rather than painting a fixed one.
                this.label_text.BackColor = value ? Color.Green : Color.Empty;
            }
        }

        /// <summary>
        /// 点击时触发，参数为UserId
        /// </summary>
        public Action<int> UserSelectedChange { get; set; }

        /// <summary>
        /// 代码触发点击
        /// </summary>
        public void UserTriggerClick()
        {
            // With no subscriber a click does nothing.
            if (this.UserSelectedChange != null)
            {
                this.UserSelectedChange(this.UserId);
            }
        }
    }
}

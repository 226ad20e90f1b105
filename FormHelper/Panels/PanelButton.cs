using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace FormHelper.Panels
{
    /// <summary>
    /// 深色按钮：文字在填满控件的Label中，鼠标移入变亮
    /// </summary>
    public class PanelButton : UserControl
    {
        private Label label_text;

        public PanelButton()
        {
            this.label_text = new Label();
            this.label_text.Dock = DockStyle.Fill;
            this.label_text.BorderStyle = BorderStyle.FixedSingle;
            this.label_text.ForeColor = Color.FromArgb(230, 230, 230);
            this.label_text.Font = new Font("微软雅黑", 9F);
            this.label_text.TextAlign = ContentAlignment.MiddleCenter;
            this.label_text.Cursor = Cursors.Hand;
            this.label_text.Click += Label_text_Click;
            // The label has no colour of its own, so it shows the button's BackColor until hovered.
            this.label_text.MouseEnter += (s, e) => this.label_text.BackColor = Color.FromArgb(89, 92, 96);
            this.label_text.MouseLeave += (s, e) => this.label_text.BackColor = Color.Empty;
            this.Controls.Add(this.label_text);
            this.BackColor = Color.FromArgb(39, 43, 48);
            this.Size = new Size(90, 42);
        }

        /// <summary>
        /// 按钮文字
        /// </summary>
        public string UserButtonText
        {
            get { return this.label_text.Text; }
            set { this.label_text.Text = value; }
        }

        /// <summary>
        /// 绑定的数据
        /// </summary>
        public object UserDataSource { get; set; }

        /// <summary>
        /// 点击事件；以 = 或 += 赋值，每个处理方法依次执行并等待完成。sender是按钮本身
        /// </summary>
        public Func<object, EventArgs, Task> UserClick { get; set; }

        /// <summary>
        /// 代码触发点击
        /// </summary>
        public async Task UserTriggerClick()
        {
            if (this.UserClick == null)
            {
                return;
            }
            // A multicast Func would only hand back the last handler's task, so each is awaited.
            foreach (Func<object, EventArgs, Task> handler in this.UserClick.GetInvocationList())
            {
                await handler(this, EventArgs.Empty);
            }
        }

        private async void Label_text_Click(object sender, EventArgs e)
        {
            await this.UserTriggerClick();
        }
    }
}

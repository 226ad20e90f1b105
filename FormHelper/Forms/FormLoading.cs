/*
 * Shows a small borderless, centered window with a loading caption and, once it is on screen, runs
 * the caller's asynchronous work on the UI thread. The form never closes itself, so the work
 * assigned to UserLoadExcute must close and dispose it.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace FormHelper.Forms
{
    /// <summary>
    /// 加载中对话框：显示后执行UserLoadExcute，由回调自己关闭并释放窗体
    /// </summary>
    public class FormLoading : Form
    {
        public FormLoading()
        {
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.Text = "正在加载...";
            label.ForeColor = Color.FromArgb(230, 230, 230);
            label.Font = new Font("微软雅黑", 12F);
            label.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(label);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.BackColor = Color.FromArgb(38, 42, 47);
            this.Size = new Size(240, 80);
            // Hooked in the constructor so the work starts only after the form has been shown,
            // which means UserLoadExcute must be set before calling Show or ShowDialog.
            this.Shown += FormLoading_Shown;
        }

        /// <summary>
        /// 窗体显示后执行的操作；操作完成后须关闭并释放本窗体
        /// </summary>
        public Func<Task> UserLoadExcute { get; set; }

        private void FormLoading_Shown(object sender, EventArgs e)
        {
            // Deferred so the form is painted before the work starts; Shown is raised only once.
            this.BeginInvoke(new Action(async () =>
            {
                await this.UserLoadExcute();
            }));
        }
    }
}

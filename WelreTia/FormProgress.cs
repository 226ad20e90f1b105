/*
 * A progress window that runs an action on a pool thread while the window is shown modally.
 * Assigning ExcuteShowInvoke stores the action and opens the window through Program.Ui. When the
 * window becomes visible, the action is taken once and run, and the window is then ended from the
 * UI thread, so the setter returns only after the work has finished. Text, Max and Val queue their
 * updates once a handle exists, so a worker reporting progress never waits.
 */
using NormalHelper;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelreTia.Helper;

namespace WelreTia
{
    /// <summary>
    /// 进度窗口：设置ExcuteShowInvoke后模态显示，在后台线程执行，执行完关闭后才返回；可重复使用。
    /// Text、Max、Val可在工作线程中设置（UI线程可能正在Task.WaitAll中等待），所以从不阻塞
    /// </summary>
    public class FormProgress : Form
    {
        private Label label_text;
        private ProgressBar progress_bar;

        //待执行的任务
        private Action _action;

        public FormProgress()
        {
            label_text = new Label();
            label_text.Font = StyleHelper.TextFont;
            label_text.ForeColor = Color.White;
            label_text.SetBounds(20, 16, 380, 30);
            progress_bar = new ProgressBar();
            progress_bar.SetBounds(20, 54, 380, 24);
            BackColor = StyleHelper.BackColorForm;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 100);
            Controls.Add(label_text);
            Controls.Add(progress_bar);
        }

        /// <summary>
        /// 窗口未创建时直接设置，已创建则交给UI线程异步执行
        /// </summary>
        private void SetValue(Action action)
        {
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(action);
            }
            else
            {
                // Before a handle exists the controls are set directly, for example when Max is
                // preset before ExcuteShowInvoke.
                action();
            }
        }

        public new string Text
        {
            set { SetValue(() => label_text.Text = value); }
        }

        public int Max
        {
            set { SetValue(() => progress_bar.Maximum = value); }
        }

        public int Val
        {
            // The clamp reads the maximum when the queued update runs, so a Max queued just before
            // it is already in effect: with Max 100, a Val of 130 shows 100.
            set { SetValue(() => progress_bar.Value = Math.Min(value, progress_bar.Maximum)); }
        }

        /// <summary>
        /// 模态显示并在后台线程执行，执行完关闭窗口后返回
        /// </summary>
        public Action ExcuteShowInvoke
        {
            set
            {
                _action = value;
                Program.Ui(() => this.ShowDialog());
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!this.Visible || _action == null)
            {
                return;
            }
            Action action = _action;
            // Cleared before the task starts, so a later VisibleChanged does not run the action
            // again and the window can be reused with a new action.
            _action = null;
            Task.Run(() =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLine("FormProgress.ExcuteShowInvoke执行异常" + ex.Message);
                }
                // 以DialogResult结束模态窗口：从对话框里打开时，Mono会丢掉另一个模态窗口还激活时的Close
                this.BeginInvoke(new Action(() => this.DialogResult = DialogResult.OK));
            });
        }
    }
}

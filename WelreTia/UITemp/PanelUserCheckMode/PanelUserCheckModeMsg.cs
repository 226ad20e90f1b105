/*
 * Confirmation box whose centred label shows a template filled with a count and a label name. The
 * constructor translates the control first and keeps the translated label text as the format.
 * After that, setting UserCount or UserMark rebuilds the text at once from both stored values.
 */
using WelreTia.Helper;
using System.Drawing;
using System.Windows.Forms;

namespace WelreTia.UITemp.PanelUserCheckMode
{
    /// <summary>
    /// 确认消息：是否将选中的n个图像，移动到某个标签中
    /// </summary>
    public class PanelUserCheckModeMsg : UserControl
    {
        private Label label_msg;
        private string _format;
        private int _userCount;
        private string _userMark;

        public PanelUserCheckModeMsg()
        {
            this.label_msg = new Label() { Dock = DockStyle.Fill, Font = new Font("微软雅黑", 12F), ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter };
            // The template is the label's text, so LanguageHelper collects and translates it as
            // one sentence; {0} is the count and {1} the label name.
            this.label_msg.Text = "是否将选中{0}个图像，移动到：{1}中";
            this.Controls.Add(this.label_msg);
            this.BackColor = StyleHelper.BackColorForm;
            this.Size = new Size(420, 120);
            Language.LanguageHelper.ResetControlTexts(this);
            // Read back only after ResetControlTexts, so later formatting uses the translated
            // sentence. Until either property is set, the label still shows the template with its
            // placeholders.
            this._format = this.label_msg.Text;
        }

        /// <summary>
        /// 选中的图像个数
        /// </summary>
        public int UserCount
        {
            get
            {
                return this._userCount;
            }
            set
            {
                this._userCount = value;
                this.ShowMsg();
            }
        }

        /// <summary>
        /// 目标标签名称
        /// </summary>
        public string UserMark
        {
            get
            {
                return this._userMark;
            }
            set
            {
                this._userMark = value;
                this.ShowMsg();
            }
        }

        private void ShowMsg()
        {
            // Each setter formats with both fields, so if only UserCount has been set, {1} comes
            // from a null name, which string.Format writes as empty. For example, 3 and null give
            // the count 3 and a blank name.
            this.label_msg.Text = string.Format(this._format, this._userCount, this._userMark);
        }
    }
}

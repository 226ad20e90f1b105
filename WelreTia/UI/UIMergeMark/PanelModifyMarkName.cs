/*
 * A rename panel that shows the original name in the text_src label and takes the new name in the
 * text_new text box; callers set UserSrcText and read UserNewText.
 */
using System.Windows.Forms;

namespace WelreTia.UI.UIMergeMark
{
    /// <summary>
    /// 修改标签名称的弹框
    /// </summary>
    public partial class PanelModifyMarkName : UserControl
    {
       
        public PanelModifyMarkName()
        {
            InitializeComponent();
        }
        public string UserSrcText

        {
            get
            {
                return text_src.Text;
            }
            set
            {
                text_src.Text = value;
            }
        }
        public string UserNewText

        {
            get
            {
                return text_new.Text;
            }
            set
            {
                text_new.Text = value;
            }
        }
    }
}

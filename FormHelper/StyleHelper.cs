using System.Windows.Forms;
using WelreTia.Helper;

namespace FormHelper
{
    /// <summary>
    /// Compiled into the program, because the hover comes from the program's StyleHoverHelper.
    /// </summary>
    public static class StyleHelper
    {
        /// <summary>
        /// 鼠标移入时高亮控件；有Tag的控件同时显示Tag提示
        /// </summary>
        public static void AddHover(this Control control)
        {
            StyleHoverHelper.Add(control, null, control.Tag != null);
        }
    }
}

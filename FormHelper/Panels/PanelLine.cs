/*
 * A plain panel used as a divider, preset to a thin vertical bar in a muted color.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FormHelper.Panels
{
    /// <summary>
    /// 分隔线：颜色和粗细由BackColor和Size决定
    /// </summary>
    public class PanelLine : Panel
    {
        public PanelLine()
        {
            this.BackColor = Color.FromArgb(61, 66, 62);
            this.Size = new Size(2, 100);
        }
    }
}

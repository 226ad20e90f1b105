/*
 * Two plain controls drawn as solid lime guide lines, one 1 px high and one 1 px wide, each 100 px
 * long until resized.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WelreTia.UI
{
    /// <summary>
    /// 水平对齐线，1像素高
    /// </summary>
    public class PanelLine : Control
    {
        public PanelLine()
        {
            this.BackColor = Color.Lime;
            this.Size = new Size(100, 1);
        }
    }

    /// <summary>
    /// 垂直对齐线，1像素宽
    /// </summary>
    public class PanelLineVertical : Control
    {
        public PanelLineVertical()
        {
            this.BackColor = Color.Lime;
            this.Size = new Size(1, 100);
        }
    }
}

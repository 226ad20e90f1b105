/*
 * Pairs a drawing rectangle with an integer mark type. Both are set by the constructor and can be
 * changed afterwards.
 */
using System.Drawing;

namespace WelreTia.UI.PanelAutoCropControls
{
    public class RectangleDto
    {
        public RectangleDto(Rectangle rect, int markType)
        {
            Rect = rect;
            MarkType = markType;
        }
        public Rectangle Rect { get; set; }
        public int MarkType { get; set; }
    }
}

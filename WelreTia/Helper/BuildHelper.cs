/*
 * Factory methods that create a styled control at a given position, add it to the parent and
 * return it, so pages built in code share one font and color scheme. Buttons are labels with a
 * centered caption, a background color, a click handler and hover styling from StyleHoverHelper.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelreTia.Helper
{
    /// <summary>
    /// 代码创建的页面共用：标签、输入框、按钮（Label做按钮，同PanelPictureChangeSize）
    /// </summary>
    public static class BuildHelper
    {
        /// <summary>
        /// Shared by every control created here and never disposed in this class, so callers must
        /// not dispose it either.
        /// </summary>
        public static readonly Font Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);

        public static Label AddLabel(Control parent, string text, int x, int y, int width, int height = 40)
        {
            Label label = new Label();
            label.Font = Font;
            label.ForeColor = Color.White;
            label.Location = new Point(x, y);
            label.Size = new Size(width, height);
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleLeft;
            parent.Controls.Add(label);
            return label;
        }

        public static Label AddButton(Control parent, string text, int x, int y, int width, Color backColor, EventHandler click)
        {
            Label btn = AddLabel(parent, text, x, y, width);
            btn.BackColor = backColor;
            btn.TextAlign = ContentAlignment.MiddleCenter;
            btn.Click += click;
            StyleHoverHelper.Add(btn, null, false);
            return btn;
        }

        public static TextBox AddInput(Control parent, string name, int x, int y, int width, int height = 30)
        {
            TextBox text = new TextBox();
            text.Name = name;
            text.Font = Font;
            // Multiline lets the text box take the requested height instead of the single-line
            // height that follows from the font.
            text.Multiline = true;
            text.BackColor = StyleHelper.BackColorModule;
            text.ForeColor = Color.White;
            text.BorderStyle = BorderStyle.FixedSingle;
            text.Location = new Point(x, y);
            text.Size = new Size(width, height);
            parent.Controls.Add(text);
            return text;
        }
    }
}

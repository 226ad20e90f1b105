/*
 * Places a label and a text box side by side inside AttrRect. ReLayout does all the sizing and
 * runs whenever the font, the label text or the rectangle changes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WelreTia.UI
{
    /// <summary>
    /// 表单输入项：左边文字，右边输入框，两者排在 AttrRect 内
    /// </summary>
    public class PanelFormInput : UserControl
    {
        private Label label_name;
        private TextBox text_input;
        /// <summary>
        /// This default rectangle is used until AttrRect is set; it is independent of the control's
        /// own 233 by 32 size.
        /// </summary>
        private Rectangle _rect = new Rectangle(0, 0, 220, 32);

        public PanelFormInput()
        {
            this.label_name = new Label() { ForeColor = Color.White, TextAlign = ContentAlignment.MiddleLeft };
            this.text_input = new TextBox() { BorderStyle = BorderStyle.FixedSingle };
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.text_input);
            this.Size = new Size(233, 32);
            // A translated label text gets its new width.
            this.label_name.TextChanged += (s, e) => this.ReLayout();
            this.ReLayout();
        }

        /// <summary>
        /// 文字和输入框的字体
        /// </summary>
        public Font AttrFont
        {
            get
            {
                return this.label_name.Font;
            }
            set
            {
                // A new font changes both the measured label width and the height of the
                // single-line box, so the layout is redone.
                this.label_name.Font = value;
                this.text_input.Font = value;
                this.ReLayout();
            }
        }

        /// <summary>
        /// 输入的值
        /// </summary>
        public string AttrInputValue
        {
            get
            {
                return this.text_input.Text;
            }
            set
            {
                this.text_input.Text = value;
            }
        }

        /// <summary>
        /// 文字
        /// </summary>
        public string AttrLabelText
        {
            get
            {
                return this.label_name.Text;
            }
            set
            {
                this.label_name.Text = value;
            }
        }

        /// <summary>
        /// 文字和输入框所占的区域
        /// </summary>
        public Rectangle AttrRect
        {
            get
            {
                return this._rect;
            }
            set
            {
                this._rect = value;
                this.ReLayout();
            }
        }

        /// <summary>
        /// The label is as wide as its text; the box takes the rest of AttrRect, centred vertically.
        /// </summary>
        private void ReLayout()
        {
            // Example: with rect (0, 0, 220, 32) and text measuring 66 px, labelWidth is 70, so
            // the box is 150 wide at x 70. A 23 px tall box is placed at y (32 - 23) / 2 = 4 by
            // integer division.
            int labelWidth = TextRenderer.MeasureText(this.label_name.Text, this.label_name.Font).Width + 4;
            this.label_name.Bounds = new Rectangle(this._rect.X, this._rect.Y, labelWidth, this._rect.Height);
            this.text_input.Width = this._rect.Width - labelWidth;
            this.text_input.Location = new Point(this._rect.X + labelWidth, this._rect.Y + (this._rect.Height - this.text_input.Height) / 2);
        }
    }
}

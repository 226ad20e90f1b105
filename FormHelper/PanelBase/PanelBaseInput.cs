/*
 * A labelled text entry: a dark title docked on the left and a borderless TextBox inside a panel
 * that fills the rest. Most properties pass straight through to the inner label, panel or TextBox.
 * The typed text is copied into a string field on every change, so UserInputText can be read
 * without touching the TextBox from a background thread. Writes to UserInputText go through the
 * TextBox and reach the field through the same TextChanged handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FormHelper.PanelBase
{
    /// <summary>
    /// 输入框：左边深色标题，右边无边框文本框（文本框区域为控件的BackColor）
    /// </summary>
    public class PanelBaseInput : UserControl
    {
        private Label label_title;
        private Panel panel_input;
        private TextBox text_input;
        /// <summary>
        /// 输入内容的副本，后台线程读取时不访问TextBox
        /// </summary>
        private string _inputText = "";

        public PanelBaseInput()
        {
            this.label_title = new Label();
            this.label_title.Dock = DockStyle.Left;
            // Default title width; when UserLabelWidth changes it, the input area grows or shrinks
            // to match because it fills whatever space remains.
            this.label_title.Width = 96;
            this.label_title.BackColor = Color.FromArgb(60, 64, 68);
            this.label_title.ForeColor = Color.Snow;
            this.label_title.TextAlign = ContentAlignment.MiddleCenter;
            this.text_input = new TextBox();
            this.text_input.Dock = DockStyle.Fill;
            this.text_input.BorderStyle = BorderStyle.None;
            // Keeps _inputText in step with every edit, including edits made through the
            // UserInputText setter; the getter reads only this field.
            this.text_input.TextChanged += (s, e) => this._inputText = this.text_input.Text;
            this.panel_input = new Panel();
            this.panel_input.Dock = DockStyle.Fill;
            this.panel_input.Controls.Add(this.text_input);
            // Fill is added first so it takes the room the docked title leaves.
            this.Controls.Add(this.panel_input);
            this.Controls.Add(this.label_title);
            this.BackColor = Color.White;
            this.Size = new Size(204, 52);
        }

        /// <summary>
        /// 标题文字
        /// </summary>
        public string UserLabelText
        {
            get { return this.label_title.Text; }
            set { this.label_title.Text = value; }
        }

        /// <summary>
        /// 标题宽度
        /// </summary>
        public int UserLabelWidth
        {
            get { return this.label_title.Width; }
            set { this.label_title.Width = value; }
        }

        public Font UserLabelFont
        {
            get { return this.label_title.Font; }
            set { this.label_title.Font = value; }
        }

        public Color UserLabelFontColor
        {
            get { return this.label_title.ForeColor; }
            set { this.label_title.ForeColor = value; }
        }

        /// <summary>
        /// 输入的文字；可在后台线程读取
        /// </summary>
        public string UserInputText
        {
            get { return this._inputText; }
            // Setting the TextBox raises TextChanged, which updates _inputText, so unlike the
            // getter this setter must run on the UI thread.
            set { this.text_input.Text = value; }
        }

        public Font UserTextboxFont
        {
            get { return this.text_input.Font; }
            set { this.text_input.Font = value; }
        }

        public Color UserInputFontColor
        {
            get { return this.text_input.ForeColor; }
            set { this.text_input.ForeColor = value; }
        }

        /// <summary>
        /// 文本框与输入区域边缘的距离
        /// </summary>
        public Padding UserInputPadding
        {
            get { return this.panel_input.Padding; }
            set { this.panel_input.Padding = value; }
        }
    }
}

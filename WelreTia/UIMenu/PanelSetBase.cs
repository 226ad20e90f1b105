/*
 * Builds settings panels as a stack of rows. Each Add… helper places its controls at the current
 * row top, then NextRow moves the top down and grows the panel, so the panel height always follows
 * the number of rows added. Subclasses call the helpers from their constructors and keep the
 * returned controls in fields. Their own Save methods read those controls back, with ReadNumber,
 * CheckShortKey and SetColor used for validation and loading. Texts passed to the helpers are
 * translated at creation time.
 */
using Language;
using WelreTia.Config;
using WelreTia.Dto;
using WelreTia.Helper;
using WelreTia.UI;
using WelreTia.UITemp;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelreTia.UIMenu
{
    /// <summary>
    /// 设置面板的公共部分：每调用一次Add…就向下增加一行，面板高度随行数增长，
    /// 所以行要在构造函数中加完（FormDialog按Url的大小调整自身）。
    /// 文字在创建时翻译：ResetControlTexts不翻译PanelCheckBox，且会重新绑定下拉框（颜色、语言）的选项。
    /// </summary>
    public class PanelSetBase : UserControl
    {
        /// <summary>
        /// Shared source of strings for subclasses, used both as helper texts and as ShowMessage
        /// prompts.
        /// </summary>
        protected ConstTexts textObj = new ConstTexts();

        private static readonly Font _font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);

        /// <summary>
        /// Top of the next row. It starts 30 px below the panel edge and grows by 56 per row.
        /// </summary>
        private int _rowTop = 30;

        public PanelSetBase()
        {
            this.BackColor = Color.FromArgb(51, 56, 62);
            this.ForeColor = Color.White;
            // Starting height only, since NextRow overwrites it: one row gives 30 + 56 + 24 = 110,
            // two rows give 166.
            this.Size = new Size(560, 60);
        }

        /// <summary>
        /// 放到下一行，并把面板加高
        /// </summary>
        private T AddRow<T>(T control, int left = 40) where T : Control
        {
            // Centres the control vertically in a 46 px band. A 40 px check box on the first row
            // lands at y = 30 + 3 = 33, a 30 px label at 38, and a 46 px button exactly at the row
            // top.
            control.Location = new Point(left, _rowTop + (46 - control.Height) / 2);
            this.Controls.Add(control);
            return control;
        }

        private void NextRow()
        {
            // Must run after a row's controls are placed, because AddRow reads _rowTop. AddLabeled
            // places two controls before calling it once, so they share a row.
            _rowTop += 56;
            this.Height = _rowTop + 24;
        }

        protected PanelCheckBox AddCheck(string text, bool value)
        {
            PanelCheckBox check = new PanelCheckBox();
            check.Size = new Size(480, 40);
            check.Font = _font;
            check.LabelText = LanguageHelper.GetTranslateText(text);
            check.Checked = value;
            AddRow(check);
            NextRow();
            return check;
        }

        /// <summary>
        /// 左边文字，右边输入框
        /// </summary>
        protected T AddLabeled<T>(string text, T input) where T : Control
        {
            Label label = new Label();
            label.Font = _font;
            label.ForeColor = Color.White;
            label.Size = new Size(260, 30);
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.Text = LanguageHelper.GetTranslateText(text);
            // The label sits at x 52 and the input at x 320 with width 200, so the input ends at
            // 520, inside the 560 px panel.
            AddRow(label, 52);
            input.Font = _font;
            input.Width = 200;
            AddRow(input, 320);
            NextRow();
            return input;
        }

        protected TextBox AddInput(string text, string value)
        {
            TextBox input = new TextBox();
            input.BackColor = Color.FromArgb(210, 210, 210);
            input.Text = value;
            return AddLabeled(text, input);
        }

        protected TextBoxKey AddKey(string text, Keys value)
        {
            TextBoxKey input = new TextBoxKey();
            input.Key = value;
            return AddLabeled(text, input);
        }

        protected PanelColorSelect AddColor(string text)
        {
            PanelColorSelect color = new PanelColorSelect();
            color.UserText = LanguageHelper.GetTranslateText(text);
            AddRow(color);
            NextRow();
            return color;
        }

        protected Label AddButton(string text, EventHandler click)
        {
            Label btn = new Label();
            btn.BorderStyle = BorderStyle.FixedSingle;
            btn.BackColor = Color.FromArgb(69, 75, 81);
            btn.ForeColor = Color.White;
            btn.Font = _font;
            btn.Size = new Size(176, 46);
            btn.TextAlign = ContentAlignment.MiddleCenter;
            btn.Text = LanguageHelper.GetTranslateText(text);
            btn.Click += click;
            StyleHoverHelper.Add(btn, null, false);
            AddRow(btn);
            NextRow();
            return btn;
        }

        /// <summary>
        /// 颜色下拉只认调色板中的颜色，命名颜色（如Color.Red）先转成同值的ARGB颜色
        /// </summary>
        protected static void SetColor(PanelColorSelect select, Color? color)
        {
            if (color != null)
            {
                // A null color leaves the selector's current choice untouched. .NET Color equality
                // also compares whether a color is named, so Color.Red would not equal the same
                // palette entry built from ARGB values.
                select.UserSelectColor = Color.FromArgb(color.Value.ToArgb());
            }
        }

        /// <summary>
        /// 快捷键不能为空，也不能是系统标签的快捷键（DefaultConfig.AllDefaulKeys）
        /// </summary>
        protected bool CheckShortKey(Keys key)
        {
            if (key == Keys.None)
            {
                Program.ShowMessage(textObj.快捷键不能为空);
                return false;
            }
            // A null list from DefaultConfig is treated as having no conflicts.
            var keys = DefaultConfig.AllDefaulKeys();
            if (keys != null && keys.Contains(key))
            {
                Program.ShowMessage(textObj.当前按下的键与系统快捷键冲突_请更换);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 读取不小于min的整数，否则提示并返回false
        /// </summary>
        protected static bool ReadNumber(TextBox input, int min, out int value)
        {
            // Leading and trailing spaces are ignored. "2.5", "abc" and values below min all fail;
            // for example, with min 1 the text "0" shows the prompt and returns false.
            if (int.TryParse(input.Text.Trim(), out value) && value >= min)
            {
                return true;
            }
            Program.ShowMessage($"请输入不小于{min}的整数");
            return false;
        }

        /// <summary>
        /// 快捷键输入框：按下的键就是输入值，不作文字输入
        /// </summary>
        protected class TextBoxKey : TextBox
        {
            /// <summary>
            /// Keys.None means no key yet and is shown as empty text.
            /// </summary>
            private Keys _key = Keys.None;

            public TextBoxKey()
            {
                // Read-only, so the text only ever comes from the Key setter.
                this.ReadOnly = true;
                this.BackColor = Color.FromArgb(210, 210, 210);
            }

            public Keys Key
            {
                get { return _key; }
                set
                {
                    _key = value;
                    this.Text = value == Keys.None ? "" : value.ToString();
                }
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                // KeyCode carries no modifier bits, so pressing Ctrl+S stores Keys.S. Every key,
                // including Back or Delete, becomes the value.
                this.Key = e.KeyCode;
                // Stops the KeyPress that would follow, so the pressed key produces no character.
                e.SuppressKeyPress = true;
                base.OnKeyDown(e);
            }
        }
    }
}

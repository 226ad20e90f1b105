/*
 * Renders one 30 px row sized to its menu's client width. Clicks on the label that fills the row
 * hide the menu and then run the stored action.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WelreTia.Helper;

namespace WelreTia.UIMenu
{
    /// <summary>
    /// 菜单行：文字放在子Label中（LanguageHelper翻译子控件文字），点击先隐藏菜单再执行动作
    /// </summary>
    public class PanelMenuRow : UserControl
    {
        private PanelMenu _menu;
        private Action _click;
        private Label label_text;

        /// <summary>
        /// Without a menu, the row is 200 px wide and a click does nothing, because both the menu
        /// and the action are null.
        /// </summary>
        public PanelMenuRow() : this(null, "", null)
        {
        }

        public PanelMenuRow(PanelMenu menu, string text, Action click)
        {
            this._menu = menu;
            this._click = click;
            this.Size = new Size(menu == null ? 200 : menu.ClientSize.Width, 30);
            this.BackColor = Color.FromArgb(50, 54, 59);
            this.label_text = new Label();
            this.label_text.Dock = DockStyle.Fill;
            // Font size is given in pixels rather than the default points.
            this.label_text.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label_text.ForeColor = SystemColors.ControlLightLight;
            this.label_text.Padding = new Padding(12, 0, 0, 0);
            this.label_text.TextAlign = ContentAlignment.MiddleLeft;
            this.label_text.Text = text;
            // Only the label handles clicks, but it is docked to fill the row, so the whole row is
            // clickable.
            this.label_text.Click += Label_text_Click;
            this.Controls.Add(this.label_text);
            StyleHoverHelper.Add(this.label_text, null, false);
        }

        private void Label_text_Click(object sender, EventArgs e)
        {
            // 菜单先隐藏，动作中打开的对话框或页面不被菜单遮挡
            if (_menu != null)
            {
                _menu.Hide();
            }
            _click?.Invoke();
        }
    }
}

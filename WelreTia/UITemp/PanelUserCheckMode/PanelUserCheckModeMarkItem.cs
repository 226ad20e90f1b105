/*
 * Clickable tile that shows one mark type, with three background states drawn on its single label:
 * plain, hover and selected. A click on the control or on its label flips the selection, repaints,
 * and then calls UserClick with the tile itself, which leaves any rule across tiles to the owner.
 * UserBindVal carries the caller's object along with the tile. Hover is tracked only on the label,
 * which fills the whole control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NormalHelper;
using WelreTia.Dto;

namespace WelreTia.UITemp.PanelUserCheckMode
{
    public partial class PanelUserCheckModeMarkItem : UserControl
    {
        private Color _back_color_src;
        private Color _back_color_hover;
        private Color _back_color_selected;
        private bool _is_selected;
        private bool _is_enter;

        public PanelUserCheckModeMarkItem()
        {
            InitializeComponent();
            this.Click += PanelUserCheckModeMarkItem_Click;
            this.label1.Click += PanelUserCheckModeMarkItem_Click;
            this.label1.MouseEnter += Label1_MouseEnter;
            this.label1.MouseLeave += Label1_MouseLeave;
            // This is read after InitializeComponent so the designer's dark label colour becomes
            // the base; read any earlier, it would be the default colour.
            _back_color_src = this.label1.BackColor;
            // Each channel is raised by 20 and capped at 255, so the base (39, 43, 48) gives (59,
            // 63, 68), and a channel of 250 becomes 255.
            _back_color_hover = this.calc_hover_color(_back_color_src);
            // Selection uses a fixed green rather than a shade of the base colour.
            _back_color_selected = Color.Green;
        }

        /// <summary>
        /// Acts exactly like a mouse click, toggling selection and raising UserClick.
        /// </summary>
        public void UserTriggerClick()
        {
            // The handler ignores its sender and arguments, so nulls are passed.
            PanelUserCheckModeMarkItem_Click(null, null);
        }

        private Color calc_hover_color(Color src)
        {
            try
            {
                int R = src.R;
                int G = src.G;
                int B = src.B;
                R = R + 20 > 255 ? 255 : R + 20;
                G = G + 20 > 255 ? 255 : G + 20;
                B = B + 20 > 255 ? 255 : B + 20;
                return Color.FromArgb(R, G, B);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelUserCheckModeMarkItem.calc_hover_color" + ex.Message);
                // On failure the hover colour falls back to the base, so hovering then shows no
                // change.
                return src;
            }
        }


        public bool UserSelected
        {
            get
            {
                return _is_selected;
            }
            set
            {
                _is_selected = value;
                // Setting the selection directly repaints the tile but does not raise UserClick;
                // only a click or UserTriggerClick does that.
                this.refresh_style();
            }
        }

        private void Label1_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                _is_enter = false;
                this.refresh_style();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelUserCheckModeMarkItem.MouseLeave" + ex.Message);
            }
        }

        private void Label1_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                _is_enter = true;
                this.refresh_style();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelUserCheckModeMarkItem.MouseLeave" + ex.Message);
            }
        }

        private void refresh_style()
        {
            try
            {
                // Selection wins over hover. The hover shade appears only on an unselected tile,
                // and a selected tile stays green whether or not the mouse is over it.
                if (!_is_selected && !_is_enter)
                {
                    this.label1.BackColor = this._back_color_src;
                    return;
                }

                if (!_is_selected && _is_enter)
                {
                    this.label1.BackColor = this._back_color_hover;
                    return;
                }

                if (_is_selected && !_is_enter)
                {
                    this.label1.BackColor = this._back_color_selected;
                    return;
                }

                if (_is_selected && _is_enter)
                {
                    this.label1.BackColor = this._back_color_selected;
                    return;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelUserCheckModeItem.refresh_style" + ex.Message);
            }
        }

        private void PanelUserCheckModeMarkItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The state flips before UserClick is called, so the callback sees the new state,
                // and an owner may still overwrite it afterwards.
                _is_selected = !_is_selected;
                this.refresh_style();
                if (UserClick != null)
                {
                    UserClick(this);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelUserCheckModeItem.Click" + ex.Message);
            }
        }


        public string UserText
        {
            get
            {
                return this.label1.Text;
            }
            set
            {
                this.label1.Text = value;
            }
        }


        /// <summary>
        /// Called with the tile after each click; null means nothing is listening.
        /// </summary>
        public Action<PanelUserCheckModeMarkItem> UserClick
        {
            get;
            set;
        }

        public object UserBindVal
        {
            get;
            set;
        }
    }
}

/*
 * Holds shared color and font constants and a hover helper. StyleHoverHelper watches a control and
 * all its nested children: entering any descendant sets the outer control's background to
 * HoverColor, and leaving the outer control restores the color it had at construction. The static
 * Add instead attaches a HoverStyleHelper to a single control, with tips on by default.
 */
using NormalHelper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WelreTia.Helper
{
    public class StyleHelper
    {
        public static readonly Color BackColorForm = Color.FromArgb(38, 42, 47);
        public static readonly Color BackColorFormTitle = Color.FromArgb(70, 74, 78);
        public static readonly Color BackColorModule = Color.FromArgb(60, 64, 68);
        public static readonly Color BackColorBottom = Color.FromArgb(24, 102, 143);
        public static readonly Color BackColorCenter = Color.FromArgb(39, 43, 48);
        public static readonly Color BackColorImage = Color.FromArgb(29, 32, 36);
        public static readonly Color BackColorHove = Color.FromArgb(89, 92,96);
        public static readonly Color BackColorLeave = Color.Empty;

        public static readonly Font TextFont = new Font("微软雅黑", 12);


        public static readonly Color BtnSaveColor = Color.FromArgb(90, 193, 90);
        public static readonly Color BtnCancelColor = Color.FromArgb(131, 148, 143);

    }

    public class StyleHoverHelper
    {
        private List<Control> _controls;
        public Color HoverColor = Color.FromArgb(61, 65, 69);
        public Color LeaveColor = Color.Empty;
        private Control _control;
        /// <summary>
        /// Children are collected once here, so controls added later get no enter handler.
        /// </summary>
        public StyleHoverHelper(Control control)
        {
            _controls = new List<Control>();
            _control = control;
            LeaveColor = control.BackColor;
            // Leave is hooked only on the outer control and enter only on its descendants, so
            // entering the outer control's own uncovered area does not change its color.
            _control.MouseLeave += Control_MouseLeave;

            FindChildControl(control);
            foreach (Control item in _controls)
            {
                item.MouseEnter += Control_MouseEnter;
            }
        }

        private void Control_MouseLeave(object sender, EventArgs e)
        {
            _control.BackColor = LeaveColor;
        }

        private void Control_MouseEnter(object sender, EventArgs e)
        {
            _control.BackColor = HoverColor;
        }

        /// <summary>
        /// Walks depth-first, adding each child before that child's own children.
        /// </summary>
        private void FindChildControl(Control parentControl)
        {
            if (parentControl == null || parentControl.Controls == null || parentControl.Controls.Count == 0)
            {
                return;
            }

            foreach (Control item in parentControl.Controls)
            {
                _controls.Add(item);
                FindChildControl(item);
            }
        }

        /// <summary>
        /// The helper is not stored anywhere; the control's event handlers keep it reachable for as
        /// long as the control lives.
        /// </summary>
        public static void Add(Control control, Color? hoverColor=null,bool enabledTips=true)
        {
            HoverStyleHelper helper = new HoverStyleHelper(control, hoverColor);
            helper.EnableTips = enabledTips;
        }
    }
}

/*
 * Changes a control's background to a hover color while the mouse is over it and restores the
 * earlier color on leave, optionally showing and hiding a tip for the control through Program.
 */
using NormalHelper;
using System;

using System.Windows.Forms;
using System.Drawing;


namespace WelreTia.Helper
{
    public class HoverStyleHelper
    {
        private Color LeaveColor;
        public Color HoveColor = StyleHelper.BackColorHove;

        public HoverStyleHelper(Control control,Color? hoveColor=null)
        {
            // A null or Color.Empty argument keeps the default StyleHelper.BackColorHove.
            if(hoveColor!=null&&hoveColor!=Color.Empty)
            {
                HoveColor = hoveColor.Value;
            }

            // The leave color is captured once here, so on mouse leave it overwrites any later
            // change to BackColor.
            LeaveColor = control.BackColor;
            control.TabStop = false;
            control.MouseEnter += Control_MouseEnter;
            control.MouseLeave += Control_MouseLeave;
            
        }

        public bool EnableTips { get; set; }

        private void Control_MouseLeave(object sender, EventArgs e)
        {
            Control control = sender as Control;
            control.BackColor = LeaveColor;
            if (EnableTips)
            {
                Program.TipsHide();
            }
        }

        private void Control_MouseEnter(object sender, EventArgs e)
        {
            Control control = sender as Control;
            control.BackColor = HoveColor;
            if (EnableTips)
            {
                Program.TipsShow(control);
            }
        }
    }
}

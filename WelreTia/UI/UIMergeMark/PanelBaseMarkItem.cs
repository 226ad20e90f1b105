/*
 * Shows a clickable row holding a TempMarkItemDto's Name. Each click toggles the row's selected
 * state and hands the item to the UserClick callback. Both hover and selection repaint the label
 * through ResetColor. Exceptions in the handlers are caught and written to LogHelper rather than
 * thrown.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using NormalHelper;

namespace WelreTia.UI.UIMergeMark
{
    /// <summary>
    /// 标签信息的封装元素
    /// </summary>
    public partial class PanelBaseMarkItem : UserControl
    {
        public PanelBaseMarkItem()
        {
            InitializeComponent();
            // Events are wired on Load, so clicks and hover have no effect until the control has
            // loaded.
            this.Load += PanelBaseMarkItem_Load;
        }

        private void PanelBaseMarkItem_Load(object sender, EventArgs e)
        {
            try
            {
                // The control and its label both take clicks, because the label is anchored on all
                // sides and covers the control at its designed size.
                this.Click += PanelBaseMarkItem_Click;
                label1.Click += PanelBaseMarkItem_Click;
                label1.MouseHover += PanelBaseMarkItem_MouseHover;
                label1.MouseLeave += PanelBaseMarkItem_MouseLeave;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelBaseMarkItem.Load执行异常" + ex.Message);
            }
        }


        private void PanelBaseMarkItem_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Hover is tracked only on the label, so leaving the label clears the hover
                // colour.
                HasHover = false;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelBaseMarkItem.PanelBaseMarkItem_MouseLeave执行异常" + ex.Message);
            }
        }

        private void PanelBaseMarkItem_MouseHover(object sender, EventArgs e)
        {
            try
            {
                HasHover = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelBaseMarkItem.PanelBaseMarkItem_MouseHover执行异常" + ex.Message);
            }
        }


        private void PanelBaseMarkItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The selection flips before UserClick runs, and the callback receives only the
                // DTO, not the new selection state.
                UserSelected = !UserSelected;
                if (UserClick != null)
                {
                    UserClick(UserDataSource);
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelBaseMarkItem.PanelBaseMarkItem_Click执行异常" + ex.Message);
            }
        }

        /// <summary>
        /// 用户被选择
        /// </summary>
        public Action<TempMarkItemDto> UserClick { get; set; }

        TempMarkItemDto _markInfo;
        /// <summary>
        /// 用户数据源
        /// </summary>
        public TempMarkItemDto UserDataSource
        {
            get { return _markInfo; }

            set
            {
                _markInfo = value;
                // Setting the item also shows its Name on the label.
                label1.Text = value.Name;
            }
        }
        bool _userSelected;
        /// <summary>
        /// 用户选择
        /// </summary>
        public bool UserSelected
        {
            get { return _userSelected; }

            set
            {
                _userSelected = value;
                // Every change to selection or hover repaints through ResetColor.
                ResetColor();
            }
        }
        bool _hasHover;
        private bool HasHover
        {
            get { return _hasHover; }

            set
            {
                _hasHover = value;
                ResetColor();
            }
        }
        private void ResetColor()
        {
            try
            {
                // Selection wins over hover: both selected cases paint green, and hover only
                // lightens an unselected row.
                if (!HasHover && !UserSelected)
                {
                    label1.BackColor = Color.FromArgb(39, 43, 48);
                    return;
                }
                if (HasHover && !UserSelected)
                {
                    label1.BackColor = Color.FromArgb(100, 104, 108);
                    return;
                }
                if (!HasHover && UserSelected)
                {
                    label1.BackColor = Color.Green;
                    return;
                }
                if (HasHover && UserSelected)
                {
                    label1.BackColor = Color.Green;
                    return;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelBaseMarkItem.ResetColor执行异常" + ex.Message);
            }
        }
    }
}

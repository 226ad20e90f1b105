/*
 * Combines a mark-type toolbar with a picture viewer into one view of a project's image. Setting
 * UserDataSource gives the same DTO to both. Picking a mark in the toolbar copies that item into
 * the picture panel, and every command key goes to the picture panel's handler. A delete in the
 * toolbar is reported outward through UserCloseClick.
 */
using WelreTia.Dto;
using WelreTia.UI;
using System;
using System.Windows.Forms;

namespace WelreTia.UITemp.PanelUserCheckMode
{
    /// <summary>
    /// 指定项目中文件的查看
    /// </summary>
    public partial class PanelUserCheckModeProjectFile : UserControl
    {
        public PanelUserCheckModeProjectFile()
        {
            InitializeComponent();

            // Overrides the 1120x620 designer size; the children's anchors stretch them to fill
            // the larger area.
            this.Width = 1620;
            this.Height = 780;
            panel_picture.EnableKeyDown = true;
            panel_picture.UserShowFileName = false;

            //标记类型点击
            panel_tools.UserActionMarkClick = mark_type_click;
            panel_tools.UserDeleteClick = picture_delete_click;

            // The handler comes from the picture panel, and ProcessCmdKey calls it for each key.
            this.KeyDownEvent = panel_picture.ExcuteQueryKeyDownEvent();
            this.Load += PanelUserCheckModeProjectFile_Load;
        }

        public Action<Keys> KeyDownEvent;

        public Action UserCloseClick { get; set; }

        private void picture_delete_click()
        {
            try
            {
                if (this.UserCloseClick != null) this.UserCloseClick();
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("PanelUserCheckModeProjectFile.mark_delete_click" + ex.Message);
            }
        }

        private void PanelUserCheckModeProjectFile_Load(object sender, EventArgs e)
        {
            try
            {
                // Selects the first mark label so a mark type is active when the view first shows;
                // if no labels exist yet, nothing happens.
                panel_tools.UserTriggerClick(0);
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("PanelUserCheckModeProjectFile.Load" + ex.Message);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The key is only observed here; the base result still decides whether it counts as
            // handled.
            if (this.KeyDownEvent != null) this.KeyDownEvent(keyData);
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void mark_type_click()
        {
            panel_picture.SelectMarkItem = panel_tools.SelectMarkItem;
        }

        public PanelPictureDataSourceDto UserDataSource
        {
            get { return panel_picture.DataSource; }

            set
            {
                // The picture panel is set first; the toolbar setter then rebuilds its mark labels
                // from the same DTO.
                panel_picture.DataSource = value;
                panel_tools.UserDataSource = value;
            }
        }
    }
}

/*
 * Bottom toolbar for check mode, holding a paging panel, a tool panel and a back button. The
 * public properties keep no state of their own. Each one reads or writes the matching member of a
 * child panel, so callers wire paging and zoom callbacks through this control. Resizing keeps the
 * paging panel centred. The back button builds the current project again and swaps the main view
 * back to the mark-drawing panel.
 */
using FormHelper.Panels;
using NormalHelper;
using WelreTia.Config;
using WelreTia.Dto;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WelreTia.UITemp.PanelUserCheckMode
{
    public partial class PanelUserCheckModeBottomTools : UserControl
    {
        public PanelUserCheckModeBottomTools()
        {
            InitializeComponent();
            // The handler returns a Task, so the button's UserClick takes async handlers; the
            // button text comes from the designer.
            btn_back.UserClick += btn_back_click;
            this.Resize += PanelUserCheckModeBottomTools_Resize;
        }

        private async Task btn_back_click(object arg1, EventArgs args)
        {
            try
            {
                // The ProjectDto is built from the project folder path on a worker thread, so the
                // UI thread is not held while it is created.
                await Task.Run(() =>
                {
                    try
                    {
                        ProjectDto projectInfo = new ProjectDto(SystemConfig.CurrentProjectFoldPath);
                        // The new panel is a control, so it is created and assigned on the UI
                        // thread through Invoke, which blocks the worker until that is done.
                        this.Invoke(new Action(() =>
                        {
                            Program.Url = new UI.PanelDrawMarks(projectInfo, false, null);
                        }));
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLine("检验模式，返回异常" + ex.Message);
                        Program.ShowMessage("异常");
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelUserCheckModeBottomTools.btn_back_click" + ex.Message);
            }
        }

        private void PanelUserCheckModeBottomTools_Resize(object sender, EventArgs e)
        {
            // Only the horizontal position is centred. With the designer width of 1024 and a page
            // panel of 261, left is (1024 - 261) / 2 = 381 by integer division, and the vertical
            // position is kept.
            int left = (this.Width - this.panel_page.Width) / 2;
            int top = this.panel_page.Location.Y;
            panel_page.Location = new Point(left, top);
        }


        public FormHelper.Dto.PageDto UserPage
        {
            get
            {
                return panel_page.UserDataSource;
            }
            set
            {
                panel_page.UserDataSource = value;
            }
        }

        /// <summary>
        /// Forwards to the paging panel. The designer does not set it, so it stays null until a
        /// caller assigns it.
        /// </summary>
        public Action<int> UserActionPageIndexChange
        {
            get
            {
                return panel_page.UserActionPageIndexChange;

            }
            set
            {
                panel_page.UserActionPageIndexChange = value;
            }
        }

        public Action UserActionPageSizeChange
        {
            get
            {
                return panel_tools.UserActionPageSizeChange;
            }
            set
            {
                panel_tools.UserActionPageSizeChange = value;
            }
        }

        public bool UserSeeFileName
        {
            get
            {
                return panel_tools.UserSeeFileName;
            }
            set
            {
                panel_tools.UserSeeFileName = value;
            }
        }

        public EventHandler UserSeeClick
        {
            get
            {
                return panel_tools.UserSeeClick;
            }
            set
            {
                panel_tools.UserSeeClick = value;
            }
        }

        public EventHandler UserScaleBigClick
        {
            get
            {
                return panel_tools.UserScaleBigClick;
            }
            set
            {
                panel_tools.UserScaleBigClick = value;
            }
        }


        public EventHandler UserScaleSmallClick
        {
            get
            {
                return panel_tools.UserScaleSmallClick;
            }
            set
            {
                panel_tools.UserScaleSmallClick = value;
            }
        }
    }
}

namespace WelreTia.UITemp.PanelUserCheckMode
{
    partial class PanelUserCheckMode
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            panel_picture_list = new FormHelper.Panels.PanelFloatDockChaos();
            btn_selecte_all = new FormHelper.Panels.PanelButton();
            panel_bottom_tool = new PanelUserCheckModeBottomTools();
            panel_mark_list = new PanelUserCheckModeMarkList();
            SuspendLayout();
            // 
            // panel_picture_list
            // 
            panel_picture_list.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel_picture_list.BackColor = System.Drawing.Color.FromArgb(39, 43, 48);
            panel_picture_list.Location = new System.Drawing.Point(0, 124);
            panel_picture_list.Name = "panel_picture_list";
            panel_picture_list.Size = new System.Drawing.Size(1024, 408);
            panel_picture_list.TabIndex = 1;
            panel_picture_list.UserDataSource = null;
            panel_picture_list.UserMarginBottom = 12;
            panel_picture_list.UserMarginRight = 12;
            panel_picture_list.UserPadding = new System.Windows.Forms.Padding(12, 12, 0, 0);
            // 
            // btn_selecte_all
            // 
            btn_selecte_all.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btn_selecte_all.BackColor = System.Drawing.Color.FromArgb(39, 43, 48);
            btn_selecte_all.Location = new System.Drawing.Point(803, 538);
            btn_selecte_all.Name = "btn_selecte_all";
            btn_selecte_all.Size = new System.Drawing.Size(92, 42);
            btn_selecte_all.TabIndex = 9;
            btn_selecte_all.UserButtonText = "全选";
            btn_selecte_all.UserDataSource = null;
            // 
            // panel_bottom_tool
            // 
            panel_bottom_tool.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel_bottom_tool.BackColor = System.Drawing.Color.FromArgb(50, 54, 59);
            panel_bottom_tool.Location = new System.Drawing.Point(0, 536);
            panel_bottom_tool.Name = "panel_bottom_tool";
            panel_bottom_tool.Size = new System.Drawing.Size(1024, 52);
            panel_bottom_tool.TabIndex = 2;
            panel_bottom_tool.UserActionPageIndexChange = null;
            panel_bottom_tool.UserActionPageSizeChange = null;
            panel_bottom_tool.UserPage = null;
            panel_bottom_tool.UserScaleBigClick = null;
            panel_bottom_tool.UserScaleSmallClick = null;
            panel_bottom_tool.UserSeeClick = null;
            panel_bottom_tool.UserSeeFileName = false;
            // 
            // panel_mark_list
            // 
            panel_mark_list.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel_mark_list.BackColor = System.Drawing.Color.FromArgb(39, 43, 48);
            panel_mark_list.Location = new System.Drawing.Point(0, 0);
            panel_mark_list.Name = "panel_mark_list";
            panel_mark_list.Size = new System.Drawing.Size(1024, 120);
            panel_mark_list.TabIndex = 0;
            panel_mark_list.UserMarkTypeClick = null;
            // 
            // PanelUserCheckMode
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(50, 54, 59);
            Controls.Add(btn_selecte_all);
            Controls.Add(panel_bottom_tool);
            Controls.Add(panel_picture_list);
            Controls.Add(panel_mark_list);
            Name = "PanelUserCheckMode";
            Size = new System.Drawing.Size(1024, 590);
            ResumeLayout(false);
        }

        #endregion
        private PanelUserCheckModeMarkList panel_mark_list;
        private FormHelper.Panels.PanelFloatDockChaos panel_picture_list;
        private PanelUserCheckModeBottomTools panel_bottom_tool;
        private FormHelper.Panels.PanelButton btn_selecte_all;
        private readonly object _add_lock = new object();
    }
}

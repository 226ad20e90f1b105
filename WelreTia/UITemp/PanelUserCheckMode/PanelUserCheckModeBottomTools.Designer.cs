namespace WelreTia.UITemp.PanelUserCheckMode
{
    partial class PanelUserCheckModeBottomTools
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel_page = new FormHelper.Panels.PanelPage();
            this.panel_tools = new PanelCheckModeTools();
            this.btn_back = new FormHelper.Panels.PanelButton();
            this.SuspendLayout();
            // 
            // panel_page
            // 
            this.panel_page.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel_page.BackColor = System.Drawing.Color.FromArgb(80, 84, 86);
            this.panel_page.Location = new System.Drawing.Point(405, 5);
            this.panel_page.Name = "panel_page";
            this.panel_page.Size = new System.Drawing.Size(261, 42);
            this.panel_page.TabIndex = 7;
            this.panel_page.UserDataSource = null;
            // 
            // panel_tools
            // 
            this.panel_tools.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel_tools.BackColor = System.Drawing.Color.FromArgb(50, 54, 59);
            this.panel_tools.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_tools.Location = new System.Drawing.Point(0, 0);
            this.panel_tools.Margin = new System.Windows.Forms.Padding(4);
            this.panel_tools.Name = "panel_tools";
            this.panel_tools.Size = new System.Drawing.Size(236, 52);
            this.panel_tools.TabIndex = 6;
            this.panel_tools.UserActionPageSizeChange = null;
            this.panel_tools.UserScaleBigClick = null;
            this.panel_tools.UserScaleSmallClick = null;
            this.panel_tools.UserSeeClick = null;
            this.panel_tools.UserSeeFileName = false;
            // 
            // btn_back
            // 
            this.btn_back.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_back.BackColor = System.Drawing.Color.FromArgb(39, 43, 48);
            this.btn_back.Location = new System.Drawing.Point(914, 5);
            this.btn_back.Name = "btn_back";
            this.btn_back.Size = new System.Drawing.Size(92, 42);
            this.btn_back.TabIndex = 8;
            this.btn_back.UserButtonText = "返回";
            this.btn_back.UserDataSource = null;
            // 
            // PanelUserCheckModeBottomTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(50, 54, 59);
            this.Controls.Add(this.btn_back);
            this.Controls.Add(this.panel_page);
            this.Controls.Add(this.panel_tools);
            this.Name = "PanelUserCheckModeBottomTools";
            this.Size = new System.Drawing.Size(1024, 52);
            this.ResumeLayout(false);
        }

        private FormHelper.Panels.PanelPage panel_page;
        private PanelCheckModeTools panel_tools;
        private FormHelper.Panels.PanelButton btn_back;
    }
}

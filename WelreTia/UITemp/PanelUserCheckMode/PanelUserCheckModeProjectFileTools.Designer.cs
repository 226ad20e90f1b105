namespace WelreTia.UITemp.PanelUserCheckMode
{
    partial class PanelUserCheckModeProjectFileTools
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_delete = new System.Windows.Forms.Label();
            this.panelLine1 = new FormHelper.Panels.PanelLine();
            this.panel_dock = new FormHelper.Panels.PanelFloatDock();
            this.SuspendLayout();
            // 
            // btn_delete
            // 
            this.btn_delete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_delete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_delete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_delete.Location = new System.Drawing.Point(39, 26);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Size = new System.Drawing.Size(95, 68);
            this.btn_delete.TabIndex = 19;
            this.btn_delete.Text = "删除图片";
            this.btn_delete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelLine1
            // 
            this.panelLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(66)))), ((int)(((byte)(62)))));
            this.panelLine1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelLine1.Location = new System.Drawing.Point(168, 0);
            this.panelLine1.Margin = new System.Windows.Forms.Padding(4);
            this.panelLine1.Name = "panelLine1";
            this.panelLine1.Size = new System.Drawing.Size(2, 126);
            this.panelLine1.TabIndex = 20;
            // 
            // panel_dock
            // 
            this.panel_dock.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_dock.Location = new System.Drawing.Point(170, 0);
            this.panel_dock.Name = "panel_dock";
            this.panel_dock.Size = new System.Drawing.Size(748, 126);
            this.panel_dock.TabIndex = 21;
            this.panel_dock.UserDataSource = null;
            this.panel_dock.UserMarginBottom = 0;
            this.panel_dock.UserMarginRight = 0;
            this.panel_dock.UserPadding = new System.Windows.Forms.Padding(0);
            // 
            // PanelUserCheckModeProjectFileTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(32)))), ((int)(((byte)(36)))));
            this.Controls.Add(this.panel_dock);
            this.Controls.Add(this.panelLine1);
            this.Controls.Add(this.btn_delete);
            this.Name = "PanelUserCheckModeProjectFileTools";
            this.Size = new System.Drawing.Size(920, 126);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label btn_delete;
        private FormHelper.Panels.PanelLine panelLine1;
        private FormHelper.Panels.PanelFloatDock panel_dock;
    }
}

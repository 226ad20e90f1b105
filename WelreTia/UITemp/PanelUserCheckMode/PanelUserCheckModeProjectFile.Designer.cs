namespace WelreTia.UITemp.PanelUserCheckMode
{
    partial class PanelUserCheckModeProjectFile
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
            this.panel_tools = new PanelUserCheckModeProjectFileTools();
            this.panel_picture = new WelreTia.UI.PanelPicture();
            this.SuspendLayout();
            // 
            // panel_tools
            // 
            this.panel_tools.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_tools.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(62)))));
            this.panel_tools.Location = new System.Drawing.Point(0, 0);
            this.panel_tools.Name = "panel_tools";
            this.panel_tools.SelectMarkItem = null;
            this.panel_tools.Size = new System.Drawing.Size(1120, 126);
            this.panel_tools.TabIndex = 1;
            this.panel_tools.UserDataSource = null;
            this.panel_tools.UserDeleteClick = null;
            // 
            // panel_picture
            // 
            this.panel_picture.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_picture.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(32)))), ((int)(((byte)(36)))));
            this.panel_picture.DataSource = null;
            this.panel_picture.HideText = false;
            this.panel_picture.LastPictureKeyDown = null;
            this.panel_picture.Location = new System.Drawing.Point(0, 100);
            this.panel_picture.MarkChange = null;
            this.panel_picture.Name = "panel_picture";
            this.panel_picture.NextPictureKeyDown = null;
            this.panel_picture.SelectMarkItem = null;
            this.panel_picture.Size = new System.Drawing.Size(1120, 520);
            this.panel_picture.TabIndex = 0;
            this.panel_picture.UserShowFileName = true;
            // 
            // PanelUserCheckModeProjectFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(62)))));
            this.Controls.Add(this.panel_tools);
            this.Controls.Add(this.panel_picture);
            this.Name = "PanelUserCheckModeProjectFile";
            this.Size = new System.Drawing.Size(1120, 620);
            this.ResumeLayout(false);
        }

        #endregion

        private WelreTia.UI.PanelPicture panel_picture;
        private PanelUserCheckModeProjectFileTools panel_tools;
    }
}

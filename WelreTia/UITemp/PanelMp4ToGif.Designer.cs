namespace WelreTia.UITemp
{
    partial class PanelMp4ToGif
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox text_file_path;
        private System.Windows.Forms.Label btn_select_file;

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
            this.label3 = new System.Windows.Forms.Label();
            this.text_file_path = new System.Windows.Forms.TextBox();
            this.btn_select_file = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(33, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(550, 20);
            this.label3.TabIndex = 19;
            this.label3.Text = "mp4格式视频文件路径*";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // text_file_path
            // 
            this.text_file_path.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.text_file_path.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.text_file_path.Enabled = false;
            this.text_file_path.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.text_file_path.ForeColor = System.Drawing.Color.White;
            this.text_file_path.Location = new System.Drawing.Point(176, 114);
            this.text_file_path.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.text_file_path.Multiline = true;
            this.text_file_path.Name = "text_file_path";
            this.text_file_path.ReadOnly = true;
            this.text_file_path.Size = new System.Drawing.Size(561, 41);
            this.text_file_path.TabIndex = 18;
            this.text_file_path.TabStop = false;
            // 
            // btn_select_file
            // 
            this.btn_select_file.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btn_select_file.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.btn_select_file.ForeColor = System.Drawing.Color.White;
            this.btn_select_file.Location = new System.Drawing.Point(33, 114);
            this.btn_select_file.Name = "btn_select_file";
            this.btn_select_file.Size = new System.Drawing.Size(137, 41);
            this.btn_select_file.TabIndex = 17;
            this.btn_select_file.Text = "选择视频文件";
            this.btn_select_file.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PanelMp4ToGif
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(62)))));
            this.Controls.Add(this.label3);
            this.Controls.Add(this.text_file_path);
            this.Controls.Add(this.btn_select_file);
            this.Name = "PanelMp4ToGif";
            this.Size = new System.Drawing.Size(789, 442);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

namespace WelreTia.UIMenu
{
    partial class PanelSetLanguageTxt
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

        private void InitializeComponent()
        {
            this.text_txt_fold = new System.Windows.Forms.TextBox();
            this.btn_select_txt = new System.Windows.Forms.Label();
            this.btn_open_txt_fold = new System.Windows.Forms.Label();
            this.btn_excel_to_txt = new System.Windows.Forms.Label();
            this.text_excel_fold = new System.Windows.Forms.TextBox();
            this.btn_select_file = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // text_txt_fold
            // 
            this.text_txt_fold.BackColor = System.Drawing.Color.FromArgb(210, 210, 210);
            this.text_txt_fold.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.text_txt_fold.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_txt_fold.Location = new System.Drawing.Point(236, 179);
            this.text_txt_fold.Multiline = true;
            this.text_txt_fold.Name = "text_txt_fold";
            this.text_txt_fold.Size = new System.Drawing.Size(483, 50);
            this.text_txt_fold.TabIndex = 32;
            // 
            // btn_select_txt
            // 
            this.btn_select_txt.BackColor = System.Drawing.Color.FromArgb(69, 75, 81);
            this.btn_select_txt.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btn_select_txt.ForeColor = System.Drawing.Color.White;
            this.btn_select_txt.Location = new System.Drawing.Point(51, 179);
            this.btn_select_txt.Name = "btn_select_txt";
            this.btn_select_txt.Size = new System.Drawing.Size(176, 50);
            this.btn_select_txt.TabIndex = 31;
            this.btn_select_txt.Text = "保存txt位置";
            this.btn_select_txt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_open_txt_fold
            // 
            this.btn_open_txt_fold.BackColor = System.Drawing.Color.FromArgb(69, 75, 81);
            this.btn_open_txt_fold.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btn_open_txt_fold.ForeColor = System.Drawing.Color.White;
            this.btn_open_txt_fold.Location = new System.Drawing.Point(236, 297);
            this.btn_open_txt_fold.Name = "btn_open_txt_fold";
            this.btn_open_txt_fold.Size = new System.Drawing.Size(176, 50);
            this.btn_open_txt_fold.TabIndex = 30;
            this.btn_open_txt_fold.Text = "打开txt文件位置";
            this.btn_open_txt_fold.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_excel_to_txt
            // 
            this.btn_excel_to_txt.BackColor = System.Drawing.Color.FromArgb(69, 75, 81);
            this.btn_excel_to_txt.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btn_excel_to_txt.ForeColor = System.Drawing.Color.White;
            this.btn_excel_to_txt.Location = new System.Drawing.Point(51, 297);
            this.btn_excel_to_txt.Name = "btn_excel_to_txt";
            this.btn_excel_to_txt.Size = new System.Drawing.Size(176, 50);
            this.btn_excel_to_txt.TabIndex = 29;
            this.btn_excel_to_txt.Text = "将excel转换成txt";
            this.btn_excel_to_txt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // text_excel_fold
            // 
            this.text_excel_fold.BackColor = System.Drawing.Color.FromArgb(210, 210, 210);
            this.text_excel_fold.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.text_excel_fold.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_excel_fold.Location = new System.Drawing.Point(236, 60);
            this.text_excel_fold.Multiline = true;
            this.text_excel_fold.Name = "text_excel_fold";
            this.text_excel_fold.Size = new System.Drawing.Size(483, 50);
            this.text_excel_fold.TabIndex = 28;
            // 
            // btn_select_file
            // 
            this.btn_select_file.BackColor = System.Drawing.Color.FromArgb(69, 75, 81);
            this.btn_select_file.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btn_select_file.ForeColor = System.Drawing.Color.White;
            this.btn_select_file.Location = new System.Drawing.Point(51, 60);
            this.btn_select_file.Name = "btn_select_file";
            this.btn_select_file.Size = new System.Drawing.Size(176, 50);
            this.btn_select_file.TabIndex = 27;
            this.btn_select_file.Text = "选择excel文件";
            this.btn_select_file.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PanelSetLanguageTxt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(51, 56, 62);
            this.Controls.Add(this.text_txt_fold);
            this.Controls.Add(this.btn_select_txt);
            this.Controls.Add(this.btn_open_txt_fold);
            this.Controls.Add(this.btn_excel_to_txt);
            this.Controls.Add(this.text_excel_fold);
            this.Controls.Add(this.btn_select_file);
            this.Name = "PanelSetLanguageTxt";
            this.Size = new System.Drawing.Size(773, 445);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox text_txt_fold;
        private System.Windows.Forms.Label btn_select_txt;
        private System.Windows.Forms.Label btn_open_txt_fold;
        private System.Windows.Forms.Label btn_excel_to_txt;
        private System.Windows.Forms.TextBox text_excel_fold;
        private System.Windows.Forms.Label btn_select_file;
    }
}

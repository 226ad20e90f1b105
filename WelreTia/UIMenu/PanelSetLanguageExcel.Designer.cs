namespace WelreTia.UIMenu
{
    partial class PanelSetLanguageExcel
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
            this.text_excel_fold_path = new System.Windows.Forms.TextBox();
            this.btn_excel_fold = new System.Windows.Forms.Label();
            this.btn_open_excel_fold = new System.Windows.Forms.Label();
            this.btn_txt_to_excel = new System.Windows.Forms.Label();
            this.text_file_path = new System.Windows.Forms.TextBox();
            this.btn_select_file = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // text_excel_fold_path
            // 
            this.text_excel_fold_path.BackColor = System.Drawing.Color.FromArgb(210, 210, 210);
            this.text_excel_fold_path.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.text_excel_fold_path.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_excel_fold_path.Location = new System.Drawing.Point(247, 160);
            this.text_excel_fold_path.Multiline = true;
            this.text_excel_fold_path.Name = "text_excel_fold_path";
            this.text_excel_fold_path.Size = new System.Drawing.Size(483, 50);
            this.text_excel_fold_path.TabIndex = 26;
            // 
            // btn_excel_fold
            // 
            this.btn_excel_fold.BackColor = System.Drawing.Color.FromArgb(69, 75, 81);
            this.btn_excel_fold.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btn_excel_fold.ForeColor = System.Drawing.Color.White;
            this.btn_excel_fold.Location = new System.Drawing.Point(62, 160);
            this.btn_excel_fold.Name = "btn_excel_fold";
            this.btn_excel_fold.Size = new System.Drawing.Size(176, 50);
            this.btn_excel_fold.TabIndex = 25;
            this.btn_excel_fold.Text = "保存excel位置";
            this.btn_excel_fold.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_open_excel_fold
            // 
            this.btn_open_excel_fold.BackColor = System.Drawing.Color.FromArgb(69, 75, 81);
            this.btn_open_excel_fold.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btn_open_excel_fold.ForeColor = System.Drawing.Color.White;
            this.btn_open_excel_fold.Location = new System.Drawing.Point(247, 278);
            this.btn_open_excel_fold.Name = "btn_open_excel_fold";
            this.btn_open_excel_fold.Size = new System.Drawing.Size(176, 50);
            this.btn_open_excel_fold.TabIndex = 24;
            this.btn_open_excel_fold.Text = "打开excel文件位置";
            this.btn_open_excel_fold.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_txt_to_excel
            // 
            this.btn_txt_to_excel.BackColor = System.Drawing.Color.FromArgb(69, 75, 81);
            this.btn_txt_to_excel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btn_txt_to_excel.ForeColor = System.Drawing.Color.White;
            this.btn_txt_to_excel.Location = new System.Drawing.Point(62, 278);
            this.btn_txt_to_excel.Name = "btn_txt_to_excel";
            this.btn_txt_to_excel.Size = new System.Drawing.Size(176, 50);
            this.btn_txt_to_excel.TabIndex = 23;
            this.btn_txt_to_excel.Text = "将txt转换成excel";
            this.btn_txt_to_excel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // text_file_path
            // 
            this.text_file_path.BackColor = System.Drawing.Color.FromArgb(210, 210, 210);
            this.text_file_path.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.text_file_path.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_file_path.Location = new System.Drawing.Point(247, 41);
            this.text_file_path.Multiline = true;
            this.text_file_path.Name = "text_file_path";
            this.text_file_path.Size = new System.Drawing.Size(483, 50);
            this.text_file_path.TabIndex = 22;
            // 
            // btn_select_file
            // 
            this.btn_select_file.BackColor = System.Drawing.Color.FromArgb(69, 75, 81);
            this.btn_select_file.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btn_select_file.ForeColor = System.Drawing.Color.White;
            this.btn_select_file.Location = new System.Drawing.Point(62, 41);
            this.btn_select_file.Name = "btn_select_file";
            this.btn_select_file.Size = new System.Drawing.Size(176, 50);
            this.btn_select_file.TabIndex = 21;
            this.btn_select_file.Text = "选择txt文件";
            this.btn_select_file.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PanelSetLanguageExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(51, 56, 62);
            this.Controls.Add(this.text_excel_fold_path);
            this.Controls.Add(this.btn_excel_fold);
            this.Controls.Add(this.btn_open_excel_fold);
            this.Controls.Add(this.btn_txt_to_excel);
            this.Controls.Add(this.text_file_path);
            this.Controls.Add(this.btn_select_file);
            this.Name = "PanelSetLanguageExcel";
            this.Size = new System.Drawing.Size(773, 445);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox text_excel_fold_path;
        private System.Windows.Forms.Label btn_excel_fold;
        private System.Windows.Forms.Label btn_open_excel_fold;
        private System.Windows.Forms.Label btn_txt_to_excel;
        private System.Windows.Forms.TextBox text_file_path;
        private System.Windows.Forms.Label btn_select_file;
    }
}

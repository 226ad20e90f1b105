namespace WelreTia.UIMenu
{
    partial class PanelSetMergeMark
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
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.text_excel_path = new System.Windows.Forms.TextBox();
            this.btn_select_excel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(29, 168);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(704, 20);
            this.label6.TabIndex = 20;
            this.label6.Text = "请确保没有丢失标签类型，所有标签类型都做了设置！";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(29, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(550, 20);
            this.label3.TabIndex = 16;
            this.label3.Text = "表格文件路径*";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // text_excel_path
            // 
            this.text_excel_path.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.text_excel_path.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.text_excel_path.Enabled = false;
            this.text_excel_path.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.text_excel_path.ForeColor = System.Drawing.Color.White;
            this.text_excel_path.Location = new System.Drawing.Point(172, 103);
            this.text_excel_path.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.text_excel_path.Multiline = true;
            this.text_excel_path.Name = "text_excel_path";
            this.text_excel_path.ReadOnly = true;
            this.text_excel_path.Size = new System.Drawing.Size(561, 41);
            this.text_excel_path.TabIndex = 15;
            this.text_excel_path.TabStop = false;
            // 
            // btn_select_excel
            // 
            this.btn_select_excel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btn_select_excel.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.btn_select_excel.ForeColor = System.Drawing.Color.White;
            this.btn_select_excel.Location = new System.Drawing.Point(29, 103);
            this.btn_select_excel.Name = "btn_select_excel";
            this.btn_select_excel.Size = new System.Drawing.Size(137, 41);
            this.btn_select_excel.TabIndex = 14;
            this.btn_select_excel.Text = "选择标签Excel";
            this.btn_select_excel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_select_excel.Click += new System.EventHandler(this.btn_select_excel_Click);
            // 
            // PanelSetMergeMark
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(41, 46, 42);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.text_excel_path);
            this.Controls.Add(this.btn_select_excel);
            this.Name = "PanelSetMergeMark";
            this.Size = new System.Drawing.Size(760, 420);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox text_excel_path;
        private System.Windows.Forms.Label btn_select_excel;
    }
}

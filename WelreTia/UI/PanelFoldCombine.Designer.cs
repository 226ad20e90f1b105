namespace WelreTia.UI
{
    partial class PanelFoldCombine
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
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label_src = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.text_src_path = new System.Windows.Forms.TextBox();
            this.btn_select_src = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.panel_check = new System.Windows.Forms.Panel();
            this.panel_line = new System.Windows.Forms.Panel();
            this.btn_cancel = new System.Windows.Forms.Label();
            this.btn_excute = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.check_delete_empty = new WelreTia.UI.PanelCheckBoxLeft();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft YaHei UI", 16F);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(75, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(245, 30);
            this.label4.TabIndex = 25;
            this.label4.Text = "合并文件夹";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WelreTia.Properties.Resources.add;
            this.pictureBox1.Location = new System.Drawing.Point(37, 26);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 24;
            this.pictureBox1.TabStop = false;
            // 
            // label_src
            // 
            this.label_src.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_src.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_src.ForeColor = System.Drawing.Color.Red;
            this.label_src.Location = new System.Drawing.Point(76, 184);
            this.label_src.Name = "label_src";
            this.label_src.Size = new System.Drawing.Size(889, 20);
            this.label_src.TabIndex = 29;
            this.label_src.Text = "请选择需要合并的文件夹的上一级文件夹！系统将自动加载出需要合并的文件夹！";
            this.label_src.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(76, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(140, 24);
            this.label3.TabIndex = 28;
            this.label3.Text = "文件夹路径*";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // text_src_path
            // 
            this.text_src_path.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.text_src_path.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.text_src_path.Enabled = false;
            this.text_src_path.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.text_src_path.ForeColor = System.Drawing.Color.White;
            this.text_src_path.Location = new System.Drawing.Point(219, 138);
            this.text_src_path.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.text_src_path.Multiline = true;
            this.text_src_path.Name = "text_src_path";
            this.text_src_path.ReadOnly = true;
            this.text_src_path.Size = new System.Drawing.Size(746, 41);
            this.text_src_path.TabIndex = 27;
            this.text_src_path.TabStop = false;
            // 
            // btn_select_src
            // 
            this.btn_select_src.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btn_select_src.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_select_src.ForeColor = System.Drawing.Color.FromArgb(210, 221, 229);
            this.btn_select_src.Location = new System.Drawing.Point(76, 138);
            this.btn_select_src.Name = "btn_select_src";
            this.btn_select_src.Size = new System.Drawing.Size(137, 41);
            this.btn_select_src.TabIndex = 26;
            this.btn_select_src.Text = "点击选择文件夹";
            this.btn_select_src.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(76, 246);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(313, 24);
            this.label9.TabIndex = 31;
            this.label9.Text = "该目录下所有文件夹*";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_check
            // 
            this.panel_check.AutoScroll = true;
            this.panel_check.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_check.Location = new System.Drawing.Point(80, 284);
            this.panel_check.Name = "panel_check";
            this.panel_check.Padding = new System.Windows.Forms.Padding(12);
            this.panel_check.Size = new System.Drawing.Size(885, 218);
            this.panel_check.TabIndex = 32;
            // 
            // panel_line
            // 
            this.panel_line.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(154)))), ((int)(((byte)(159)))));
            this.panel_line.Location = new System.Drawing.Point(78, 678);
            this.panel_line.Name = "panel_line";
            this.panel_line.Size = new System.Drawing.Size(889, 1);
            this.panel_line.TabIndex = 35;
            // 
            // btn_cancel
            // 
            this.btn_cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(111)))), ((int)(((byte)(117)))));
            this.btn_cancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_cancel.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Location = new System.Drawing.Point(222, 696);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(137, 48);
            this.btn_cancel.TabIndex = 34;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_excute
            // 
            this.btn_excute.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(146)))), ((int)(((byte)(84)))));
            this.btn_excute.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_excute.ForeColor = System.Drawing.Color.White;
            this.btn_excute.Location = new System.Drawing.Point(79, 696);
            this.btn_excute.Name = "btn_excute";
            this.btn_excute.Size = new System.Drawing.Size(137, 48);
            this.btn_excute.TabIndex = 33;
            this.btn_excute.Text = "执行";
            this.btn_excute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(76, 546);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(313, 24);
            this.label1.TabIndex = 36;
            this.label1.Text = "是否删除无标签图像*";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // check_delete_empty
            // 
            this.check_delete_empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(75)))), ((int)(((byte)(81)))));
            this.check_delete_empty.BindVal = null;
            this.check_delete_empty.Click = null;
            this.check_delete_empty.LabelText = "删除没有标签的图像";
            this.check_delete_empty.Location = new System.Drawing.Point(80, 587);
            this.check_delete_empty.Name = "check_delete_empty";
            this.check_delete_empty.Selected = true;
            this.check_delete_empty.Size = new System.Drawing.Size(212, 40);
            this.check_delete_empty.TabIndex = 37;
            // 
            // PanelFoldCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(54)))), ((int)(((byte)(59)))));
            this.Controls.Add(this.check_delete_empty);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel_line);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_excute);
            this.Controls.Add(this.panel_check);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label_src);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.text_src_path);
            this.Controls.Add(this.btn_select_src);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pictureBox1);
            this.Name = "PanelFoldCombine";
            this.Size = new System.Drawing.Size(1020, 780);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label_src;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox text_src_path;
        private System.Windows.Forms.Label btn_select_src;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel_check;
        private System.Windows.Forms.Panel panel_line;
        private System.Windows.Forms.Label btn_cancel;
        private System.Windows.Forms.Label btn_excute;
        private System.Windows.Forms.Label label1;
        private UI.PanelCheckBoxLeft check_delete_empty;
    }
}

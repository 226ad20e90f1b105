namespace WelreTia.UITemp
{
    partial class PanelKeyCombine
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label text_line_1;
        private System.Windows.Forms.Label text_line_2;
        private System.Windows.Forms.Label text_line_3;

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
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.text_line_1 = new System.Windows.Forms.Label();
            this.text_line_2 = new System.Windows.Forms.Label();
            this.text_line_3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox1.Location = new System.Drawing.Point(4, 4);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(120, 23);
            this.textBox1.TabIndex = 0;
            // 
            // text_line_1
            // 
            this.text_line_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(56)))));
            this.text_line_1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.text_line_1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_line_1.ForeColor = System.Drawing.Color.White;
            this.text_line_1.Location = new System.Drawing.Point(4, 30);
            this.text_line_1.Name = "text_line_1";
            this.text_line_1.Size = new System.Drawing.Size(120, 23);
            this.text_line_1.TabIndex = 1;
            // 
            // text_line_2
            // 
            this.text_line_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(56)))));
            this.text_line_2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.text_line_2.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_line_2.ForeColor = System.Drawing.Color.White;
            this.text_line_2.Location = new System.Drawing.Point(4, 54);
            this.text_line_2.Name = "text_line_2";
            this.text_line_2.Size = new System.Drawing.Size(120, 23);
            this.text_line_2.TabIndex = 2;
            // 
            // text_line_3
            // 
            this.text_line_3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(52)))), ((int)(((byte)(56)))));
            this.text_line_3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.text_line_3.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_line_3.ForeColor = System.Drawing.Color.White;
            this.text_line_3.Location = new System.Drawing.Point(4, 78);
            this.text_line_3.Name = "text_line_3";
            this.text_line_3.Size = new System.Drawing.Size(120, 23);
            this.text_line_3.TabIndex = 3;
            // 
            // PanelKeyCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(32)))), ((int)(((byte)(36)))));
            this.Controls.Add(this.text_line_3);
            this.Controls.Add(this.text_line_2);
            this.Controls.Add(this.text_line_1);
            this.Controls.Add(this.textBox1);
            this.Name = "PanelKeyCombine";
            this.Size = new System.Drawing.Size(128, 104);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

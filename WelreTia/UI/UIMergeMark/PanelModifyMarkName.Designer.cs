namespace WelreTia.UI.UIMergeMark
{
    partial class PanelModifyMarkName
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
            this.text_new = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.text_src = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // text_new
            // 
            this.text_new.Font = new System.Drawing.Font("微软雅黑", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.text_new.Location = new System.Drawing.Point(166, 164);
            this.text_new.Multiline = true;
            this.text_new.Name = "text_new";
            this.text_new.Size = new System.Drawing.Size(228, 42);
            this.text_new.TabIndex = 28;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(86)))), ((int)(((byte)(82)))));
            this.label3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.Snow;
            this.label3.Location = new System.Drawing.Point(38, 164);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.label3.Size = new System.Drawing.Size(356, 42);
            this.label3.TabIndex = 27;
            this.label3.Text = "修改后的名称：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(86)))), ((int)(((byte)(82)))));
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.Snow;
            this.label1.Location = new System.Drawing.Point(38, 63);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(356, 42);
            this.label1.TabIndex = 29;
            this.label1.Text = "原标签的名称：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // text_src
            // 
            this.text_src.BackColor = System.Drawing.Color.White;
            this.text_src.Font = new System.Drawing.Font("微软雅黑", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.text_src.Location = new System.Drawing.Point(166, 63);
            this.text_src.Name = "text_src";
            this.text_src.Size = new System.Drawing.Size(228, 42);
            this.text_src.TabIndex = 30;
            this.text_src.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PanelModifyMarkName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(31, 43, 48);
            this.Controls.Add(this.text_src);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.text_new);
            this.Controls.Add(this.label3);
            this.Name = "PanelModifyMarkName";
            this.Size = new System.Drawing.Size(432, 278);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox text_new;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label text_src;
    }
}

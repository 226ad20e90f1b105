namespace WelreTia.UITemp
{
    partial class Panel1216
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
            this.btn_clear = new System.Windows.Forms.Label();
            this.btn_mark_50 = new System.Windows.Forms.Label();
            this.btn_move = new System.Windows.Forms.Label();
            this.btn_mark_xz = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_clear
            // 
            this.btn_clear.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_clear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_clear.Location = new System.Drawing.Point(97, 83);
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.Size = new System.Drawing.Size(213, 42);
            this.btn_clear.TabIndex = 26;
            this.btn_clear.Text = "残缺黄删掉";
            this.btn_clear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_clear.Click += new System.EventHandler(this.btn_clear_Click);
            // 
            // btn_mark_50
            // 
            this.btn_mark_50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_mark_50.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_mark_50.Location = new System.Drawing.Point(97, 299);
            this.btn_mark_50.Name = "btn_mark_50";
            this.btn_mark_50.Size = new System.Drawing.Size(213, 42);
            this.btn_mark_50.TabIndex = 27;
            this.btn_mark_50.Text = "标签数超过50的图像和txt删掉";
            this.btn_mark_50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_mark_50.Click += new System.EventHandler(this.btn_mark_50_Click);
            // 
            // btn_move
            // 
            this.btn_move.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_move.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_move.Location = new System.Drawing.Point(97, 182);
            this.btn_move.Name = "btn_move";
            this.btn_move.Size = new System.Drawing.Size(213, 42);
            this.btn_move.TabIndex = 28;
            this.btn_move.Text = "小籽前移";
            this.btn_move.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_move.Click += new System.EventHandler(this.btn_move_Click);
            // 
            // btn_mark_xz
            // 
            this.btn_mark_xz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_mark_xz.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_mark_xz.Location = new System.Drawing.Point(336, 83);
            this.btn_mark_xz.Name = "btn_mark_xz";
            this.btn_mark_xz.Size = new System.Drawing.Size(213, 42);
            this.btn_mark_xz.TabIndex = 29;
            this.btn_mark_xz.Text = "标签7改成小籽";
            this.btn_mark_xz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_mark_xz.Click += new System.EventHandler(this.btn_mark_xz_Click);
            // 
            // Panel1216
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(54)))), ((int)(((byte)(59)))));
            this.Controls.Add(this.btn_mark_xz);
            this.Controls.Add(this.btn_move);
            this.Controls.Add(this.btn_mark_50);
            this.Controls.Add(this.btn_clear);
            this.Name = "Panel1216";
            this.Size = new System.Drawing.Size(1059, 486);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label btn_clear;
        private System.Windows.Forms.Label btn_mark_50;
        private System.Windows.Forms.Label btn_move;
        private System.Windows.Forms.Label btn_mark_xz;
    }
}

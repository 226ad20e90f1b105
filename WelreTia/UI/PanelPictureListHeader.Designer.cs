using System;

namespace WelreTia.UI
{
    partial class PanelPictureListHeader
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public PanelPictureListHeader()
        {
            InitializeComponent();
            label_file.DoubleClick += Label_file_DoubleClick;
            text_file.DoubleClick += Text_file_DoubleClick;
            text_file.KeyDown += Text_file_KeyDown;
        }

        private void Text_file_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                //返回键
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    Text_file_DoubleClick(sender, e);
                    return;
                }
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("文件输入框按键按下事件处理异常" + ex.Message);
            }
        }

        public System.Action<string> FileNameChangeAction;
        private void Text_file_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                label_file.Show();
                text_file.Hide();

                if (FileNameChangeAction != null)
                {
                    FileNameChangeAction(text_file.Text);
                }

            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("文件输入框双击事件处理异常" + ex.Message);
            }
        }

        private void Label_file_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                label_file.Hide();
                text_file.Show();
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("表头双击事件处理异常" + ex.Message);
            }
        }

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
            this.label_mark = new System.Windows.Forms.Label();
            this.text_file = new System.Windows.Forms.TextBox();
            this.label_file = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // label_mark
            //
            this.label_mark.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_mark.ForeColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.label_mark.Location = new System.Drawing.Point(194, 0);
            this.label_mark.Name = "label_mark";
            this.label_mark.Size = new System.Drawing.Size(50, 38);
            this.label_mark.TabIndex = 7;
            this.label_mark.Text = "标签数";
            this.label_mark.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // text_file
            //
            this.text_file.Location = new System.Drawing.Point(0, 0);
            this.text_file.Multiline = true;
            this.text_file.Name = "text_file";
            this.text_file.Size = new System.Drawing.Size(192, 38);
            this.text_file.TabIndex = 8;
            //
            // label_file
            //
            this.label_file.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_file.ForeColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.label_file.Location = new System.Drawing.Point(0, 0);
            this.label_file.Name = "label_file";
            this.label_file.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.label_file.Size = new System.Drawing.Size(192, 38);
            this.label_file.TabIndex = 10;
            this.label_file.Text = "文件名";
            this.label_file.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // PanelPictureListHeader
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(50, 54, 59);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.label_file);
            this.Controls.Add(this.text_file);
            this.Controls.Add(this.label_mark);
            this.Name = "PanelPictureListHeader";
            this.Size = new System.Drawing.Size(244, 38);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_mark;
        private System.Windows.Forms.TextBox text_file;
        private System.Windows.Forms.Label label_file;
    }
}

namespace WelreTia.UI
{
    partial class PanelMarkList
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
            this.panel_tools = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.picture_mark_add = new System.Windows.Forms.PictureBox();
            this.picture_mark_delete = new System.Windows.Forms.PictureBox();
            this.picture_mark_edit = new System.Windows.Forms.PictureBox();
            this.picture_mark_search = new System.Windows.Forms.PictureBox();
            this.panel_list = new System.Windows.Forms.Panel();
            this.panel_tools.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture_mark_add)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_mark_delete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_mark_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_mark_search)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_tools
            // 
            this.panel_tools.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_tools.BackColor = System.Drawing.Color.FromArgb(60, 64, 68);
            this.panel_tools.Controls.Add(this.picture_mark_search);
            this.panel_tools.Controls.Add(this.picture_mark_edit);
            this.panel_tools.Controls.Add(this.picture_mark_delete);
            this.panel_tools.Controls.Add(this.picture_mark_add);
            this.panel_tools.Controls.Add(this.label1);
            this.panel_tools.Location = new System.Drawing.Point(0, 0);
            this.panel_tools.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel_tools.Name = "panel_tools";
            this.panel_tools.Size = new System.Drawing.Size(252, 40);
            this.panel_tools.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei UI", 8F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(98, 40);
            this.label1.TabIndex = 1;
            this.label1.Text = "标签列表";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picture_mark_add
            // 
            this.picture_mark_add.Image = global::WelreTia.Properties.Resources.cross;
            this.picture_mark_add.Location = new System.Drawing.Point(140, 0);
            this.picture_mark_add.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picture_mark_add.Name = "picture_mark_add";
            this.picture_mark_add.Size = new System.Drawing.Size(36, 40);
            this.picture_mark_add.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picture_mark_add.TabIndex = 2;
            this.picture_mark_add.TabStop = false;
            this.picture_mark_add.Tag = "添加标签";
            // 
            // picture_mark_delete
            // 
            this.picture_mark_delete.Image = global::WelreTia.Properties.Resources.delete;
            this.picture_mark_delete.Location = new System.Drawing.Point(212, 0);
            this.picture_mark_delete.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picture_mark_delete.Name = "picture_mark_delete";
            this.picture_mark_delete.Size = new System.Drawing.Size(36, 40);
            this.picture_mark_delete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picture_mark_delete.TabIndex = 3;
            this.picture_mark_delete.TabStop = false;
            this.picture_mark_delete.Tag = "删除选中标签";
            // 
            // picture_mark_edit
            // 
            this.picture_mark_edit.Image = global::WelreTia.Properties.Resources.edit;
            this.picture_mark_edit.Location = new System.Drawing.Point(176, 0);
            this.picture_mark_edit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picture_mark_edit.Name = "picture_mark_edit";
            this.picture_mark_edit.Size = new System.Drawing.Size(36, 40);
            this.picture_mark_edit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picture_mark_edit.TabIndex = 4;
            this.picture_mark_edit.TabStop = false;
            this.picture_mark_edit.Tag = "编辑选中标签";
            // 
            // picture_mark_search
            // 
            this.picture_mark_search.Image = global::WelreTia.Properties.Resources.search_16;
            this.picture_mark_search.Location = new System.Drawing.Point(104, 0);
            this.picture_mark_search.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picture_mark_search.Name = "picture_mark_search";
            this.picture_mark_search.Size = new System.Drawing.Size(36, 40);
            this.picture_mark_search.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picture_mark_search.TabIndex = 5;
            this.picture_mark_search.TabStop = false;
            this.picture_mark_search.Tag = "搜索选中标签";
            // 
            // panel_list
            // 
            this.panel_list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_list.AutoScroll = true;
            this.panel_list.BackColor = System.Drawing.Color.FromArgb(45, 48, 53);
            this.panel_list.Location = new System.Drawing.Point(0, 40);
            this.panel_list.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel_list.Name = "panel_list";
            this.panel_list.Size = new System.Drawing.Size(252, 550);
            this.panel_list.TabIndex = 13;
            // 
            // PanelMarkList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.Controls.Add(this.panel_list);
            this.Controls.Add(this.panel_tools);
            this.Name = "PanelMarkList";
            this.Size = new System.Drawing.Size(252, 590);
            this.panel_tools.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picture_mark_add)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_mark_delete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_mark_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_mark_search)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel_tools;
        private System.Windows.Forms.PictureBox picture_mark_search;
        private System.Windows.Forms.PictureBox picture_mark_edit;
        private System.Windows.Forms.PictureBox picture_mark_delete;
        private System.Windows.Forms.PictureBox picture_mark_add;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel_list;
    }
}

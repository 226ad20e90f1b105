namespace WelreTia.UIMenu
{
    partial class PanelSpecialSearch
    {
        private FormHelper.Panels.PanelFloatDockChaos dom_dock;
        private UI.PanelCheckBoxLeft dom_link_type;
        private System.Windows.Forms.Label dom_result;
        private System.Windows.Forms.Label btn_cancel;
        private System.Windows.Forms.Label btn_excute;
        private System.Windows.Forms.Label dom_export;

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

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            dom_dock = new FormHelper.Panels.PanelFloatDockChaos();
            dom_result = new System.Windows.Forms.Label();
            btn_cancel = new System.Windows.Forms.Label();
            btn_excute = new System.Windows.Forms.Label();
            dom_export = new System.Windows.Forms.Label();
            dom_link_type = new UI.PanelCheckBoxLeft();
            SuspendLayout();
            // 
            // dom_dock
            // 
            dom_dock.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dom_dock.BackColor = System.Drawing.Color.FromArgb(51, 56, 62);
            dom_dock.Location = new System.Drawing.Point(0, 0);
            dom_dock.Name = "dom_dock";
            dom_dock.Size = new System.Drawing.Size(972, 472);
            dom_dock.TabIndex = 0;
            dom_dock.UserDataSource = null;
            dom_dock.UserMarginBottom = 20;
            dom_dock.UserMarginRight = 20;
            dom_dock.UserPadding = new System.Windows.Forms.Padding(60, 12, 0, 0);
            // 
            // dom_result
            // 
            dom_result.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dom_result.BackColor = System.Drawing.Color.FromArgb(60, 64, 68);
            dom_result.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dom_result.ForeColor = System.Drawing.Color.Red;
            dom_result.Location = new System.Drawing.Point(164, 472);
            dom_result.Name = "dom_result";
            dom_result.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            dom_result.Size = new System.Drawing.Size(496, 65);
            dom_result.TabIndex = 2;
            dom_result.Text = "条件汇总：";
            dom_result.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_cancel
            // 
            btn_cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btn_cancel.BackColor = System.Drawing.Color.FromArgb(106, 111, 117);
            btn_cancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btn_cancel.ForeColor = System.Drawing.Color.White;
            btn_cancel.Location = new System.Drawing.Point(773, 482);
            btn_cancel.Name = "btn_cancel";
            btn_cancel.Size = new System.Drawing.Size(92, 48);
            btn_cancel.TabIndex = 15;
            btn_cancel.Text = "关闭";
            btn_cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_excute
            // 
            btn_excute.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btn_excute.BackColor = System.Drawing.Color.FromArgb(80, 146, 84);
            btn_excute.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btn_excute.ForeColor = System.Drawing.Color.White;
            btn_excute.Location = new System.Drawing.Point(675, 482);
            btn_excute.Name = "btn_excute";
            btn_excute.Size = new System.Drawing.Size(92, 48);
            btn_excute.TabIndex = 14;
            btn_excute.Text = "查询";
            btn_excute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dom_export
            // 
            dom_export.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            dom_export.BackColor = System.Drawing.Color.Red;
            dom_export.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dom_export.ForeColor = System.Drawing.Color.White;
            dom_export.Location = new System.Drawing.Point(871, 482);
            dom_export.Name = "dom_export";
            dom_export.Size = new System.Drawing.Size(92, 48);
            dom_export.TabIndex = 16;
            dom_export.Text = "导出";
            dom_export.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dom_link_type
            // 
            dom_link_type.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dom_link_type.BackColor = System.Drawing.Color.FromArgb(69, 75, 81);
            dom_link_type.BindVal = null;
            dom_link_type.Click = null;
            dom_link_type.LabelText = "条件关系为且";
            dom_link_type.Location = new System.Drawing.Point(0, 486);
            dom_link_type.Name = "dom_link_type";
            dom_link_type.Selected = false;
            dom_link_type.Size = new System.Drawing.Size(164, 40);
            dom_link_type.TabIndex = 1;
            dom_link_type.UserCloseHove = true;
            // 
            // PanelSpecialSearch
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(69, 75, 81);
            Controls.Add(dom_export);
            Controls.Add(btn_cancel);
            Controls.Add(btn_excute);
            Controls.Add(dom_result);
            Controls.Add(dom_link_type);
            Controls.Add(dom_dock);
            Name = "PanelSpecialSearch";
            Size = new System.Drawing.Size(972, 540);
            ResumeLayout(false);
        }

        #endregion
    }
}

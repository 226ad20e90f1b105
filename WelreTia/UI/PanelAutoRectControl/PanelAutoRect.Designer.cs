namespace WelreTia.UI.PanelAutoRectControl
{
    partial class PanelAutoRect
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
            WelreTia.Dto.ProjectAutoRectDto projectAutoRectDto1 = new WelreTia.Dto.ProjectAutoRectDto();
            this.panel_center_top = new System.Windows.Forms.Panel();
            this.btn_excute_all = new FormHelper.Panels.PanelButton();
            this.btn_excute_one = new FormHelper.Panels.PanelButton();
            this.panel_mark_dock = new FormHelper.Panels.PanelFloatDock();
            this.btn_refresh = new FormHelper.Panels.PanelButton();
            this.btn_back = new FormHelper.Panels.PanelButton();
            this.btn_next = new FormHelper.Panels.PanelButton();
            this.btn_last = new FormHelper.Panels.PanelButton();
            this.panel_attr = new WelreTia.UI.PanelAutoRectControl.PanelAutoRectAttrs();
            this.panel_picture = new WelreTia.UI.PanelAutoRectControl.PanelPicture();
            this.btn_stop = new FormHelper.Panels.PanelButton();
            this.panel_center_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_center_top
            // 
            this.panel_center_top.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_center_top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(43)))), ((int)(((byte)(48)))));
            this.panel_center_top.Controls.Add(this.btn_stop);
            this.panel_center_top.Controls.Add(this.btn_excute_all);
            this.panel_center_top.Controls.Add(this.btn_excute_one);
            this.panel_center_top.Controls.Add(this.panel_mark_dock);
            this.panel_center_top.Controls.Add(this.btn_refresh);
            this.panel_center_top.Controls.Add(this.btn_back);
            this.panel_center_top.Controls.Add(this.btn_next);
            this.panel_center_top.Controls.Add(this.btn_last);
            this.panel_center_top.Location = new System.Drawing.Point(0, 0);
            this.panel_center_top.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel_center_top.Name = "panel_center_top";
            this.panel_center_top.Size = new System.Drawing.Size(960, 178);
            this.panel_center_top.TabIndex = 9;
            // 
            // btn_excute_all
            // 
            this.btn_excute_all.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(43)))), ((int)(((byte)(48)))));
            this.btn_excute_all.Location = new System.Drawing.Point(377, 8);
            this.btn_excute_all.Name = "btn_excute_all";
            this.btn_excute_all.Size = new System.Drawing.Size(84, 50);
            this.btn_excute_all.TabIndex = 14;
            this.btn_excute_all.UserButtonText = "执行全部";
            this.btn_excute_all.UserDataSource = null;
            // 
            // btn_excute_one
            // 
            this.btn_excute_one.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(43)))), ((int)(((byte)(48)))));
            this.btn_excute_one.Location = new System.Drawing.Point(287, 8);
            this.btn_excute_one.Name = "btn_excute_one";
            this.btn_excute_one.Size = new System.Drawing.Size(84, 50);
            this.btn_excute_one.TabIndex = 13;
            this.btn_excute_one.UserButtonText = "执行当前";
            this.btn_excute_one.UserDataSource = null;
            // 
            // panel_mark_dock
            // 
            this.panel_mark_dock.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_mark_dock.Location = new System.Drawing.Point(17, 64);
            this.panel_mark_dock.Name = "panel_mark_dock";
            this.panel_mark_dock.Size = new System.Drawing.Size(932, 104);
            this.panel_mark_dock.TabIndex = 12;
            this.panel_mark_dock.UserMarginBottom = 0;
            this.panel_mark_dock.UserMarginRight = 0;
            this.panel_mark_dock.UserPadding = new System.Windows.Forms.Padding(0);
            // 
            // btn_refresh
            // 
            this.btn_refresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(43)))), ((int)(((byte)(48)))));
            this.btn_refresh.Location = new System.Drawing.Point(17, 8);
            this.btn_refresh.Name = "btn_refresh";
            this.btn_refresh.Size = new System.Drawing.Size(84, 50);
            this.btn_refresh.TabIndex = 11;
            this.btn_refresh.UserButtonText = "刷新";
            this.btn_refresh.UserDataSource = null;
            // 
            // btn_back
            // 
            this.btn_back.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(43)))), ((int)(((byte)(48)))));
            this.btn_back.Location = new System.Drawing.Point(557, 8);
            this.btn_back.Name = "btn_back";
            this.btn_back.Size = new System.Drawing.Size(84, 50);
            this.btn_back.TabIndex = 10;
            this.btn_back.UserButtonText = "返回手动";
            this.btn_back.UserDataSource = null;
            // 
            // btn_next
            // 
            this.btn_next.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(43)))), ((int)(((byte)(48)))));
            this.btn_next.Location = new System.Drawing.Point(197, 8);
            this.btn_next.Name = "btn_next";
            this.btn_next.Size = new System.Drawing.Size(84, 50);
            this.btn_next.TabIndex = 9;
            this.btn_next.UserButtonText = "下一张";
            this.btn_next.UserDataSource = null;
            // 
            // btn_last
            // 
            this.btn_last.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(43)))), ((int)(((byte)(48)))));
            this.btn_last.Location = new System.Drawing.Point(107, 8);
            this.btn_last.Name = "btn_last";
            this.btn_last.Size = new System.Drawing.Size(84, 50);
            this.btn_last.TabIndex = 8;
            this.btn_last.UserButtonText = "上一张";
            this.btn_last.UserDataSource = null;
            // 
            // panel_attr
            // 
            this.panel_attr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_attr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(54)))), ((int)(((byte)(58)))));
            projectAutoRectDto1.HSIRange = new int[] {
        0,
        0,
        0,
        0,
        0,
        0};
            projectAutoRectDto1.MarkItems = null;
            projectAutoRectDto1.ProjectConfigPath = null;
            projectAutoRectDto1.SizeDBD = null;
            projectAutoRectDto1.SizeEdge = null;
            projectAutoRectDto1.SizeFilterArea = null;
            projectAutoRectDto1.SizeFS = null;
            projectAutoRectDto1.SizeMoveX = null;
            projectAutoRectDto1.SizeMoveY = null;
            projectAutoRectDto1.SizePZ = null;
            this.panel_attr.DataSource = projectAutoRectDto1;
            this.panel_attr.Location = new System.Drawing.Point(960, 0);
            this.panel_attr.Name = "panel_attr";
            this.panel_attr.Size = new System.Drawing.Size(240, 720);
            this.panel_attr.TabIndex = 0;
            this.panel_attr.UserCalcBackClick = null;
            // 
            // panel_picture
            // 
            this.panel_picture.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_picture.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(32)))), ((int)(((byte)(36)))));
            this.panel_picture.DataSource = null;
            this.panel_picture.HideText = false;
            this.panel_picture.Location = new System.Drawing.Point(0, 178);
            this.panel_picture.MarkChange = null;
            this.panel_picture.Name = "panel_picture";
            this.panel_picture.SelectMarkItem = null;
            this.panel_picture.Size = new System.Drawing.Size(960, 542);
            this.panel_picture.TabIndex = 10;
            // 
            // btn_stop
            // 
            this.btn_stop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(43)))), ((int)(((byte)(48)))));
            this.btn_stop.Location = new System.Drawing.Point(467, 8);
            this.btn_stop.Name = "btn_stop";
            this.btn_stop.Size = new System.Drawing.Size(84, 50);
            this.btn_stop.TabIndex = 15;
            this.btn_stop.UserButtonText = "停止框图";
            this.btn_stop.UserDataSource = null;
            // 
            // PanelAutoRect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.Controls.Add(this.panel_attr);
            this.Controls.Add(this.panel_picture);
            this.Controls.Add(this.panel_center_top);
            this.Name = "PanelAutoRect";
            this.Size = new System.Drawing.Size(1200, 720);
            this.panel_center_top.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_center_top;
        private FormHelper.Panels.PanelButton btn_back;
        private FormHelper.Panels.PanelButton btn_next;
        private FormHelper.Panels.PanelButton btn_last;
        private FormHelper.Panels.PanelButton btn_refresh;
        private FormHelper.Panels.PanelFloatDock panel_mark_dock;
        private PanelPicture panel_picture;
        private PanelAutoRectAttrs panel_attr;
        private FormHelper.Panels.PanelButton btn_excute_all;
        private FormHelper.Panels.PanelButton btn_excute_one;
        private FormHelper.Panels.PanelButton btn_stop;
    }
}

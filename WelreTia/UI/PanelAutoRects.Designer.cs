namespace WelreTia.UI
{
    partial class PanelAutoRects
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
            this.panel_center_top = new System.Windows.Forms.Panel();
            this.picture_back_range = new System.Windows.Forms.PictureBox();
            this.picture_refresh = new System.Windows.Forms.PictureBox();
            this.picture_back = new System.Windows.Forms.PictureBox();
            this.picture_next = new System.Windows.Forms.PictureBox();
            this.picture_last = new System.Windows.Forms.PictureBox();
            this.panel_right_other_set = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label_excute_all = new System.Windows.Forms.Label();
            this.label_excute_single = new System.Windows.Forms.Label();
            this.panel_mark_set = new WelreTia.UI.PanelAutoRectMarkSet();
            this.panel_back_color = new WelreTia.UI.PanelHSVSet();
            this.text_move_y = new WelreTia.UI.PanelFormInput();
            this.text_move_x = new WelreTia.UI.PanelFormInput();
            this.text_clear_area = new WelreTia.UI.PanelFormInput();
            this.text_border_width = new WelreTia.UI.PanelFormInput();
            this.text_dbd = new WelreTia.UI.PanelFormInput();
            this.text_pz = new WelreTia.UI.PanelFormInput();
            this.text_fs = new WelreTia.UI.PanelFormInput();
            this.panel_picture = new WelreTia.UI.PanelPicture();
            this.panel_center_top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture_back_range)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_refresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_back)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_next)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_last)).BeginInit();
            this.panel_right_other_set.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_center_top
            // 
            this.panel_center_top.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_center_top.BackColor = System.Drawing.Color.FromArgb(39, 43, 48);
            this.panel_center_top.Controls.Add(this.picture_back_range);
            this.panel_center_top.Controls.Add(this.picture_refresh);
            this.panel_center_top.Controls.Add(this.picture_back);
            this.panel_center_top.Controls.Add(this.picture_next);
            this.panel_center_top.Controls.Add(this.picture_last);
            this.panel_center_top.Location = new System.Drawing.Point(0, 0);
            this.panel_center_top.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel_center_top.Name = "panel_center_top";
            this.panel_center_top.Size = new System.Drawing.Size(964, 60);
            this.panel_center_top.TabIndex = 8;
            // 
            // picture_back_range
            // 
            this.picture_back_range.Image = global::WelreTia.Properties.Resources.mark_20;
            this.picture_back_range.Location = new System.Drawing.Point(209, 5);
            this.picture_back_range.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picture_back_range.Name = "picture_back_range";
            this.picture_back_range.Size = new System.Drawing.Size(50, 50);
            this.picture_back_range.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picture_back_range.TabIndex = 7;
            this.picture_back_range.TabStop = false;
            this.picture_back_range.Tag = "计算背景色";
            // 
            // picture_refresh
            // 
            this.picture_refresh.Image = global::WelreTia.Properties.Resources.refresh_20;
            this.picture_refresh.InitialImage = null;
            this.picture_refresh.Location = new System.Drawing.Point(9, 5);
            this.picture_refresh.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picture_refresh.Name = "picture_refresh";
            this.picture_refresh.Size = new System.Drawing.Size(50, 50);
            this.picture_refresh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picture_refresh.TabIndex = 5;
            this.picture_refresh.TabStop = false;
            this.picture_refresh.Tag = "刷新";
            // 
            // picture_back
            // 
            this.picture_back.Image = global::WelreTia.Properties.Resources.back;
            this.picture_back.Location = new System.Drawing.Point(159, 5);
            this.picture_back.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picture_back.Name = "picture_back";
            this.picture_back.Size = new System.Drawing.Size(50, 50);
            this.picture_back.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picture_back.TabIndex = 2;
            this.picture_back.TabStop = false;
            this.picture_back.Tag = "返回";
            // 
            // picture_next
            // 
            this.picture_next.Image = global::WelreTia.Properties.Resources.down;
            this.picture_next.Location = new System.Drawing.Point(109, 5);
            this.picture_next.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picture_next.Name = "picture_next";
            this.picture_next.Size = new System.Drawing.Size(50, 50);
            this.picture_next.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picture_next.TabIndex = 1;
            this.picture_next.TabStop = false;
            this.picture_next.Tag = "下一张";
            // 
            // picture_last
            // 
            this.picture_last.Image = global::WelreTia.Properties.Resources.up;
            this.picture_last.Location = new System.Drawing.Point(59, 5);
            this.picture_last.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picture_last.Name = "picture_last";
            this.picture_last.Size = new System.Drawing.Size(50, 50);
            this.picture_last.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picture_last.TabIndex = 0;
            this.picture_last.TabStop = false;
            this.picture_last.Tag = "上一张";
            // 
            // panel_right_other_set
            // 
            this.panel_right_other_set.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_right_other_set.BackColor = System.Drawing.Color.FromArgb(60, 64, 68);
            this.panel_right_other_set.Controls.Add(this.label1);
            this.panel_right_other_set.Controls.Add(this.text_move_y);
            this.panel_right_other_set.Controls.Add(this.text_move_x);
            this.panel_right_other_set.Controls.Add(this.label_excute_all);
            this.panel_right_other_set.Controls.Add(this.label_excute_single);
            this.panel_right_other_set.Controls.Add(this.text_clear_area);
            this.panel_right_other_set.Controls.Add(this.text_border_width);
            this.panel_right_other_set.Controls.Add(this.text_dbd);
            this.panel_right_other_set.Controls.Add(this.text_pz);
            this.panel_right_other_set.Controls.Add(this.text_fs);
            this.panel_right_other_set.Location = new System.Drawing.Point(964, 176);
            this.panel_right_other_set.Name = "panel_right_other_set";
            this.panel_right_other_set.Size = new System.Drawing.Size(252, 555);
            this.panel_right_other_set.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(108, 117, 125);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(252, 32);
            this.label1.TabIndex = 9;
            this.label1.Text = "框图设置";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_excute_all
            // 
            this.label_excute_all.BackColor = System.Drawing.SystemColors.GrayText;
            this.label_excute_all.ForeColor = System.Drawing.Color.White;
            this.label_excute_all.Location = new System.Drawing.Point(6, 380);
            this.label_excute_all.Name = "label_excute_all";
            this.label_excute_all.Size = new System.Drawing.Size(233, 30);
            this.label_excute_all.TabIndex = 6;
            this.label_excute_all.Text = "执行全部";
            this.label_excute_all.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_excute_single
            // 
            this.label_excute_single.BackColor = System.Drawing.SystemColors.GrayText;
            this.label_excute_single.ForeColor = System.Drawing.Color.White;
            this.label_excute_single.Location = new System.Drawing.Point(6, 339);
            this.label_excute_single.Name = "label_excute_single";
            this.label_excute_single.Size = new System.Drawing.Size(233, 30);
            this.label_excute_single.TabIndex = 5;
            this.label_excute_single.Text = "执行当前图像";
            this.label_excute_single.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_mark_set
            // 
            this.panel_mark_set.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_mark_set.BackColor = System.Drawing.Color.FromArgb(40, 44, 49);
            this.panel_mark_set.DataSource = null;
            this.panel_mark_set.Location = new System.Drawing.Point(0, 529);
            this.panel_mark_set.Name = "panel_mark_set";
            this.panel_mark_set.Size = new System.Drawing.Size(964, 202);
            this.panel_mark_set.TabIndex = 10;
            // 
            // panel_back_color
            // 
            this.panel_back_color.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_back_color.BackColor = System.Drawing.Color.FromArgb(60, 64, 68);
            this.panel_back_color.H_Max = 190;
            this.panel_back_color.H_Min = 140;
            this.panel_back_color.Location = new System.Drawing.Point(964, 0);
            this.panel_back_color.Name = "panel_back_color";
            this.panel_back_color.S_Max = 255;
            this.panel_back_color.S_Min = 100;
            this.panel_back_color.Size = new System.Drawing.Size(252, 166);
            this.panel_back_color.TabIndex = 13;
            this.panel_back_color.I_Max = 200;
            this.panel_back_color.I_Min = 0;
            // 
            // text_move_y
            // 
            this.text_move_y.AttrFont = new System.Drawing.Font("微软雅黑", 10F);
            this.text_move_y.AttrInputValue = "";
            this.text_move_y.AttrLabelText = "垂直移动:";
            this.text_move_y.AttrRect = new System.Drawing.Rectangle(0, 0, 220, 32);
            this.text_move_y.BackColor = System.Drawing.Color.FromArgb(108, 117, 125);
            this.text_move_y.Location = new System.Drawing.Point(6, 294);
            this.text_move_y.Name = "text_move_y";
            this.text_move_y.Size = new System.Drawing.Size(233, 32);
            this.text_move_y.TabIndex = 8;
            // 
            // text_move_x
            // 
            this.text_move_x.AttrFont = new System.Drawing.Font("微软雅黑", 10F);
            this.text_move_x.AttrInputValue = "";
            this.text_move_x.AttrLabelText = "水平移动:";
            this.text_move_x.AttrRect = new System.Drawing.Rectangle(0, 0, 220, 32);
            this.text_move_x.BackColor = System.Drawing.Color.FromArgb(108, 117, 125);
            this.text_move_x.Location = new System.Drawing.Point(6, 252);
            this.text_move_x.Name = "text_move_x";
            this.text_move_x.Size = new System.Drawing.Size(233, 32);
            this.text_move_x.TabIndex = 7;
            // 
            // text_clear_area
            // 
            this.text_clear_area.AttrFont = new System.Drawing.Font("微软雅黑", 10F);
            this.text_clear_area.AttrInputValue = "";
            this.text_clear_area.AttrLabelText = "过滤面积:";
            this.text_clear_area.AttrRect = new System.Drawing.Rectangle(0, 0, 220, 32);
            this.text_clear_area.BackColor = System.Drawing.Color.FromArgb(108, 117, 125);
            this.text_clear_area.Location = new System.Drawing.Point(6, 210);
            this.text_clear_area.Name = "text_clear_area";
            this.text_clear_area.Size = new System.Drawing.Size(233, 32);
            this.text_clear_area.TabIndex = 4;
            // 
            // text_border_width
            // 
            this.text_border_width.AttrFont = new System.Drawing.Font("微软雅黑", 10F);
            this.text_border_width.AttrInputValue = "";
            this.text_border_width.AttrLabelText = "边缘宽度:";
            this.text_border_width.AttrRect = new System.Drawing.Rectangle(0, 0, 220, 32);
            this.text_border_width.BackColor = System.Drawing.Color.FromArgb(108, 117, 125);
            this.text_border_width.Location = new System.Drawing.Point(6, 168);
            this.text_border_width.Name = "text_border_width";
            this.text_border_width.Size = new System.Drawing.Size(233, 32);
            this.text_border_width.TabIndex = 3;
            // 
            // text_dbd
            // 
            this.text_dbd.AttrFont = new System.Drawing.Font("微软雅黑", 10F);
            this.text_dbd.AttrInputValue = "";
            this.text_dbd.AttrLabelText = "对比度:";
            this.text_dbd.AttrRect = new System.Drawing.Rectangle(0, 0, 220, 32);
            this.text_dbd.BackColor = System.Drawing.Color.FromArgb(108, 117, 125);
            this.text_dbd.Location = new System.Drawing.Point(6, 126);
            this.text_dbd.Name = "text_dbd";
            this.text_dbd.Size = new System.Drawing.Size(233, 32);
            this.text_dbd.TabIndex = 2;
            // 
            // text_pz
            // 
            this.text_pz.AttrFont = new System.Drawing.Font("微软雅黑", 10F);
            this.text_pz.AttrInputValue = "";
            this.text_pz.AttrLabelText = "膨胀尺寸:";
            this.text_pz.AttrRect = new System.Drawing.Rectangle(0, 0, 220, 32);
            this.text_pz.BackColor = System.Drawing.Color.FromArgb(108, 117, 125);
            this.text_pz.Location = new System.Drawing.Point(6, 84);
            this.text_pz.Name = "text_pz";
            this.text_pz.Size = new System.Drawing.Size(233, 32);
            this.text_pz.TabIndex = 1;
            // 
            // text_fs
            // 
            this.text_fs.AttrFont = new System.Drawing.Font("微软雅黑", 10F);
            this.text_fs.AttrInputValue = "";
            this.text_fs.AttrLabelText = "腐蚀尺寸:";
            this.text_fs.AttrRect = new System.Drawing.Rectangle(0, 0, 220, 32);
            this.text_fs.BackColor = System.Drawing.Color.FromArgb(108, 117, 125);
            this.text_fs.Location = new System.Drawing.Point(6, 42);
            this.text_fs.Name = "text_fs";
            this.text_fs.Size = new System.Drawing.Size(233, 32);
            this.text_fs.TabIndex = 0;
            // 
            // panel_picture
            // 
            this.panel_picture.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_picture.BackColor = System.Drawing.Color.FromArgb(29, 32, 36);
            this.panel_picture.DataSource = null;
            this.panel_picture.HideText = false;
            this.panel_picture.Location = new System.Drawing.Point(0, 58);
            this.panel_picture.MarkChange = null;
            this.panel_picture.Name = "panel_picture";
            this.panel_picture.SelectMarkItem = null;
            this.panel_picture.Size = new System.Drawing.Size(964, 471);
            this.panel_picture.TabIndex = 0;
            // 
            // PanelAutoRects
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.Controls.Add(this.panel_mark_set);
            this.Controls.Add(this.panel_back_color);
            this.Controls.Add(this.panel_right_other_set);
            this.Controls.Add(this.panel_picture);
            this.Controls.Add(this.panel_center_top);
            this.Name = "PanelAutoRects";
            this.Size = new System.Drawing.Size(1216, 731);
            this.panel_center_top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picture_back_range)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_refresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_back)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_next)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_last)).EndInit();
            this.panel_right_other_set.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_center_top;
        private System.Windows.Forms.PictureBox picture_refresh;
        private System.Windows.Forms.PictureBox picture_back;
        private System.Windows.Forms.PictureBox picture_next;
        private System.Windows.Forms.PictureBox picture_last;
        private PanelPicture panel_picture;
        private System.Windows.Forms.Panel panel_right_other_set;
        private PanelFormInput text_fs;
        private PanelFormInput text_pz;
        private PanelFormInput text_dbd;
        private PanelFormInput text_clear_area;
        private PanelFormInput text_border_width;
        private System.Windows.Forms.Label label_excute_all;
        private System.Windows.Forms.Label label_excute_single;
        private PanelFormInput text_move_y;
        private PanelFormInput text_move_x;
        private System.Windows.Forms.Label label1;
        private PanelHSVSet panel_back_color;
        private System.Windows.Forms.PictureBox picture_back_range;
        private PanelAutoRectMarkSet panel_mark_set;
    }
}

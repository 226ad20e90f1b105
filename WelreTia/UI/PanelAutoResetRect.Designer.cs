namespace WelreTia.UI
{
    partial class PanelAutoResetRect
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
            this.panel_center_top = new System.Windows.Forms.Panel();
            this.btn_stop = new FormHelper.Panels.PanelButton();
            this.btn_excute_all = new FormHelper.Panels.PanelButton();
            this.btn_excute_one = new FormHelper.Panels.PanelButton();
            this.btn_refresh = new FormHelper.Panels.PanelButton();
            this.btn_back = new FormHelper.Panels.PanelButton();
            this.btn_next = new FormHelper.Panels.PanelButton();
            this.btn_last = new FormHelper.Panels.PanelButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dom_mark_num = new FormHelper.PanelBase.PanelBaseInput();
            this.text_move_y = new FormHelper.PanelBase.PanelBaseInput();
            this.text_move_x = new FormHelper.PanelBase.PanelBaseInput();
            this.text_big = new FormHelper.PanelBase.PanelBaseInput();
            this.text_small = new FormHelper.PanelBase.PanelBaseInput();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_picture = new WelreTia.UI.PanelPicture();
            this.panel_center_top.SuspendLayout();
            this.panel1.SuspendLayout();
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
            this.panel_center_top.Controls.Add(this.btn_refresh);
            this.panel_center_top.Controls.Add(this.btn_back);
            this.panel_center_top.Controls.Add(this.btn_next);
            this.panel_center_top.Controls.Add(this.btn_last);
            this.panel_center_top.Location = new System.Drawing.Point(0, 0);
            this.panel_center_top.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel_center_top.Name = "panel_center_top";
            this.panel_center_top.Size = new System.Drawing.Size(960, 66);
            this.panel_center_top.TabIndex = 12;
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
            this.btn_excute_one.UserButtonText = "测试当前";
            this.btn_excute_one.UserDataSource = null;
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
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(54)))), ((int)(((byte)(58)))));
            this.panel1.Controls.Add(this.dom_mark_num);
            this.panel1.Controls.Add(this.text_move_y);
            this.panel1.Controls.Add(this.text_move_x);
            this.panel1.Controls.Add(this.text_big);
            this.panel1.Controls.Add(this.text_small);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(960, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 720);
            this.panel1.TabIndex = 14;
            // 
            // dom_mark_num
            // 
            this.dom_mark_num.BackColor = System.Drawing.Color.White;
            this.dom_mark_num.Location = new System.Drawing.Point(18, 382);
            this.dom_mark_num.Name = "dom_mark_num";
            this.dom_mark_num.Size = new System.Drawing.Size(204, 52);
            this.dom_mark_num.TabIndex = 15;
            this.dom_mark_num.UserInputFontColor = System.Drawing.SystemColors.WindowText;
            this.dom_mark_num.UserInputPadding = new System.Windows.Forms.Padding(8, 10, 0, 0);
            this.dom_mark_num.UserInputText = "";
            this.dom_mark_num.UserLabelFont = new System.Drawing.Font("宋体", 12F);
            this.dom_mark_num.UserLabelFontColor = System.Drawing.Color.Snow;
            this.dom_mark_num.UserLabelText = "标签序号";
            this.dom_mark_num.UserLabelWidth = 96;
            this.dom_mark_num.UserTextboxFont = new System.Drawing.Font("宋体", 21.75F);
            // 
            // text_move_y
            // 
            this.text_move_y.BackColor = System.Drawing.Color.White;
            this.text_move_y.Location = new System.Drawing.Point(18, 302);
            this.text_move_y.Name = "text_move_y";
            this.text_move_y.Size = new System.Drawing.Size(204, 52);
            this.text_move_y.TabIndex = 14;
            this.text_move_y.UserInputFontColor = System.Drawing.SystemColors.WindowText;
            this.text_move_y.UserInputPadding = new System.Windows.Forms.Padding(8, 10, 0, 0);
            this.text_move_y.UserInputText = "";
            this.text_move_y.UserLabelFont = new System.Drawing.Font("宋体", 12F);
            this.text_move_y.UserLabelFontColor = System.Drawing.Color.Snow;
            this.text_move_y.UserLabelText = "垂直移动";
            this.text_move_y.UserLabelWidth = 96;
            this.text_move_y.UserTextboxFont = new System.Drawing.Font("宋体", 21.75F);
            // 
            // text_move_x
            // 
            this.text_move_x.BackColor = System.Drawing.Color.White;
            this.text_move_x.Location = new System.Drawing.Point(18, 222);
            this.text_move_x.Name = "text_move_x";
            this.text_move_x.Size = new System.Drawing.Size(204, 52);
            this.text_move_x.TabIndex = 13;
            this.text_move_x.UserInputFontColor = System.Drawing.SystemColors.WindowText;
            this.text_move_x.UserInputPadding = new System.Windows.Forms.Padding(8, 10, 0, 0);
            this.text_move_x.UserInputText = "";
            this.text_move_x.UserLabelFont = new System.Drawing.Font("宋体", 12F);
            this.text_move_x.UserLabelFontColor = System.Drawing.Color.Snow;
            this.text_move_x.UserLabelText = "水平移动";
            this.text_move_x.UserLabelWidth = 96;
            this.text_move_x.UserTextboxFont = new System.Drawing.Font("宋体", 21.75F);
            // 
            // text_big
            // 
            this.text_big.BackColor = System.Drawing.Color.White;
            this.text_big.Location = new System.Drawing.Point(18, 142);
            this.text_big.Name = "text_big";
            this.text_big.Size = new System.Drawing.Size(204, 52);
            this.text_big.TabIndex = 12;
            this.text_big.UserInputFontColor = System.Drawing.SystemColors.WindowText;
            this.text_big.UserInputPadding = new System.Windows.Forms.Padding(8, 10, 0, 0);
            this.text_big.UserInputText = "";
            this.text_big.UserLabelFont = new System.Drawing.Font("宋体", 12F);
            this.text_big.UserLabelFontColor = System.Drawing.Color.Snow;
            this.text_big.UserLabelText = "标签放大";
            this.text_big.UserLabelWidth = 96;
            this.text_big.UserTextboxFont = new System.Drawing.Font("宋体", 21.75F);
            // 
            // text_small
            // 
            this.text_small.BackColor = System.Drawing.Color.White;
            this.text_small.Location = new System.Drawing.Point(18, 62);
            this.text_small.Name = "text_small";
            this.text_small.Size = new System.Drawing.Size(204, 52);
            this.text_small.TabIndex = 11;
            this.text_small.UserInputFontColor = System.Drawing.SystemColors.WindowText;
            this.text_small.UserInputPadding = new System.Windows.Forms.Padding(8, 10, 0, 0);
            this.text_small.UserInputText = "";
            this.text_small.UserLabelFont = new System.Drawing.Font("宋体", 12F);
            this.text_small.UserLabelFontColor = System.Drawing.Color.Snow;
            this.text_small.UserLabelText = "标签缩小";
            this.text_small.UserLabelWidth = 96;
            this.text_small.UserTextboxFont = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.LightGreen;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(12, 4, 0, 0);
            this.label1.Size = new System.Drawing.Size(240, 48);
            this.label1.TabIndex = 10;
            this.label1.Text = "移动方式设置";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_picture
            // 
            this.panel_picture.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_picture.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(32)))), ((int)(((byte)(36)))));
            this.panel_picture.DataSource = null;
            this.panel_picture.HideText = false;
            this.panel_picture.LastPictureKeyDown = null;
            this.panel_picture.Location = new System.Drawing.Point(0, 66);
            this.panel_picture.MarkChange = null;
            this.panel_picture.Name = "panel_picture";
            this.panel_picture.NextPictureKeyDown = null;
            this.panel_picture.SelectMarkItem = null;
            this.panel_picture.Size = new System.Drawing.Size(960, 654);
            this.panel_picture.TabIndex = 13;
            this.panel_picture.UserShowFileName = true;
            // 
            // PanelAutoResetRect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel_picture);
            this.Controls.Add(this.panel_center_top);
            this.Name = "PanelAutoResetRect";
            this.Size = new System.Drawing.Size(1200, 720);
            this.panel_center_top.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_center_top;
        private FormHelper.Panels.PanelButton btn_stop;
        private FormHelper.Panels.PanelButton btn_excute_all;
        private FormHelper.Panels.PanelButton btn_excute_one;
        private FormHelper.Panels.PanelButton btn_refresh;
        private FormHelper.Panels.PanelButton btn_back;
        private FormHelper.Panels.PanelButton btn_next;
        private FormHelper.Panels.PanelButton btn_last;
        private PanelPicture panel_picture;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private FormHelper.PanelBase.PanelBaseInput text_small;
        private FormHelper.PanelBase.PanelBaseInput text_move_y;
        private FormHelper.PanelBase.PanelBaseInput text_move_x;
        private FormHelper.PanelBase.PanelBaseInput text_big;
        private FormHelper.PanelBase.PanelBaseInput dom_mark_num;
    }
}

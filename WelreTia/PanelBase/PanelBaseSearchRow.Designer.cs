namespace WelreTia.PanelBase
{
    partial class PanelBaseSearchRow
    {
        private UI.PanelCheckBoxLeft dom_check;
        private PanelBaseCompare dom_type;
        private System.Windows.Forms.TextBox dom_num;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelBaseSearchRow));
            dom_num = new System.Windows.Forms.TextBox();
            dom_type = new PanelBaseCompare();
            dom_check = new UI.PanelCheckBoxLeft();
            SuspendLayout();
            // 
            // dom_num
            // 
            dom_num.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dom_num.Location = new System.Drawing.Point(208, 6);
            dom_num.Name = "dom_num";
            dom_num.Size = new System.Drawing.Size(50, 30);
            dom_num.TabIndex = 2;
            // 
            // dom_type
            // 
            dom_type.BackColor = System.Drawing.Color.White;
            dom_type.BackgroundImage = Properties.Resources.icon_da_yu;
            dom_type.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            dom_type.Location = new System.Drawing.Point(176, 7);
            dom_type.Name = "dom_type";
            dom_type.Size = new System.Drawing.Size(28, 28);
            dom_type.TabIndex = 1;
            dom_type.UserClick = null;
            dom_type.UserCompareType = EnumCompareType.DaYu;
            // 
            // dom_check
            // 
            dom_check.BackColor = System.Drawing.Color.FromArgb(69, 75, 81);
            dom_check.BindVal = null;
            dom_check.Click = null;
            dom_check.LabelText = null;
            dom_check.Location = new System.Drawing.Point(0, 0);
            dom_check.Name = "dom_check";
            dom_check.Selected = false;
            dom_check.Size = new System.Drawing.Size(170, 40);
            dom_check.TabIndex = 0;
            dom_check.UserCloseHove = true;
            // 
            // PanelBaseSearchRow
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(69, 75, 81);
            Controls.Add(dom_num);
            Controls.Add(dom_type);
            Controls.Add(dom_check);
            Name = "PanelBaseSearchRow";
            Size = new System.Drawing.Size(262, 40);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}

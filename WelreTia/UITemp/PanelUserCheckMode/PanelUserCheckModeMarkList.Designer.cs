namespace WelreTia.UITemp.PanelUserCheckMode
{
    partial class PanelUserCheckModeMarkList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dock_mark_list = new FormHelper.Panels.PanelFloatDock();
            this.SuspendLayout();
            // 
            // dock_mark_list
            // 
            this.dock_mark_list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dock_mark_list.Location = new System.Drawing.Point(0, 0);
            this.dock_mark_list.Name = "dock_mark_list";
            this.dock_mark_list.Size = new System.Drawing.Size(1024, 110);
            this.dock_mark_list.TabIndex = 0;
            this.dock_mark_list.UserMarginBottom = 12;
            this.dock_mark_list.UserMarginRight = 12;
            this.dock_mark_list.UserPadding = new System.Windows.Forms.Padding(12, 12, 0, 0);
            // 
            // PanelUserCheckModeMarkList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(39, 43, 48);
            this.Controls.Add(this.dock_mark_list);
            this.Name = "PanelUserCheckModeMarkList";
            this.Size = new System.Drawing.Size(1024, 110);
            this.ResumeLayout(false);
        }

        private FormHelper.Panels.PanelFloatDock dock_mark_list;
    }
}

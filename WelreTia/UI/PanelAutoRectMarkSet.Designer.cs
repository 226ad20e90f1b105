namespace WelreTia.UI
{
    partial class PanelAutoRectMarkSet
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
            this.SuspendLayout();
            // 
            // PanelAutoRectMarkSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(40, 44, 49);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Name = "PanelAutoRectMarkSet";
            this.Size = new System.Drawing.Size(902, 249);
            this.ResumeLayout(false);
        }
    }
}

namespace WelreTia.UITemp.PanelUserCheckMode
{
    partial class PanelUserCheckModePictureItem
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
            this.label_name = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label_size = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label_name
            // 
            this.label_name.BackColor = System.Drawing.Color.FromArgb(56, 61, 72);
            this.label_name.ForeColor = System.Drawing.Color.Snow;
            this.label_name.Location = new System.Drawing.Point(0, 142);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(150, 32);
            this.label_name.TabIndex = 3;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(150, 142);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // label_size
            // 
            this.label_size.BackColor = System.Drawing.Color.FromArgb(56, 61, 72);
            this.label_size.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.label_size.ForeColor = System.Drawing.Color.Snow;
            this.label_size.Location = new System.Drawing.Point(0, 142);
            this.label_size.Name = "label_size";
            this.label_size.Size = new System.Drawing.Size(150, 32);
            this.label_size.TabIndex = 4;
            this.label_size.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PanelUserCheckModePictureItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_size);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.pictureBox1);
            this.Name = "PanelUserCheckModePictureItem";
            this.Size = new System.Drawing.Size(150, 174);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label_size;
    }
}

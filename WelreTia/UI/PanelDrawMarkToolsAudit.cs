/*
 * A 56×100 WinForms control that stacks two labels as buttons and relays their clicks to callbacks
 * supplied by the host. The constructor builds the layout, then wires each label's Click handler
 * and registers it with StyleHoverHelper.
 */
using WelreTia.Helper;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WelreTia.UI
{
    public class PanelDrawMarkToolsAudit : UserControl
    {
        /// <summary>
        /// Public fields the host assigns. An unassigned one is skipped by the null-conditional
        /// invoke, so the click does nothing.
        /// </summary>
        public Action ShowAuditClick;
        public Action AuditClick;
        private System.ComponentModel.IContainer components = null;

        public PanelDrawMarkToolsAudit()
        {
            InitializeComponent();

            btn_audit.Click += Btn_audit_Click;
            StyleHoverHelper.Add(btn_audit, null, true);
            btn_show_audit.Click += Btn_show_audit_Click;
            StyleHoverHelper.Add(btn_show_audit, null, true);
        }

        private void Btn_show_audit_Click(object sender, EventArgs e)
        {
            this.ShowAuditClick?.Invoke();
        }

        private void Btn_audit_Click(object sender, EventArgs e)
        {
            this.AuditClick?.Invoke();

        }

        /// <summary>
        /// InitializeComponent never assigns components, so it stays null and only the base
        /// disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The labels share one column: btn_audit at y 0 and btn_show_audit at y 50, each 56×50,
        /// filling the control's 100-pixel height.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_audit = new System.Windows.Forms.Label();
            this.btn_show_audit = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_audit
            // 
            this.btn_audit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(53)))), ((int)(((byte)(58)))));
            this.btn_audit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_audit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_audit.ForeColor = System.Drawing.Color.White;
            this.btn_audit.Location = new System.Drawing.Point(0, 0);
            this.btn_audit.Name = "btn_audit";
            this.btn_audit.Size = new System.Drawing.Size(56, 50);
            this.btn_audit.TabIndex = 0;
            this.btn_audit.Text = "审核";
            this.btn_audit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_show_audit
            // 
            this.btn_show_audit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(53)))), ((int)(((byte)(58)))));
            this.btn_show_audit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_show_audit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_show_audit.ForeColor = System.Drawing.Color.White;
            this.btn_show_audit.Location = new System.Drawing.Point(0, 50);
            this.btn_show_audit.Name = "btn_show_audit";
            this.btn_show_audit.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.btn_show_audit.Size = new System.Drawing.Size(56, 50);
            this.btn_show_audit.TabIndex = 1;
            this.btn_show_audit.Tag = "仅显示未审核的图像";
            this.btn_show_audit.Text = "查看";
            this.btn_show_audit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PanelDrawMarkToolsAudit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(43)))), ((int)(((byte)(48)))));
            this.Controls.Add(this.btn_show_audit);
            this.Controls.Add(this.btn_audit);
            this.Name = "PanelDrawMarkToolsAudit";
            this.Size = new System.Drawing.Size(56, 100);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label btn_audit;
        private System.Windows.Forms.Label btn_show_audit;
    }
}

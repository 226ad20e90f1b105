/*
 * Shows a rounded, dark dialog panel with a title, a body panel, and execute, cancel and close
 * buttons. Callers set Title and ExcuteClick, or replace the whole content through Url, and then
 * call Show. The execute button only runs ExcuteClick. Cancel and close both clear ExcuteClick,
 * empty panel_body and hide the panel. OnPaint rebuilds the control's Region from a
 * rounded-rectangle path on every paint, so the corners are clipped to the current size and
 * CornerRadius.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Language;

namespace WelreTia.UI
{
    public class PanelDialogForm : UserControl
    {
        Control _url;

        /// <summary>
        /// Action run by the execute button. When it is null, the button does nothing.
        /// </summary>
        public System.Action ExcuteClick;

        private int _cornerRadius = 16; // 自定义圆角半径

        private Label label_title;
        private PictureBox btn_close;
        private Panel panel_line;
        private Panel panel_body;
        private Panel panel_line_bottom;
        private Label btn_excute;
        private Label btn_cancel;

        private IContainer components = null;

        /// <summary>
        /// ResetControlTexts runs after InitializeComponent so that it sees the labels the designer
        /// creates.
        /// </summary>
        public PanelDialogForm() {
            InitializeComponent();
            btn_close.Click += Btn_close_Click;
            btn_excute.Click += Btn_excute_Click;
            btn_cancel.Click += Btn_cancel_Click;
            LanguageHelper.ResetControlTexts(this);
        }
        /// <summary>
        /// Clearing ExcuteClick means a later Show cannot run an action left over from the previous
        /// use.
        /// </summary>
        private void Btn_cancel_Click(object sender, EventArgs e) {
            this.ExcuteClick = null;
            this.panel_body.Controls.Clear();
            this.Hide();
        }
        /// <summary>
        /// Does not hide the panel, so the action itself decides whether the dialog closes.
        /// </summary>
        private void Btn_excute_Click(object sender, EventArgs e) {
            if(this.ExcuteClick != null) {
                ExcuteClick();
            }
        }
        private void Btn_close_Click(object sender, EventArgs e) {
            this.ExcuteClick = null;
            this.panel_body.Controls.Clear();
            this.Hide();
        }

        /// <summary>
        /// Sizes the panel to the given control and removes every existing child, including the
        /// title, lines and buttons, so the given control is the only content. A null value is
        /// stored but changes nothing else.
        /// </summary>
        public Control Url {
            get { return _url; }
            set {
                _url =value;
                if(value == null) {
                    return;
                }
                this.Width = value.Width;
                this.Height = value.Height;
                this.Controls.Clear();
                _url.Location = new Point(0,0);
                this.Controls.Add(_url);
            }
        }

        /// <summary>
        /// BringToFront runs before Visible is set, so the panel appears above its siblings.
        /// </summary>
        public void Show() {
            this.BringToFront();
            this.Visible = true;
        }
        public string Title {
            set {
                label_title.Text = value;
            }
        }

        /// <summary>
        /// The setter does not repaint, so a new radius takes effect on the next paint.
        /// </summary>
        public int CornerRadius {
            get { return _cornerRadius; }
            set { _cornerRadius = value; }
        }
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);

            // Each paint derives the region from ClientRectangle, so it follows size changes made
            // through Url.
            GraphicsPath roundedRect = CreateRoundedRectPath(this.ClientRectangle, _cornerRadius);
            this.Region = new Region(roundedRect);

            // The path can be disposed once the Region has been built from it.
            roundedRect.Dispose();
        }

        /// <summary>
        /// Each AddArc draws a quarter circle inside a square of side 2 * cornerRadius at one
        /// corner. For example, with radius 16 on a 712 x 460 rectangle, the top-right square
        /// starts at x = 712 - 32 = 680. GraphicsPath joins consecutive segments, and CloseFigure
        /// joins the last point back to the first.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath CreateRoundedRectPath(Rectangle rect, int cornerRadius) {
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

            // 画左上
            path.AddArc(rect.X, rect.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);

            // 画右上
            path.AddLine(rect.X+ cornerRadius, rect.Y, rect.Right - cornerRadius * 2, rect.Y);
            path.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);

            // 画右下
            path.AddLine(rect.Right, rect.Y + cornerRadius * 2, rect.Right, rect.Y + rect.Height - cornerRadius * 2);
            path.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y + rect.Height - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);

            // 画左下
            path.AddLine(rect.Right - cornerRadius * 2, rect.Bottom, rect.X + cornerRadius * 2, rect.Bottom);
            path.AddArc(rect.X, rect.Y + rect.Height - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);

            path.AddLine(rect.Left, rect.Bottom - cornerRadius * 2, rect.Left , rect.Y + cornerRadius * 2);

            path.CloseFigure();

            return path;
        }



        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            label_title = new System.Windows.Forms.Label();
            panel_line = new System.Windows.Forms.Panel();
            panel_body = new System.Windows.Forms.Panel();
            panel_line_bottom = new System.Windows.Forms.Panel();
            btn_excute = new Label();
            btn_cancel = new Label();
            btn_close = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)btn_close).BeginInit();
            SuspendLayout();
            // 
            // label_title
            // 
            label_title.AutoSize = true;
            label_title.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            label_title.ForeColor = System.Drawing.Color.FromArgb(170, 170, 163);
            label_title.Location = new System.Drawing.Point(16, 18);
            label_title.Name = "label_title";
            label_title.Size = new System.Drawing.Size(57, 30);
            label_title.TabIndex = 0;
            label_title.Text = "标题";
            // 
            // panel_line
            // 
            panel_line.BackColor = System.Drawing.Color.FromArgb(41, 46, 52);
            panel_line.Location = new System.Drawing.Point(0, 65);
            panel_line.Name = "panel_line";
            panel_line.Size = new System.Drawing.Size(712, 1);
            panel_line.TabIndex = 2;
            // 
            // panel_body
            // 
            panel_body.Location = new System.Drawing.Point(0, 70);
            panel_body.Name = "panel_body";
            panel_body.Size = new System.Drawing.Size(712, 296);
            panel_body.TabIndex = 3;
            // 
            // panel_line_bottom
            // 
            panel_line_bottom.BackColor = System.Drawing.Color.FromArgb(41, 46, 52);
            panel_line_bottom.Location = new System.Drawing.Point(0, 372);
            panel_line_bottom.Name = "panel_line_bottom";
            panel_line_bottom.Size = new System.Drawing.Size(712, 1);
            panel_line_bottom.TabIndex = 4;

            // 
            // btn_excute
            // 
            btn_excute.BackColor = System.Drawing.Color.FromArgb(80, 146, 84);
            btn_excute.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btn_excute.ForeColor = System.Drawing.Color.White;
            btn_excute.Location = new System.Drawing.Point(491, 394);
            btn_excute.Name = "btn_excute";
            btn_excute.Size = new System.Drawing.Size(100, 48);
            btn_excute.TabIndex = 5;
            btn_excute.Text = "执行";
            btn_excute.TextAlign = ContentAlignment.MiddleCenter;


            // 
            // btn_cancel
            // 
            btn_cancel.BackColor = System.Drawing.Color.FromArgb(106, 111, 117);
            btn_cancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btn_cancel.ForeColor = System.Drawing.Color.White;
            btn_cancel.Location = new System.Drawing.Point(597, 394);
            btn_cancel.Name = "btn_cancel";
            btn_cancel.Size = new System.Drawing.Size(100, 48);
            btn_cancel.TabIndex = 6;
            btn_cancel.Text = "取消";
            btn_cancel.TextAlign = ContentAlignment.MiddleCenter;

            // 
            // btn_close
            // 
            btn_close.Image = Properties.Resources.close;
            btn_close.Location = new System.Drawing.Point(656, 12);
            btn_close.Name = "btn_close";
            btn_close.Size = new System.Drawing.Size(41, 37);
            btn_close.SizeMode = PictureBoxSizeMode.CenterImage;
            btn_close.TabIndex = 1;
            btn_close.TabStop = false;
            // 
            // PanelDialogForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(51, 56, 62);
            Controls.Add(btn_cancel);
            Controls.Add(btn_excute);
            Controls.Add(panel_line_bottom);
            Controls.Add(panel_body);
            Controls.Add(panel_line);
            Controls.Add(btn_close);
            Controls.Add(label_title);

            Name = "PanelDialogForm";
            Size = new System.Drawing.Size(712, 460);
            ((System.ComponentModel.ISupportInitialize)btn_close).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}

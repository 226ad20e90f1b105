/*
 * A borderless modal dialog built in code, with a draggable 40-pixel title bar, a body holding one
 * caller-supplied control, and a 60-pixel button bar. ResetSize recomputes every bound from the
 * content's size, so each setter that changes the content or hides the bar calls it again. The
 * execute button sets DialogResult.OK only when ExcuteClick is unset or returns true. Cancel and
 * the close icon always set Cancel, which ends ShowDialog.
 */
using Language;
using System;
using System.Drawing;
using System.Windows.Forms;
using WelreTia.Helper;

namespace WelreTia
{
    /// <summary>
    /// 模态对话框：标题栏、内容（Url）和底部的执行/取消按钮，窗口大小随内容。
    /// 执行按钮调用ExcuteClick，返回true则确定并关闭，false则保留窗口
    /// </summary>
    public class FormDialog : Form
    {
        private Control _url;

        //是否隐藏底部按钮栏
        private bool _hideBottom;

        private Panel panel_title;
        private Label label_title;
        private PictureBox btn_close;
        private Panel panel_body;
        private Panel panel_bottom;
        private Label btn_excute;
        private Label btn_cancel;

        public Func<bool> ExcuteClick;

        public FormDialog()
        {
            InitializeComponent();
            btn_excute.Click += Btn_excute_Click;
            btn_cancel.Click += Btn_cancel_Click;
            btn_close.Click += Btn_cancel_Click;
            new DragMoveFormHelper(panel_title, this);
            new DragMoveFormHelper(label_title, this);
            // Runs after InitializeComponent, so the default button texts already exist when they
            // are translated; texts set later through the properties are not translated here.
            LanguageHelper.ResetControlTexts(this);
            ResetSize();
        }

        private void Btn_excute_Click(object sender, EventArgs e)
        {
            if (ExcuteClick == null || ExcuteClick())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void Btn_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        public string Title
        {
            set { label_title.Text = value; }
        }

        public string BtnExcuteText
        {
            set { btn_excute.Text = value; }
        }

        public string BtnCancelText
        {
            set { btn_cancel.Text = value; }
        }

        public bool HideExcuteButton
        {
            set { btn_excute.Visible = !value; }
        }

        /// <summary>
        /// 隐藏底部按钮栏，由内容自己关闭窗口
        /// </summary>
        public void ExcuteHideBottom()
        {
            _hideBottom = true;
            ResetSize();
        }

        /// <summary>
        /// 内容控件，直接放在窗口的内容面板中，窗口大小随之调整
        /// </summary>
        public Control Url
        {
            get { return _url; }
            set
            {
                _url = value;
                // The previous content is removed without being disposed.
                panel_body.Controls.Clear();
                _url.Location = new Point(0, 0);
                panel_body.Controls.Add(_url);
                ResetSize();
            }
        }

        private void ResetSize()
        {
            // Width follows the content but is never below 300: a 250-wide control gives 300 and a
            // 420-wide control gives 420. With no content the dialog is 420 wide and the body is
            // empty.
            int width = _url == null ? 420 : Math.Max(_url.Width, 300);
            int height = _url == null ? 0 : _url.Height;
            panel_body.SetBounds(0, 40, width, height);
            panel_bottom.SetBounds(0, 40 + height, width, 60);
            panel_bottom.Visible = !_hideBottom;
            // Buttons are placed from the right edge; at width 420, cancel sits at x 304 and
            // execute at x 198, leaving 6 pixels between the two 100-wide buttons.
            btn_cancel.Location = new Point(width - 116, 12);
            btn_excute.Location = new Point(width - 222, 12);
            this.ClientSize = new Size(width, 40 + height + (_hideBottom ? 0 : 60));
        }

        private void InitializeComponent()
        {
            panel_title = new Panel();
            label_title = new Label();
            btn_close = new PictureBox();
            panel_body = new Panel();
            panel_bottom = new Panel();
            btn_excute = new Label();
            btn_cancel = new Label();
            // 
            // panel_title
            // 
            panel_title.BackColor = StyleHelper.BackColorFormTitle;
            panel_title.Dock = DockStyle.Top;
            panel_title.Height = 40;
            panel_title.Controls.Add(label_title);
            panel_title.Controls.Add(btn_close);
            // 
            // label_title
            // 
            label_title.Dock = DockStyle.Fill;
            label_title.Font = StyleHelper.TextFont;
            label_title.ForeColor = Color.White;
            label_title.Padding = new Padding(10, 0, 0, 0);
            label_title.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btn_close
            // 
            btn_close.Dock = DockStyle.Right;
            btn_close.Image = Properties.Resources.close;
            btn_close.Size = new Size(40, 40);
            btn_close.SizeMode = PictureBoxSizeMode.CenterImage;
            // 
            // btn_excute
            // 
            btn_excute.BackColor = StyleHelper.BtnSaveColor;
            btn_excute.Font = StyleHelper.TextFont;
            btn_excute.ForeColor = Color.White;
            btn_excute.Size = new Size(100, 36);
            btn_excute.Text = "确定";
            btn_excute.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btn_cancel
            // 
            btn_cancel.BackColor = StyleHelper.BtnCancelColor;
            btn_cancel.Font = StyleHelper.TextFont;
            btn_cancel.ForeColor = Color.White;
            btn_cancel.Size = new Size(100, 36);
            btn_cancel.Text = "取消";
            btn_cancel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel_bottom
            // 
            panel_bottom.Controls.Add(btn_excute);
            panel_bottom.Controls.Add(btn_cancel);
            // 
            // FormDialog
            // 
            BackColor = StyleHelper.BackColorForm;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(panel_body);
            Controls.Add(panel_bottom);
            Controls.Add(panel_title);
        }
    }
}

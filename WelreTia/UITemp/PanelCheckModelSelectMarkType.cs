/*
 * Shows a text box for typing a mark type. When Config.SystemConfig.EnableMarkTypeCountNoLimit is
 * set, it also builds a floating menu of up to three candidate rows on Program._mainForm. Each
 * text edit is passed out through UserActionKeysChange. ExcuteShowLines takes candidate lines from
 * the caller, fills the rows and shows the menu near the form's lower-right corner. Clicking a row
 * sends its text through UserActionSelectMarkTypeName and hides the menu. A mouse hook is created
 * on Load, and the Disposed handler releases it together with the menu panel.
 */
using NormalHelper;
using WelreTia.WinAPI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WelreTia.UITemp
{
    /// <summary>
    /// 检验模式下选择标签类型的控件显示内容
    /// </summary>
    public class PanelCheckModelSelectMarkType : UserControl
    {
        /// <summary>
        /// Created on the first Load and reused if Load runs again; disposed in the Disposed
        /// handler.
        /// </summary>
        private MouseHook _hook;
        /// <summary>
        /// Its parent is Program._mainForm rather than this control, so it can sit outside this
        /// control's 260x46 bounds; it stays null when the config option is off.
        /// </summary>
        private Panel _menuPanel;//选择标签类型的菜单列表
        private TextBox textBox1;//显示输入的标签类型
        //标签
        private Label label1 = new Label();
        private Label label2 = new Label();
        private Label label3 = new Label();
        private IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public PanelCheckModelSelectMarkType()
        {
            InitializeComponent();
            // With the option off, no menu panel, hook or handlers are set up, so the control is a
            // plain text box and UserActionKeysChange is never raised.
            if (Config.SystemConfig.EnableMarkTypeCountNoLimit)//启用标签类型远程多选
            {
                init_menu_panel();
                this.Load += PanelCheckModelSelectMarkType_Load;
                this.Disposed += PanelCheckModelSelectMarkType_Disposed;
                this.textBox1.TextChanged += TextBox1_TextChanged;
            }
        }

        /// <summary>
        /// 加载窗体时对鼠标钩子初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PanelCheckModelSelectMarkType_Load(object sender, EventArgs e)
        {
            try
            {
                if (_hook == null)
                {                    
                    _hook = new MouseHook();
                }
                _hook.OnMouseMoved += _hook_OnMouseMoved;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelCheckModeSelectMarkType.Load执行异常" + ex.Message);                
            }
        }

        /// <summary>
        /// 鼠标钩子触发鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _hook_OnMouseMoved(object sender, MouseHook.POINT e)
        {
            try
            {                
                // Both rectangles are built from PointToScreen origins so they share one
                // coordinate space with the hook's point, even though the menu and this control
                // have different parents.
                Point menuPoint = _menuPanel.PointToScreen(Point.Empty);//得到工具栏坐标
                Rectangle menuRectScreen = new Rectangle(menuPoint.X, menuPoint.Y, _menuPanel.Width, _menuPanel.Height);//控件绘制坐标
                Point selfPoint = this.PointToScreen(Point.Empty);//获取图纸面板的坐标
                Rectangle selfRectScreen = new Rectangle(selfPoint.X, selfPoint.Y, this.Width, this.Height);//得到图纸面板坐标
                Point mousePoint = new Point(e.X, e.Y);//得到鼠标的左边
                bool is_contain_menu = RectHelper.ContainsPoint(menuRectScreen, mousePoint);//得到鼠标是否在面板内
                bool is_contain_self = RectHelper.ContainsPoint(selfRectScreen, mousePoint);
                if (!is_contain_menu && !is_contain_self)
                {
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PNaelCheckModeSelectMarkType.MouseHook_OnMouseMove鼠标钩子执行异常" + ex.Message);
            }
        }

        /// <summary>
        /// 释放空间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PanelCheckModelSelectMarkType_Disposed(object sender, EventArgs e)
        {
            try
            {
                if (_hook != null)
                {
                    _hook.Dispose();
                }
                if (_menuPanel != null)
                {
                    // The main form, not this control, holds the panel in its Controls, so it is
                    // removed there before the panel is disposed.
                    Program._mainForm.Controls.Remove(_menuPanel);
                    _menuPanel.Dispose();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelCheckModeSelectMarkType.Disposed执行异常" + ex.Message);
            }
        }

        /// <summary>
        /// 用户修改了输入值
        /// </summary>
        public Action<string> UserActionKeysChange { get; set; } 

        private void TextBox1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs on every edit with the whole current text, including an empty string after
                // the box is cleared.
                if (UserActionKeysChange != null)
                {
                    UserActionKeysChange(textBox1.Text);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelCheckModeSelectMarkType.TextChanged"+ex.Message);
            }
        }

        /// <summary>
        /// 初始化菜单界面
        /// </summary>
        private void init_menu_panel()
        {
            try
            {
                _menuPanel = new Panel();
                _menuPanel.BackColor = Color.FromArgb(50, 54, 56);
                _menuPanel.Size = new Size(260, 120);
                _menuPanel.Location = new Point(0, 0);
                _menuPanel.Visible = false;

                // Rows sit at y 6, 44 and 82 with heights 34, 34 and 32, which leaves 4-pixel gaps
                // and ends at 114 inside the 120-pixel-high panel.
                label1.BackColor = Color.FromArgb(60, 64, 68);
                label1.Font = new Font("宋体", 16F);
                label1.ForeColor = Color.White;
                label1.Location = new Point(6, 6);
                label1.Name = "label1";
                label1.Size = new Size(248, 34);
                label1.TabIndex = 1;
                // The placeholder text is replaced by ExcuteShowLines before the menu is shown.
                label1.Text = "1";
                label1.TextAlign = ContentAlignment.MiddleLeft;

                label2.BackColor = Color.FromArgb(60, 64, 68);
                label2.Font = new Font("宋体", 16F);
                label2.ForeColor = Color.White;
                label2.Location = new Point(6, 44);
                label2.Name = "label2";
                label2.Size = new Size(248, 34);
                label2.TabIndex = 2;
                label2.Text = "1";
                label2.TextAlign = ContentAlignment.MiddleLeft;

                label3.BackColor = Color.FromArgb(60, 64, 68);
                label3.Font = new Font("宋体", 16F);
                label3.ForeColor = Color.White;
                label3.Location = new Point(6, 82);
                label3.Name = "label3";
                label3.Size = new Size(248, 32);
                label3.TabIndex = 3;
                label3.Text = "1";
                label3.TextAlign = ContentAlignment.MiddleLeft;

                // All three rows share one handler, which reads the clicked row's text from
                // sender.
                label1.Click += label_mark_type_click;
                label2.Click += label_mark_type_click;
                label3.Click += label_mark_type_click;

                FormHelper.StyleHelper.AddHover(label1);
                FormHelper.StyleHelper.AddHover(label2);
                FormHelper.StyleHelper.AddHover(label3);

                _menuPanel.Controls.Add(label1);
                _menuPanel.Controls.Add(label2);
                _menuPanel.Controls.Add(label3);
                // Without a main form the panel gets no parent and cannot appear, even once it is
                // made visible.
                if (Program._mainForm != null)
                {
                    Point pos = new Point(1360, 750);
                    _menuPanel.Location = pos;
                    // Bottom|Right anchoring keeps the panel's distance to the form's lower-right
                    // corner on resize; ExcuteShowLines also recomputes the location each time it
                    // shows the menu.
                    _menuPanel.Anchor = AnchorStyles.Bottom;
                    _menuPanel.Anchor |= AnchorStyles.Right;
                    Program._mainForm.Controls.Add(_menuPanel);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelCheckModeSelectMarkType.init_menu_panel执行异常"+ ex.Message);                
            }
        }

        /// <summary>
        /// 用户选中标签
        /// </summary>
        public Action<string> UserActionSelectMarkTypeName { get; set; }
       
        /// <summary>
        /// 低端标签类型数据点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_mark_type_click(object sender, EventArgs e)
        {
            try
            {
                if (UserActionSelectMarkTypeName != null)
                {
                    // Only the three rows subscribe to this handler, so sender is one of them.
                    Label lab = sender as Label;                    
                    UserActionSelectMarkTypeName(lab.Text);
                }
                // The menu is hidden after any row click, even when no callback is set.
                _menuPanel.Visible = false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelCheckModeSelectMarkType.label_mark_type_click执行异常" + ex.Message);
            }
        }

        /// <summary>
        /// Shows up to three candidate lines in the menu, or hides it for a null or empty list. It
        /// needs _menuPanel and Program._mainForm to exist; otherwise the null access lands in the
        /// catch and is logged.
        /// </summary>
        public void ExcuteShowLines(List<string> lines)
        {
            try
            {
                // Every row is hidden first, so rows left over from an earlier, longer list don't
                // stay visible.
                this.label1.Visible = false;
                this.label2.Visible = false;
                this.label3.Visible = false;
                if (lines == null || lines.Count == 0)
                {
                    _menuPanel.Visible = false;
                    return;
                }
                // Rows fill from the bottom up: lines[0] goes to label3, lines[1] to label2 and
                // lines[2] to label1. With two lines the top row stays hidden, and any lines past
                // the third are ignored.
                this.label3.Text = lines[0];
                this.label3.Visible = true;
                if (lines.Count > 1)
                {
                    this.label2.Text = lines[1];
                    this.label2.Visible = true;
                }
                if (lines.Count > 2)
                {
                    this.label1.Text = lines[2];
                    this.label1.Visible = true;
                }
                // Example: on a 1920x1080 form the panel goes to (1490, 890), and its 260x120 size
                // makes it end at (1750, 1010).
                Point pos = new Point(Program._mainForm.Width - 430, Program._mainForm.Height - 190);
                _menuPanel.Location = pos;
                _menuPanel.Visible = true;
                // Raises the panel above the main form's other controls so it is drawn on top of
                // them.
                _menuPanel.BringToFront();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelCheckModeSelectMarkType.ExcuteShowLines"+ex.Message);
            }
        }

        /// <summary>
        /// Only components is released here; the hook and menu panel are released by the Disposed
        /// event handler.
        /// </summary>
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
            this.textBox1 = new TextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Font = new Font("宋体", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBox1.Location = new Point(6, 6);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(248, 35);
            this.textBox1.TabIndex = 0;
            // 
            // PanelCheckModelSelectMarkType
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(50, 54, 56);
            this.Controls.Add(this.textBox1);
            this.Name = "PanelCheckModelSelectMarkType";
            this.Size = new Size(260, 46);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Provides the check-mode toolbar strip, with four picture-box buttons: file-name visibility, zoom
 * out, zoom in and page size. Each zoom or visibility click changes CheckModeConfig.Instance,
 * saves it, refreshes the icon or the scale label, and then calls the owner's optional callback.
 * The page button opens a settings dialog and notifies the owner afterwards. On Load the saved
 * flag and scale are copied into the icon and the label. Every handler catches and logs its own
 * exceptions, so if any earlier step throws, the owner's callback is not called.
 */
using FormHelper;
using NormalHelper;
using WelreTia.Config;
using WelreTia.Helper;
using WelreTia.UIMenu;
using WelreTia.WinAPI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace WelreTia.UITemp
{
    /// <summary>
    /// 检验模式下的选项工具
    /// </summary>
    public class PanelCheckModeTools : UserControl
    {
        /// <summary>
        /// This is the backing field for UserSeeFileName. Every change in this class goes through
        /// the property, because writing the field directly would leave the eye icon out of step.
        /// </summary>
        private bool _userSeeFileName = false;//用户是否可视文件名
        private PictureBox btn_see;
        private PictureBox btn_scale_small;
        private PictureBox btn_scale_big;
        private Label label_scale;
        private PictureBox btn_page;
        private Dto.ConstTexts textObj = new Dto.ConstTexts();
        private IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public PanelCheckModeTools()
        {
            // This must run first, because the subscriptions below attach to the PictureBoxes that
            // InitializeComponent creates, and those are null before it runs.
            InitializeComponent();
            //查看方式
            this.btn_see.Click += Btn_see_Click;
            StyleHoverHelper.Add(btn_see);

            //图片放大
            this.btn_scale_big.Click += Btn_scale_big_Click;
            StyleHoverHelper.Add(this.btn_scale_big);

            //图片缩小
            this.btn_scale_small.Click += Btn_scale_small_Click;
            StyleHoverHelper.Add(this.btn_scale_small);

            //分页条数设置
            this.btn_page.Click += Btn_page_Click;
            StyleHoverHelper.Add(this.btn_page);

            // The saved values are applied only on Load. Until then, the label shows the designer
            // text "空" and the eye icon is the open one, whatever the config holds.
            this.Load += PanelCheckModeTools_Load;

        }
        /// <summary>
        /// 用户值页码修改
        /// </summary>
        public Action UserActionPageSizeChange { get; set; }
        /// <summary>
        /// 显示页码设置页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_page_Click(object sender, EventArgs e)
        {
            try
            {
                // The page is saved through ExcuteClick, the dialog's confirm action; this control
                // does no saving of its own.
                PageSetCheckModePage page = new PageSetCheckModePage();
                FormDialog dlg = new FormDialog();
                dlg.Title = textObj.检验模式分页条数设置;
                dlg.Url = page;
                dlg.ExcuteClick = page.Save;
                DialogResult dialogResult = dlg.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here explicitly once its result is back.
                dlg.Dispose();
                // The owner is notified whatever the dialog result, including on cancel, so it
                // must reload the page size from the saved config rather than assume it changed.
                if (UserActionPageSizeChange != null)
                {
                    UserActionPageSizeChange();
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, not the stack trace.
                LogHelper.WriteLine("PanelCheckModeTools.Btn_page_Click分页条数执行异常" + ex.Message);
            }
        }

        /// <summary>
        /// 加载时显示默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PanelCheckModeTools_Load(object sender, EventArgs e)
        {
            try
            {
                // Setting the property, not the field, also swaps the eye icon to match the saved
                // setting.
                this.UserSeeFileName = CheckModeConfig.Instance.EnabelSeeFileName;
                // The scale is shown with plain ToString(), so its text depends on ImageScale's
                // type and the current culture.
                this.label_scale.Text = CheckModeConfig.Instance.ImageScale.ToString();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelCheckModeTools.Load执行初始化异常" + ex.Message);                
            }
        }

        /// <summary>
        /// 缩小图像点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_scale_small_Click(object sender, EventArgs e)
        {
            try
            {
                // The step and its limits live in CheckModeConfig; the label shows the stored
                // ImageScale after the change, so it stays right even when the value is already at
                // a limit.
                CheckModeConfig.Instance.ExcuteScaleSmall();
                // The config is saved before the owner is told, so a handler that reads the config
                // sees the new value.
                CheckModeConfig.Instance.SaveConfig();
                this.label_scale.Text = CheckModeConfig.Instance.ImageScale.ToString();
                if (UserScaleSmallClick != null)
                {
                    UserScaleSmallClick(sender, e);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelCheckModeTools.Btn_scale_small_click执行缩小异常" + ex.Message);                
            }
        }

        /// <summary>
        /// 图像放大点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_scale_big_Click(object sender, EventArgs e)
        {
            try
            {
                // This follows the same order as zoom-out: step the scale, save, refresh the label
                // from the stored value, and then notify the owner.
                CheckModeConfig.Instance.ExcuteScaleBig();
                CheckModeConfig.Instance.SaveConfig();
                this.label_scale.Text = CheckModeConfig.Instance.ImageScale.ToString();
                if (UserScaleBigClick != null)
                {
                    UserScaleBigClick(sender, e);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelCheckModeTools.Btn_scale_big_Click执行缩小异常" + ex.Message);                
            }
        }

        /// <summary>
        /// 显示文件名点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_see_Click(object sender, EventArgs e)
        {
            try
            {
                // The config and the icon follow this toggled value; the owner's handler runs only
                // after the config has been saved.
                this.UserSeeFileName = !this.UserSeeFileName;
                // The config is written from the property after the toggle, so the config and the
                // icon always carry the same value.
                CheckModeConfig.Instance.EnabelSeeFileName = this.UserSeeFileName;
                CheckModeConfig.Instance.SaveConfig();
                if (this.UserSeeClick != null)
                {
                    this.UserSeeClick(sender, e);
                }                
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelCheckModeTools.Btn_see_click执行切换是否可见异常" + ex.Message);                
            }
        }

        /// <summary>
        /// The setter reassigns the icon on every set, even when the value has not changed.
        /// </summary>
        public bool UserSeeFileName 
        { 
            get
            {
                return this._userSeeFileName;
            }
            set
            {
                this._userSeeFileName = value;
                // The icon shows the current state: an open eye means file names are visible.
                if (value)//可见
                {
                    this.btn_see.Image = Properties.Resources.icon_see;
                }
                else
                {
                    this.btn_see.Image = Properties.Resources.icon_see_not;
                }
            }
        }

        /// <summary>
        /// These callbacks are delegate properties, not events. Assigning one replaces any earlier
        /// handler instead of adding to it, and each receives the clicked PictureBox as sender.
        /// </summary>
        public EventHandler UserSeeClick { get; set; }
        public EventHandler UserScaleBigClick { get; set; }
        public EventHandler UserScaleSmallClick { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This lays the controls out left to right in a 252x52 strip: the eye at x=26, zoom-out at
        /// 74, the scale label at 106, zoom-in at 148 and the page button at 186, all at y=5.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_scale = new Label();
            this.btn_page = new PictureBox();
            this.btn_scale_big = new PictureBox();
            this.btn_scale_small = new PictureBox();
            this.btn_see = new PictureBox();
            ((ISupportInitialize)(this.btn_page)).BeginInit();
            ((ISupportInitialize)(this.btn_scale_big)).BeginInit();
            ((ISupportInitialize)(this.btn_scale_small)).BeginInit();
            ((ISupportInitialize)(this.btn_see)).BeginInit();
            this.SuspendLayout();
            // 
            // label_scale
            // 
            this.label_scale.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label_scale.ForeColor = Color.Snow;
            this.label_scale.Location = new Point(106, 5);
            this.label_scale.Name = "label_scale";
            this.label_scale.Size = new Size(42, 42);
            this.label_scale.TabIndex = 3;
            this.label_scale.Text = "空";
            this.label_scale.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btn_page
            // 
            this.btn_page.Image = Properties.Resources.icon_page;
            this.btn_page.Location = new Point(186, 5);
            this.btn_page.Name = "btn_page";
            this.btn_page.Size = new Size(42, 42);
            this.btn_page.SizeMode = PictureBoxSizeMode.CenterImage;
            this.btn_page.TabIndex = 4;
            this.btn_page.TabStop = false;
            this.btn_page.Tag = "修改分页条数";
            // 
            // btn_scale_big
            // 
            this.btn_scale_big.Image = Properties.Resources.icon_scale_big;
            this.btn_scale_big.Location = new Point(148, 5);
            this.btn_scale_big.Name = "btn_scale_big";
            this.btn_scale_big.Size = new Size(32, 42);
            this.btn_scale_big.SizeMode = PictureBoxSizeMode.CenterImage;
            this.btn_scale_big.TabIndex = 2;
            this.btn_scale_big.TabStop = false;
            this.btn_scale_big.Tag = "图像放大";
            // 
            // btn_scale_small
            // 
            this.btn_scale_small.Image = Properties.Resources.icon_scale_small;
            this.btn_scale_small.Location = new Point(74, 5);
            this.btn_scale_small.Name = "btn_scale_small";
            this.btn_scale_small.Size = new Size(32, 42);
            this.btn_scale_small.SizeMode = PictureBoxSizeMode.CenterImage;
            this.btn_scale_small.TabIndex = 1;
            this.btn_scale_small.TabStop = false;
            this.btn_scale_small.Tag = "图像缩小";
            // 
            // btn_see
            // 
            this.btn_see.Image = Properties.Resources.icon_see;
            this.btn_see.Location = new Point(26, 5);
            this.btn_see.Name = "btn_see";
            this.btn_see.Size = new Size(42, 42);
            this.btn_see.SizeMode = PictureBoxSizeMode.CenterImage;
            this.btn_see.TabIndex = 0;
            this.btn_see.TabStop = false;
            this.btn_see.Tag = "显示文件名";
            // 
            // PanelCheckModeTools
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(50, 54, 59);
            this.Controls.Add(this.btn_page);
            this.Controls.Add(this.label_scale);
            this.Controls.Add(this.btn_scale_big);
            this.Controls.Add(this.btn_scale_small);
            this.Controls.Add(this.btn_see);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new Padding(4);
            this.Name = "PanelCheckModeTools";
            this.Size = new Size(252, 52);
            ((ISupportInitialize)(this.btn_page)).EndInit();
            ((ISupportInitialize)(this.btn_scale_big)).EndInit();
            ((ISupportInitialize)(this.btn_scale_small)).EndInit();
            ((ISupportInitialize)(this.btn_see)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

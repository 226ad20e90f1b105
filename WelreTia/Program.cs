/*
 * Starts the application and holds the state that every screen shares: the main window with its
 * PanelMain, the current key handler, copied text, a single magnifier PictureBox and a single
 * tooltip. CreateMainForm must run first, because Url, ShowMessage and the magnifier all use the
 * window or panel it creates. Ui is the bridge for worker threads: it runs an action on the main
 * window's thread and waits for it to finish, which is how ShowMessage and FormProgress open modal
 * dialogs from background work.
 */
using Language;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelreTia.Config;
using WelreTia.Dto;
using WelreTia.Helper;
using WelreTia.UI;

namespace WelreTia
{
    /// <summary>
    /// 程序入口，以及各界面共用的主窗口、消息框、放大镜和提示
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// 主窗口
        /// </summary>
        public static Form _mainForm;

        /// <summary>
        /// Created in CreateMainForm and used by Url, so it is null until that method has run.
        /// </summary>
        private static PanelMain _panelMain;

        /// <summary>
        /// 按键事件：主界面的按键都转给它，由当前界面在构造时指派
        /// </summary>
        public static Action<Keys> KeyDownEvent;

        /// <summary>
        /// 复制的文字
        /// </summary>
        public static string CopyText;

        //放大镜
        private static PictureBox _bigPicture;

        //提示
        private static ToolTip _tips = new ToolTip();
        private static Control _tipsControl;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(CreateMainForm());
        }

        /// <summary>
        /// 读取配置，初始化多语言，创建主窗口并打开首页（不运行消息循环）
        /// </summary>
        public static Form CreateMainForm()
        {
            // 首次启动配置文件为空：先写入一份，读取时再补齐默认值
            if (File.ReadAllText(SystemConfig.SystemConfigFilePath) == "")
            {
                // Only an empty file is rewritten here; File.ReadAllText throws if the file does
                // not exist.
                SystemConfig.SaveConfig();
            }
            SystemConfig.ReadConfig();
            DrawMarkConfig.Instance.ReadConfig();
            CheckModeConfig.Instance.ReadConfig();

            // 语言初始化之前，常量文字取到的就是中文原文
            ConstTexts texts = new ConstTexts();
            // Passes the value of every public field of ConstTexts to the language setup; any
            // field that is not a string becomes null through the as cast.
            LanguageHelper.Init(SystemConfig.CurrentUsedLanguageKey, SystemConfig.AppName, texts.GetType().GetFields().Select(u => u.GetValue(texts) as string).ToList());
            // 语言文件不存在时Init会创建所有界面，它们构造时指派的按键事件作废
            KeyDownEvent = null;

            _mainForm = new Form();
            _mainForm.FormBorderStyle = FormBorderStyle.None;
            _mainForm.StartPosition = FormStartPosition.CenterScreen;
            _mainForm.Text = SystemConfig.AppTitle;
            _panelMain = new PanelMain();
            // 窗口大小即主界面的设计大小1020*640（系统字体不同时主界面会按字体缩放）
            _mainForm.ClientSize = _panelMain.Size;
            _panelMain.Dock = DockStyle.Fill;
            // Reads the field at the moment a key arrives, so the screen that last assigned
            // KeyDownEvent receives the keys.
            _panelMain.KeyDownEvent = keys => KeyDownEvent?.Invoke(keys);
            _mainForm.Controls.Add(_panelMain);
            // Must come after _panelMain is created, because Url passes the page to it.
            Url = new PanelHome();
            return _mainForm;
        }

        /// <summary>
        /// 切换主界面中心的内容
        /// </summary>
        public static Control Url
        {
            set
            {
                _panelMain.ChangeCenterControl(value);
                _panelMain.HideMenu();
            }
        }

        /// <summary>
        /// 工作线程调用时切到主窗口线程执行，执行完才返回
        /// </summary>
        internal static void Ui(Action action)
        {
            // Before the main window exists, or when already on its thread, the action runs
            // inline. Otherwise Invoke blocks the worker until the UI thread has run it, and an
            // exception thrown by the action surfaces at the caller.
            if (_mainForm != null && _mainForm.InvokeRequired)
            {
                _mainForm.Invoke(action);
            }
            else
            {
                action();
            }
        }

        public static void ShowMessage(string message)
        {
            ShowMessage(message, null);
        }

        public static void ShowMessage(string message, Func<bool> excuteClick, Func<bool> cancelClick = null)
        {
            Label label = new Label();
            label.Size = new Size(420, 120);
            label.Padding = new Padding(20, 0, 20, 0);
            label.Font = StyleHelper.TextFont;
            label.ForeColor = Color.White;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Text = message;
            ShowMessage(label, excuteClick, cancelClick);
        }

        /// <summary>
        /// 模态消息框，用户回答后才返回；没有确定事件时只显示一个确定按钮
        /// </summary>
        public static void ShowMessage(Control content, Func<bool> excuteClick, Func<bool> cancelClick = null)
        {
            Ui(() =>
            {
                ConstTexts textObj = new ConstTexts();
                // Disposing the dialog also disposes its child controls, so the content control
                // cannot be shown again after this call.
                using (FormDialog dialog = new FormDialog())
                {
                    dialog.Title = textObj.消息提醒;
                    dialog.Url = content;
                    if (excuteClick == null)
                    {
                        // With no execute handler only one button remains, relabelled as the
                        // confirm button. That button sets Cancel, so the result is not OK and
                        // cancelClick still runs.
                        dialog.HideExcuteButton = true;
                        dialog.BtnCancelText = textObj.确定;
                    }
                    dialog.ExcuteClick = excuteClick;
                    // cancelClick's return value is ignored; it runs for the cancel button, the
                    // close icon and the single-button case.
                    if (dialog.ShowDialog() != DialogResult.OK)
                    {
                        cancelClick?.Invoke();
                    }
                }
            });
        }

        /// <summary>
        /// 在鼠标旁显示放大的图像，放大倍数取图像缩放设置
        /// </summary>
        public static void BigPictureShow(PictureBox host, Point p, Bitmap crop)
        {
            // 主窗口重建后（旧的已释放）重新创建
            if (_bigPicture == null || _bigPicture.IsDisposed)
            {
                _bigPicture = new PictureBox();
                _bigPicture.SizeMode = PictureBoxSizeMode.StretchImage;
                _bigPicture.BorderStyle = BorderStyle.FixedSingle;
                _mainForm.Controls.Add(_bigPicture);
            }
            int scale = DrawMarkConfig.Instance.ImageScale;
            // For example, a 40*30 crop at scale 3 gives a 120*90 view.
            _bigPicture.Size = new Size(crop.Width * scale, crop.Height * scale);
            // 放在鼠标右下方，超出窗口则放到左上方
            Point point = _mainForm.PointToClient(host.PointToScreen(p));
            int x = point.X + 20;
            int y = point.Y + 20;
            // When the view would cross the window's right or bottom edge, it moves to the other
            // side of the cursor and keeps the 20-pixel gap.
            if (x + _bigPicture.Width > _mainForm.ClientSize.Width) x = point.X - 20 - _bigPicture.Width;
            if (y + _bigPicture.Height > _mainForm.ClientSize.Height) y = point.Y - 20 - _bigPicture.Height;
            _bigPicture.Location = new Point(x, y);
            Image old = _bigPicture.Image;
            _bigPicture.Image = crop;
            // The previous image is disposed, so the magnifier takes ownership of each bitmap
            // passed in, and a caller must not use a crop after passing the next one.
            old?.Dispose();
            _bigPicture.Visible = true;
            _bigPicture.BringToFront();
        }

        public static void BigPictureHide()
        {
            if (_bigPicture != null)
            {
                _bigPicture.Visible = false;
            }
        }

        /// <summary>
        /// 显示控件Tag中的提示文字（翻译后）
        /// </summary>
        public static void TipsShow(Control control)
        {
            string tips = control.Tag as string;
            if (string.IsNullOrEmpty(tips))
            {
                return;
            }
            // Remembered so that TipsHide hides the tip on the control it was shown for.
            _tipsControl = control;
            // Shown just below the control's bottom-left corner.
            _tips.Show(LanguageHelper.GetTranslateText(tips), control, 0, control.Height);
        }

        public static void TipsHide()
        {
            if (_tipsControl != null)
            {
                _tips.Hide(_tipsControl);
                _tipsControl = null;
            }
        }
    }
}

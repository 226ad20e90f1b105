using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WelreTia;
using WelreTia.Config;
using WelreTia.Dto;
using WelreTia.UI;
using static Tests.ProgramTestHelper;

namespace Tests
{
    /// <summary>
    /// What the program's tests share: walking and finding controls, raising their protected events, pumping the UI.
    /// </summary>
    public static class ProgramTestHelper
    {
        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                {
                    yield return d;
                }
            }
        }

        public static IEnumerable<T> All<T>(Control parent) where T : Control => All(parent).OfType<T>();

        public static Control Find(Control parent, string name) => parent.Controls.Find(name, true)[0];

        public static T Find<T>(Control parent, string name) where T : Control => (T)Find(parent, name);

        /// <summary>
        /// Calls the control's protected On* method, with EventArgs.Empty unless e is given.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e = null)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e ?? EventArgs.Empty });
        }

        public static void Click(Control control) => Raise(control, "OnClick");

        /// <summary>
        /// The colour the control shows at the point on the screen, after it is painted.
        /// </summary>
        public static Color ScreenColor(Control control, Point point)
        {
            control.Refresh();
            using (Bitmap shot = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(shot))
            {
                g.CopyFromScreen(control.PointToScreen(point), Point.Empty, new Size(1, 1));
                return shot.GetPixel(0, 0);
            }
        }

        public static void Click(Control parent, string text) => Click(All(parent).First(u => u.Text == text));

        /// <summary>
        /// Pumps the UI thread (workers Invoke onto it, timers answer messages) until done or the time is up; whether done.
        /// </summary>
        public static bool Until(Func<bool> done, int milliseconds = 20000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
            return done();
        }

        /// <summary>
        /// Runs action while a timer reads and closes the modal windows it shows (a wrong refusal then fails, not hangs).
        /// </summary>
        public static void CloseModals(List<string> messages, Action action)
        {
            using (Timer timer = new Timer() { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(u => u.Modal);
                    if (dialog != null)
                    {
                        messages.AddRange(All(dialog).Select(u => u.Text));
                        dialog.Close();
                    }
                };
                timer.Start();
                action();
            }
        }
    }

    /// <summary>
    /// A temp folder _dir per test, deleted afterwards.
    /// </summary>
    public abstract class TempFolderTestBase : IDisposable
    {
        protected readonly string _dir;

        protected TempFolderTestBase()
        {
            _dir = Path.Combine(Path.GetTempPath(), this.GetType().Name + "_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
        }

        public virtual void Dispose()
        {
            Directory.Delete(_dir, true);
        }
    }

    /// <summary>
    /// The main window built as the program starts, an empty project list, and the messages answered; afterwards the
    /// config files (made empty if missing by their getters) are written and read back, the project statics put back.
    /// </summary>
    public abstract class MainFormTestBase : TempFolderTestBase
    {
        private readonly Dictionary<string, string> _files = new[] { BaseConfig.SystemConfigFilePath, BaseConfig.DrawMarkConfigFilePath, BaseConfig.CheckModeConfigFilePath }.ToDictionary(u => u, File.ReadAllText);
        private readonly List<ProjectDto> _projects = SystemConfig.ProjectList;
        private readonly string _current = SystemConfig.CurrentProjectFoldPath;
        protected readonly List<string> _messages = new List<string>();
        protected readonly Form _form = Program.CreateMainForm();

        protected MainFormTestBase()
        {
            SystemConfig.ProjectList = new List<ProjectDto>();
        }

        public override void Dispose()
        {
            _form.Dispose();
            foreach (var file in _files)
            {
                File.WriteAllText(file.Key, file.Value);
            }
            CheckModeConfig.Instance.ReadConfig();
            DrawMarkConfig.Instance.ReadConfig();
            SystemConfig.ReadConfig();
            SystemConfig.ProjectList = _projects;
            SystemConfig.CurrentProjectFoldPath = _current;
            base.Dispose();
        }

        /// <summary>
        /// The view shown in the main window's center.
        /// </summary>
        protected Control Center => Find(_form, "panel_center").Controls[0];

        /// <summary>
        /// A started timer that answers each message with its 确定 and keeps its texts in _messages.
        /// </summary>
        protected Timer Answer(int interval = 100)
        {
            Timer timer = new Timer() { Interval = interval };
            timer.Tick += (s, e) =>
            {
                FormDialog dialog = Application.OpenForms.OfType<FormDialog>().FirstOrDefault(u => u.Visible);
                if (dialog == null)
                {
                    return;
                }
                // Stopped while answering: a confirmed action may show its own progress window.
                timer.Stop();
                _messages.AddRange(All(dialog).Select(u => u.Text));
                Click(All(dialog).First(u => u.Visible && u.Text == "确定"));
                timer.Start();
            };
            timer.Start();
            return timer;
        }
    }
}

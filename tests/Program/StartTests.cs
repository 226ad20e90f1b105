using Language;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WelreTia;
using WelreTia.Config;
using WelreTia.UI;
using Xunit;
using static Tests.ProgramTestHelper;

namespace Tests
{
    /// <summary>
    /// The program's start and its shared message and progress windows.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void FirstStartBuildsTheMainWindowOnTheHomeView()
        {
            // A clean machine: no data folder, no config, no Language.xlsx beside the program.
            string dataFold = Path.Combine(Application.StartupPath, "data");
            if (Directory.Exists(dataFold))
            {
                Directory.Delete(dataFold, true);
            }
            File.Delete(LanguageHelper.FileFullPath);

            using (Form form = Program.CreateMainForm())
            {
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                PanelMain panelMain = form.Controls.OfType<PanelMain>().Single();
                Assert.IsType<PanelHome>(panelMain.Controls.Find("panel_center", true)[0].Controls[0]);
            }
            // The empty config is written with its defaults, and the language sheet is created.
            Assert.Contains("\"VersionCode\":\"5.2.17\"", File.ReadAllText(SystemConfig.SystemConfigFilePath));
            Assert.True(File.Exists(LanguageHelper.FileFullPath));
        }

        [Fact]
        public void DraggingTheBottomBarMakesTheWindowTallerByTheDrag()
        {
            Point start = Cursor.Position;
            using (Form form = Program.CreateMainForm())
            {
                form.Show();
                Control bar = form.Controls.Find("panel_bottom", true)[0];
                int height = form.Height;
                Point press = bar.PointToScreen(new Point(100, 10));
                Cursor.Position = press;
                Raise(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 10, 0));
                // 10 px a step, at the point a real move gives in the bar, which goes down with the window's edge.
                for (int i = 1; i <= 6; i++)
                {
                    Cursor.Position = new Point(press.X, press.Y + 10 * i);
                    Point at = bar.PointToClient(Cursor.Position);
                    Raise(bar, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, at.X, at.Y, 0));
                    Assert.True(Until(() => form.Height == height + 10 * i, 2000));
                }
            }
            Cursor.Position = start;
        }

        [Fact]
        public void ProgressRunsEachActionOffTheUiThreadAndReturnsWhenItEnds()
        {
            int uiThread = Thread.CurrentThread.ManagedThreadId;
            using (FormProgress progress = new FormProgress())
            {
                // The same instance is used again, as PanelFoldCombine does in its loop.
                for (int n = 0; n < 2; n++)
                {
                    int worker = uiThread;
                    bool done = false;
                    progress.Max = 3;
                    progress.ExcuteShowInvoke = () =>
                    {
                        worker = Thread.CurrentThread.ManagedThreadId;
                        progress.Text = "执行中";
                        progress.Val = 4;
                        Thread.Sleep(200);
                        done = true;
                    };
                    Assert.True(done);
                    Assert.NotEqual(uiThread, worker);
                }
            }
        }

        [Fact]
        public void MessageReturnsAfterTheAnswerAndKeepsOpenWhileTheActionRefuses()
        {
            // The open dialog's buttons are clicked from a timer while ShowMessage waits.
            Queue<string> clicks = new Queue<string>(new[] { "确定", "确定", "取消" });
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 200;
                timer.Tick += (sender, e) =>
                {
                    Form dialog = Application.OpenForms.OfType<FormDialog>().FirstOrDefault();
                    Control button = dialog == null ? null : All(dialog).FirstOrDefault(u => u is Label && u.Text == clicks.Peek());
                    if (button != null)
                    {
                        clicks.Dequeue();
                        Click(button);
                    }
                };
                timer.Start();

                // The first OK is refused, so the dialog stays until the second.
                int okCount = 0;
                bool cancelled = false;
                Program.ShowMessage("提示", () => ++okCount == 2, () => cancelled = true);
                Assert.Equal(2, okCount);
                Assert.False(cancelled);

                Program.ShowMessage("提示", () => ++okCount > 0, () => cancelled = true);
                Assert.Equal(2, okCount);
                Assert.True(cancelled);
            }
        }
    }
}

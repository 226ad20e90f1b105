using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelreTia;
using WelreTia.Config;
using WelreTia.Dto;
using WelreTia.UI;
using WelreTia.UIMenu;
using WelreTia.UITemp;
using Xunit;
using static Tests.ProgramTestHelper;

namespace Tests
{
    /// <summary>
    /// The marking screen in the main window: boxes drawn, relabelled, moved and deleted with the mouse and keys,
    /// the pictures paged by keys, the pinyin label list and the list's box counts, on 200x100 pictures made here.
    /// </summary>
    public class MarkingTests : MainFormTestBase
    {
        private readonly bool[] _flags = new[] { SystemConfig.EnableMarkTypeCountNoLimit, SystemConfig.EnablSlowMouse, SystemConfig.EnableSpeedMode, SystemConfig.EnableMouseRight };

        public MarkingTests()
        {
            SystemConfig.EnableMarkTypeCountNoLimit = SystemConfig.EnablSlowMouse = SystemConfig.EnableSpeedMode = SystemConfig.EnableMouseRight = false;
            DrawMarkConfig.Instance.OrderUseFileName = true;
            DrawMarkConfig.Instance.EnableMouseMoveScale = DrawMarkConfig.Instance.EnableErase = false;
        }

        public override void Dispose()
        {
            base.Dispose();
            SystemConfig.EnableMarkTypeCountNoLimit = _flags[0]; SystemConfig.EnablSlowMouse = _flags[1];
            SystemConfig.EnableSpeedMode = _flags[2]; SystemConfig.EnableMouseRight = _flags[3];
        }

        // Found among the controls of type T, in tree order.
        static T Find<T>(Control parent, string name) where T : Control => All<T>(parent).First(u => u.Name == name);

        PictureBox Box => Find<PictureBox>(Center, "pictureBox1");
        string Shown => Find<TextBox>(Find<PanelPicture>(Center, "panel_picture"), "label_name").Text;

        // A project of 200x100 pictures a.bmp, b.bmp... with the label files given, opened as the home list does.
        PanelDrawMarks Open(params string[] labels)
        {
            string fold = Path.Combine(_dir, "p");
            Directory.CreateDirectory(fold);
            for (int i = 0; i < labels.Length; i++)
            {
                using (Bitmap bitmap = new Bitmap(200, 100, PixelFormat.Format24bppRgb)) bitmap.Save(Path.Combine(fold, (char)('a' + i) + ".bmp"), ImageFormat.Bmp);
                File.WriteAllText(Path.Combine(fold, (char)('a' + i) + ".txt"), labels[i]);
            }
            ProjectDto project = new ProjectDto(fold);
            SystemConfig.AddProject(project);
            Program.Url = new PanelDrawMarks(project);
            _form.Show();
            Application.DoEvents();
            return (PanelDrawMarks)Center;
        }

        string Txt(string name) => string.Join("|", File.ReadAllLines(Path.Combine(_dir, "p", name + ".txt")));
        void Mouse(string method, int x, int y, MouseButtons button = MouseButtons.Left) => Raise(Box, method, new MouseEventArgs(button, 1, x, y, 0));

        void Drag(int x1, int y1, int x2, int y2)
        {
            Mouse("OnMouseDown", x1, y1);
            Mouse("OnMouseMove", x2, y2);
            Mouse("OnMouseUp", x2, y2);
        }

        // A key down as the focused control gets it (else the main panel): its command keys reach PanelMain.
        void Key(Keys key)
        {
            Control focused = All<Control>(_form).FirstOrDefault(u => u.Focused) ?? _form.Controls.OfType<PanelMain>().Single();
            Message msg = Message.Create(focused.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
            focused.PreProcessMessage(ref msg);
        }

        [Fact]
        public void DrawingABoxSavesItWithTheLabelPickedInTheToolbar()
        {
            PanelDrawMarks panel = Open("");
            Click(All<Label>(panel).First(u => (u.Tag as ProjectMarkItemDto)?.Id == 1));
            Drag(20, 10, 80, 50);
            Assert.Equal("1 0.25 0.3 0.3 0.4", Txt("a"));
            // The picture list counts the box, the box list below the picture shows it.
            Assert.Equal("1", Find<Label>(panel, "label_count").Text);
            Assert.Equal("1.标签2", All<PanelPictureMarkItem>(panel).Single().Text);
        }

        [Fact]
        public void HoveredBoxIsRelabelledMovedAndDeletedByKeys()
        {
            PanelDrawMarks panel = Open("0 0.25 0.3 0.3 0.4\n1 0.7 0.5 0.2 0.2");
            Mouse("OnMouseMove", 50, 30);
            Key(Keys.D3);
            Assert.Equal("2 0.25 0.3 0.3 0.4|1 0.7 0.5 0.2 0.2", Txt("a"));
            Key(Keys.Right);
            Assert.Equal("2 0.26 0.3 0.3 0.4|1 0.7 0.5 0.2 0.2", Txt("a"));
            Key(Keys.Delete);
            Assert.Equal("1 0.7 0.5 0.2 0.2", Txt("a"));
            // The other box is not under the mouse: until the mouse moves, keys leave it alone.
            Key(Keys.Right);
            Key(Keys.Delete);
            Assert.Equal("1 0.7 0.5 0.2 0.2", Txt("a"));
            Assert.Equal("1", Find<Label>(panel, "label_count").Text);
            // The box list below the picture deletes the boxes checked in it.
            Click(All<PanelPictureMarkItem>(panel).Single());
            Click(Find<Label>(panel, "btn_clear_all"));
            Assert.Equal("", Txt("a"));
            Assert.Equal("0", Find<Label>(panel, "label_count").Text);
        }

        [Fact]
        public void ShortcutKeysGoToTheNextAndPreviousPicture()
        {
            Open("", "0 0.5 0.5 0.2 0.2");
            Assert.Equal("（1）a.bmp", Shown);
            Key(SystemConfig.NextPictureKey);
            Assert.Equal("（2）b.bmp", Shown);
            Key(SystemConfig.LastPictureKey);
            Assert.Equal("（1）a.bmp", Shown);
            // No wrapping at either end.
            Key(SystemConfig.LastPictureKey);
            Assert.Equal("（1）a.bmp", Shown);
        }

        [Fact]
        public void LabelListOffersTheLabelsByTheirPinyinInitials()
        {
            SystemConfig.EnableMarkTypeCountNoLimit = true;
            PanelDrawMarks panel = Open("0 0.25 0.3 0.3 0.4");
            PanelKeyCombine list = All<PanelKeyCombine>(panel).Single();
            Assert.Equal("BQ1", list.KeyDic["标签1"]);
            // A click on the box opens the list there; the typed initials offer the labels.
            Mouse("OnMouseMove", 50, 30);
            Mouse("OnMouseDown", 50, 30);
            Mouse("OnMouseUp", 50, 30);
            Assert.True(list.Visible);
            Find<TextBox>(list, "textBox1").Text = "bq2";
            Label line = Find<Label>(list, "text_line_1");
            Assert.Equal("标签2", line.Text);
            Click(line);
            Assert.Equal("1 0.25 0.3 0.3 0.4", Txt("a"));
            Assert.False(list.Visible);
            // A click beside every box closes it.
            Mouse("OnMouseMove", 150, 80);
            Mouse("OnMouseDown", 150, 80);
            Assert.False(list.Visible);
        }

        [Fact]
        public void OnlyTheLeftButtonDrawsAndBoxesAreCutToThePicture()
        {
            Open("", "");
            Drag(150, 60, 250, 150);
            Drag(30, 20, -20, -10);
            // Too small for the project's minimum size (10x10, area 100): dropped.
            Drag(100, 50, 105, 80);
            Assert.Equal("0 0.875 0.8 0.25 0.4|0 0.075 0.1 0.15 0.2", Txt("a"));
            // A right press draws nothing; with right-click paging on it goes to the next picture.
            Mouse("OnMouseDown", 10, 10, MouseButtons.Right);
            Mouse("OnMouseUp", 10, 10, MouseButtons.Right);
            Assert.Equal(2, File.ReadAllLines(Path.Combine(_dir, "p", "a.txt")).Length);
            Assert.Equal("（1）a.bmp", Shown);
            SystemConfig.EnableMouseRight = true;
            Mouse("OnMouseDown", 10, 10, MouseButtons.Right);
            Assert.Equal("（2）b.bmp", Shown);

            // Without the project's folder a new picture panel shows nothing, and a release draws nothing.
            SystemConfig.CurrentProjectFoldPath = "";
            using (Answer())
            {
                PanelPicture picture = Find<PanelPicture>(Center, "panel_picture");
                new PanelPicture().DataSource = picture.DataSource;
                picture.EnableDrawMark = true;
                Mouse("OnMouseUp", 10, 10);
            }
            Assert.Contains("当前项目文件夹不能为空", _messages);
            Assert.Equal("", Txt("b"));
        }

        [Fact]
        public void KeysActOnTheFirstHoveredBoxOnly()
        {
            Open("0 0.25 0.3 0.3 0.4\n1 0.3 0.35 0.3 0.4");
            Mouse("OnMouseMove", 50, 30);
            Key(Keys.D3);
            Assert.Equal("2 0.25 0.3 0.3 0.4|1 0.3 0.35 0.3 0.4", Txt("a"));
            // Erasing paints the box's area in the background colour into the picture and drops the box.
            DrawMarkConfig.Instance.EnableErase = true;
            DrawMarkConfig.Instance.EraseKey = Keys.F2;
            DrawMarkConfig.Instance.BackColor = Color.Red;
            Key(Keys.F2);
            Assert.Equal("1 0.3 0.35 0.3 0.4", Txt("a"));
            using (Bitmap bitmap = new Bitmap(Path.Combine(_dir, "p", "a.bmp")))
            {
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(25, 15).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), bitmap.GetPixel(85, 50).ToArgb());
            }
            // Away from the boxes keys change nothing.
            Mouse("OnMouseMove", 190, 90);
            Key(Keys.Delete);
            Assert.Equal("1 0.3 0.35 0.3 0.4", Txt("a"));
        }

        [Fact]
        public void DeletedPictureLeavesTheListAndAuditShowsOnlyUnauditedOnes()
        {
            PanelDrawMarks panel = Open("0 0.5 0.5 0.2 0.2", "", "");
            Click(Find<Label>(panel, "picture_delete"));
            Assert.False(File.Exists(Path.Combine(_dir, "p", "a.bmp")));
            Assert.Equal("（1）b.bmp", Shown);
            // None audited yet: all are shown. Auditing b goes on to c, which is then the only one left.
            Click(Find<Label>(panel, "btn_show_audit"));
            Assert.Equal(2, panel._projectInfo.FileItems.Count);
            Click(Find<Label>(panel, "btn_audit"));
            Assert.Equal("（2）c.bmp", Shown);
            Click(Find<Label>(panel, "btn_show_audit"));
            Assert.Equal(new[] { "c.bmp" }, panel._projectInfo.FileItems.Select(u => u.ImageFileName));
        }

        [Fact]
        public void MagnifierShowsTheAreaUnderTheMouseUntilItLeaves()
        {
            Open("");
            DrawMarkConfig.Instance.EnableMouseMoveScale = true;
            DrawMarkConfig.Instance.ImageScale = 2;
            Mouse("OnMouseMove", 120, 60);
            PictureBox big = _form.Controls.OfType<PictureBox>().Single();
            Assert.True(big.Visible);
            Assert.Equal(new Size(100, 100), big.Image.Size);
            Assert.Equal(new Size(200, 200), big.Size);
            Raise(Box, "OnMouseLeave", EventArgs.Empty);
            Assert.False(big.Visible);
        }

        [Fact]
        public void ZoomKeepsTheAlignLinesAndTheMagnifierOnThePointUnderTheMouse()
        {
            Open("0 0.25 0.3 0.3 0.4");
            DrawMarkConfig.Instance.EnableMouseWheelScale = DrawMarkConfig.Instance.EnableMouseMoveScale = true;
            CheckModeConfig.Instance.ImageScale = 2;
            Raise(Box, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 100, 60, 0));
            Assert.Equal(new Size(400, 200), Box.Size);
            Mouse("OnMouseMove", 100, 60);
            Assert.Equal(Box.Width, Find<Control>(Center, "panel_line_h_up").Width);
            Assert.Equal(Box.Height, Find<Control>(Center, "panel_line_v_left").Height);
            // (100,60) is the picture's point (50,30): the window starts at (0,0) and holds the box's left edge.
            Bitmap crop = (Bitmap)_form.Controls.OfType<PictureBox>().Single().Image;
            Assert.Equal(Color.Red.ToArgb(), crop.GetPixel(20, 40).ToArgb());
        }

        [Fact]
        public void TheShownPictureIsPaintedOnTheScreen()
        {
            // a.bmp is black and 24-bit; the box behind it is grey.
            Open("");
            Assert.Equal(Color.Black.ToArgb(), ScreenColor(Box, new Point(100, 50)).ToArgb());
        }

        [Fact]
        public void FileCheckClipsEachBoxByItsOwnPicturesSize()
        {
            // Boxes reaching the right edge are cut 2 px inside it: a is 200x100, b 640x256, where an 8 px wide box is kept.
            // c's two 20x20 boxes share a 10x10 corner, a quarter of each: not above the 25 % allowed.
            PanelDrawMarks panel = Open("0 0.9 0.5 0.2 0.2", "", "0 0.1 0.2 0.1 0.2\n1 0.15 0.3 0.1 0.2");
            using (Bitmap bitmap = new Bitmap(640, 256, PixelFormat.Format24bppRgb)) bitmap.Save(Path.Combine(_dir, "p", "b.bmp"), ImageFormat.Bmp);
            File.WriteAllText(Path.Combine(_dir, "p", "b.txt"), "1 0.95 0.5 0.2 0.2\n2 0.3 0.3 0.0125 0.1");
            SystemConfig.ExceptObjectAreaPercent = 25;
            Click(Find<Label>(panel, "picture_check_repeat"));
            Assert.Equal("0 0.8975 0.505 0.195 0.21", Txt("a"));
            Assert.Equal("1 0.924219 0.503906 0.148438 0.203125|2 0.3 0.3 0.0125 0.1", Txt("b"));
            Assert.DoesNotContain("c.bmp", new ProjectDto(Path.Combine(_dir, "p")).ExceptFileNames ?? new System.Collections.Generic.List<string>());
        }

        [Fact]
        public void LoweredMinimumBoxSizeAndNewBoxColourApplyAtOnce()
        {
            Open("");
            Drag(100, 50, 105, 80);
            Assert.Equal("", Txt("a"));
            // 设置 > 绘制标签设置: minimum width 5 and another box colour.
            Color color = Color.FromArgb(42, 0, 255);
            using (Timer timer = new Timer() { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    PanelSetDrawMark set = Application.OpenForms.OfType<FormDialog>().SelectMany(u => All<PanelSetDrawMark>(u)).FirstOrDefault();
                    if (set == null) return;
                    timer.Stop();
                    All<TextBox>(set).First().Text = "5";
                    All<PanelColorSelect>(set).First().UserSelectColor = color;
                    Click(All(set.FindForm()).First(u => u.Text == "确定"));
                };
                timer.Start();
                Click(new PanelMenuMarkDrawSet(), "绘制标签设置");
            }
            Drag(100, 50, 105, 80);
            Assert.Equal("0 0.5125 0.65 0.025 0.3", Txt("a"));
            Assert.Equal(color.ToArgb(), ((Bitmap)Box.Image).GetPixel(100, 65).ToArgb());
        }

        [Fact]
        public void KeysStillWorkAfterTheLanguageFileIsRebuilt()
        {
            Open("", "");
            using (Answer())
            {
                Click(new PanelSetLanguage(), "更新语言包");
            }
            Key(SystemConfig.NextPictureKey);
            Assert.Equal("（2）b.bmp", Shown);
        }

        [Fact]
        public void SwitchingTheLabelListInTheProjectSettingsReopensTheMarkingScreen()
        {
            PanelDrawMarks panel = Open("", "");
            PanelSetChangeProject set = new PanelSetChangeProject();
            set.DataSource = panel._projectInfo;
            Click(All<PanelCheckBox>(set).First(u => u.Text == "标签类型数量不限制"));
            Assert.True(set.Save());
            Assert.NotSame(panel, Center);
            Key(SystemConfig.NextPictureKey);
            Drag(20, 10, 80, 50);
            Assert.Equal("0 0.25 0.3 0.3 0.4", Txt("b"));
            Assert.Single(All<PanelKeyCombine>(Center));
        }
    }
}

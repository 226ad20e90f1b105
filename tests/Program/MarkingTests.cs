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

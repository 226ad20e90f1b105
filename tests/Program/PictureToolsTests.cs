using FormHelper.PanelBase;
using FormHelper.Panels;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelreTia;
using WelreTia.Config;
using WelreTia.Dto;
using WelreTia.UI;
using WelreTia.UI.PanelAutoCropControls;
using WelreTia.UI.PanelAutoRectControl;
using Xunit;
using static Tests.ProgramTestHelper;

namespace Tests
{
    /// <summary>
    /// The picture tools of the main window: auto-box and crop (left bar, from the marking view), resize
    /// (left bar "裁剪2048*512") and box adjusting (menu 设置), on project folders of blue pictures with white objects.
    /// </summary>
    public class PictureToolsTests : MainFormTestBase
    {
        private readonly bool _byName = DrawMarkConfig.Instance.OrderUseFileName;
        private readonly Timer _answer;

        public PictureToolsTests()
        {
            DrawMarkConfig.Instance.OrderUseFileName = true;
            // Every message is answered with 确定 and its texts kept.
            _answer = Answer(50);
        }

        public override void Dispose()
        {
            _answer.Dispose();
            base.Dispose();
            DrawMarkConfig.Instance.OrderUseFileName = _byName;
        }

        static string Txt(string fold, string name) => string.Join("|", File.ReadAllLines(Path.Combine(fold, name + ".txt")));

        static void Raise(Control control, string method = "OnClick", int x = 0, int y = 0)
        {
            ProgramTestHelper.Raise(control, method, method == "OnClick" ? EventArgs.Empty : new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        static void Press(Control parent, string button)
        {
            Task task = Find<PanelButton>(parent, button).UserTriggerClick();
            Assert.True(Until(() => task.IsCompleted));
        }

        /// <summary>
        /// Sets the named inputs of a panel in order.
        /// </summary>
        static void Type<T>(Control panel, string names, params string[] values) where T : Control
        {
            string[] list = names.Split(' ');
            for (int i = 0; i < list.Length; i++)
            {
                Control input = Find<T>(panel, list[i]);
                if (input is PanelBaseInput) ((PanelBaseInput)input).UserInputText = values[i]; else input.Text = values[i];
            }
        }

        /// <summary>
        /// Sets the crop area (ends inclusive), crops as the button given and waits for the worker's count or message.
        /// </summary>
        void Crop(PanelAutoCrops panel, string button, params string[] area)
        {
            Type<TextBox>(panel, "text_x_start text_x_end text_y_start text_y_end", area);
            FieldInfo running = typeof(PanelAutoCrops).GetField("InExcute", BindingFlags.Static | BindingFlags.NonPublic);
            Label count = Find<Label>(panel, "text_new_file_count");
            count.Text = "";
            int messages = _messages.Count;
            Raise(Find<Label>(panel, button));
            Assert.True(Until(() => (count.Text != "" || _messages.Count > messages) && !(bool)running.GetValue(null)));
        }

        /// <summary>
        /// A folder of 200x160 blue pictures a.bmp, b.bmp... with one white object each, and their labels.
        /// </summary>
        string Project(params (Rectangle obj, string labels)[] pictures)
        {
            string fold = Directory.CreateDirectory(Path.Combine(_dir, "p")).FullName;
            for (int i = 0; i < pictures.Length; i++)
            {
                using (Bitmap bitmap = new Bitmap(200, 160, PixelFormat.Format24bppRgb))
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.FromArgb(0, 0, 200));
                    g.FillRectangle(Brushes.White, pictures[i].obj);
                    bitmap.Save(Path.Combine(fold, (char)('a' + i) + ".bmp"), ImageFormat.Bmp);
                }
                File.WriteAllText(Path.Combine(fold, (char)('a' + i) + ".txt"), pictures[i].labels);
            }
            return fold;
        }

        /// <summary>
        /// Opens the folder as the open-folder button does (a new project in the list) in the shown main window, then
        /// the left bar's tool.
        /// </summary>
        Control OpenTool(string fold, string tool)
        {
            SystemConfig.ProjectList = new List<ProjectDto>() { new ProjectDto(fold) };
            Program.Url = new PanelDrawMarks(SystemConfig.ProjectList[0]);
            _form.Show();
            Application.DoEvents();
            Raise(Find<PictureBox>(_form, tool));
            Application.DoEvents();
            return Center;
        }

        [Fact]
        public void AutoBoxWritesTheFoundBoxesIntoThePicturesLabels()
        {
            string fold = Project((new Rectangle(100, 100, 20, 20), ""), (new Rectangle(40, 60, 30, 20), "3 0.1 0.1 0.1 0.1"));
            PanelAutoRect panel = (PanelAutoRect)OpenTool(fold, "picture_auto_rect");
            // The background sample is boxed with the "空背景" label the screen adds, then its colours are taken.
            Raise(All(panel).First(u => u is Label && u.Text == "空背景"));
            PictureBox box = Find<PictureBox>(panel, "pictureBox1");
            Raise(box, "OnMouseDown", 20, 8);
            Raise(box, "OnMouseMove", 180, 72);
            Raise(box, "OnMouseUp", 180, 72);
            Raise(All(panel).First(u => u.Text == "计算背景色"));
            Raise(All(panel).First(u => u is Label && u.Text == "标签2"));
            Press(panel, "btn_excute_all");
            Assert.Equal("1 0.55 0.6875 0.1 0.125", Txt(fold, "a"));
            Assert.Equal("1 0.275 0.4375 0.15 0.125", Txt(fold, "b"));
            // The settings used are kept for the project: blue (H 170, S 255, I 66) widened by 10 / 20.
            ProjectAutoRectDto saved = new ProjectAutoRectDto() { ProjectConfigPath = Path.Combine(fold, "config") };
            saved.ReadConfig();
            Assert.Equal(new[] { 159, 180, 234, 255, 45, 86 }, saved.HSIRange);
        }

        [Fact]
        public void CropWritesTheChosenAreaOfEveryPicture()
        {
            string fold = Project((new Rectangle(40, 60, 30, 20), ""), (new Rectangle(0, 0, 10, 10), ""));
            string output = Directory.CreateDirectory(Path.Combine(_dir, "out")).FullName;
            // Opened from the auto-box view: crop takes that view's project.
            OpenTool(fold, "picture_auto_rect");
            Raise(Find<PictureBox>(_form, "picture_crop"));
            PanelAutoCrops panel = (PanelAutoCrops)Center;
            Find<Label>(panel, "label_new_picture_fold").Text = output;
            // The background colour is taken by clicking the picture.
            Raise(Find<PictureBox>(panel, "pictureBox1"), "OnMouseClick", 5, 5);
            Assert.Equal("200", Find<TextBox>(panel, "text_b").Text);
            Crop(panel, "btn_excute_all", "10", "109", "20", "69");
            Assert.Equal(new[] { "a.bmp", "b.bmp" }, Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(u => u));
            using (Bitmap a = new Bitmap(Path.Combine(output, "a.bmp")))
            {
                Assert.Equal(new Size(100, 50), a.Size);
                Assert.Equal(Color.White.ToArgb(), a.GetPixel(30, 40).ToArgb());
                Assert.Equal(Color.FromArgb(0, 0, 200).ToArgb(), a.GetPixel(29, 40).ToArgb());
            }
        }

        [Fact]
        public void CropOfTheCurrentPictureWritesThePictureOnScreen()
        {
            // Ordered by box count, the project shows b, a, c: not the folder's order.
            DrawMarkConfig.Instance.OrderUseFileName = false;
            string fold = Project((new Rectangle(0, 0, 1, 1), "0 0.5 0.5 0.1 0.1"), (new Rectangle(0, 0, 1, 1), "0 0.5 0.5 0.1 0.1\n0 0.2 0.2 0.1 0.1"), (new Rectangle(0, 0, 1, 1), ""));
            string output = Directory.CreateDirectory(Path.Combine(_dir, "out")).FullName;
            PanelAutoCrops panel = (PanelAutoCrops)OpenTool(fold, "picture_crop");
            Find<Label>(panel, "label_new_picture_fold").Text = output;
            Raise(Find<PictureBox>(panel, "pictureBox1"), "OnMouseClick", 5, 5);
            Crop(panel, "btn_excute_single", "1", "100", "1", "50");
            Assert.Equal(new[] { "b.bmp" }, Directory.GetFiles(output).Select(Path.GetFileName));
            Raise(Find<PictureBox>(panel, "picture_next"));
            Raise(Find<PictureBox>(panel, "picture_next"));
            Crop(panel, "btn_excute_single", "1", "100", "1", "50");
            Assert.Equal(new[] { "b.bmp", "c.bmp" }, Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(u => u));
        }

        [Fact]
        public void Crop64CutsEveryPictureIntoStripsOf1024By96()
        {
            string fold = Project((new Rectangle(0, 0, 1, 1), ""));
            using (Bitmap wide = new Bitmap(1024, 200, PixelFormat.Format24bppRgb))
            {
                wide.Save(Path.Combine(fold, "a.bmp"), ImageFormat.Bmp);
            }
            string output = Directory.CreateDirectory(Path.Combine(_dir, "out")).FullName;
            PanelAutoCrops panel = (PanelAutoCrops)OpenTool(fold, "picture_crop");
            Find<Label>(panel, "label_new_picture_fold").Text = output;
            Raise(Find<Label>(panel, "btn_excute_64"));
            // 200 rows give two strips; the last 8 rows are left out.
            Assert.Equal(new[] { "a_0.bmp", "a_1.bmp" }, Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(u => u));
            using (Bitmap strip = new Bitmap(Path.Combine(output, "a_1.bmp")))
            {
                Assert.Equal(new Size(1024, 96), strip.Size);
            }
        }

        [Fact]
        public void ResizeWritesResizedPicturesAndKeepsTheirBoxesOnTheSamePixels()
        {
            string fold = Project((new Rectangle(40, 60, 30, 20), "1 0.5 0.5 0.2 0.25\r\nbad line\r\n2 0.1 0.2 0.1 0.1"));
            Raise(Find<PictureBox>(_form, "picture_2048_512"));
            PanelPictureChangeSize panel = (PanelPictureChangeSize)Center;
            Type<TextBox>(panel, "text_fold_path text_width text_height", fold, "100", "320");
            Raise(Find<Label>(panel, "btn_excute"));
            using (Bitmap a = new Bitmap(Path.Combine(fold, "a.bmp")))
            {
                // Cut to 100 wide and filled below with black; the picture is not scaled.
                Assert.Equal(new Size(100, 320), a.Size);
                Assert.Equal(Color.White.ToArgb(), a.GetPixel(40, 60).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), a.GetPixel(40, 200).ToArgb());
            }
            // x values times 200/100, y values times 160/320; a line that is no box is dropped.
            Assert.Equal(new[] { "1 1 0.25 0.4 0.125", "2 0.2 0.1 0.2 0.05" }, new ProjectFileDto(Path.Combine(fold, "a.bmp")).Rects.Select(u => $"{u.MarkId} {u.CenterX:0.###} {u.CenterY:0.###} {u.RectWidth:0.###} {u.RectHeight:0.###}"));
        }

        [Fact]
        public void BoxAdjustChangesTheBoxesOfTheChosenLabel()
        {
            string fold = Project((new Rectangle(40, 60, 30, 20), "0 0.5 0.5 0.2 0.25\r\n2 0.5 0.5 0.2 0.25"), (new Rectangle(40, 60, 30, 20), "0 0.1 0.5 0.2 0.25"));
            // b is twice as large: its boxes move by its own pixels.
            using (Bitmap b = new Bitmap(400, 320, PixelFormat.Format24bppRgb)) b.Save(Path.Combine(fold, "b.bmp"), ImageFormat.Bmp);
            OpenTool(fold, "picture_auto_rect");
            Raise(Find<Label>(_form, "label_set"));
            Raise(All(_form).First(u => u.Text == "修改标签框设置"));
            PanelAutoResetRect panel = (PanelAutoResetRect)Center;
            Application.DoEvents();
            // Label number 1 is the label with id 0; grow by 4 pixels, then move 10 right and 2 up.
            Type<PanelBaseInput>(panel, "dom_mark_num text_big text_move_x text_move_y", "1", "4", "10", "-2");
            // "执行当前" only shows the result.
            Press(panel, "btn_excute_one");
            Assert.Equal(0.55M, Find<WelreTia.UI.PanelPicture>(panel, "panel_picture").DataSource.Rects[0].CenterX);
            Assert.Equal("0 0.5 0.5 0.2 0.25|2 0.5 0.5 0.2 0.25", Txt(fold, "a"));
            Press(panel, "btn_excute_all");
            Assert.Equal("0 0.55 0.4875 0.22 0.275|2 0.5 0.5 0.2 0.25", Txt(fold, "a"));
            // b's box spans x 0..80: growing would leave the picture, so it is only moved.
            Assert.Equal("0 0.125 0.49375 0.2 0.25", Txt(fold, "b"));
        }

        [Fact]
        public void AutoBoxRefusesABadSampleOrTheBackgroundLabelAndRunsTheShownPictureAlone()
        {
            string fold = Project((new Rectangle(100, 100, 20, 20), "36 0.5 0.25 0.4 0.4"), (new Rectangle(40, 60, 30, 20), ""));
            PanelAutoRect panel = (PanelAutoRect)OpenTool(fold, "picture_auto_rect");
            Control calc = All(panel).First(u => u.Text == "计算背景色");
            // The sample of a is 80 wide; b has none.
            Raise(calc);
            Assert.Contains("框定的背景区域，宽度不得少于100，高度不得少于50", _messages);
            Press(panel, "btn_next");
            Raise(calc);
            Assert.Contains("请先框出一块标签类型为空背景的区域", _messages);

            Find<PanelAutoRectAttrs>(panel, "panel_attr").SetHSIRange(new[] { 159, 180, 234, 255, 45, 86 });
            Raise(All(panel).First(u => u is Label && u.Text == "空背景"));
            Press(panel, "btn_excute_one");
            Assert.Contains("请勿使用空背景框图，请更改标签类型", _messages);
            Assert.Equal("", Txt(fold, "b"));
            Raise(All(panel).First(u => u is Label && u.Text == "标签1"));
            Press(panel, "btn_excute_one");
            Assert.Equal("0 0.275 0.4375 0.15 0.125", Txt(fold, "b"));
            Assert.Equal("36 0.5 0.25 0.4 0.4", Txt(fold, "a"));
        }

        [Fact]
        public void CropAndResizeRefuseBadSettingsAndResizeCanWriteElsewhere()
        {
            string fold = Project((new Rectangle(40, 60, 30, 20), "1 0.5 0.5 0.2 0.25"));
            string output = Directory.CreateDirectory(Path.Combine(_dir, "out")).FullName;
            // Crop needs a save folder, a background colour (clicked on the picture), then an end not before its start.
            PanelAutoCrops crop = (PanelAutoCrops)OpenTool(fold, "picture_crop");
            Crop(crop, "btn_excute_all", "10", "109", "20", "69");
            Raise(Find<Label>(crop, "btn_excute_64"));
            Assert.Equal(2, _messages.Count(u => u == "请设置裁剪图像的保存路径"));
            Find<Label>(crop, "label_new_picture_fold").Text = output;
            Crop(crop, "btn_excute_all", "10", "109", "20", "69");
            Assert.Contains(_messages, u => u.StartsWith("背景色设置不正确"));
            Raise(Find<PictureBox>(crop, "pictureBox1"), "OnMouseClick", 5, 5);
            Crop(crop, "btn_excute_all", "10", "9", "20", "69");
            Assert.Contains("裁剪图像的宽高设置不正确", _messages);
            Assert.Empty(Directory.GetFiles(output));

            // Resize without overwriting needs an existing save-as folder; the source stays as it is.
            PanelPictureChangeSize panel = new PanelPictureChangeSize();
            Type<TextBox>(panel, "text_fold_path text_width", fold, "400");
            Raise(Find<PictureBox>(panel, "check_cover"));
            Raise(Find<Label>(panel, "btn_excute"));
            Assert.Contains("另存为路径不存在", _messages);
            Find<TextBox>(panel, "text_move_path").Text = output;
            Raise(Find<Label>(panel, "btn_excute"));
            using (Bitmap a = new Bitmap(Path.Combine(output, "a.bmp")))
            {
                Assert.Equal(new Size(400, 512), a.Size);
            }
            Assert.Equal("1 0.5 0.5 0.2 0.25", Txt(fold, "a"));
            Assert.Equal("1 0.25 0.15625 0.1 0.078125", Txt(output, "a"));
        }
    }
}

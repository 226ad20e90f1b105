using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelreTia;
using WelreTia.Config;
using WelreTia.Dto;
using WelreTia.UI;
using WelreTia.UITemp.PanelUserCheckMode;
using Xunit;
using static Tests.ProgramTestHelper;

namespace Tests
{
    /// <summary>
    /// Check mode, label merge, project combine, special search, label colours and the language sheet tools, on
    /// project folders made here. The main window is shown, so views load as in the program; configs are put back.
    /// </summary>
    public class CheckAndMergeTests : MainFormTestBase
    {
        private readonly bool _noLimit = SystemConfig.EnableMarkTypeCountNoLimit;
        private int _pictures;

        public CheckAndMergeTests()
        {
            _form.Show();
        }

        public override void Dispose()
        {
            base.Dispose();
            SystemConfig.EnableMarkTypeCountNoLimit = _noLimit;
        }

        static string[] Ids(string fold, string name) => File.ReadAllLines(Path.Combine(fold, name)).Select(u => u.Split(' ')[0]).ToArray();

        static string[] Names(string fold) => Directory.GetFiles(fold).Select(Path.GetFileName).OrderBy(u => u).ToArray();

        /// <summary>
        /// Runs action while a timer answers each dialog, keeping its texts: the first (the screen's own) is filled in
        /// by fill; then its 确定/保存/执行 or 关闭 is clicked. Mono's file dialog is answered with file.
        /// </summary>
        void Run(Action action, Action<FormDialog> fill = null, string file = null)
        {
            HashSet<Form> answering = new HashSet<Form>();
            using (Timer timer = new Timer() { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form files = Application.OpenForms.Cast<Form>().FirstOrDefault(u => u.Visible && u.GetType().FullName.EndsWith("DialogForm"));
                    if (files != null)
                    {
                        All(files).OfType<ComboBox>().First(u => u.GetType() == typeof(ComboBox) && u.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                        All(files).OfType<Button>().First(u => u.Text == "Open").PerformClick();
                        return;
                    }
                    FormDialog dialog = Application.OpenForms.OfType<FormDialog>().LastOrDefault(u => u.Visible && !answering.Contains(u));
                    if (dialog == null)
                    {
                        return;
                    }
                    answering.Add(dialog);
                    _messages.AddRange(All(dialog).Select(u => u.Text));
                    Action<FormDialog> filling = fill;
                    fill = null;
                    // Answered after this tick: Mono runs no tick while one runs, and the answer may show more dialogs.
                    dialog.BeginInvoke(new Action(() =>
                    {
                        filling?.Invoke(dialog);
                        Control[] shown = dialog.IsDisposed ? new Control[0] : All(dialog).Where(u => u.Visible).ToArray();
                        Control ok = shown.FirstOrDefault(u => new[] { "确定", "保存", "执行" }.Contains(u.Text)) ?? shown.FirstOrDefault(u => u.Text == "关闭");
                        if (ok != null)
                        {
                            Click(ok);
                        }
                    }));
                };
                timer.Start();
                action();
            }
        }

        /// <summary>
        /// A folder of black 64x64 24-bit bmp pictures a, b, c... (lettered on across folders), each with a label file of
        /// "id cx cy w h" lines; the current, known project.
        /// </summary>
        string Project(string name, params string[][] boxes)
        {
            string fold = Directory.CreateDirectory(Path.Combine(_dir, name)).FullName;
            foreach (string[] lines in boxes)
            {
                string picture = Path.Combine(fold, ((char)('a' + _pictures++)).ToString());
                using (Bitmap bitmap = new Bitmap(64, 64, PixelFormat.Format24bppRgb))
                {
                    bitmap.Save(picture + ".bmp", ImageFormat.Bmp);
                }
                File.WriteAllLines(picture + ".txt", lines);
            }
            SystemConfig.CurrentProjectFoldPath = fold;
            SystemConfig.ProjectList.Add(new ProjectDto(fold));
            return fold;
        }

        /// <summary>
        /// Pictures a: a tall box of label 1 and a wide one of label 2; b: a wide box of label 3.
        /// </summary>
        string Project() => Project("p", new[] { "0 0.5 0.5 0.25 0.5", "1 0.5 0.5 0.5 0.25" }, new[] { "2 0.5 0.5 0.5 0.25" });

        /// <summary>
        /// Opens check mode from the left bar; shown gives the texts ("(rank)w*h") of the boxes listed.
        /// </summary>
        Control CheckMode(out Func<string[]> shown)
        {
            Click(Find(_form, "picture_check_mode"));
            Control view = Center;
            shown = () => All(view).OfType<PanelUserCheckModePictureItem>().Select(u => Find(u, "label_size").Text).ToArray();
            return view;
        }

        [Fact]
        public void CheckModeMovesTheSelectedBoxesToTheLabelOfTheKeyPressed()
        {
            string fold = Project("p", new[] { "0 0.5 0.5 0.25 0.5", "1 0.5 0.5 0.5 0.25" }, new[] { "0 0.5 0.5 0.5 0.25" });
            Func<string[]> shown;
            Control view = CheckMode(out shown);
            // Label 1's boxes, the tall one first.
            Assert.IsType<PanelUserCheckMode>(view);
            Assert.Equal(new[] { "(1)16*32", "(2)32*16" }, shown());
            // The tiles show their (black) crops on the screen.
            Assert.Equal(Color.Black.ToArgb(), ScreenColor(Find(All(view).OfType<PanelUserCheckModePictureItem>().First(), "pictureBox1"), new Point(5, 5)).ToArgb());

            Click(All(view).OfType<PanelUserCheckModePictureItem>().Last());
            Run(() => Program.KeyDownEvent(Keys.D2));
            Assert.Contains("是否将选中1个图像，移动到：标签2中", _messages);
            Assert.Equal(new[] { "0", "1" }, Ids(fold, "a.txt"));
            Assert.Equal(new[] { "1" }, Ids(fold, "b.txt"));
            Assert.Single(shown());
            Click(All(view).OfType<PanelUserCheckModeMarkItem>().Single(u => u.UserText == "标签2(D2,2)"));
            Assert.Equal(2, shown().Length);
        }

        [Fact]
        public void CheckModeWithoutLabelLimitMovesTheSelectedBoxesToTheLabelTypedByItsInitials()
        {
            SystemConfig.EnableMarkTypeCountNoLimit = true;
            string fold = Project("p", new[] { "0 0.5 0.5 0.25 0.5", "0 0.5 0.5 0.5 0.25" });
            Func<string[]> shown;
            Control view = CheckMode(out shown);
            Assert.IsType<WelreTia.UITemp.PanelDFUserCheckModes.PanelDFUserCheckMode>(view);
            All(view).OfType<PanelUserCheckModePictureItem>().ToList().ForEach(Click);

            // "标签2" is offered for "bq2" (its pinyin initials) in a list on the main window, and choosing it moves both boxes.
            All(view).OfType<TextBox>().Single().Text = "bq2";
            Run(() => Click(All(_form).Single(u => u.Visible && u.Text == "标签2" && u.Parent.Parent == _form)));
            Assert.Contains("是否将选中2个图像，移动到：标签2中", _messages);
            Assert.Equal(new[] { "1", "1" }, Ids(fold, "a.txt"));
            Assert.Empty(shown());
        }

        [Fact]
        public void MergeFromASheetRenumbersTheBoxesAndReplacesTheLabelList()
        {
            string fold = Project();
            string sheet = Path.Combine(_dir, "merge.xlsx");
            ExcelHelper.ReadHelper.WriteAll(sheet, new List<string[]>() { new[] { "合并后", "原标签" }, new[] { "缺陷", "标签1" }, new[] { "缺陷", "标签2" }, new[] { "划痕", "标签3" } });
            Program.Url = new PanelDrawMarks(new ProjectDto(fold));
            // The marking view's 合并标签 dialog: choose the sheet, then 确定.
            Run(() => Click(Find(Center, "picture_change_mark")), d => Click(d, "选择标签Excel"), sheet);

            Assert.Equal(new[] { "0", "0" }, Ids(fold, "a.txt"));
            Assert.Equal(new[] { "1" }, Ids(fold, "b.txt"));
            Assert.Equal(new[] { "缺陷", "划痕" }, new ProjectDto(fold).MarkTypes.Select(u => u.Name));
        }

        [Fact]
        public void ProjectMergeJoinsTheChosenLabelsIntoTheFirst()
        {
            string fold = Project();
            // 文件 > 合并项目标签: 启用多选, two rows, 合并标签, then 确定.
            Run(() => Click(new WelreTia.UIMenu.PanelMenuFileSet(), "合并项目标签"), d =>
            {
                Click(d, "启用多选");
                Click(d, "标签1");
                Click(d, "标签2");
                Click(d, "合并标签");
            });

            Assert.Equal(new[] { "0", "0" }, Ids(fold, "a.txt"));
            Assert.Equal(new[] { "1" }, Ids(fold, "b.txt"));
            List<ProjectMarkItemDto> marks = new ProjectDto(fold).MarkTypes;
            Assert.Equal(new[] { "标签1/标签2", "标签3" }, marks.Take(2).Select(u => u.Name));
            Assert.Equal(DefaultConfig.DefaultProjectMarkItems.Count - 1, marks.Count);
        }

        [Fact]
        public void CombineCopiesBothFoldersPairsIntoANewProject()
        {
            // Picture a has no label file (no boxes).
            string one = Project("one", new string[0], new[] { "1 0.5 0.5 0.5 0.25" });
            File.Delete(Path.Combine(one, "a.txt"));
            string two = Project("two", new[] { "2 0.5 0.5 0.5 0.25" });
            string save = Directory.CreateDirectory(Path.Combine(_dir, "save")).FullName;
            // 文件 > 合并项目; the combine runs on its own thread.
            Click(new WelreTia.UIMenu.PanelMenuFileSet(), "合并项目");
            Control view = Center;
            Find(view, "text_src_path1").Text = one;
            Find(view, "text_src_path2").Text = two;
            Find(view, "text_save_path").Text = save;
            Find(view, "text_project_name").Text = "合并";
            System.Reflection.FieldInfo running = view.GetType().GetField("excuting", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            Run(() =>
            {
                Click(view, "执行");
                // A second click while it runs is refused.
                Click(view, "执行");
                Until(() => SystemConfig.ProjectList.Any(u => u.FileFoldPath == save) && !(bool)running.GetValue(view), 5000);
            });
            Assert.Contains("当前处理未结束，请勿重复点击", _messages);
            Assert.Single(SystemConfig.ProjectList, u => u.FileFoldPath == save);
            _messages.Clear();

            Assert.Equal(new[] { "a.bmp", "b.bmp", "b.txt", "c.bmp", "c.txt" }, Names(save));
            Assert.Equal(new[] { "2" }, Ids(save, "c.txt"));
            Assert.Equal("合并", new ProjectDto(save).Name);
            // A folder in use is refused.
            Run(() =>
            {
                Click(view, "执行");
                Until(() => _messages.Count > 0, 5000);
            });
            Assert.Contains("合并位置内存在其他文件，请先删除!", _messages);
        }

        [Fact]
        public void SpecialSearchShowsThePicturesMatchingAllConditions()
        {
            Project("p", new[] { "0 0.5 0.5 0.25 0.5", "1 0.5 0.5 0.5 0.25" }, new[] { "1 0.5 0.5 0.5 0.25", "1 0.5 0.5 0.5 0.25" }, new[] { "0 0.5 0.5 0.5 0.25" });
            // 检测 > 指定条件查询: label 1 > 0 and label 2 = 1, then 查询.
            Run(() => Click(new WelreTia.UIMenu.PanelMenuCheck(), "指定条件查询"), d =>
            {
                var rows = All(d).OfType<WelreTia.PanelBase.PanelBaseSearchRow>().ToArray();
                Click(Find(rows[0], "dom_check"));
                Click(Find(rows[1], "dom_check"));
                // The operator icon turns > into < into =.
                Click(Find(rows[1], "dom_type"));
                Click(Find(rows[1], "dom_type"));
                Find(rows[1], "dom_num").Text = "1";
                Click(d, "条件关系为且");
                _messages.Add(Find(d, "dom_result").Text);
                Click(d, "查询");
            });
            Assert.Contains("汇总： ( 标签1 > 0 ) 并且 ( 标签2 = 1 ) ", _messages);
            Assert.Equal(new[] { "a.bmp" }, ((PanelDrawMarks)Center)._projectInfo.FileItems.Select(u => u.ImageFileName));
            Assert.Empty(Application.OpenForms.OfType<FormDialog>());
        }

        [Fact]
        public void LabelColoursAreSavedAndShownAgain()
        {
            // 设置 > 标签颜色设置: the last (36th) label's colour, scrolled to; Mono reads it back as the named Fuchsia.
            Color color = Color.FromArgb(255, 0, 255);
            bool reached = false;
            Run(() => Click(new WelreTia.UIMenu.PanelMenuMarkDrawSet(), "标签颜色设置"), d =>
            {
                Control last = All(d).OfType<WelreTia.UITemp.PanelColorSelect>().Last();
                ((ScrollableControl)last.Parent).ScrollControlIntoView(last);
                reached = last.Parent.ClientRectangle.Contains(last.Bounds);
                ((WelreTia.UITemp.PanelColorSelect)last).UserSelectColor = color;
            });
            Assert.True(reached);
            Assert.Equal(color.ToArgb(), DrawMarkConfig.Instance.MarkColors[35].ToArgb());

            DrawMarkConfig.Instance.ReadConfig();
            Color shown = Color.Empty;
            Run(() => Click(new WelreTia.UIMenu.PanelMenuMarkDrawSet(), "标签颜色设置"),
                d => shown = All(d).OfType<WelreTia.UITemp.PanelColorSelect>().ElementAt(35).UserSelectColor);
            Assert.Equal(color.ToArgb(), shown.ToArgb());
        }

        [Fact]
        public void LanguageSheetToolsTurnTxtIntoExcelAndBack()
        {
            string txt = Path.Combine(_dir, "language.txt");
            string[] lines = { "中文|English|日本語", "标签|Label|ラベル" };
            File.WriteAllLines(txt, lines);
            string sheet = Path.Combine(_dir, "language.xlsx");
            string back = Path.Combine(_dir, "back.txt");
            Run(() => Click(new WelreTia.UIMenu.PanelMenuFileSet(), "txt转excel"), d =>
            {
                Find(d, "text_file_path").Text = txt;
                Find(d, "text_excel_fold_path").Text = sheet;
                Click(d, "将txt转换成excel");
            });
            Run(() => Click(new WelreTia.UIMenu.PanelMenuFileSet(), "excel转txt"), d =>
            {
                Find(d, "text_excel_fold").Text = sheet;
                Find(d, "text_txt_fold").Text = back;
                Click(d, "将excel转换成txt");
            });
            Assert.Equal(2, _messages.Count(u => u == "转换成功！"));
            Assert.Equal(lines, File.ReadAllLines(back));
        }

        [Fact]
        public void CheckModeToolsPageScaleOpenAndDelete()
        {
            string fold = Project("p", new[] { "0 0.5 0.5 0.25 0.5" }, new[] { "0 0.5 0.5 0.5 0.25" }, new[] { "0 0.5 0.5 0.5 0.25" });
            Func<string[]> shown;
            Control view = CheckMode(out shown);
            FormHelper.Panels.PanelPage page = All(view).OfType<FormHelper.Panels.PanelPage>().Single();

            // Two per page (修改分页条数): the boxes ranked a, c, b; the second page holds b's.
            Run(() => Click(Find(view, "btn_page")), d => Find(d, "text_count").Text = "2");
            Assert.Equal(new[] { "(1)16*32", "(2)32*16" }, shown());
            Assert.Contains(page.Controls.OfType<Label>(), u => u.Text == "1/2");
            Click(page, ">");
            Assert.Equal(new[] { "(3)32*16" }, shown());

            // 图像放大: twice the scale, twice the size; 显示文件名 off: no name strip below the picture.
            Click(Find(view, "btn_scale_big"));
            Assert.Equal(2.0M, CheckModeConfig.Instance.ImageScale);
            Assert.Equal(new Size(64, 32 + 29), All(view).OfType<PanelUserCheckModePictureItem>().Single().Size);
            Click(Find(view, "btn_see"));
            Assert.Equal(new Size(64, 32), All(view).OfType<PanelUserCheckModePictureItem>().Single().Size);
            Click(Find(view, "btn_see"));

            // Delete (全选, then the Delete key): the picture of the box is removed.
            Click(view, "全选");
            Run(() => Program.KeyDownEvent(Keys.Delete));
            Assert.Contains("是否将选中1个图像删除", _messages);
            Assert.False(File.Exists(Path.Combine(fold, "b.bmp")));
            Assert.Empty(shown());

            // A double click on a box's name (two Clicks under Mono, the selection border moving the name) opens its
            // picture, where 删除图片 deletes it and the list is reloaded; the first click only selects the box.
            Click(page, "<");
            PanelUserCheckModePictureItem box = All(view).OfType<PanelUserCheckModePictureItem>().First();
            Control name = Find(box, "label_name");
            Assert.Equal("a.bmp", name.Text);
            Run(() => { Click(name); Assert.True(box.UserSelected); Click(name); }, d => Click(d, "删除图片"));
            Assert.False(File.Exists(Path.Combine(fold, "a.bmp")));
            Assert.Equal(new[] { "(1)32*16" }, shown());

            // 返回: the project's marking view.
            Click(view, "返回");
            Until(() => Center is PanelDrawMarks, 5000);
            Assert.Equal(fold, ((PanelDrawMarks)Center)._projectInfo.FileFoldPath);
        }

        [Fact]
        public void ProjectMergeRemovesAndReordersLabels()
        {
            string fold = Project();
            // 标签3 moved above 标签2, 标签1 removed with its boxes.
            Run(() => Click(new WelreTia.UIMenu.PanelMenuFileSet(), "合并项目标签"), d =>
            {
                Click(d, "标签3");
                Click(d, "上移");
                Click(d, "标签1");
                Click(d, "删除标签");
            });
            Assert.Equal(new[] { "1" }, Ids(fold, "a.txt"));
            Assert.Equal(new[] { "0" }, Ids(fold, "b.txt"));
            Assert.Equal(new[] { "标签3", "标签2", "标签4" }, new ProjectDto(fold).MarkTypes.Take(3).Select(u => u.Name));
        }
    }
}

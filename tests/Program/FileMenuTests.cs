/*
 * Tests for the left bar's home, new project and jpg-to-bmp panels and for the file menu's jobs:
 * folder split, moving, deleting and exporting search results, miss check, logo change and the
 * menu itself. Each test builds project folders under _dir, runs the panel, and checks the files
 * on disk, SystemConfig and the view placed in Center. Project writes numbered picture and label
 * pairs, and SearchProject fixes a four-picture layout so each search condition has a known
 * answer. Run wraps each call that shows messages, so Answer closes them and collects their texts
 * in _messages for the asserts.
 */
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
using WelreTia.PanelBase;
using WelreTia.UI;
using WelreTia.UIMenu;
using Xunit;
using static Tests.ProgramTestHelper;

namespace Tests
{
    /// <summary>
    /// The left bar's home / new project / RGB to BMP screens and the file menu's jobs, on project folders made here.
    /// The main window is built so views open in it; the system config file and statics are put back.
    /// </summary>
    public class FileMenuTests : MainFormTestBase
    {
        /// <summary>
        /// Looks up a text box by its control name, such as "text_fold".
        /// </summary>
        static TextBox Input(Control parent, string name) => Find<TextBox>(parent, name);

        /// <summary>
        /// Runs action while a timer answers each message with its 确定 and keeps its texts.
        /// </summary>
        void Run(Action action)
        {
            // The answering lasts only for this using block, so every call that may show a message
            // goes through Run.
            using (Answer())
            {
                action();
            }
        }

        /// <summary>
        /// A folder of 8x8 bmp pictures, each with a label file holding one box per id given.
        /// </summary>
        string Project(string name, params int[][] boxes)
        {
            // Pictures are named by their position, a, b, c and so on. Project("p", new[] { 0, 3
            // }) makes one picture, a.bmp, whose a.txt has two lines starting "0 " and "3 ".
            string fold = Path.Combine(_dir, name);
            Directory.CreateDirectory(fold);
            for (int i = 0; i < boxes.Length; i++)
            {
                using (Bitmap bitmap = new Bitmap(8, 8))
                {
                    // The bitmap is disposed straight after Save, before the test uses the file.
                    bitmap.Save(Path.Combine(fold, (char)('a' + i) + ".bmp"), ImageFormat.Bmp);
                }
                // An empty id array writes an empty label file: a picture with no boxes.
                File.WriteAllLines(Path.Combine(fold, (char)('a' + i) + ".txt"), boxes[i].Select(id => id + " 0.5 0.5 0.25 0.25"));
            }
            return fold;
        }

        static string[] Names(string fold, string pattern = "*.bmp")
        {
            // The names are sorted, so the asserts do not depend on the order in which the file
            // system lists files.
            return Directory.GetFiles(fold, pattern).Select(Path.GetFileName).OrderBy(u => u).ToArray();
        }

        [Fact]
        public void HomeOpensTheChosenProject()
        {
            string fold = Project("p", new[] { 0 });
            SystemConfig.ProjectList.Add(new ProjectDto(fold));
            PanelHome panel = new PanelHome();

            // The project entry is found by its text ending with the folder path.
            Click(All(panel).First(u => u.Text.EndsWith(fold)));
            // Opening a project replaces Center with a PanelDrawMarks on that folder and records
            // the folder as the current project.
            Assert.Equal(fold, ((PanelDrawMarks)Center)._projectInfo.FileFoldPath);
            Assert.Equal(fold, SystemConfig.CurrentProjectFoldPath);
        }

        [Fact]
        public void NewProjectIsRefusedWithoutANameAndOpenedWhenComplete()
        {
            string fold = Project("p", new[] { 1 });
            PanelNewProject panel = new PanelNewProject();
            Input(panel, "text_fold").Text = fold;
            Input(panel, "text_marks").Text = "划痕\r\n\r\n污点 ";
            Run(() => Click(panel, "执行"));
            // Without a name the panel only reports the refusal and adds nothing to the project
            // list.
            Assert.Contains("项目名称不能为空", _messages);
            Assert.Empty(SystemConfig.ProjectList);

            Input(panel, "text_name").Text = "新项目";
            Run(() => Click(panel, "执行"));
            Assert.Equal(fold, SystemConfig.ProjectList.Single().FileFoldPath);
            Assert.Equal(fold, SystemConfig.CurrentProjectFoldPath);
            Assert.IsType<PanelDrawMarks>(Center);
            // Saved in the project's config: its name and one label type per line.
            ProjectDto saved = new ProjectDto(fold);
            Assert.Equal("新项目", saved.Name);
            Assert.Equal(new[] { "划痕", "污点" }, saved.MarkTypes.Select(u => u.Name));
        }

        [Fact]
        public void NewProjectRefusalsKeepTheProjectListAsItIs()
        {
            string known = Project("known", new[] { 0 });
            SystemConfig.ProjectList.Add(new ProjectDto(known));
            string fold = Project("p", new[] { 0, 3 });
            PanelNewProject panel = new PanelNewProject();
            Action<string, string, string, string> refused = (name, path, marks, message) =>
            {
                Input(panel, "text_name").Text = name;
                Input(panel, "text_fold").Text = path;
                Input(panel, "text_marks").Text = marks;
                // Messages are cleared for each attempt, so every refusal is matched to its own
                // message.
                _messages.Clear();
                Run(() => Click(panel, "执行"));
                Assert.Contains(message, _messages);
            };
            // The name is already taken by the project in folder known.
            refused("known", fold, "A", "项目名称已存在");
            refused("新", known, "A", "已存在相同路径的项目");
            refused("新", Path.Combine(_dir, "none"), "A", "未选中文件夹");
            refused("新", fold, " \r\n", "标签类型不能为空");
            // The Count + 1 entries "0", "1" and so on give one label type more than the system
            // allows.
            refused("新", fold, string.Join("\r\n", Enumerable.Range(0, DefaultConfig.DefaultProjectMarkItems.Count + 1)), "标签类型超过系统设定");
            // The pictures already use label 3, so three types are too few: the config keeps its defaults.
            refused("新", fold, "A\r\nB\r\nC", "标签类型不够用，请增加！");
            // Checked after all six refusals: only the first project is listed, and p's config
            // still gives its folder name.
            Assert.Single(SystemConfig.ProjectList);
            Assert.Equal("p", new ProjectDto(fold).Name);
        }

        [Fact]
        public void RgbToBmpTurnsTheFoldersJpgIntoBmp()
        {
            string fold = Path.Combine(_dir, "jpg");
            Directory.CreateDirectory(fold);
            using (Bitmap bitmap = new Bitmap(8, 8))
            {
                bitmap.Save(Path.Combine(fold, "a.jpg"), ImageFormat.Jpeg);
            }
            File.WriteAllText(Path.Combine(fold, "a.txt"), "0 0.5 0.5 0.25 0.25");
            // As the marking view's toolbar opens it for its project.
            PanelConvertToBmp panel = new PanelConvertToBmp();
            panel.ProjectPath = fold;

            Run(() => Click(panel, "执行"));
            // The .jpg is replaced by a.bmp, not kept beside it, so a second run finds no jpg to
            // convert.
            Assert.Equal(new[] { "a.bmp", "a.txt" }, Names(fold, "*"));
            Assert.Contains("图像转换完毕", _messages);
            _messages.Clear();
            Run(() => Click(panel, "执行"));
            Assert.Contains("该路径下不存在jpg格式的图像", _messages);
        }

        [Fact]
        public void FolderSplitMovesPairsIntoFoldersOfN()
        {
            // Five pictures, a to e, each with one box of label 0.
            string src = Project("src", new[] { 0 }, new[] { 0 }, new[] { 0 }, new[] { 0 }, new[] { 0 });
            string save = Path.Combine(_dir, "save");
            Directory.CreateDirectory(Path.Combine(save, "old"));
            PanelFoldSplit panel = new PanelFoldSplit();
            Input(panel, "text_src").Text = src;
            Input(panel, "text_save").Text = save;
            Input(panel, "text_count").Text = "2";

            Run(() => Click(panel, "执行"));
            Assert.Empty(Names(src, "*"));
            // With 2 per folder, 5 pairs fill folders 1, 2 and 3 with 2, 2 and 1 pairs. The source
            // folder ends up empty.
            Assert.Equal(new[] { "1", "2", "3" }, Directory.GetDirectories(save).Select(Path.GetFileName).OrderBy(u => u));
            Assert.Equal(new[] { "a.bmp", "a.txt", "b.bmp", "b.txt" }, Names(Path.Combine(save, "1"), "*"));
            Assert.Equal(new[] { "e.bmp", "e.txt" }, Names(Path.Combine(save, "3"), "*"));
        }

        [Fact]
        public void FolderSplitRefusesASaveFolderHoldingTheSource()
        {
            string src = Project("src", new[] { 0 });
            PanelFoldSplit panel = new PanelFoldSplit();
            Input(panel, "text_src").Text = src;
            // _dir holds the source folder itself, so the split is refused and the source keeps
            // its files.
            Input(panel, "text_save").Text = _dir;

            Run(() => Click(panel, "执行"));
            Assert.Equal(new[] { "a.bmp", "a.txt" }, Names(src, "*"));
        }

        /// <summary>
        /// Pictures a: two of label 0, b: labels 0 and 1, c: label 1, d: no boxes; the current project.
        /// </summary>
        string SearchProject()
        {
            string fold = Project("p", new[] { 0, 0 }, new[] { 0, 1 }, new[] { 1 }, new int[0]);
            // The search panels work on the current project, so the layout is made current here.
            SystemConfig.CurrentProjectFoldPath = fold;
            return fold;
        }

        /// <summary>
        /// Selects the row of the label: count compared with val.
        /// </summary>
        static void Condition(PanelSetSearchResult panel, int markId, EnumCompareType type, int val)
        {
            // The cast expects every row to be bound to a ProjectMarkItemDto, and Single needs
            // exactly one row for the label id.
            PanelBaseSearchRow row = All(panel).OfType<PanelBaseSearchRow>().Single(u => ((ProjectMarkItemDto)u.UserBindVal).Id == markId);
            row.UserSelected = true;
            row.UserCompareType = type;
            row.UserVal = val;
        }

        [Fact]
        public void SearchResultMoveMovesTheMatchingPictures()
        {
            string fold = SearchProject();
            string target = Path.Combine(_dir, "target");
            Directory.CreateDirectory(target);
            PanelSetSearchResultMove panel = new PanelSetSearchResultMove();
            // The count of label 0 must be > 0. That matches a (two boxes) and b (one box).
            Condition(panel, 0, EnumCompareType.DaYu, 0);
            Input(panel, "text_fold").Text = target;

            Assert.True(panel.Excute());
            Assert.Equal(new[] { "a.bmp", "a.txt", "b.bmp", "b.txt" }, Names(target, "*"));
            Assert.Equal(new[] { "c.bmp", "d.bmp" }, Names(fold));
            // After the move, Center shows a PanelDrawMarks.
            Assert.IsType<PanelDrawMarks>(Center);
        }

        [Fact]
        public void SearchResultDeleteDeletesTheMatchingPicturesOnceConfirmed()
        {
            string fold = SearchProject();
            PanelSetSearchResultDelete panel = new PanelSetSearchResultDelete();
            // The count of label 1 must equal 1, which matches b and c. The confirmation therefore
            // names 2 files, and both pictures lose their label files too.
            Condition(panel, 1, EnumCompareType.DengYu, 1);

            bool result = false;
            Run(() => result = panel.Excute());
            Assert.True(result);
            Assert.Contains("即将删除2个文件，请确认！", _messages);
            Assert.Equal(new[] { "a.bmp", "d.bmp" }, Names(fold));
            Assert.Equal(new[] { "a.txt", "d.txt" }, Names(fold, "*.txt"));
        }

        [Fact]
        public void SearchResultExportCopiesTheMatchingPictures()
        {
            string fold = SearchProject();
            string target = Path.Combine(_dir, "target");
            Directory.CreateDirectory(target);
            PanelSetSearchResultExport panel = new PanelSetSearchResultExport();
            // The count of label 1 must be < 1. a has none; d also has none but no boxes at all,
            // so it is skipped and only a is copied.
            Condition(panel, 1, EnumCompareType.XiaoYu, 1);
            Input(panel, "text_fold").Text = target;

            Assert.True(panel.Export());
            Assert.Equal(new[] { "a.bmp", "a.txt" }, Names(target, "*"));
            Assert.Equal(new[] { "a.bmp", "b.bmp", "c.bmp", "d.bmp" }, Names(fold));
        }

        [Fact]
        public void SearchConditionsJoinWithOrUnlessAndIsChosenAndSkipPicturesWithoutBoxes()
        {
            SearchProject();
            Func<Action<PanelSetSearchResultExport>, string[]> export = set =>
            {
                // Each export goes to a new folder, so results from different condition sets do
                // not mix.
                string target = Path.Combine(_dir, Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(target);
                PanelSetSearchResultExport panel = new PanelSetSearchResultExport();
                set(panel);
                Input(panel, "text_fold").Text = target;
                Run(() => panel.Export());
                return Names(target);
            };
            // The conditions are joined with "or" by default: label 0 gives a and b, label 1 gives
            // b and c, so the result is a, b and c.
            Assert.Equal(new[] { "a.bmp", "b.bmp", "c.bmp" }, export(p => { Condition(p, 0, EnumCompareType.DaYu, 0); Condition(p, 1, EnumCompareType.DaYu, 0); }));
            Assert.Equal(new[] { "b.bmp" }, export(p =>
            {
                Condition(p, 0, EnumCompareType.DaYu, 0);
                Condition(p, 1, EnumCompareType.DaYu, 0);
                // Ticking "条件关系为且" joins the conditions with "and", which leaves only b.
                All(p).OfType<PanelCheckBoxLeft>().Single(u => u.LabelText == "条件关系为且").Selected = true;
            }));
            // d has no boxes, so "label 0 = 0" finds c only; no condition finds nothing.
            Assert.Equal(new[] { "c.bmp" }, export(p => Condition(p, 0, EnumCompareType.DengYu, 0)));
            Assert.Empty(export(p => { }));
            Assert.Contains("未选择查询条件", _messages);
        }

        [Fact]
        public void MissCheckShowsThePicturesWithoutBoxes()
        {
            SearchProject();
            // d is the only picture whose label file is empty, so the view shows just d.
            Assert.True(new PanelSetMissCheck().Excute());
            Assert.Equal(new[] { "d.bmp" }, ((PanelDrawMarks)Center)._projectInfo.FileItems.Select(u => u.ImageFileName));
        }

        [Fact]
        public void ChangeLogoSavesTheImageAsTheLogoFile()
        {
            string image = Path.Combine(_dir, "logo.png");
            using (Bitmap bitmap = new Bitmap(40, 34))
            {
                bitmap.Save(image, ImageFormat.Png);
            }
            // The logo is written beside the program, not in _dir, so finally deletes it even when
            // an assert fails.
            string logo = Path.Combine(Application.StartupPath, "logo.jpg");
            PanelSetChangeLogo panel = new PanelSetChangeLogo();
            Input(panel, "text_file").Text = image;
            try
            {
                bool result = false;
                Run(() => result = panel.Excute());
                Assert.True(result);
                using (Image saved = Image.FromFile(logo))
                {
                    // The source is a PNG, but the saved logo's RawFormat is JPEG, so the image is
                    // re-encoded rather than copied.
                    Assert.Equal(ImageFormat.Jpeg, saved.RawFormat);
                }
            }
            finally
            {
                File.Delete(logo);
            }
        }

        [Fact]
        public void MenuRowClickHidesTheMenuThenRunsItsAction()
        {
            PanelMenu menu = new PanelMenu();
            bool hidden = false;
            // The action records whether the menu was already hidden when it ran. This proves the
            // menu hides before the action runs.
            menu.DataSource = new List<MenuRowDto>() { new MenuRowDto("文件导出", () => hidden = !menu.Visible) };
            Assert.True(menu.Visible);

            Click(menu, "文件导出");
            Assert.True(hidden);
        }
    }
}

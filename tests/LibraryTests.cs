using ExcelHelper;
using Language;
using NormalHelper;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The library parts: Excel sheets, language files, auto-box.
    /// </summary>
    public class LibraryTests
    {
        static string TempFold()
        {
            string path = Path.Combine(Path.GetTempPath(), "welretia_" + Path.GetRandomFileName());
            Directory.CreateDirectory(path);
            return path;
        }

        [Fact]
        public void ExcelRowsWrittenAreReadBack()
        {
            string file = Path.Combine(TempFold(), "a.xlsx");
            ReadHelper.WriteAll(file, new List<string[]> { new[] { "名称", "数量" }, new[] { "标签1", "3" }, new[] { "标签2", "" } });

            List<string[]> all = ReadHelper.ReadAll(file);
            Assert.Equal(new[] { "名称", "数量" }, all[0]);
            Assert.Equal(new[] { "标签2", "" }, all[2]);
            // ReadExcelFile skips the header row and hands on the sheet row index.
            var rows = ReadHelper.ReadExcelFile(file, (row, i) => i + ":" + ReadHelper.GetCellValue(row.GetCell(0)));
            Assert.Equal(new[] { "1:标签1", "2:标签2" }, rows);
            Assert.Throws<System.Exception>(() => ReadHelper.ReadAll(Path.ChangeExtension(file, ".xls")));

            // OpenWrite saves what its callback sets.
            ReadHelper.OpenWrite(file, (row, i) => row.GetCell(1)?.SetCellValue("行" + i));
            Assert.Equal(new[] { "标签2", "行2" }, ReadHelper.ReadAll(file)[2]);

            // A blank row between the data rows reads as empty cells.
            using (var workbook = new NPOI.XSSF.UserModel.XSSFWorkbook())
            {
                var sheet = workbook.CreateSheet("sheet1");
                sheet.CreateRow(0).CreateCell(0).SetCellValue("名称");
                sheet.CreateRow(2).CreateCell(0).SetCellValue("标签2");
                using (FileStream stream = File.Create(file)) workbook.Write(stream, false);
            }
            Assert.Equal(new List<string[]> { new[] { "名称" }, new[] { "" }, new[] { "标签2" } }, ReadHelper.ReadAll(file));
        }

        [Fact]
        public void LanguageFileTurnsControlTextsToEnglish()
        {
            string file = LanguageHelper.FileFullPath;
            string[] header = LanguageHelper.DefaultLanguageKeys.ToArray();
            string[] row = new string[header.Length];
            string[] empty = new string[header.Length];
            for (int i = 0; i < row.Length; i++) { row[i] = ""; empty[i] = ""; }
            row[0] = "保存"; row[1] = "Save";
            empty[0] = "取消";
            try
            {
                LanguageHelper.CreateLanguageFile(new List<string[]> { header, row, empty }, file);
                LanguageHelper.Init("English", "Tests", new List<string>());

                Panel panel = new Panel();
                Label save = new Label() { Text = "保存" };
                Button cancel = new Button() { Text = "取消" };
                panel.Controls.Add(save);
                panel.Controls.Add(cancel);
                LanguageHelper.ResetControlTexts(panel);

                Assert.Equal("Save", save.Text);
                // An empty translation keeps the Chinese text.
                Assert.Equal("取消", cancel.Text);
                Assert.Equal("Save", LanguageHelper.GetTranslateText("保存"));

                // With auto size, a caption that never fits shrinks its font to the smallest step.
                LanguageHelper.Init("English", "Tests", new List<string>(), true);
                GroupBox box = new GroupBox() { Text = "保存", Width = 1 };
                panel.Controls.Add(box);
                LanguageHelper.ResetControlTexts(panel);
                Assert.Equal("Save", box.Text);

                // Without the file, the texts come from the assembly's controls that have a parameterless constructor.
                File.Delete(file);
                LanguageHelper.Init("English", "Tests", new List<string>());
                Assert.True(File.Exists(file));

                // An empty list written over a text language file empties it.
                string txt = Path.Combine(TempFold(), "a.txt");
                TxtLanguageHelper.WriteAll(txt, new List<string[]> { row });
                TxtLanguageHelper.WriteAll(txt, new List<string[]>());
                Assert.Empty(TxtLanguageHelper.ReadAll(txt));
            }
            finally
            {
                File.Delete(file);
                LanguageHelper.LanguageDic = null;
            }
        }

        // A control that only the program itself can make, with its title.
        public class TitledPanel : UserControl
        {
            public TitledPanel(string title) => Text = title;
        }

        [Fact]
        public void AutoRectFindsDrawnObjectsAsMarkLines()
        {
            string file = Path.Combine(TempFold(), "p.bmp");
            using (Bitmap bmp = new Bitmap(100, 50, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.FillRectangle(Brushes.Black, 10, 10, 20, 10);
                    g.FillRectangle(Brushes.Black, 60, 20, 30, 20);
                }
                bmp.Save(file, ImageFormat.Bmp);
            }
            var info = new BitmapHelper.BitmapInfoDto(file);
            var set = new BitmapHelper.AuteRectSetDto()
            {
                ColorType = EnumColorType.RGB_Red,
                ColorLimit = new[] { 200, 255, 200, 255, 200, 255 },
                SizeFS = Size.Empty,
                SizePZ = Size.Empty,
            };

            var result = BitmapHelper.ExcuteAutoRect2(set, info);
            var lines = BitmapHelper.ConvertToMarkLines(info, result.Rects)
                .Select(l => string.Join(" ", l.Split(' ').Select(v => decimal.Parse(v).ToString("0.###"))))
                .OrderBy(l => l).ToList();

            Assert.Equal(new[] { "0 0.2 0.3 0.2 0.2", "0 0.75 0.6 0.3 0.4" }, lines);

            // Boxes at or under ClearArea leave both result lists, which stay in step.
            set.ClearArea = 250;
            result = BitmapHelper.ExcuteAutoRect2(set, new BitmapHelper.BitmapInfoDto(file));
            Assert.Single(result.Rects);
            Assert.Single(result.PercentRects);

            // A histogram with no marked pixels is as far from another as can be, not NaN.
            Assert.Equal(1, LikeHelper.ExcuteLikeItem(new List<double> { 0, 0 }, new List<double> { 2, 0 }));
        }
    }
}

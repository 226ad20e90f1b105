/*
 * Checks that the label statistics panel counts boxes per mark type over a project folder and
 * exports those counts to a spreadsheet. The test builds images and label files in a temporary
 * folder, then reads the panel's private chart and export control by reflection. It also checks
 * the export's confirmation message and the workbook's contents.
 */
using ExcelHelper;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using WelreTia.Dto;
using WelreTia.UI;
using Xunit;
using static Tests.ProgramTestHelper;

namespace Tests
{
    /// <summary>
    /// The label statistics screen (toolbar "标签统计").
    /// </summary>
    public class StatisticTests : TempFolderTestBase
    {
        /// <summary>
        /// Reads a private instance field by name. If no such field exists, GetValue is called on
        /// null and throws.
        /// </summary>
        static T Field<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj);
        }

        [Fact]
        public void BoxesAreCountedPerLabelAndExported()
        {
            // a: two 猫 and one 鸟, b: one 猫, c: no label file.
            File.WriteAllText(Path.Combine(_dir, "a.txt"), "0 0.5 0.5 0.1 0.1\n2 0.3 0.3 0.1 0.1\n0 0.2 0.2 0.1 0.1\n");
            File.WriteAllText(Path.Combine(_dir, "b.txt"), "0 0.5 0.5 0.1 0.1\n");
            foreach (string name in new[] { "a", "b", "c" })
            {
                // Every name gets an image, so c has an image but no label file and must count as
                // zero boxes.
                using (Bitmap bmp = new Bitmap(8, 8)) { bmp.Save(Path.Combine(_dir, name + ".bmp"), ImageFormat.Bmp); }
            }
            ProjectDto project = new ProjectDto(_dir);
            // This list's order sets the chart order and maps the leading class index to a name: 0
            // is 猫 and 2 is 鸟.
            project.ResetMarkTypes(new List<string> { "猫", "狗", "鸟" });

            PanelMarkStatistic panel = new PanelMarkStatistic(project);
            Series series = Field<Chart>(panel, "chart_mark_type").Series["Series1"];
            Assert.Equal(new[] { "猫", "狗", "鸟" }, series.Points.Select(u => u.AxisLabel));
            // a adds 0, 2, 0 and b adds 0, which gives 猫 3 and 鸟 1. 狗 has no boxes but still
            // appears with 0.
            Assert.Equal(new double[] { 3, 0, 1 }, series.Points.Select(u => u.YValues[0]));

            // Export: the modal message is read and closed by a timer running in its loop.
            string file = Path.Combine(Application.StartupPath, "temp_files", "标签统计结果.xlsx");
            // Removes an earlier export so the read below sees only this run's file.
            if (File.Exists(file)) File.Delete(file);
            List<string> texts = new List<string>();
            CloseModals(texts, () => Click(Field<PictureBox>(panel, "pictureBox2")));
            Assert.Contains("导出成功！", texts);
            // The exported rows are a 1..3 sequence, then the names, then the counts.
            Assert.Equal(new List<string[]> { new[] { "1", "2", "3" }, new[] { "猫", "狗", "鸟" }, new[] { "3", "0", "1" } }, ReadHelper.ReadAll(file));
            File.Delete(file);
        }
    }
}

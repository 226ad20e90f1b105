/*
 * Tests that build the program's smaller controls on their own, set their DataSource or callbacks,
 * and drive them through the ProgramTestHelper's All, Find, Click and Raise helpers, where Raise
 * calls a control's On… method given by name. Each test then checks what the control shows, what
 * callbacks it calls, and what it writes under the temp folder _dir from TempFolderTestBase. The
 * tests cover the picture list's pager, the search row's check box, the auto-rect attribute form,
 * deleting boxes by mark item, and the template pictures of each label.
 */
using NormalHelper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelreTia.Dto;
using WelreTia.PanelBase;
using WelreTia.UI;
using WelreTia.UI.PanelAutoRectControl;
using Xunit;
using static Tests.ProgramTestHelper;

namespace Tests
{
    /// <summary>
    /// The program's small controls, driven through the screens that use them.
    /// </summary>
    public class ControlsTests : TempFolderTestBase
    {
        [Fact]
        public void PictureListPagesThroughThePagerWithinItsPages()
        {
            // 501 images at 500 per page: two pages.
            ProjectDto project = new ProjectDto();
            // D4 pads each index to four digits, so the items are 0001.bmp to 0501.bmp under _dir.
            // No picture file is written for them.
            project.FileItems = Enumerable.Range(1, 501).Select(i => new ProjectFileDto() { ImageFileName = $"{i:D4}.bmp", ImageFileFullPath = Path.Combine(_dir, $"{i:D4}.bmp"), Rects = new List<ProjectFileRectDto>() }).ToList();
            PanelPictureList list = new PanelPictureList();
            list.DataSource = project;
            // Single fails unless the list holds exactly one pager and the pager holds exactly one
            // text box.
            PanelPage pager = All(list).OfType<PanelPage>().Single();
            TextBox pageBox = All(pager).OfType<TextBox>().Single();
            Assert.Equal(500, list.RowsCount);
            Assert.Equal("1", pageBox.Text);

            // Pressing "<" on the first page leaves CurrentPage at 1, so the page number is
            // 1-based and does not go below 1.
            Click(pager, "<");
            Assert.Equal(1, pager.DataSource.CurrentPage);
            // Rows of a page left are released.
            PanelPictureListRow row = All(list).OfType<PanelPictureListRow>().First();
            Click(pager, ">");
            Assert.True(row.IsDisposed);
            // The second page holds 501 - 500 = 1 row. The selection becomes picture 501, the
            // first picture of that page counted over the whole project.
            Assert.Equal(1, list.RowsCount);
            Assert.Equal(501, list.SelectPictureNumber);
            Assert.Equal("2", pageBox.Text);
            // Pressing ">" on the last page keeps page 2.
            Click(pager, ">");
            Assert.Equal(2, pager.DataSource.CurrentPage);

            // A typed page past the end puts the shown page back; a valid one jumps.
            pageBox.Text = "9";
            // "9" is past the 2 pages, so Enter puts "2" back and the rows do not change.
            Raise(pageBox, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal("2", pageBox.Text);
            Assert.Equal(1, list.RowsCount);
            pageBox.Text = "1";
            // A valid "1" reloads page 1: 500 rows again, and the selection goes back to picture
            // 1.
            Raise(pageBox, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal(500, list.RowsCount);
            Assert.Equal(1, list.SelectPictureNumber);

            // Scrolled down, then made tall enough for all its rows: they are back at the top.
            Control rows = Find(list, "panel1");
            // A delta of -120 is one wheel notch downward. It moves the first row above the
            // panel's top edge.
            Raise(rows, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
            Assert.True(rows.Controls[0].Top < 0);
            // The list grows by the height of 500 rows, so every row fits and the scroll offset
            // returns to 0.
            list.Height += 500 * rows.Controls[0].Height;
            Assert.Equal(0, rows.Controls[0].Top);
        }

        [Fact]
        public void SearchRowReportsTheNewCheckStateThroughTheAssignableClick()
        {
            // The row starts unchecked, and UserValChange receives the row itself. The list
            // therefore records UserSelected as it is after each click.
            PanelBaseSearchRow row = new PanelBaseSearchRow();
            List<bool> seen = new List<bool>();
            row.UserValChange = r => seen.Add(r.UserSelected);
            PanelCheckBoxLeft check = All(row).OfType<PanelCheckBoxLeft>().Single();

            Raise(check, "OnClick", EventArgs.Empty);
            Raise(check, "OnClick", EventArgs.Empty);
            // The first click reports true and the second reports false, so the callback sees the
            // new state, not the old one.
            Assert.Equal(new[] { true, false }, seen);
        }

        [Fact]
        public void AutoRectAttrsWriteTheShownValuesIntoTheSameConfig()
        {
            ProjectAutoRectDto config = new ProjectAutoRectDto() { ProjectConfigPath = _dir };
            config.ReadConfig();
            PanelAutoRectAttrs attrs = new PanelAutoRectAttrs();
            attrs.DataSource = config;
            List<PanelFormInput> inputs = All(attrs).OfType<PanelFormInput>().ToList();
            Assert.Equal("20", inputs.Single(u => u.AttrLabelText == "边缘宽度:").AttrInputValue);
            inputs.Single(u => u.AttrLabelText == "腐蚀尺寸:").AttrInputValue = "3";
            inputs.Single(u => u.AttrLabelText == "过滤面积:").AttrInputValue = "";
            // A wrapped hue range, as HSIHelper.ExcuteRange gives for red backgrounds.
            attrs.SetHSIRange(new[] { 230, 12, 40, 90, 10, 250 });

            // Reading DataSource parses the inputs into the same config object that was set; it
            // does not make a new one.
            ProjectAutoRectDto read = attrs.DataSource;
            Assert.Same(config, read);
            Assert.Equal(3, read.SizeFS);
            Assert.Null(read.SizeFilterArea);
            Assert.Equal(20, read.SizeEdge);
            // With this range, points whose first value is 250 or 5 are accepted and 100 is
            // rejected. A second value of 95 is also rejected.
            Assert.True(HSIHelper.InRange(read.HSIRange, 250, 60, 100));
            Assert.True(HSIHelper.InRange(read.HSIRange, 5, 60, 100));
            Assert.False(HSIHelper.InRange(read.HSIRange, 100, 60, 100));
            Assert.False(HSIHelper.InRange(read.HSIRange, 250, 95, 100));

            // Saved and read back as PanelAutoRect does before a run.
            read.SaveConfig();
            ProjectAutoRectDto again = new ProjectAutoRectDto() { ProjectConfigPath = _dir };
            again.ReadConfig();
            Assert.Equal(new[] { 230, 12, 40, 90, 10, 250 }, again.HSIRange);
            Assert.Equal(3, again.SizeFS);

            inputs.Single(u => u.AttrLabelText == "对比度:").AttrInputValue = "x";
            // The getter parses the inputs, so a non-numeric entry makes it throw FormatException.
            Assert.Throws<FormatException>(() => attrs.DataSource);
        }

        [Fact]
        public void MarkItemsDeleteTheCheckedBoxesOfThePicture()
        {
            string image = Path.Combine(_dir, "a.bmp");
            File.WriteAllBytes(image, new byte[] { 0 });
            // The label file holds boxes with ids 0, 1 and 0, in that order. The image file holds
            // only one byte.
            File.WriteAllLines(Path.Combine(_dir, "a.txt"), new[] { "0 0.5 0.5 0.1 0.1", "1 0.2 0.2 0.1 0.1", "0 0.7 0.7 0.1 0.1" });
            List<ProjectMarkItemDto> marks = new List<ProjectMarkItemDto>() { new ProjectMarkItemDto(0, "猫", null), new ProjectMarkItemDto(1, "狗", null) };
            PanelPictureMarkItems items = new PanelPictureMarkItems();
            items.DataSource = new PanelPictureDataSourceDto(new ProjectFileDto(image), marks);

            // Items are titled by their 1-based place and the label name, so "2.狗" is the second
            // box, the one with id 1. Clicking it checks it.
            Click(items, "2.狗");
            Click(items, "删除标签");

            string[] lines = File.ReadAllLines(Path.Combine(_dir, "a.txt"));
            Assert.Equal(2, lines.Length);
            Assert.All(lines, u => Assert.StartsWith("0 ", u));
            // Only the checked box is removed from a.txt. The remaining items are renumbered from
            // 1.
            Assert.Equal(new[] { "1.猫", "2.猫" }, All(items).OfType<PanelPictureMarkItem>().Select(u => u.Text));
            // Without a picture there is nothing to delete.
            Click(new PanelPictureMarkItems(), "删除标签");
        }

        [Fact]
        public void TemplatePicturesGoToTheLabelChosenByDoubleClick()
        {
            ProjectMarkItemDto cat = new ProjectMarkItemDto(0, "猫", null);
            ProjectMarkItemDto dog = new ProjectMarkItemDto(1, "狗", null);
            ProjectAutoRectDto config = new ProjectAutoRectDto() { ProjectConfigPath = _dir };
            // One picture group per label, both rooted at _dir.
            config.MarkItems = new List<ProjectAutoRectMarkPictureItemDto>() { new ProjectAutoRectMarkPictureItemDto(_dir, cat), new ProjectAutoRectMarkPictureItemDto(_dir, dog) };
            PanelAutoRectMarkSet set = new PanelAutoRectMarkSet();
            List<ProjectMarkItemDto> chosen = new List<ProjectMarkItemDto>();
            set.SelectedMark = u => chosen.Add(u);
            set.DataSource = config;
            // Template pictures are stored in the MarkFold subfolder, with one folder per label
            // name.
            string fold = Path.Combine(_dir, ProjectAutoRectDto.MarkFold);

            // The first label starts selected.
            set.AddMarkPicture(new Bitmap(4, 4));
            // Nothing was chosen, so the picture goes to the first group, 猫, and is numbered
            // 1.bmp.
            Assert.True(File.Exists(Path.Combine(fold, "猫", "1.bmp")));

            // Double-clicking the control titled 狗 selects that group and calls SelectedMark once,
            // with dog.
            Raise(All(set).First(u => u.Text == "狗"), "OnDoubleClick", EventArgs.Empty);
            set.AddMarkPicture(new Bitmap(4, 4));
            Assert.Equal(new[] { dog }, chosen);
            Assert.True(File.Exists(Path.Combine(fold, "狗", "1.bmp")));
            Assert.False(File.Exists(Path.Combine(fold, "猫", "2.bmp")));
            // One PictureBox is shown for each picture added.
            Assert.Equal(2, All(set).OfType<PictureBox>().Count());

            // With eleven pictures, the second by place is the one deleted, from the list and the folder.
            ProjectAutoRectMarkPictureItemDto dogs = config.MarkItems[1];
            for (int i = 2; i <= 11; i++)
            {
                // Group 狗 already holds one picture of width 4. This loop adds widths 2 through
                // 11, for 11 pictures in all.
                dogs.AddPicture(new Bitmap(i, 1));
            }
            // The index is zero-based, so index 1 removes the width-2 picture. The widths left are
            // 4, then 3 to 11 (Range(3, 9)).
            dogs.DeleteBitmapFile(1);
            Assert.Equal(new[] { 4 }.Concat(Enumerable.Range(3, 9)), dogs.PictureList.Select(u => u.Width));
            // A new source replaces the groups shown.
            set.DataSource = config;
            // Setting DataSource again clears the earlier groups, leaving one control per group.
            Assert.Equal(2, set.Controls.Count);
        }
    }
}

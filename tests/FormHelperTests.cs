/*
 * xUnit tests of the FormHelper controls: PageDto's page count, PanelPage's buttons and page
 * event, and PanelFloatDock's row-wrapping layout. Click finds a direct child by its text and
 * calls the protected OnClick through reflection, so no form or message loop is needed.
 */
using FormHelper.Dto;
using FormHelper.Panels;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The control library: paging and the flow layout of the docks.
    /// </summary>
    public class FormHelperTests
    {
        [Fact]
        public void PageDtoCountsPartPagesAndStartsAtPageOne()
        {
            // 41 items at 20 a page need 3 pages (20+20+1), 40 items need exactly 2, and 0 items
            // give 0 pages rather than 1.
            PageDto page = new PageDto(41, 20);
            Assert.Equal(3, page.PageTotal);
            Assert.Equal(1, page.CurrentPage);
            Assert.Equal(20, page.PageSize);
            Assert.Equal(2, new PageDto(40, 20).PageTotal);
            Assert.Equal(0, new PageDto(0, 20).PageTotal);
        }

        static void Click(Control parent, string text)
        {
            // First throws if no direct child has that text, which fails the test instead of
            // skipping the click.
            Control button = parent.Controls.Cast<Control>().First(u => u.Text == text);
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void PanelPageRaisesTheNewPageAfterSettingItAndStaysInRange()
        {
            PanelPage panel = new PanelPage();
            List<string> raised = new List<string>();
            // Callers read UserDataSource.CurrentPage inside the event, so it must already be the new page.
            panel.UserActionPageIndexChange = page => raised.Add(page + ":" + panel.UserDataSource.CurrentPage);
            panel.UserDataSource = new PageDto(45, 20);

            // At page 1 of 3, < raises nothing, the two > clicks raise pages 2 and 3, and the last
            // > at page 3 raises nothing, so only two entries are recorded.
            Click(panel, "<");
            Click(panel, ">");
            Click(panel, ">");
            Click(panel, ">");
            Assert.Equal(new[] { "2:2", "3:3" }, raised);

            // A page left past the end (regions moved away) goes back to the last page.
            raised.Clear();
            PageDto shrunk = new PageDto(30, 20);
            shrunk.CurrentPage = 3;
            panel.UserDataSource = shrunk;
            Assert.Empty(raised);
            // 30 items give 2 pages, so page 3 is out of range: the first < lands on 2 and the
            // second on 1.
            Click(panel, "<");
            Click(panel, "<");
            Assert.Equal(new[] { "2:2", "1:1" }, raised);
        }

        [Fact]
        public void PanelFloatDockWrapsRowsInOrderWithPaddingAndMargins()
        {
            PanelFloatDock dock = new PanelFloatDock();
            dock.Size = new Size(300, 400);
            dock.UserPadding = new Padding(12, 12, 0, 0);
            dock.UserMarginRight = 4;
            dock.UserMarginBottom = 6;
            List<Control> items = new List<Control>();
            foreach (int height in new[] { 40, 60, 40, 40 })
            {
                items.Add(new Panel() { Size = new Size(90, height) });
            }
            dock.UserDataSource = items;

            Assert.Equal(items, dock.Controls.Cast<Control>());
            // Each step across is width 90 plus margin 4, giving x = 12, 106, 200; a fourth item
            // at 294 would not fit in 300, so it wraps to y = 12 + tallest height 60 + margin 6 =
            // 78.
            Assert.Equal(new[] { new Point(12, 12), new Point(106, 12), new Point(200, 12), new Point(12, 78) }, items.Select(u => u.Location));

            // A child added directly joins the flow; a narrower dock flows again.
            Panel added = new Panel() { Size = new Size(90, 40) };
            dock.Controls.Add(added);
            Assert.Equal(new Point(106, 78), added.Location);
            dock.Width = 200;
            // UserDataSource now also lists the added child. At width 200 a third item no longer
            // fits, so rows hold two items: row two starts at 78, and row three at 78 + 40 + 6 =
            // 124.
            Assert.Equal(new[] { new Point(12, 12), new Point(106, 12), new Point(12, 78), new Point(106, 78), new Point(12, 124) }, dock.UserDataSource.Select(u => u.Location));
        }
    }
}

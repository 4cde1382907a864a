/*
 * Builds a three-page document of generated JPEG pages in a temporary folder, docks the viewer in
 * a shown form and displays the document, then drives the viewer through ExecuteOp and synthesized
 * mouse events. The test stands in for the host: Host records every command the viewer raises and
 * answers NextPage and CurrentPage by showing a page again, while selected collects the page
 * numbers each time a selection ends. Results are read back from the visible page panels through
 * Shown, which walks the viewer's control tree. xUnit builds a new instance per test, so each test
 * starts from page 1 in one-page mode, and Dispose removes the form and the folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GdPicture9;
using PrisaTix.ImageViewerCtrl;
using PrisaTix.ImageViewerModeCtrl;
using PrisaTix.SystemFunctionLib;
using PrisaTix.XmlDocTypeExternal;
using Xunit;

namespace PrisaTix.Tests.Viewer
{
    /// <summary>
    /// The page viewer of the scanning window on a document of three pages, with the test as the
    /// host that answers the viewer's commands as MainfrmCtrl does.
    /// </summary>
    public class ImageViewerUserCtrlTests : IDisposable
    {
        /// <summary>
        /// A unique folder per instance keeps the page files of different tests apart; Dispose
        /// deletes it with everything in it.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "Viewer_" + Guid.NewGuid().ToString("N"));
        private readonly Form form = new Form();
        private readonly ImageViewerUserCtrl viewer = new ImageViewerUserCtrl();
        private readonly XmlTypeDocument doc = new XmlTypeDocument();
        /// <summary>
        /// Every command the viewer asks of its host, in order; tests check the last one, or that
        /// none came at all.
        /// </summary>
        private readonly List<MenuOPTypeEnum> raised = new List<MenuOPTypeEnum>();
        /// <summary>
        /// Accumulates over all selection events, so a page reported twice would appear twice here.
        /// </summary>
        private readonly List<int> selected = new List<int>();

        public ImageViewerUserCtrlTests()
        {
            Directory.CreateDirectory(dir);
            // Pages are named 0001.jpg to 0003.jpg with PageIndex 1 to 3, the names Shown reports
            // and the tests expect.
            for (int i = 1; i <= 3; i++)
            {
                // A 400x200 page with a red mark in its top-left corner.
                string path = Path.Combine(dir, string.Format("{0:0000}.jpg", i));
                using (Bitmap bmp = new Bitmap(400, 200))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.FillRectangle(Brushes.Red, 0, 0, 80, 80);
                    g.DrawString("Page " + i, new Font("Arial", 24), Brushes.Black, 150, 80);
                    bmp.Save(path, ImageFormat.Jpeg);
                }
                doc.AddPage(new Page(doc) { ImagePath = path, PageIndex = i });
            }

            form.Size = new Size(1000, 800);
            viewer.Dock = DockStyle.Fill;
            form.Controls.Add(viewer);
            // Both handlers are attached before the document is displayed, so commands raised
            // while displaying are recorded too.
            viewer.MenuItemClickEvent += Host;
            viewer.PageSelectedEndChangedEvent += () => selected.AddRange(viewer.GetSelectPageNos());
            // Showing the form and pumping pending messages lets the viewer get its handles and
            // layout before any test reads the panels.
            form.Show();
            viewer.DisplayImageDoc(doc);
            Application.DoEvents();
        }

        public void Dispose()
        {
            // Disposing the form also disposes the viewer it contains, before its page files are
            // deleted.
            form.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// The page commands as MainfrmCtrl answers them: the document manager turns to the page
        /// and the viewer is shown it again.
        /// </summary>
        private void Host(MenuOPTypeEnum menuType)
        {
            // Recorded before answering, so raised.Last names the command even when Host does
            // nothing for it.
            raised.Add(menuType);
            switch (menuType)
            {
                case MenuOPTypeEnum.NextPage:
                    // Turns to the page after the view: in two-page mode on page 1 the view is {1,
                    // 2}, so page 3 is shown and its view is {3}.
                    if (!CommonCls.CheckIsNextPage(doc.PageCount, viewer.PageNo, viewer.ViewMode))
                    {
                        viewer.DisplayImagePage(doc, CommonCls.CalPageNosByViewMode(doc.PageCount, viewer.PageNo, viewer.ViewMode).Values.Last() + 1);
                    }
                    break;
                // Shows the same page again so the viewer rebuilds its view, as happens after a
                // change of view mode.
                case MenuOPTypeEnum.CurrentPage:
                    viewer.DisplayImagePage(doc, viewer.PageNo);
                    break;
            }
        }

        /// <summary>
        /// The page panels on screen: their page number and the file each shows ("" when empty).
        /// </summary>
        private List<KeyValuePair<int, string>> Shown()
        {
            // A panel counts as showing a file only when its GdViewer has a page loaded (PageWidth
            // above 0); otherwise its file is "".
            return Panels().Select(panel =>
            {
                GdViewer gd = GdViewerOf(panel);
                return new KeyValuePair<int, string>(panel.PageNo(), gd.PageWidth > 0 ? Path.GetFileName(gd.GetLastPath()) : "");
            }).ToList();
        }

        private IEnumerable<ImageViewerBaseCtrl> Panels()
        {
            // Only visible panels, ordered by page number, so results compare with the expected
            // arrays whatever the order of the controls.
            return All(viewer).OfType<ImageViewerBaseCtrl>().Where(p => p.Visible).OrderBy(p => p.PageNo());
        }

        private static GdViewer GdViewerOf(Control panel)
        {
            // Single throws unless the panel holds exactly one GdViewer.
            return All(panel).OfType<GdViewer>().Single();
        }

        /// <summary>
        /// Depth-first walk that yields each control before its children.
        /// </summary>
        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                {
                    yield return grandChild;
                }
            }
        }

        private static void Click(Control control)
        {
            Mouse(control, "OnMouseDown", MouseButtons.Left, 10, 10);
            Mouse(control, "OnMouseUp", MouseButtons.Left, 10, 10);
        }

        private static void Mouse(Control control, string what, MouseButtons button, int x, int y)
        {
            // Calls the protected OnMouseDown, OnMouseMove or OnMouseUp directly, so the control's
            // mouse handlers run without real input or focus.
            typeof(Control).GetMethod(what, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        private static KeyValuePair<int, string> P(int pageNo, string file)
        {
            return new KeyValuePair<int, string>(pageNo, file);
        }

        [Fact]
        public void SwitchesToTwoAndFourPagesAndBack()
        {
            Assert.Equal(new[] { P(1, "0001.jpg") }, Shown());

            viewer.ExecuteOp(MenuOPTypeEnum.mnOPViewTwoPage);
            // The viewer asks its host to show the page again in the new mode.
            Assert.Equal(MenuOPTypeEnum.CurrentPage, raised.Last());
            Assert.Equal(2, viewer.ViewMode);
            Assert.Equal(new List<int> { 1, 2 }, viewer.GetDisplayPageNo());
            Assert.Equal(new[] { P(1, "0001.jpg"), P(2, "0002.jpg") }, Shown());

            // Four-page mode on page 1 of three pages gives the view {1, 2, 3}, yet four panels
            // stay visible.
            viewer.ExecuteOp(MenuOPTypeEnum.mnOPViewFourPage);
            Assert.Equal(4, viewer.ViewMode);
            // The fourth panel keeps its number and stays empty.
            Assert.Equal(new[] { P(1, "0001.jpg"), P(2, "0002.jpg"), P(3, "0003.jpg"), P(4, "") }, Shown());

            viewer.ExecuteOp(MenuOPTypeEnum.mnOPViewOnePage);
            Assert.Equal(1, viewer.ViewMode);
            Assert.Equal(new[] { P(1, "0001.jpg") }, Shown());
        }

        [Fact]
        public void ZoomsInAndOut()
        {
            GdViewer gd = GdViewerOf(Panels().Single());
            // The zoom fitted to the panel; zooming in and then out must return to it within six
            // decimal places.
            double fitted = gd.Zoom;

            viewer.ExecuteOp(MenuOPTypeEnum.mnOPZoomIn);
            Assert.True(gd.Zoom > fitted);

            viewer.ExecuteOp(MenuOPTypeEnum.mnOPZoomOut);
            Assert.Equal(fitted, gd.Zoom, 6);
        }

        [Fact]
        public void RotatingTurnsTheShownPageOnDisk()
        {
            viewer.ExecuteOp(MenuOPTypeEnum.mnOPRotate90);

            // The file is read into memory first, so the Bitmap does not hold the page file open.
            using (Bitmap page = new Bitmap(new MemoryStream(File.ReadAllBytes(doc.Pages[0].ImagePath))))
            {
                // After a clockwise quarter turn the 400x200 page becomes 200x400, and the 80x80
                // mark moves to x 120 to 200 (200 - 80), y 0 to 80, so (160, 40) is red and (40,
                // 40) is white.
                Assert.Equal(new Size(200, 400), page.Size);
                // Turned clockwise: the mark is now in the top-right corner.
                Assert.True(page.GetPixel(160, 40).R > 200 && page.GetPixel(160, 40).G < 80);
                Assert.True(page.GetPixel(40, 40).G > 200);
            }
            // The panel also shows the turned page, now 200 wide.
            Assert.Equal(200, GdViewerOf(Panels().Single()).PageWidth);
            // The other pages are left as they were.
            using (Bitmap page = new Bitmap(new MemoryStream(File.ReadAllBytes(doc.Pages[1].ImagePath))))
            {
                Assert.Equal(new Size(400, 200), page.Size);
            }
        }

        [Fact]
        public void StepsToTheNextPages()
        {
            // In one-page mode the viewer raises NextPage, and Host shows page 2.
            viewer.ExecuteOp(MenuOPTypeEnum.mnOPMovePageToNext);
            Assert.Equal(MenuOPTypeEnum.NextPage, raised.Last());
            Assert.Equal(2, viewer.PageNo);
            Assert.Equal(new[] { P(2, "0002.jpg") }, Shown());

            // In two-page mode the next view starts after the pages shown.
            viewer.DisplayImagePage(doc, 1);
            viewer.ExecuteOp(MenuOPTypeEnum.mnOPViewTwoPage);
            // View {1, 2} leads to page 3, whose view holds only page 3 since the document ends
            // there.
            viewer.ExecuteOp(MenuOPTypeEnum.mnOPMovePageToNext);
            Assert.Equal(3, viewer.PageNo);
            Assert.Equal(new List<int> { 3 }, viewer.GetDisplayPageNo());

            // On the last page nothing more is asked of the host.
            raised.Clear();
            // With page 3 shown, raised stays empty, so the viewer itself stops, before Host's own
            // check is reached.
            viewer.ExecuteOp(MenuOPTypeEnum.mnOPMovePageToNext);
            Assert.Empty(raised);
        }

        [Fact]
        public void APagePastTheEndShowsTheLastAndNoDocumentEmptiesTheViewer()
        {
            // Page 9 is past the end of a three-page document, so the view is clamped to page 3.
            viewer.DisplayImagePage(doc, 9);
            Assert.Equal(3, viewer.PageNo);
            Assert.Equal(new[] { P(3, "0003.jpg") }, Shown());

            // With no document the page number drops to 0 and the single panel is empty.
            viewer.DisplayImageDoc(null);
            Assert.Equal(0, viewer.PageNo);
            Assert.Equal("", Shown().Single().Value);
        }

        [Fact]
        public void TheOcrAreaDrawnOnAPageIsReportedWithItsPageNumber()
        {
            List<int[]> zones = new List<int[]>();
            // Collects page number and rectangle of every reported area.
            viewer.ZoonChangedEvent += (pageNo, left, top, width, height) => zones.Add(new[] { pageNo, left, top, width, height });
            viewer.ExecuteOp(MenuOPTypeEnum.mnOPViewTwoPage);
            // The scanning window's OCR-area command.
            viewer.ExecuteOp(MenuOPTypeEnum.IndexZoomON);

            GdViewer second = GdViewerOf(Panels().Last());
            // A left-button drag from (20, 20) to (120, 90) on the second panel draws the area on
            // page 2.
            Mouse(second, "OnMouseDown", MouseButtons.Left, 20, 20);
            Mouse(second, "OnMouseMove", MouseButtons.Left, 120, 90);
            Mouse(second, "OnMouseUp", MouseButtons.Left, 120, 90);
            // The right button hands the area on.
            Mouse(second, "OnMouseDown", MouseButtons.Right, 120, 90);
            Mouse(second, "OnMouseUp", MouseButtons.Right, 120, 90);

            int[] zone = zones.Single();
            Assert.Equal(2, zone[0]);
            Assert.True(zone[3] > 0 && zone[4] > 0);
            // After the area is handed on, no rectangle remains drawn on the panel.
            Assert.False(second.IsRect());
        }

        [Fact]
        public void AClickedPageIsReportedForTheWaitingSplit()
        {
            // Switching layouts back and forth first checks that a page click is reported only
            // once; selected would hold 2 twice otherwise.
            viewer.ExecuteOp(MenuOPTypeEnum.mnOPViewTwoPage);
            // A layout shown again reports a page once, not once per visit.
            viewer.ExecuteOp(MenuOPTypeEnum.mnOPViewOnePage);
            viewer.ExecuteOp(MenuOPTypeEnum.mnOPViewTwoPage);
            // MainfrmCtrl hands the split command to the viewer and waits for a page.
            viewer.ExecuteOp(MenuOPTypeEnum.SplitDocument);

            // The last visible panel in two-page mode shows page 2.
            Click(GdViewerOf(Panels().Last()));

            Assert.Equal(new List<int> { 2 }, selected);
        }

        [Fact]
        public void InTheChosenPagesImageModeAPageClickedForDeleteWaitsForTheConfirmation()
        {
            // The mode is set directly on the draw control's configuration, without going through
            // the settings file.
            All(viewer).OfType<ImageViewerDrawCtrl>().Single().industryConfigDAL.ImageEnMode = 1;
            viewer.ExecuteOp(MenuOPTypeEnum.DeletePage);

            Click(GdViewerOf(Panels().Single()));

            // In this mode the click does not end the selection, so nothing is reported yet, but
            // page 1 is held as selected.
            Assert.Empty(selected);
            Assert.Equal(new List<int> { 1 }, viewer.GetSelectPageNos());
        }

        [Fact]
        public void APageChosenForRescanIsHiddenUntilTheCommandEnds()
        {
            viewer.ExecuteOp(MenuOPTypeEnum.mnOPViewTwoPage);
            // The toolbar's rescan button, as MainfrmCtrl passes it on.
            viewer.ExecuteOp(MenuOPTypeEnum.RescanImage);

            // Clicking page 2 reports it and empties its panel while the rescan command is
            // running.
            Click(GdViewerOf(Panels().Last()));

            Assert.Equal(new List<int> { 2 }, selected);
            Assert.Equal(new[] { P(1, "0001.jpg"), P(2, "") }, Shown());

            // Ending the command shows page 2 in its panel again.
            viewer.ResetCursorColorEx();
            Assert.Equal(new[] { P(1, "0001.jpg"), P(2, "0002.jpg") }, Shown());
        }
    }
}

/*
 * Checks the ImgEncls enhancement switches and ImageProcesscls's evaluation mark on 600 x 400 PNG
 * pages. Each test draws the same "Total 1234" text plus marks of its own. A test turns on one or
 * more enhancement properties and runs EnhanceFile in place. It then counts dark pixels in chosen
 * rectangles: the added marks must be gone while the count in the text rectangle stays exactly the
 * same. The shared ImgEncls is set to non-evaluation mode and initialised in the constructor, and
 * is disposed together with the work folder.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ImgEnCom;
using Xunit;

namespace PrisaTix.Tests.ImageEn
{
    /// <summary>
    /// ImgEnCom enhancements that 030 switches on from its profile (despeckle, line removal,
    /// intelligent crop) and the evaluation mark, on pages the tests draw.
    /// </summary>
    public class ImgEnclsTests : IDisposable
    {
        private readonly string work = Path.Combine(Path.GetTempPath(), "ImgEnclsTests_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// One engine per test instance, so an enhancement switched on in one test never carries
        /// over into another.
        /// </summary>
        private readonly ImgEncls process = new ImgEncls();

        public ImgEnclsTests()
        {
            Directory.CreateDirectory(work);
            // Evaluation mode is set before Init, in the same order the evaluation test uses for
            // its own ImageProcesscls.
            process.SetEvaluation(false);
            process.Init();
        }

        public void Dispose()
        {
            process.Dispose();
            try { Directory.Delete(work, true); } catch { }
        }

        private string DrawPage(string name, Action<Graphics> draw)
        {
            string path = Path.Combine(work, name);
            using (Bitmap bmp = new Bitmap(600, 400, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                using (Font font = new Font(FontFamily.GenericSansSerif, 30, GraphicsUnit.Pixel))
                {
                    g.Clear(Color.White);
                    g.DrawString("Total 1234", font, Brushes.Black, 150, 150);
                    draw(g);
                }
                bmp.Save(path, ImageFormat.Png);
            }
            return path;
        }

        /// <summary>
        /// Counts pixels with brightness below 0.5 in rows Top to Bottom-1 and columns Left to
        /// Right-1. The area must lie inside the image, or GetPixel throws.
        /// </summary>
        private static int DarkPixels(string path, Rectangle area)
        {
            int dark = 0;
            using (Bitmap bmp = new Bitmap(path))
            {
                for (int y = area.Top; y < area.Bottom; y++)
                    for (int x = area.Left; x < area.Right; x++)
                        if (bmp.GetPixel(x, y).GetBrightness() < 0.5f) dark++;
            }
            return dark;
        }

        /// <summary>
        /// This 200 x 40 box at (150,150) surrounds the drawn text. Its dark-pixel count before and
        /// after an enhancement must match exactly, which shows the text was left intact.
        /// </summary>
        private static readonly Rectangle TextArea = new Rectangle(150, 150, 200, 40);

        [Fact]
        public void DeSpeckRemovesIsolatedDotsAndKeepsText()
        {
            string page = DrawPage("specks.png", g =>
            {
                // Ten 2 x 2 dots on row 330, spaced 50 pixels apart from x 30 to x 480, well away
                // from the text.
                for (int i = 0; i < 10; i++) g.FillRectangle(Brushes.Black, 30 + i * 50, 330, 2, 2);
            });
            int text = DarkPixels(page, TextArea);
            process.IsolatedDeSpeckActive = true;

            process.EnhanceFile(page, page, true);

            // The band covering rows 320 to 339 across the whole page contains every dot, so a
            // count of zero means all ten dots were removed.
            Assert.Equal(0, DarkPixels(page, new Rectangle(0, 320, 600, 20)));
            Assert.Equal(text, DarkPixels(page, TextArea));
        }

        [Fact]
        public void LineRemovalClearsFormLinesAndKeepsText()
        {
            string page = DrawPage("lines.png", g =>
            {
                // A 560 x 3 horizontal rule at y 100 and a 3 x 360 vertical rule at x 50. The two
                // rules cross at (50,100).
                g.FillRectangle(Brushes.Black, 20, 100, 560, 3);
                g.FillRectangle(Brushes.Black, 50, 20, 3, 360);
            });
            int text = DarkPixels(page, TextArea);
            process.LineRemovalHorzActive = true;
            process.LineRemovalVertActive = true;

            process.EnhanceFile(page, page, true);

            // The bands checked here, x 60 to 559 on the horizontal rule and y 120 to 369 on the
            // vertical rule, stay clear of the crossing point and of the rule ends.
            Assert.Equal(0, DarkPixels(page, new Rectangle(60, 95, 500, 15)));
            Assert.Equal(0, DarkPixels(page, new Rectangle(45, 120, 15, 250)));
            Assert.Equal(text, DarkPixels(page, TextArea));
        }

        /// <summary>
        /// Crop cuts the black scanner border off; with RemoveReplace it paints it white instead
        /// and the page keeps its size.
        /// </summary>
        [Theory]
        [InlineData(false, 520, 320)]
        [InlineData(true, 600, 400)]
        public void IntelligentCropRemovesTheBlackBorder(bool replace, int width, int height)
        {
            string page = DrawPage("border.png", g =>
            {
                // An 80-wide pen is centred on the page outline, so its outer half falls off the
                // canvas and it paints 40 pixels in from each edge. That leaves a white interior
                // of 600-80 = 520 by 400-80 = 320, the size expected when the border is cut off.
                using (Pen pen = new Pen(Color.Black, 80)) g.DrawRectangle(pen, 0, 0, 600, 400);
            });
            process.IntelligentCropActive = true;
            process.IntelligentCropRemoveReplace = replace;

            process.EnhanceFile(page, page, true);

            using (Bitmap bmp = new Bitmap(page))
            {
                Assert.Equal(new Size(width, height), bmp.Size);
                // Pixel (2,2) lies in the repainted border when RemoveReplace is on, and in the
                // former interior after a crop; it must be white in both cases.
                Assert.True(bmp.GetPixel(2, 2).GetBrightness() > 0.9f);
            }
        }

        /// <summary>
        /// 030 marks the first and last page of an evaluation run; outside evaluation mode the
        /// page stays as it was.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AddEvaluationMarksThePageOnlyInEvaluationMode(bool evaluation)
        {
            string page = DrawPage("page.png", g => { });
            string original = Path.Combine(work, "original.png");
            File.Copy(page, original);
            // A separate ImageProcesscls instance is used, so the shared engine's non-evaluation
            // setting plays no part here.
            ImageProcesscls imageProc = new ImageProcesscls();
            imageProc.SetEvaluation(evaluation);
            imageProc.Init();

            // AddEvaluation changes the file in place; the copy made earlier is the reference it
            // is compared against.
            imageProc.AddEvaluation(page);

            Assert.Equal(0, imageProc.GetLastErrorCode());
            int changed = 0;
            using (Bitmap before = new Bitmap(original))
            using (Bitmap after = new Bitmap(page))
            {
                for (int y = 0; y < before.Height; y++)
                    for (int x = 0; x < before.Width; x++)
                        if (before.GetPixel(x, y) != after.GetPixel(x, y)) changed++;
            }
            // More than 500 changed pixels counts as a mark. Outside evaluation mode the number of
            // changed pixels must stay at 500 or fewer.
            Assert.Equal(evaluation, changed > 500);
        }
    }
}

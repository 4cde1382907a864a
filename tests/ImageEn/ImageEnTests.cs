using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using BitMiracle.LibTiff.Classic;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.ImageEnLib;
using PrisaTix.UtilityTools;
using Xunit;

namespace PrisaTix.Tests.ImageEn
{
    /// <summary>
    /// 018 ImageEn page jobs on pages the tests draw, with the deskew dialog switched off
    /// (NoNeedDeSkewUI) and the SetParams values that 017 accepts.
    /// </summary>
    public class ImageEnTests : IDisposable
    {
        /// <summary>
        /// The UtilityTools caller check that the host program passes (as 030's licence check does)
        /// before the encoded SDK codes can be read.
        /// </summary>
        private const string UtilityToolsGuid = "d32832ec-f40c-459a-8634-eb7d24442e34";
        private readonly string work = Path.Combine(Path.GetTempPath(), "ImageEnTests_" + Guid.NewGuid().ToString("N"));
        private readonly PrisaTix.ImageEnLib.ImageEn imageEn = new PrisaTix.ImageEnLib.ImageEn();

        public ImageEnTests()
        {
            Directory.CreateDirectory(work);
            UniqueValid.SeValidUT(UtilityToolsGuid);
            imageEn.industryConfigDAL = new IndustryConfigDAL(Path.Combine(work, "system.ini"));
            imageEn.industryConfigDAL.NoNeedDeSkewUI = true;
            imageEn.SetParams(400, 700, 300, 600);
        }

        public void Dispose()
        {
            try { Directory.Delete(work, true); } catch { }
        }

        /// <summary>
        /// Lines of text and a long rule under them, turned by angle degrees (clockwise).
        /// </summary>
        private string DrawTextPage(string name, float angle, Color paper, bool blackFrame)
        {
            string path = Path.Combine(work, name);
            using (Bitmap bmp = new Bitmap(900, 1200, PixelFormat.Format24bppRgb))
            {
                bmp.SetResolution(200, 200);
                using (Graphics g = Graphics.FromImage(bmp))
                using (Font font = new Font(FontFamily.GenericSansSerif, 24, GraphicsUnit.Pixel))
                {
                    g.Clear(paper);
                    g.TranslateTransform(450, 600);
                    g.RotateTransform(angle);
                    g.TranslateTransform(-450, -600);
                    for (int i = 0; i < 16; i++)
                    {
                        g.DrawString("Invoice line " + i + ": the quick brown fox jumps", font, Brushes.Black, 100, 150 + i * 45);
                    }
                    g.FillRectangle(Brushes.Black, 100, 1000, 700, 4);
                    g.ResetTransform();
                    if (blackFrame)
                    {
                        using (Pen pen = new Pen(Color.Black, 60))
                        {
                            pen.Alignment = PenAlignment.Inset;
                            g.DrawRectangle(pen, 0, 0, 900, 1200);
                        }
                    }
                }
                bmp.Save(path, ImageFormat.Tiff);
            }
            return path;
        }

        /// <summary>
        /// Angle in degrees of the rule: the mean height of its dark pixels in its left and right
        /// halves, rows 940 to 1100.
        /// </summary>
        private static double RuleAngle(string path)
        {
            double[] sumY = new double[2];
            int[] count = new int[2];
            using (Bitmap bmp = new Bitmap(path))
            {
                for (int x = 150; x < 750; x++)
                {
                    for (int y = 940; y < 1100; y++)
                    {
                        if (bmp.GetPixel(x, y).GetBrightness() < 0.4f)
                        {
                            int half = x < 450 ? 0 : 1;
                            sumY[half] += y;
                            count[half]++;
                        }
                    }
                }
            }
            return Math.Atan2(sumY[1] / count[1] - sumY[0] / count[0], 300) * 180 / Math.PI;
        }

        [Fact]
        public void AutoDeskewLevelsASkewedTextPage()
        {
            string page = DrawTextPage("skewed.tif", 4f, Color.White, false);
            Assert.InRange(RuleAngle(page), 3.5, 4.5);

            imageEn.AutoDeskew(new[] { page }, 1);

            Assert.InRange(RuleAngle(page), -0.3, 0.3);
        }

        [Fact]
        public void BinarizeAutoWritesAGreyPageAsOneBit()
        {
            string page = DrawTextPage("grey.tif", 0f, Color.FromArgb(190, 190, 190), false);

            imageEn.BinarizeAuto(new[] { page }, 1);

            using (Tiff tif = Tiff.Open(page, "r"))
            {
                Assert.Equal(1, tif.GetField(TiffTag.BITSPERSAMPLE)[0].ToInt());
                Assert.Equal(Compression.CCITTFAX4, (Compression)tif.GetField(TiffTag.COMPRESSION)[0].ToInt());
            }
            using (Bitmap bmp = new Bitmap(page))
            {
                Assert.True(bmp.GetPixel(20, 20).GetBrightness() > 0.9f, "grey paper becomes white");
                Assert.True(bmp.GetPixel(450, 1001).GetBrightness() < 0.1f, "the rule stays black");
            }
        }

        /// <summary>
        /// The ImagXpress session is opened by the first job that reads the SDK codes (the
        /// deskew); ClearBorder then covers the strips outside the rectangle with white.
        /// </summary>
        [Fact]
        public void ClearBorderWhitensTheBlackFrame()
        {
            string page = DrawTextPage("framed.tif", 0f, Color.White, true);
            imageEn.AutoDeskew(new[] { page }, 1);

            imageEn.ClearBorder(new[] { page }, 70, 70, 760, 1060, 90, 1);

            using (Bitmap bmp = new Bitmap(page))
            {
                Assert.Equal(900, bmp.Width);
                foreach (Point p in new[] { new Point(10, 600), new Point(890, 600), new Point(450, 10), new Point(450, 1190) })
                {
                    Assert.True(bmp.GetPixel(p.X, p.Y).GetBrightness() > 0.9f, "frame at " + p + " is cleared");
                }
                Assert.True(bmp.GetPixel(450, 1001).GetBrightness() < 0.1f, "the page inside is kept");
            }
        }

        /// <summary>
        /// 017 refuses parameters whose four values do not total 2000, or whose first and last do
        /// not total 1000: the job then leaves the page as it was.
        /// </summary>
        [Theory]
        [InlineData(400, 700, 300, 500)]
        [InlineData(600, 400, 400, 600)]
        public void SetParamsWithWrongSumsIsRefused(int p1, int p2, int p3, int p4)
        {
            string page = DrawTextPage("refused.tif", 4f, Color.White, false);
            byte[] before = File.ReadAllBytes(page);
            imageEn.SetParams(p1, p2, p3, p4);

            imageEn.AutoDeskew(new[] { page }, 1);

            Assert.Equal(before, File.ReadAllBytes(page));
        }
    }
}

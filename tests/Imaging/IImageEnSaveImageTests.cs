/*
 * Exercises the protected IImageEn.SaveImage through a small subclass, and the public
 * AddEvaluation, on GdPicture images loaded from BMP pages the tests draw. DrawPage renders one
 * 640 x 480 layout: a black square, plus a red bar on colour pages. For 1-bit and 8-bit formats it
 * rebuilds that layout pixel by pixel into an indexed bitmap before loading it into the shared
 * GdPictureImaging. The id it returns is what SaveImage and AddEvaluation take. Saved files are
 * checked by their leading bytes, by the TIFF Compression tag read straight from the file, and by
 * AssertPage's size, page count and sample pixels.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using GdPicture9;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.IImageEnLib;
using Xunit;

namespace PrisaTix.Tests.Imaging
{
    /// <summary>
    /// 017 IImageEn.SaveImage (the save step of every page edit) and AddEvaluation, on pages the tests
    /// draw, through the imaging SDK stand-in.
    /// </summary>
    public class IImageEnSaveImageTests : IDisposable
    {
        /// <summary>Gives the tests the protected save step, as 018's ImageEn calls it.</summary>
        private class PageSaver : IImageEn
        {
            /// <summary>
            /// Forwards to the protected SaveImage unchanged, so the tests can call the save step
            /// directly.
            /// </summary>
            public void Save(GdPictureImaging imaging, int imageID, string path, int tiffCompressMethod)
            {
                SaveImage(imaging, imageID, path, tiffCompressMethod);
            }
        }

        private readonly string work = Path.Combine(Path.GetTempPath(), "ImagingTests_" + Guid.NewGuid().ToString("N"));
        private readonly PageSaver saver = new PageSaver();
        /// <summary>
        /// Every id that DrawPage returns refers to an image held by this one GdPictureImaging
        /// object, which Dispose releases.
        /// </summary>
        private readonly GdPictureImaging imaging = new GdPictureImaging();

        public IImageEnSaveImageTests()
        {
            Directory.CreateDirectory(work);
            // SaveImage's output depends on this config (the AMS test sets IsAMSScan), so each
            // saver gets an ini path inside its own work folder.
            saver.industryConfigDAL = new IndustryConfigDAL(Path.Combine(work, "system.ini"));
        }

        public void Dispose()
        {
            imaging.Dispose();
            try { Directory.Delete(work, true); } catch { }
        }

        /// <summary>A 640 x 480 page, white with a black square at (100,100)-(200,200) and a red bar, in the given pixel format.</summary>
        private int DrawPage(PixelFormat format)
        {
            // The file name includes the pixel format, so calls with the same format reuse the
            // same path.
            string path = Path.Combine(work, "page_" + format + ".bmp");
            using (Bitmap colour = new Bitmap(640, 480, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(colour))
                {
                    g.Clear(Color.White);
                    g.FillRectangle(Brushes.Black, 100, 100, 100, 100);
                    // Only colour pages get the red bar. The indexed versions are thresholded from
                    // this drawing, and pure red (R 255) would turn white there anyway.
                    if (format == PixelFormat.Format24bppRgb)
                        g.FillRectangle(Brushes.Red, 300, 50, 200, 30);
                }
                if (format == PixelFormat.Format24bppRgb)
                {
                    colour.Save(path, ImageFormat.Bmp);
                }
                else
                {
                    // Indexed pixels are written through LockBits because GDI+ cannot create a
                    // Graphics on an indexed bitmap.
                    using (Bitmap indexed = new Bitmap(640, 480, format))
                    {
                        if (format == PixelFormat.Format8bppIndexed)
                        {
                            // The new 8-bit bitmap's palette is replaced with a grey ramp, so
                            // entry i is grey level i; the bytes 230 and 20 written below then
                            // mean light grey and dark grey.
                            ColorPalette palette = indexed.Palette;
                            for (int i = 0; i < 256; i++)
                                palette.Entries[i] = Color.FromArgb(i, i, i);
                            indexed.Palette = palette;
                        }
                        BitmapData data = indexed.LockBits(new Rectangle(0, 0, 640, 480), ImageLockMode.WriteOnly, format);
                        // Stride is the padded length of one row, so the buffer covers all 480
                        // rows including the padding, and row y starts at y * Stride.
                        byte[] bytes = new byte[data.Stride * 480];
                        for (int y = 0; y < 480; y++)
                            for (int x = 0; x < 640; x++)
                            {
                                // Thresholds on the red channel alone: white (R 255) lands above
                                // 128 and black (R 0) below it, so the square becomes dark and
                                // everything else light.
                                bool white = colour.GetPixel(x, y).R > 128;
                                if (format == PixelFormat.Format1bppIndexed)
                                {
                                    // In a 1-bit row the leftmost pixel is the top bit of its
                                    // byte; for x 10, bit 0x80 >> 2 = 0x20 is set in byte 1. A set
                                    // bit selects palette entry 1, which is white in GDI+'s
                                    // default 1-bit palette.
                                    if (white)
                                        bytes[y * data.Stride + x / 8] |= (byte)(0x80 >> (x % 8));
                                }
                                else
                                {
                                    bytes[y * data.Stride + x] = (byte)(white ? 230 : 20);
                                }
                            }
                        System.Runtime.InteropServices.Marshal.Copy(bytes, 0, data.Scan0, bytes.Length);
                        indexed.UnlockBits(data);
                        indexed.Save(path, ImageFormat.Bmp);
                    }
                }
            }
            // A zero id means the file could not be loaded into the imaging object.
            int id = imaging.CreateGdPictureImageFromFile(path);
            Assert.NotEqual(0, id);
            return id;
        }

        /// <summary>The Compression value (tag 259) of a little-endian TIFF's first page.</summary>
        private static int TiffCompressionOf(string path)
        {
            // Parses the header by hand. Bytes 0-1 must be "II" (little-endian), and bytes 4-7
            // give the first IFD offset. The IFD's first two bytes count its 12-byte entries; each
            // entry starts with its tag, and a SHORT value sits at offset 8 within the entry.
            byte[] file = File.ReadAllBytes(path);
            Assert.Equal("II", Encoding.ASCII.GetString(file, 0, 2));
            int ifd = BitConverter.ToInt32(file, 4);
            int count = BitConverter.ToUInt16(file, ifd);
            for (int i = 0; i < count; i++)
            {
                int entry = ifd + 2 + i * 12;
                if (BitConverter.ToUInt16(file, entry) == 259)
                    return BitConverter.ToUInt16(file, entry + 8);
            }
            // A TIFF with no Compression tag uses the standard's default value of 1, which means
            // no compression.
            return 1;
        }

        private static void AssertPage(string path, int pages)
        {
            // (150,150) lies inside the black square and (50,400) in the white area. Passing both
            // checks shows the page kept its content as well as its 640 x 480 size and its page
            // count.
            using (Bitmap saved = new Bitmap(path))
            {
                Assert.Equal(new Size(640, 480), saved.Size);
                Assert.Equal(pages, saved.GetFrameCount(FrameDimension.Page));
                Assert.True(saved.GetPixel(150, 150).GetBrightness() < 0.2f);
                Assert.True(saved.GetPixel(50, 400).GetBrightness() > 0.8f);
            }
        }

        [Fact]
        public void SaveImage_TifPath_WritesOnePageTiffOfThePage()
        {
            int id = DrawPage(PixelFormat.Format24bppRgb);
            string path = Path.Combine(work, "out.tif");

            saver.Save(imaging, id, path, 1);

            AssertPage(path, 1);
            using (Bitmap saved = new Bitmap(path))
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), saved.GetPixel(400, 65).ToArgb());
        }

        [Fact]
        public void SaveImage_JpgPath_WritesJpegOfThePage()
        {
            int id = DrawPage(PixelFormat.Format24bppRgb);
            string path = Path.Combine(work, "out.jpg");

            saver.Save(imaging, id, path, 1);

            byte[] file = File.ReadAllBytes(path);
            // Every JPEG file starts with the SOI marker FF D8.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, new[] { file[0], file[1] });
            AssertPage(path, 1);
        }

        /// <summary>
        /// The expected values are TIFF standard Compression codes: 4 is CCITT Group 4, 5 is LZW
        /// and 7 is JPEG. A bitonal page gets 4 under either method, while a colour page gets 5
        /// with method 1 and 7 with method 0.
        /// </summary>
        [Theory]
        [InlineData(PixelFormat.Format1bppIndexed, 1, 4)]
        [InlineData(PixelFormat.Format1bppIndexed, 0, 4)]
        [InlineData(PixelFormat.Format24bppRgb, 1, 5)]
        [InlineData(PixelFormat.Format24bppRgb, 0, 7)]
        public void SaveImage_TifPath_CompressionFollowsBitonalPageAndMethod(PixelFormat format, int tiffCompressMethod, int compression)
        {
            int id = DrawPage(format);
            string path = Path.Combine(work, "out.tif");

            saver.Save(imaging, id, path, tiffCompressMethod);

            Assert.Equal(compression, TiffCompressionOf(path));
            AssertPage(path, 1);
        }

        /// <summary>
        /// With IsAMSScan set, the .tif extension no longer decides the format. 1-bit pages become
        /// Group 4 TIFF, 8-bit grey pages LZW TIFF and colour pages JPEG; the expected names join
        /// "TIFF" with the Compression tag value.
        /// </summary>
        [Theory]
        [InlineData(PixelFormat.Format1bppIndexed, "TIFF4")]
        [InlineData(PixelFormat.Format8bppIndexed, "TIFF5")]
        [InlineData(PixelFormat.Format24bppRgb, "JPEG")]
        public void SaveImage_AmsScan_FormatFollowsPixelsNotExtension(PixelFormat format, string written)
        {
            saver.industryConfigDAL.IsAMSScan = true;
            int id = DrawPage(format);
            string path = Path.Combine(work, "out.tif");

            saver.Save(imaging, id, path, 1);

            byte[] file = File.ReadAllBytes(path);
            if (written == "JPEG")
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, new[] { file[0], file[1] });
            else
                Assert.Equal(written, "TIFF" + TiffCompressionOf(path));
            AssertPage(path, 1);
        }

        [Fact]
        public void SaveImage_BmpAndPdfPaths_WriteThoseFormats()
        {
            // A 1-bit page is used so the BMP check can show that the pixel format is kept.
            int id = DrawPage(PixelFormat.Format1bppIndexed);
            string bmp = Path.Combine(work, "out.bmp");
            string pdf = Path.Combine(work, "out.pdf");

            saver.Save(imaging, id, bmp, 1);
            saver.Save(imaging, id, pdf, 1);

            AssertPage(bmp, 1);
            using (Bitmap saved = new Bitmap(bmp))
                Assert.Equal(PixelFormat.Format1bppIndexed, saved.PixelFormat);
            // The PDF bytes are read as ASCII so its plain-text dictionaries can be searched: they
            // must show one page and an image of 640 x 480 pixels.
            string text = Encoding.ASCII.GetString(File.ReadAllBytes(pdf));
            Assert.StartsWith("%PDF-", text);
            Assert.Contains("/Count 1", text);
            Assert.Contains("/Width 640 /Height 480", text);
        }

        [Fact]
        public void SaveImage_OtherExtension_WritesNothing()
        {
            int id = DrawPage(PixelFormat.Format24bppRgb);
            // .png is not one of the extensions SaveImage writes, so no file may appear at this
            // path.
            string path = Path.Combine(work, "out.png");

            saver.Save(imaging, id, path, 1);

            Assert.False(File.Exists(path));
        }

        [Fact]
        public void AddEvaluation_StampsVersionTextInRedInThePageCentre_AndNothingWithoutText()
        {
            int stamped = DrawPage(PixelFormat.Format24bppRgb);
            int plain = DrawPage(PixelFormat.Format24bppRgb);

            saver.AddEvaluation(imaging, stamped, "Evaluation copy");
            // Empty text must leave the page untouched, and changedPlain checks that it does.
            saver.AddEvaluation(imaging, plain, "");

            int red = 0, changedPlain = 0;
            using (Bitmap page = imaging.GetBitmapFromGdPictureImage(stamped))
            using (Bitmap untouched = imaging.GetBitmapFromGdPictureImage(plain))
            {
                // Samples every second pixel in x 120-519 and y 140-339, an area around the page
                // centre (320,240).
                for (int y = 140; y < 340; y += 2)
                    for (int x = 120; x < 520; x += 2)
                    {
                        Color c = page.GetPixel(x, y);
                        if (c.R > 150 && c.G < 100 && c.B < 100)
                            red++;
                        // The plain page is compared with the expected drawing: black inside the
                        // square (x and y 100-199), white elsewhere. The red bar lies at y 50-79,
                        // outside the sampled rows.
                        if (untouched.GetPixel(x, y).ToArgb() != (x >= 100 && x < 200 && y >= 100 && y < 200 ? Color.Black : Color.White).ToArgb())
                            changedPlain++;
                    }
            }
            Assert.True(red > 100, "red stamp pixels: " + red);
            Assert.Equal(0, changedPlain);
        }
    }
}

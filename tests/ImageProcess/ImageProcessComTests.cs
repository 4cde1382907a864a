/*
 * Tests drive ImageProcessCom against a registry profile that the constructor writes under HKLM
 * before it creates the instance. Each test gets its own temporary work folder. The tests build
 * their input files themselves: images drawn with GDI+ and a minimal PDF written by hand. They
 * check results through the TIFF page count and, for PDFs, the text an external program reads from
 * them. Conversion and batch tests call InitBatchProcess before ConvertImage. The registry writes
 * need write access to HKLM. Dispose releases the component and deletes the work folder.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using ImageProcess;
using Microsoft.Win32;
using Xunit;

namespace PrisaTix.Tests.ImageProcess
{
    /// <summary>
    /// ImageProcessCom jobs with the registry profile under HKLM\SOFTWARE\cylalor\LorleRoStation,
    /// in the evaluation mode the licence code gives.
    /// </summary>
    public class ImageProcessComTests : IDisposable
    {
        /// <summary>
        /// Passed to every ImageProcessCom constructor here; WrongCallerGuidIsRefused expects a
        /// different value to make the constructor throw.
        /// </summary>
        private const string CallerGuid = "99e4c03c-8596-409d-bffa-a7d42798cacd";
        /// <summary>
        /// The trailing separator is trimmed so the ApplicationPath value has none; the same string
        /// is passed as the appPath argument of the PDF and TIFF jobs.
        /// </summary>
        private readonly string appPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets a fresh folder under
        /// the temp path.
        /// </summary>
        private readonly string work = Path.Combine(Path.GetTempPath(), "ImageProcessTests_" + Guid.NewGuid().ToString("N"));
        private readonly ImageProcessCom com;

        public ImageProcessComTests()
        {
            // Only source is created here; target, succ and fail are left for the component to
            // create, and the batch test counts what appears under succ.
            Directory.CreateDirectory(Path.Combine(work, "source"));
            // Every value is written again on each construction, so a test that changes
            // OutFileFormat or SourcePath does not affect the next test.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\cylalor\LorleRoStation"))
            {
                key.SetValue("ApplicationPath", appPath);
                // The tests expect "1" to give TIFF output from ConvertImage; the PDF test
                // switches it to "0".
                key.SetValue("OutFileFormat", "1");
                key.SetValue("SourcePath", Path.Combine(work, "source"));
                key.SetValue("TargetPath", Path.Combine(work, "target"));
                key.SetValue("SuccPath", Path.Combine(work, "succ"));
                key.SetValue("FailPath", Path.Combine(work, "fail"));
                key.SetValue("LogPath", work);
                key.SetValue("MaxSecs", "6000");
                key.SetValue("Lan", "0");
                key.SetValue("LogLevel", "0");
                key.SetValue("WhileRunning", "0");
                // Split on single spaces gives one name per word, because each concatenated piece
                // ends with one space; each name is then set to "0".
                foreach (string name in ("IsReSizeByResoResolution IsSetA4 IsSetA4Ver IsSetA3 IsSetA3Ver IsSetCustomSize NoResizeType IsNoResetSize "
                    + "PageWidth PageHeight PageWidthA4 PageHeightA4 PageWidthA3 PageHeightA3 NoSizePageWidth NoSizePageHeight IsolatedDeSpeckActive "
                    + "LineRemovalVertActive LineRemovalHorzActive RemoveBlobsActive DeSkewActive IntelligentCropActive SmoothActive").Split(' '))
                {
                    key.SetValue(name, "0");
                }
            }
            // Created only after the profile is written.
            com = new ImageProcessCom(CallerGuid);
        }

        public void Dispose()
        {
            com.Dispose();
            try { Directory.Delete(work, true); } catch { }
        }

        [Fact]
        public void WrongCallerGuidIsRefused()
        {
            Assert.ThrowsAny<Exception>(() => new ImageProcessCom("678d9971-73a6-4a25-bdb9-4701ad0ebfc9"));
        }

        [Fact]
        public void ConvertImageTurnsJpegIntoTiff()
        {
            string jpg = MakeImage("scan.jpg", "JPEG PAGE", ImageFormat.Jpeg);
            string tif = Path.Combine(work, "scan.tif");
            // Both initialisations must succeed before ConvertImage; on failure ErrorInfo becomes
            // the assertion message.
            Assert.True(com.InitBatchProcess(), com.ErrorInfo);
            Assert.True(com.InitOcr(false), com.ErrorInfo);

            // The test expects 0 for a successful conversion.
            Assert.Equal(0, com.ConvertImage(jpg, tif));
            Assert.Equal(1, PageCount(tif));
        }

        [Fact]
        public void ConvertImageWithPdfOutputFormatWritesSearchablePdf()
        {
            // The value is changed on the existing instance before InitBatchProcess, and the test
            // expects the PDF output that follows from it.
            Registry.LocalMachine.OpenSubKey(@"SOFTWARE\cylalor\LorleRoStation", true).SetValue("OutFileFormat", "0");
            string jpg = MakeImage("scan.jpg", "INVOICE NUMBER", ImageFormat.Jpeg);
            string pdf = Path.Combine(work, "scan.pdf");
            Assert.True(com.InitBatchProcess(), com.ErrorInfo);

            Assert.Equal(0, com.ConvertImage(jpg, pdf));
            // The evaluation mark crosses the page, so the letters may come apart in the text layer.
            Assert.Contains("INVOICE", Run("pdftotext", "\"" + pdf + "\" -").ToUpperInvariant().Replace(" ", ""));
        }

        [Fact]
        public void ConvertImageRefusesMissingSourceExistingOutputAndOtherFormats()
        {
            string jpg = MakeImage("scan.jpg", "JPEG PAGE", ImageFormat.Jpeg);
            string bmp = MakeImage("scan.bmp", "BMP PAGE", ImageFormat.Bmp);
            Assert.True(com.InitBatchProcess(), com.ErrorInfo);

            // The expected codes: 1 for a missing source, 2 when the output file already exists
            // (scan.bmp was just written), and 3 for a BMP source.
            Assert.Equal(1, com.ConvertImage(Path.Combine(work, "none.jpg"), Path.Combine(work, "a.tif")));
            Assert.Equal(2, com.ConvertImage(jpg, bmp));
            Assert.Equal(3, com.ConvertImage(bmp, Path.Combine(work, "b.tif")));
        }

        [Fact]
        public void InitBatchProcessMakesNewResultFoldersForEachBatchAndRefusesAMissingSource()
        {
            // MakeImage writes into the source folder that the profile names.
            MakeImage(Path.Combine("source", "scan.jpg"), "JPEG PAGE", ImageFormat.Jpeg);
            Assert.True(com.InitBatchProcess(), com.ErrorInfo);
            // The folder names count whole seconds.
            System.Threading.Thread.Sleep(1100);
            // The sleep above makes this second batch start in a later second, so its folder name
            // differs and succ ends up with two folders.
            Assert.True(com.InitBatchProcess(), com.ErrorInfo);
            Assert.Equal(2, Directory.GetDirectories(Path.Combine(work, "succ")).Length);

            // Only a new instance is used with the missing SourcePath; the next test's constructor
            // resets the value.
            Registry.LocalMachine.OpenSubKey(@"SOFTWARE\cylalor\LorleRoStation", true).SetValue("SourcePath", Path.Combine(work, "none"));
            ImageProcessCom other = new ImageProcessCom(CallerGuid);
            Assert.False(other.InitBatchProcess());
            other.Dispose();
        }

        [Fact]
        public void ConvertPdfToTiffGivesOnePagePerPdfPage()
        {
            // Starts empty; the method fills it through ref with the path of the TIFF it writes.
            string tif = "";
            Assert.True(com.ConvertPdfToTiff(MakePdf("two.pdf", "First page", "Second page"), ref tif, appPath), com.ErrorInfo);
            Assert.Equal(2, PageCount(tif));
            File.Delete(tif);
        }

        [Fact]
        public void ConvertPdfToTiffFailsOnAFileThatIsNoPdf()
        {
            string bad = Path.Combine(work, "bad.pdf");
            File.WriteAllText(bad, "no pdf here");
            string tif = "";
            Assert.False(com.ConvertPdfToTiff(bad, ref tif, appPath));
            // On failure the ref path is expected to stay empty.
            Assert.Equal("", tif);
        }

        [Fact]
        public void MergeTiffsSumsThePagesAndSplitGivesThemBack()
        {
            string twoPages = "";
            Assert.True(com.ConvertPdfToTiff(MakePdf("two.pdf", "First page", "Second page"), ref twoPages, appPath), com.ErrorInfo);
            string onePage = MakeImage("one.tif", "THIRD PAGE", ImageFormat.Tiff);
            string merged = Path.Combine(work, "merged.tif");

            Assert.True(com.MergeTiffs(new[] { twoPages, onePage }, ref merged, appPath), com.ErrorInfo);
            Assert.Equal(3, PageCount(merged));

            // Passed by ref for the method to fill; the test does not check its value.
            int colorFormat = 0;
            string[] pages = com.SplitImageToMulTiff(merged, appPath, ref colorFormat);
            Assert.NotNull(pages);
            Assert.Equal(3, pages.Length);
            foreach (string page in pages)
            {
                // Each split file must hold exactly one page.
                Assert.Equal(1, PageCount(page));
            }
            File.Delete(twoPages);
        }

        [Fact]
        public void OutSearchablePdfHoldsThePageWords()
        {
            // In a folder named in Chinese, as users name them.
            Directory.CreateDirectory(Path.Combine(work, "发票"));
            string tif = MakeImage(Path.Combine("发票", "words.tif"), "INVOICE NUMBER", ImageFormat.Tiff);
            string pdf = Path.Combine(work, "发票", "words.pdf");

            // The output path is given by the caller here, inside the folder created above.
            Assert.True(com.OutSearchablePdf(new[] { tif }, ref pdf, appPath, 0, 1), com.ErrorInfo);
            string text = Run("pdftotext", "\"" + pdf + "\" -");
            Assert.Contains("INVOICE", text.ToUpperInvariant());
            Assert.Contains("NUMBER", text.ToUpperInvariant());
        }

        /// <summary>
        /// Draws black text on a white 1700 by 500 bitmap and stores 200 dpi in the saved file. The
        /// name may include a subfolder of work, which must already exist.
        /// </summary>
        private string MakeImage(string name, string words, ImageFormat format)
        {
            string path = Path.Combine(work, name);
            using (Bitmap bmp = new Bitmap(1700, 500))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font(FontFamily.GenericSansSerif, 60))
            {
                bmp.SetResolution(200, 200);
                g.Clear(Color.White);
                g.DrawString(words, font, Brushes.Black, 50, 150);
                bmp.Save(path, format);
            }
            return path;
        }

        /// <summary>
        /// Writes a plain PDF with one Helvetica line on each page.
        /// </summary>
        private string MakePdf(string name, params string[] pageTexts)
        {
            int count = pageTexts.Length;
            // The array holds the catalog, the page tree, the font, and a page object plus a
            // content stream for each page; array index i becomes object i + 1. For two pages that
            // gives 7 objects: pages 4 and 6, with contents 5 and 7.
            string[] objects = new string[3 + 2 * count];
            StringBuilder kids = new StringBuilder();
            for (int i = 0; i < count; i++)
            {
                kids.Append(4 + 2 * i).Append(" 0 R ");
                // The text goes into a PDF string literal unescaped, so it must not contain
                // parentheses or backslashes.
                string content = "BT /F1 36 Tf 72 650 Td (" + pageTexts[i] + ") Tj ET";
                objects[3 + 2 * i] = "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>";
                // Length counts characters, which equals bytes because the file is written as
                // ASCII.
                objects[4 + 2 * i] = "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream";
            }
            objects[0] = "<< /Type /Catalog /Pages 2 0 R >>";
            objects[1] = "<< /Type /Pages /Kids [" + kids + "] /Count " + count + " >>";
            objects[2] = "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>";

            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            StringBuilder xref = new StringBuilder("xref\n0 " + (objects.Length + 1) + "\n0000000000 65535 f \n");
            for (int i = 0; i < objects.Length; i++)
            {
                // Each xref offset is taken before its object is appended, and every entry is
                // exactly 20 bytes, as the format requires; offsets in characters equal offsets in
                // bytes only because of the ASCII output.
                xref.Append(pdf.Length.ToString("D10")).Append(" 00000 n \n");
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xrefAt = pdf.Length;
            // Size counts the free entry 0 as well as the objects, and startxref points at the
            // start of the xref table.
            pdf.Append(xref).Append("trailer\n<< /Size " + (objects.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xrefAt + "\n%%EOF\n");
            string path = Path.Combine(work, name);
            File.WriteAllText(path, pdf.ToString(), Encoding.ASCII);
            return path;
        }

        private static int PageCount(string tif)
        {
            // The using disposes the image, which releases the file so later File.Delete calls can
            // succeed.
            using (Image img = Image.FromFile(tif))
            {
                // Fails the test when the file is not a TIFF, instead of counting the frames of
                // some other format.
                Assert.Equal(ImageFormat.Tiff.Guid, img.RawFormat.Guid);
                return img.GetFrameCount(FrameDimension.Page);
            }
        }

        private static string Run(string program, string arguments)
        {
            // The trailing "-" argument used by the callers sends the extracted text to standard
            // output, which is redirected here.
            ProcessStartInfo info = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(info))
            {
                // Standard output is read to its end before WaitForExit, so a full pipe cannot
                // block the child process while the test waits for it.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }
    }
}

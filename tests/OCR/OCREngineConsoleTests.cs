/*
 * Runs the OCR engine console through OCRTestSetup and reads its XML answer. The engine and the
 * accepted languages are set first, then the console runs in a folder of the test's own. Success
 * is 1 or 0, Modules lists formats and languages, and Files names the output files. Mode 0 only
 * lists the engine's modules. Mode 1 recognizes one image with a given language and output format:
 * text, a typed-in TIFF, or a barcode. xUnit never runs tests of one collection in parallel, so
 * these tests take turns with the rest of "OCR registry".
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml;
using BitMiracle.LibTiff.Classic;
using Xunit;
using ZXing;
using ZXing.Common;

namespace PrisaTix.Tests.OCR
{
    [Collection("OCR registry")]
    public class OCREngineConsoleTests
    {
        /// <summary>
        /// Returns each node's InnerText in document order.
        /// </summary>
        private static List<string> Texts(XmlNodeList Nodes)
        {
            List<string> list = new List<string>();
            foreach (XmlNode node in Nodes)
                list.Add(node.InnerText);
            return list;
        }

        [Fact]
        public void Mode0_ListsTheEngineModulesWithTheAcceptedLanguages()
        {
            OCRTestSetup.SetEngine(OCRTestSetup.EngineAddon, "English,French,Klingon");
            XmlDocument xml = OCRTestSetup.RunConsole(OCRTestSetup.NewFolder(), "0");

            Assert.Equal("1", xml.SelectSingleNode("/OCREngine/Success").InnerText);
            // Text (0) and PDF (1) are the engine's modules among those asked for; the barcode ones are not.
            Assert.Equal(new[] { "0", "1" }, Texts(xml.SelectNodes("/OCREngine/Modules/Module/Format")));
            // Only the supported languages named in DefaultOCRLanguage: English (0) and French (3).
            foreach (XmlNode langs in xml.SelectNodes("/OCREngine/Modules/Module/Langs"))
                Assert.Equal(new[] { "0", "3" }, Texts(langs.SelectNodes("Lang")));
        }

        [Fact]
        public void Mode0_WithNoEngineNamedReportsNoModules()
        {
            // An empty engine name gives Success 0 and no Module elements at all.
            OCRTestSetup.SetEngine("", "English");
            XmlDocument xml = OCRTestSetup.RunConsole(OCRTestSetup.NewFolder(), "0");

            Assert.Equal("0", xml.SelectSingleNode("/OCREngine/Success").InnerText);
            Assert.Empty(xml.SelectNodes("/OCREngine/Modules/Module"));
        }

        [Fact]
        public void Mode1_RecognizesTypedTextIntoATextFile()
        {
            OCRTestSetup.SetEngine(OCRTestSetup.EngineAddon, "English");
            string folder = OCRTestSetup.NewFolder();
            string image = OCRTestSetup.DrawText(folder, "Letter.png", "INVOICE NUMBER 4711", "PAYMENT RECEIVED");

            // Arguments after the folder are the mode, the image, the language and the output
            // format.
            XmlDocument xml = OCRTestSetup.RunConsole(folder, "1", image, "English", "TXT");

            Assert.Equal("1", xml.SelectSingleNode("/OCREngine/Success").InnerText);
            // The first File element holds the path of the text file written.
            string text = File.ReadAllText(xml.SelectSingleNode("/OCREngine/Files/File").InnerText);
            Assert.Contains("INVOICE NUMBER 4711", text);
            Assert.Contains("PAYMENT RECEIVED", text);
        }

        [Fact]
        public void Mode1_RecognizesAGreyTiffWithNoResolutionTag()
        {
            OCRTestSetup.SetEngine(OCRTestSetup.EngineAddon, "English");
            string folder = OCRTestSetup.NewFolder();
            string image = Path.Combine(folder, "Letter.tif");
            // 8-bit grey with no resolution tag, as ImageMagick converts a picture to TIFF.
            using (Bitmap page = new Bitmap(OCRTestSetup.DrawText(folder, "Letter.png", "INVOICE NUMBER 4711")))
            using (Tiff tif = Tiff.Open(image, "w"))
            {
                // Only width, length, bits per sample and photometric are set; no resolution tag
                // and no compression tag are written.
                tif.SetField(TiffTag.IMAGEWIDTH, page.Width);
                tif.SetField(TiffTag.IMAGELENGTH, page.Height);
                tif.SetField(TiffTag.BITSPERSAMPLE, 8);
                tif.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISBLACK);
                // One byte per pixel, reused for every row.
                byte[] row = new byte[page.Width];
                for (int y = 0; y < page.Height; y++)
                {
                    for (int x = 0; x < page.Width; x++)
                        row[x] = page.GetPixel(x, y).G;
                    // Rows are written top to bottom, one scanline per y.
                    tif.WriteScanline(row, y);
                }
            }

            XmlDocument xml = OCRTestSetup.RunConsole(folder, "1", image, "English", "TXT");

            Assert.Equal("1", xml.SelectSingleNode("/OCREngine/Success").InnerText);
            Assert.Contains("INVOICE NUMBER 4711", File.ReadAllText(xml.SelectSingleNode("/OCREngine/Files/File").InnerText));
        }

        [Fact]
        public void Mode1_ReadsACode128BarcodeIntoABarcodeFile()
        {
            OCRTestSetup.SetEngine(OCRTestSetup.EngineAddon, "English");
            string folder = OCRTestSetup.NewFolder();
            string image = Path.Combine(folder, "Label.png");
            BarcodeWriter writer = new BarcodeWriter();
            writer.Format = BarcodeFormat.CODE_128;
            // A 600 by 200 image with a 20-pixel margin around the bars.
            writer.Options = new EncodingOptions { Width = 600, Height = 200, Margin = 20 };
            using (Bitmap code = writer.Write("PTX-2024-0815"))
                code.Save(image, ImageFormat.Png);

            // 6 is the barcode format's number, as the zone OCR library passes it.
            XmlDocument xml = OCRTestSetup.RunConsole(folder, "1", image, "0", "6");

            Assert.Equal("1", xml.SelectSingleNode("/OCREngine/Success").InnerText);
            string[] codes = File.ReadAllLines(xml.SelectSingleNode("/OCREngine/Files/File").InnerText);
            // The barcode file must hold exactly one line, the encoded text.
            Assert.Equal(new[] { "PTX-2024-0815" }, codes);
        }

        [Fact]
        public void Mode1_AMissingImageIsNoSuccess()
        {
            OCRTestSetup.SetEngine(OCRTestSetup.EngineAddon, "English");
            string folder = OCRTestSetup.NewFolder();
            string missing = Path.Combine(folder, "Missing.png");

            // Text: the engine refuses the image, so no file is listed.
            XmlDocument xml = OCRTestSetup.RunConsole(folder, "1", missing, "English", "TXT");
            Assert.Equal("0", xml.SelectSingleNode("/OCREngine/Success").InnerText);
            // With no output there is no Files element at all.
            Assert.Null(xml.SelectSingleNode("/OCREngine/Files"));

            // Barcode: the engine returns no result, and the console reports the failure as an error.
            xml = OCRTestSetup.RunConsole(folder, "1", missing, "English", "BARCODE");
            Assert.Equal("0", xml.SelectSingleNode("/OCREngine/Success").InnerText);
            // The Error element must carry a message, not just be present.
            Assert.NotEmpty(xml.SelectSingleNode("/OCREngine/Error").InnerText);
        }
    }
}

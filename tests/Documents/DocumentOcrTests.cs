/*
 * Runs DocumentManager's OCR jobs against a one-page image that OCRTestSetup draws with two lines
 * of text. The constructor picks the OCR engine, writes a minimal SystemConfig.ini into a fresh
 * folder, points the scan and save paths inside it, and opens a new document; each test then adds
 * the typed page itself. One test reads a rectangle holding only the second line, then expects
 * automatic indexing to fill an OCR field from the same zone. The other saves a searchable PDF and
 * reads its text layer back with the external pdftotext tool. Dispose deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using PrisaTix.Documentlib;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.Tests.OCR;
using PrisaTix.XmlDocTypeExternal;
using Xunit;

namespace PrisaTix.Tests.Documents
{
    /// <summary>
    /// The OCR jobs of DocumentManager (zone OCR of the scanning window, automatic indexing and
    /// the searchable PDF), on a page the test typed.
    /// </summary>
    [Collection("OCR registry")]
    public class DocumentOcrTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder, config and
        /// manager.
        /// </summary>
        private readonly string folder = OCRTestSetup.NewFolder();
        private readonly IndustryConfigDAL industryConfigDAL;
        private readonly DocumentManager documentManager = new DocumentManager();

        public DocumentOcrTests()
        {
            OCRTestSetup.SetEngine(OCRTestSetup.EngineAddon, "English");
            string ini = Path.Combine(folder, "SystemConfig.ini");
            // The ini must exist before ReadConfig; it holds only a [Scan] section with PageLen,
            // and no other setting is written to the file.
            File.WriteAllText(ini, "[Scan]\r\nPageLen=4\r\n");
            industryConfigDAL = new IndustryConfigDAL(ini);
            industryConfigDAL.ReadConfig();
            industryConfigDAL.WriteScanPath(Path.Combine(folder, "Scan"));
            industryConfigDAL.WriteCurrentSavePath(Path.Combine(folder, "Output"));
            documentManager.IndustryConfigDAL = industryConfigDAL;
            documentManager.CreateNewDocument();
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private void AddTypedPage()
        {
            // The page carries two text lines. The rectangle used below (top 170, height 160) must
            // take in the second line and leave out the first, and the ZoneOcr assertions check
            // exactly that.
            documentManager.AddPage(OCRTestSetup.DrawText(folder, "Page.png", "ACCOUNT HOLDER SMITH", "POLICY NUMBER 90210"));
        }

        [Fact]
        public void ZoneOcrAndAutoIndex_ReadTheRectangleOfThePage()
        {
            XmlTypeDocument doc = documentManager.CurrentDocument;
            Field policyField = new Field { FieldName = "Policy", BarcodeType = Field.FieldBarcodeType.OCR };
            // The zone string holds the same four numbers as the ZoneOcr call below, so automatic
            // indexing reads the same rectangle the manual zone OCR does.
            policyField.FieldSetting.ImageArea.AddPageAutoZoom(1, "0,170,1700,160");
            doc.Fields.Add(policyField);
            AddTypedPage();

            string ocrResult = null;
            // ZoneOcr hands its text back only through EndDrawOcrEvent, so the handler is
            // subscribed before the call; ocrResult stays null if the event never fires.
            documentManager.EndDrawOcrEvent += text => ocrResult = text;
            // The second line of page 1, as the index panel asks for it (0 is English).
            documentManager.ZoneOcr(1, 0, 0, 170, 1700, 160);
            Assert.Contains("POLICY NUMBER 90210", ocrResult);
            Assert.DoesNotContain("SMITH", ocrResult);

            Assert.True(documentManager.AutoIndexDocument());
            Assert.Contains("POLICY NUMBER 90210", policyField.Content);
        }

        [Fact]
        public void SaveAsSearchablePdf_TheTextLayerHoldsThePageWords()
        {
            AddTypedPage();
            industryConfigDAL.WriteCurrentSaveFormat(new List<FileFormatEnum> { FileFormatEnum.SearchablePDF });

            // SaveDocument writes the document in the configured formats; exactly one output file
            // may end in .pdf.
            documentManager.SaveDocument();

            string pdf = Assert.Single(documentManager.GetOutputFileList(), f => f.EndsWith(".pdf"));
            // With "-" as the output file, pdftotext prints the extracted text to standard output.
            // The PDF path is quoted for spaces, and the tool must be found on the PATH.
            ProcessStartInfo psi = new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            using (Process p = Process.Start(psi))
            {
                string text = p.StandardOutput.ReadToEnd();
                // Standard output is read to the end before WaitForExit, so the child cannot block
                // on a full output pipe.
                p.WaitForExit();
                Assert.Contains("POLICY NUMBER 90210", text);
            }
        }
    }
}

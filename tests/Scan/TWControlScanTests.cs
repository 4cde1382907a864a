/*
 * Drives TWControlCls end to end: each test fills a feeder folder with PNG sheets, lets the
 * control scan or import them, and checks the documents, split values and barcode indexes that end
 * up in the DocumentManager. The constructor builds a private ini copy and a DocumentManager
 * loaded with the shipped doc types, then hooks the control to the page handler.
 * PrepareScanOrImport must run before each acquisition so the control has a file for the first
 * page, and DoProcessMemoryAsFileData then sets the file for each following page. The handler
 * records split values and barcode results in lists that the asserts read. Dispose clears the
 * feeder variable and removes everything the test wrote.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using GDTWControlLib;
using PrisaTix.GDTWControlProfileLib;
using GdPicture9;
using PrisaTix.Documentlib;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.ScanProfileLib;
using PrisaTix.XmlDocTypeExternal;
using Xunit;
using BarcodeResult = BarcodeScanCore.BarcodeResult;
using BarcodeResultPages = BarcodeScanCore.BarcodeResultPages;
using ZXing;
using ZXing.Common;

namespace PrisaTix.Tests.Scan
{
    /// <summary>
    /// Scans through TWControlCls from the folder-fed scanner of the imaging SDK stand-in (its
    /// feeder is the folder named by TWAIN_FEEDER_DIR) into a DocumentManager, wired as the
    /// scanning window (024 MainfrmCtrl) wires them. The feeder variable is process-wide, so these
    /// tests stay in one class.
    /// </summary>
    public class TWControlScanTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own folder for the feeder, the ini copy and the scan output,
        /// and Dispose deletes it with all its contents.
        /// </summary>
        private readonly string tempDir = Path.Combine(Path.GetTempPath(), "ScanTests_" + Guid.NewGuid().ToString("N"));
        private readonly string feederDir;
        private readonly IndustryConfigDAL industryConfigDAL;
        private readonly DocumentManager documentManager;
        private readonly TWControlCls twControl;
        /// <summary>
        /// The split value of every page the handler receives, in order; the tests compare it with
        /// the expected sequence.
        /// </summary>
        private readonly List<int> splitValues = new List<int>();
        /// <summary>
        /// Barcode results of each page whose document info XML existed when the handler ran.
        /// </summary>
        private readonly List<BarcodeResultPages> barcodeXmls = new List<BarcodeResultPages>();
        /// <summary>
        /// Raised through OnEndTransfers; every acquisition or import here is expected to raise it
        /// once.
        /// </summary>
        private int endTransfers;

        public TWControlScanTests()
        {
            feederDir = Path.Combine(tempDir, "Feeder");
            Directory.CreateDirectory(feederDir);
            // Set before any scan so the scanner takes its sheets from this test's folder.
            Environment.SetEnvironmentVariable("TWAIN_FEEDER_DIR", feederDir);
            string ini = Path.Combine(tempDir, "SystemConfig.ini");
            // The shipped ini is copied so the Write calls in the tests change only this copy.
            File.Copy(Shipped("SystemConfig.ini"), ini);
            industryConfigDAL = new IndustryConfigDAL(ini);
            industryConfigDAL.ReadConfig();
            // Documents are created under the test folder, so Dispose removes them too.
            industryConfigDAL.WriteScanPath(Path.Combine(tempDir, "Scan"));

            documentManager = new DocumentManager();
            documentManager.IndustryConfigDAL = industryConfigDAL;
            documentManager.DocTypeRequest.LoadRequestXml(Shipped("DocType.xml"));
            documentManager.InitDocuments2();

            twControl = new TWControlCls();
            twControl.Init(documentManager);
            // Every transferred page goes to DoProcessMemoryAsFileData, which files it and sets
            // the control's next TransferFile.
            twControl.DoProcessMemoryAsFileData += DoProcessMemoryAsFileData;
            twControl.OnEndTransfers += () => endTransfers++;
        }

        public void Dispose()
        {
            // The feeder variable is cleared so it does not keep pointing at the folder deleted
            // next.
            twControl.Dispose();
            Environment.SetEnvironmentVariable("TWAIN_FEEDER_DIR", null);
            Directory.Delete(tempDir, true);
        }

        /// <summary>
        /// The CallerFilePath default makes sourceFile the path of this source file, so the shipped
        /// config is found two folders above it under 007_LorleRo/Config, whatever the build output
        /// folder is.
        /// </summary>
        private static string Shipped(string name, [CallerFilePath] string sourceFile = "")
        {
            return Path.Combine(Path.GetDirectoryName(sourceFile), "..", "..", "007_LorleRo", "Config", name);
        }

        #region the window's glue (024 MainfrmCtrl, scan mode)
        /// <summary>PrepareScanOrImport: the file the first page is written to.</summary>
        private void PrepareScanOrImport()
        {
            int currentPageNo = 1;
            // With AppendScan on and a document already present, the scan continues the current
            // document and the first file is numbered after its last page; otherwise a new
            // document is opened and numbering starts at 1.
            if (industryConfigDAL.AppendScan && documentManager.TotalDocCount > 0)
            {
                currentPageNo = documentManager.CurrentDocument.PageCount + 1;
            }
            else
            {
                documentManager.CreateNewDocument();
            }
            // The control writes the first page to this file; each later file is set by the page
            // handler.
            twControl.TransferFile = NextPageFile(currentPageNo);
        }

        private string NextPageFile(int pageNo)
        {
            // The name is the page number padded to PageLen digits plus the scan image extension,
            // for example page 5 with length 4 and TIFF gives 0005.tif inside the document folder.
            return CommonPath.GetImagePagePath(documentManager.CurrentDocument.DocLocation, pageNo,
                industryConfigDAL.PageLen, industryConfigDAL.GetScanImageFormat());
        }

        /// <summary>DoProcessMemoryAsFileData without the index panel, the tree and the split rules.</summary>
        private void DoProcessMemoryAsFileData(string imageFile, string documentInfoXml, int isSplitDocument)
        {
            // Recorded before any filing, so the sequence also holds pages whose image is deleted
            // below.
            splitValues.Add(isSplitDocument);
            if (File.Exists(documentInfoXml))
            {
                BarcodeResultPages resultPages = new BarcodeResultPages();
                // The XML is loaded here, before SynsBarcodeXmlToDcument reads the same file
                // further down.
                resultPages.LoadXML(documentInfoXml);
                barcodeXmls.Add(resultPages);
            }
            // Makes sure AddPage always has a current document, even if none was opened before the
            // first page.
            if (documentManager.TotalDocCount == 0)
            {
                documentManager.CreateNewDocument();
            }
            // Values 0, 3 and 4 keep the page in the current document and only move the transfer
            // file on; every other value starts a new document.
            if (isSplitDocument == 0 || isSplitDocument == 3 || isSplitDocument == 4)
            {
                documentManager.AddPage(imageFile);
                twControl.TransferFile = NextPageFile(documentManager.CurrentDocument.PageCount + 1);
                return;
            }
            documentManager.CreateNewDocument();
            if (isSplitDocument == 2)
            {
                // With 2 the page image is deleted instead of filed, so the new document starts
                // without it; 1, -1 and other values add the page to the new document.
                File.Delete(imageFile);
            }
            else
            {
                documentManager.AddPage(imageFile);
            }
            // Indexing tries the barcode XML first and then auto-indexing, which is skipped for 2
            // because its page is gone.
            bool isValidDocument = false;
            if (File.Exists(documentInfoXml))
            {
                isValidDocument = documentManager.SynsBarcodeXmlToDcument(documentInfoXml);
            }
            if (!isValidDocument && isSplitDocument != 2)
            {
                isValidDocument = documentManager.AutoIndexDocument();
            }
            // A -1 document that got no index is merged back; with TTT and SplitPage 2 the second
            // page reports -1, is not indexed and rejoins the first document, giving documents of
            // 2 and 1 pages.
            if (!isValidDocument && isSplitDocument == -1)
            {
                documentManager.MergeDocument();
            }
            // The next file follows the last page of whichever document is current after the split
            // or merge.
            twControl.TransferFile = NextPageFile(documentManager.CurrentDocument.PageCount + 1);
        }
        #endregion

        #region sheets
        /// <summary>A white sheet with what draw puts on it, saved as PNG.</summary>
        private static void Sheet(string file, Action<Graphics> draw)
        {
            using (Bitmap bitmap = new Bitmap(850, 1100, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    // draw runs before the Graphics is disposed and before the save, so everything
                    // it paints is in the saved PNG.
                    draw(g);
                }
                bitmap.Save(file, ImageFormat.Png);
            }
        }

        private static void TextSheet(string file)
        {
            Sheet(file, g =>
            {
                using (Font font = new Font(FontFamily.GenericSansSerif, 28))
                {
                    for (int line = 0; line < 8; line++)
                    {
                        g.DrawString("Delivery note line " + line, font, Brushes.Black, 80, 100 + 90 * line);
                    }
                }
            });
        }

        private static void BarcodeSheet(string file, string code)
        {
            BarcodeWriter writer = new BarcodeWriter();
            writer.Format = BarcodeFormat.CODE_128;
            // CODE_128 at 500 by 150 pixels with a 20-pixel margin; the tests read back both the
            // type name and the text.
            writer.Options = new EncodingOptions { Width = 500, Height = 150, Margin = 20 };
            using (Bitmap barcode = writer.Write(code))
            {
                // The barcode bitmap is drawn while its using block still holds it, 150 pixels
                // from the left and 120 from the top.
                Sheet(file, g => g.DrawImage(barcode, 150, 120, barcode.Width, barcode.Height));
            }
        }
        /// <summary>Fills the feeder: T a text sheet, B a barcode sheet, W a blank sheet.</summary>
        private void FillFeeder(string sheets)
        {
            for (int i = 0; i < sheets.Length; i++)
            {
                // Files are named by 1-based position, 01.png, 02.png and so on, which keeps the
                // sheet order; "TBW" gives 01 text, 02 barcode, 03 blank.
                string file = Path.Combine(feederDir, (i + 1).ToString("00") + ".png");
                switch (sheets[i])
                {
                    case 'T':
                        TextSheet(file);
                        break;
                    case 'B':
                        // The code carries the sheet's position, so a barcode second in the feeder
                        // reads INV-0002.
                        BarcodeSheet(file, "INV-000" + (i + 1));
                        break;
                    // Any letter other than T or B gives a blank sheet.
                    default:
                        Sheet(file, g => { });
                        break;
                }
            }
        }
        #endregion

        [Fact]
        public void Scan_BarcodeAndBlankSplit_GiveDocumentsAndIndex()
        {
            // Append is off, so PrepareScanOrImport opens a fresh document; barcode split and
            // blank page split are both on.
            industryConfigDAL.WriteAppendScan(false);
            industryConfigDAL.WriteNeedBarcodeSplit("1");
            industryConfigDAL.WriteBlackPageSplit("1");
            FillFeeder("TBW");

            PrepareScanOrImport();
            // The asserts follow directly, so the whole feeder is expected to be processed when
            // this call returns.
            twControl.StartMemoryAcquisition(0);

            // The text page opens the new document, the barcode page starts the next one, the
            // blank page is dropped.
            Assert.Equal(new[] { 0, 1 }, splitValues);
            Assert.Equal(1, endTransfers);
            Assert.Empty(Directory.GetFiles(feederDir));
            // Two documents of one page each, the text page and the barcode page; the blank page
            // is in neither.
            Assert.Equal(new[] { 1, 1 }, documentManager.DocumentLst.Select(d => d.PageCount));
            BarcodeResultPages barcodeXml = Assert.Single(barcodeXmls);
            BarcodeResult barcode = barcodeXml.ItemByIndex(0).BarcodeResults.ItemByIndex(0);
            Assert.Equal("CODE_128", barcode.BarcodeType);
            Assert.Equal("INV-0002", barcode.BarcodeString);
            // Only its pages are left in each document folder: the barcode xml is gone once read,
            // and so is the barcode page's transfer file in the first document's folder.
            Assert.All(documentManager.DocumentLst, doc => Assert.Equal(new[] { "0001.jpg", "DocumentInfo.xml" },
                Directory.GetFiles(doc.DocLocation).Select(Path.GetFileName).OrderBy(f => f)));
            // The barcode indexes the document it starts.
            Assert.Equal("INV-0002", documentManager.DocumentLst[1].Fields.Item("Invoice No").Content);
            // The first document has no barcode, so its Invoice No field is left empty.
            Assert.Equal("", documentManager.DocumentLst[0].Fields.Item("Invoice No").Content);
        }

        [Fact]
        public void ImportFiles_AddTwoPages()
        {
            string chosen = Path.Combine(tempDir, "Chosen");
            Directory.CreateDirectory(chosen);
            List<string> files = new List<string> { Path.Combine(chosen, "a.png"), Path.Combine(chosen, "b.png") };
            TextSheet(files[0]);
            TextSheet(files[1]);

            // The document is opened and the first file set before ImportScan and the import
            // start.
            PrepareScanOrImport();
            twControl.ImportScan = 1;
            twControl.StartImportFiles(1, files);

            Assert.Equal(1, documentManager.TotalDocCount);
            XmlTypeDocument doc = documentManager.CurrentDocument;
            Assert.Equal(2, doc.PageCount);
            // The PNG sources are stored as padded page numbers with the scan format's extension,
            // not under their own names.
            Assert.Equal(new[] { "0001.jpg", "0002.jpg" }, doc.Pages.Select(p => Path.GetFileName(p.ImagePath)));
            // Both chosen files still exist after the import, so the pages are new files in the
            // document folder.
            Assert.True(files.All(File.Exists));
            Assert.Equal(1, endTransfers);
        }

        /// <summary>
        /// Page count split (a page that goes to the doc type's split rules without index values
        /// is merged back by the window); a deleted barcode sheet that still indexes the document
        /// it starts; a barcode on the first page indexes the document it opens, and a blank page
        /// is kept when BlackPageSplit is off.
        /// </summary>
        [Theory]
        [InlineData("TTT", "NeedPageSplit", new[] { 0, -1, 1 }, new[] { 2, 1 }, ",")]
        [InlineData("TBT", "NeedDeleteBarcode", new[] { 0, 2, 0 }, new[] { 1, 1 }, ",INV-0002")]
        [InlineData("BTW", "NeedBarcodeSplit", new[] { 0, -1, -1 }, new[] { 3 }, "INV-0001")]
        public void Scan_SplitSettings(string sheets, string setting, int[] expectedSplits, int[] expectedPages, string expectedInvoiceNos)
        {
            // Each row switches on one setting: page split only for NeedPageSplit, barcode split
            // for the other two rows, barcode deletion only for NeedDeleteBarcode; SplitPage is 2
            // for every row.
            industryConfigDAL.WriteNeedPageSplit(setting == "NeedPageSplit" ? "1" : "0");
            industryConfigDAL.WriteSplitPage("2");
            industryConfigDAL.WriteNeedBarcodeSplit(setting != "NeedPageSplit" ? "1" : "0");
            industryConfigDAL.WriteNeedDeleteBarcode(setting == "NeedDeleteBarcode" ? "1" : "0");
            FillFeeder(sheets);

            PrepareScanOrImport();
            twControl.StartMemoryAcquisition(0);

            // In BTW the barcode page comes first and is filed with 0, and the next two pages
            // report -1, are not indexed and are merged back, leaving one three-page document.
            Assert.Equal(expectedSplits, splitValues);
            Assert.Equal(expectedPages, documentManager.DocumentLst.Select(d => d.PageCount));
            // One invoice number per document joined with commas, so "," means two documents with
            // empty fields and ",INV-0002" means only the second is indexed.
            Assert.Equal(expectedInvoiceNos, string.Join(",", documentManager.DocumentLst.Select(d => d.Fields.Item("Invoice No").Content)));
        }

        [Fact]
        public void Scan_DefaultTemplateOfSource_SetsResolution()
        {
            // Made as the template form (016 ScanProfileFrm) makes it, in the folder the control reads.
            TwainSettingDAL twainSettingDAL = new TwainSettingDAL();
            string sourceName;
            using (GdPictureImaging imaging = new GdPictureImaging())
            {
                Assert.True(imaging.TwainOpenDefaultSource(IntPtr.Zero));
                Assert.True(imaging.TwainSetResolution(300));
                sourceName = imaging.TwainGetCurrentSourceName(IntPtr.Zero);
                // The profile file lies in a folder named after the source under ConfigFilePath,
                // so that folder is created before the configuration is saved.
                CommonPath.ensurePathExist(Path.Combine(twainSettingDAL.ConfigFilePath, sourceName));
                // Saves the source's current settings, resolution 300 included, as the Fine
                // profile; Draft gets no profile file.
                Assert.True(imaging.TwainSaveConfiguration(twainSettingDAL.GetProfileFile(sourceName, "Fine")));
            }
            // The source gets two templates, Draft and Fine, with Fine the default, so the scan
            // should use Fine's 300 dpi.
            TwainSource twainSource = twainSettingDAL.TwainSources.AddNew();
            twainSource.Name = sourceName;
            twainSource.AddNew().Name = "Draft";
            TwainSetting twainSetting = twainSource.AddNew();
            twainSetting.Name = "Fine";
            twainSetting.IsDefault = true;
            twainSettingDAL.Save();
            try
            {
                FillFeeder("T");
                PrepareScanOrImport();
                twControl.StartMemoryAcquisition(0);

                using (GdPictureImaging imaging = new GdPictureImaging())
                {
                    int page = imaging.CreateGdPictureImageFromFile(documentManager.CurrentDocument.Pages[0].ImagePath);
                    Assert.Equal(300, imaging.GetHorizontalResolution(page));
                }
                // A fresh DAL loads the saved list, to show that the order and the default survive
                // Save and Load; deleting Fine must also remove its profile file.
                TwainSettingDAL reread = new TwainSettingDAL();
                reread.Load();
                TwainSource rereadSource = reread.TwainSources.Item(sourceName);
                Assert.Equal(new[] { "Draft", "Fine" }, rereadSource.TwainSettings.Select(s => s.Name));
                Assert.Equal("Fine", rereadSource.DefaultTwainSetting.Name);
                rereadSource.Delete("Fine");
                Assert.False(File.Exists(twainSettingDAL.GetProfileFile(sourceName, "Fine")));
            }
            finally
            {
                // Removes the whole template folder even when an assert fails, so later tests
                // start with no templates.
                Directory.Delete(twainSettingDAL.ConfigFilePath, true);
            }
        }

        /// <summary>
        /// Scan > Template settings: a template renamed to the name of another template of the
        /// scanner is refused, and both keep their files.
        /// </summary>
        [Fact]
        public void TemplateForm_RefusesRenamingATemplateToAnotherTemplatesName()
        {
            // The folder is found before the form opens, so the finally block can remove whatever
            // the form writes.
            string configFilePath = new TwainSettingDAL().ConfigFilePath;
            string[] names = null;
            bool refused = false;
            try
            {
                // The handler is given before TwainProfileSet is called inside the using block, so
                // it is in place when the template form opens.
                using (Workstation.WebScanFrmTests.WhenOpen(f => f is ScanProfileFrm, profileForm =>
                {
                    NameTemplate(() => Find<Button>(profileForm, "addBtn").PerformClick(), "Draft");
                    NameTemplate(() => Find<Button>(profileForm, "addBtn").PerformClick(), "Fine");
                    // Set up before the rename, so the message box shown for the refused rename
                    // sets the flag and is closed.
                    Workstation.WebScanFrmTests.WhenOpen(f => f.GetType().Name == "MessageBoxForm", messageBox =>
                    {
                        refused = true;
                        messageBox.Close();
                    });
                    // Renaming to Draft, a name the source already has, must be refused.
                    NameTemplate(() => Find<Button>(profileForm, "btnUpdate").PerformClick(), "Draft");
                    // Read after the refusal, so the list must still hold both original names.
                    names = Find<ListBox>(profileForm, "profileList").Items.Cast<object>().Select(o => o.ToString()).ToArray();
                    profileForm.Close();
                }))
                {
                    twControl.TwainProfileSet();
                }

                Assert.True(refused);
                Assert.Equal(new[] { "Draft", "Fine" }, names);
                // Single requires exactly one source folder, and the Fine profile must still be in
                // it after the refused rename.
                string sourceFolder = Directory.GetDirectories(configFilePath).Single();
                Assert.True(File.Exists(Path.Combine(sourceFolder, "Fine.CDD")));
            }
            finally
            {
                Directory.Delete(configFilePath, true);
            }
        }

        /// <summary>Confirms the scanner's setup dialog and names the template when asked.</summary>
        private static void NameTemplate(Action command, string name)
        {
            // Both handlers are set before command runs: the first accepts the scanner's plain
            // setup Form, the second types the template name and confirms.
            Workstation.WebScanFrmTests.WhenOpen(f => f.GetType() == typeof(Form), setup => setup.AcceptButton.PerformClick());
            Workstation.WebScanFrmTests.WhenOpen(f => f is InputTemplateInfo, input =>
            {
                Find<TextBox>(input, "templateNameTxt").Text = name;
                Find<Button>(input, "okBtn").PerformClick();
            });
            command();
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls by name and requires exactly one of type T, so a
            // missing or duplicated control fails the test.
            return parent.Controls.Find(name, true).OfType<T>().Single();
        }
    }
}

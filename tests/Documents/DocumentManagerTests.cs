/*
 * Drives DocumentManager end to end on real image files. Each test copies the shipped
 * SystemConfig.ini into its own temp folder, redirects the scan and output paths there, and builds
 * a manager that loads the shipped DocType.xml and the batch already on disk. Pages are bitmaps
 * whose width encodes the scan number; each is written where the current document expects its next
 * page and is then added. Later checks read widths, frame counts, bits per sample or output file
 * names to see where pages went. Handlers attached to the manager's events copy their arguments
 * into locals to show what the window would be told, and Dispose deletes the temp folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using BitMiracle.LibTiff.Classic;
using PdfSharp.Pdf.IO;
using PrisaTix.Documentlib;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.SystemFunctionLib;
using PrisaTix.XmlDocTypeExternal;
using Xunit;

namespace PrisaTix.Tests.Documents
{
    /// <summary>
    /// Drives DocumentManager the way the scanning window (024 MainfrmCtrl) does, on a scan and an
    /// output folder of its own, with the shipped settings and doc types.
    /// </summary>
    public class DocumentManagerTests : IDisposable
    {
        /// <summary>
        /// Unique for each test instance, so scans, outputs and settings never mix between tests.
        /// </summary>
        private readonly string tempDir = Path.Combine(Path.GetTempPath(), "DocumentsTests_" + Guid.NewGuid().ToString("N"));
        private readonly string scanPath;
        private readonly string savePath;
        private readonly IndustryConfigDAL industryConfigDAL;

        public DocumentManagerTests()
        {
            scanPath = Path.Combine(tempDir, "Scan");
            savePath = Path.Combine(tempDir, "Output");
            Directory.CreateDirectory(tempDir);
            string ini = Path.Combine(tempDir, "SystemConfig.ini");
            // The tests write settings back into the ini, so they work on a copy and the shipped
            // file stays unchanged.
            File.Copy(Shipped("SystemConfig.ini"), ini);
            industryConfigDAL = new IndustryConfigDAL(ini);
            industryConfigDAL.ReadConfig();
            // Scan and output paths are redirected before any manager exists, so every manager
            // built by NewManager uses the temp folders through this shared settings object.
            industryConfigDAL.WriteScanPath(scanPath);
            industryConfigDAL.WriteCurrentSavePath(savePath);
        }

        public void Dispose()
        {
            Directory.Delete(tempDir, true);
        }

        private static string Shipped(string name, [CallerFilePath] string sourceFile = "")
        {
            // CallerFilePath is filled in at build time with this source file's path, so the
            // shipped config is found two folders up in 007_LorleRo/Config whatever the working
            // directory is.
            return Path.Combine(Path.GetDirectoryName(sourceFile), "..", "..", "007_LorleRo", "Config", name);
        }

        private DocumentManager NewManager()
        {
            DocumentManager documentManager = new DocumentManager();
            // Settings are assigned before InitDocuments2, which reads the existing batch from the
            // scan folder; the restart check relies on a fresh manager rebuilding the list this
            // way.
            documentManager.IndustryConfigDAL = industryConfigDAL;
            documentManager.DocTypeRequest.LoadRequestXml(Shipped("DocType.xml"));
            documentManager.InitDocuments2();
            // As the window does (with CloseAfterSave) before a run whose output it collects.
            documentManager.ClearOutputPath();
            return documentManager;
        }

        /// <summary>
        /// A scanned page as the scanner delivers it: written to the next page file of the current
        /// document, then handed to AddPage. Page n is (100 + 10n) x 60 pixels.
        /// </summary>
        private void ScanPage(DocumentManager documentManager, int n)
        {
            XmlTypeDocument doc = documentManager.CurrentDocument;
            // PageCount + 1 names the file of the page about to be added, using the configured
            // name length and scan format; for example, the first page of a JPEG document is
            // 0001.jpg.
            string transferFile = CommonPath.GetImagePagePath(doc.DocLocation, doc.PageCount + 1,
                industryConfigDAL.PageLen, industryConfigDAL.GetScanImageFormat());
            // Width 100 + 10n makes every page identifiable after moves: scan 1 is 110 wide, scan
            // 3 is 130.
            using (Bitmap bitmap = new Bitmap(100 + 10 * n, 60, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    g.FillRectangle(Brushes.Black, 5, 5, 10 * n, 10);
                }
                // The encoder follows the file's extension, so a TIFF scan format gives real TIFF
                // files that LibTiff can open.
                bitmap.Save(transferFile, transferFile.EndsWith(".tif") ? ImageFormat.Tiff : ImageFormat.Jpeg);
            }
            documentManager.AddPage(transferFile);
        }

        private static Size ImageSize(string file)
        {
            using (Image image = Image.FromFile(file))
            {
                return image.Size;
            }
        }

        private static int BitsPerSample(string tiffFile)
        {
            using (Tiff tiff = Tiff.Open(tiffFile, "r"))
            {
                // The first value of the tag: 8 for the 24-bit colour pages ScanPage writes, 1
                // once a page is binarized.
                return tiff.GetField(TiffTag.BITSPERSAMPLE)[0].ToInt();
            }
        }

        [Fact]
        public void ScanSplitIndexRotateMergeAndSave_WritesMultiPageTiffPdfAndIndexXml()
        {
            DocumentManager documentManager = NewManager();
            int shownTotal = -1, shownIndex = -1;
            int shownPage = -1;
            // Only the latest arguments are kept, so the asserts see the last event raised.
            documentManager.DocumentChangedEvent += (doc, totalCount, docNo) => { shownTotal = totalCount; shownIndex = docNo; };
            documentManager.DocPageChangedEvent += (doc, pageNo) => shownPage = pageNo;

            documentManager.CreateNewDocument();
            for (int n = 1; n <= 4; n++)
            {
                ScanPage(documentManager, n);
            }
            Assert.Equal(4, documentManager.CurrentDocument.PageCount);

            // The split page is the first page of the new document, which becomes current.
            Assert.True(documentManager.SplitDocument(new List<int> { 3 }));
            Assert.Equal(2, documentManager.TotalDocCount);
            // Splitting four pages at page 3 leaves pages 1-2 in the first document and pages 3-4
            // in the new one.
            Assert.Equal(new[] { 2, 2 }, documentManager.DocumentLst.Select(d => d.PageCount));
            Assert.Equal(2, shownTotal);
            // The event's index counts from 0, so 1 here is the second, new document, whereas
            // ChangDocNo counts from 1.
            Assert.Equal(1, shownIndex);
            // Scan 3 was 130 wide, which confirms it is now the first page of the current
            // document.
            Assert.Equal(new Size(130, 60), ImageSize(documentManager.CurrentDocument.Pages[0].ImagePath));

            // The index panel changes the type and the values of the first document.
            documentManager.ChangDocNo(1);
            XmlTypeDocument first = documentManager.CurrentDocument;
            // Clone copies the Contract type into the document's existing type object, which is
            // what makes the Contract No and Department fields available to fill.
            first.DocType.Clone(documentManager.DocTypeRequest.DMSDocType.DocTypeName("Contract"));
            first.Fields.Item("Contract No").Content = "C-0042";
            first.Fields.Item("Department").Content = "Legal";
            documentManager.EditDocumentBatch();

            documentManager.ChangDocNo(2);
            Assert.True(documentManager.PageProcess(new List<int> { 1 }, MenuOPTypeEnum.RotationClockWise90, 1));
            // The page was 130x60; a clockwise quarter turn swaps it to 60x130 on disk.
            Assert.Equal(new Size(60, 130), ImageSize(documentManager.CurrentDocument.Pages[0].ImagePath));

            // Merging joins the two documents back into one of four pages, with the rotated page
            // at index 2, the third page.
            documentManager.MergeDocument();
            Assert.Equal(1, documentManager.TotalDocCount);
            Assert.Equal(4, documentManager.CurrentDocument.PageCount);
            Assert.Equal(new Size(60, 130), ImageSize(documentManager.CurrentDocument.Pages[2].ImagePath));
            documentManager.ChangPageNo(4);
            documentManager.ChangPageNo(9);
            // Asking for page 9 of four leaves shownPage at 4.
            Assert.Equal(4, shownPage);

            // With field rules on and Contract No filled, the output is named C-0042: two formats
            // plus the index XML give three files.
            industryConfigDAL.WriteEnableFieldRule(true);
            industryConfigDAL.WriteCurrentSaveFormat(new List<FileFormatEnum> { FileFormatEnum.Mutli_Tiff, FileFormatEnum.PDF });
            documentManager.SaveDocument();

            string tiffFile = Path.Combine(savePath, "C-0042.tif");
            string pdfFile = Path.Combine(savePath, "C-0042.pdf");
            string xmlFile = Path.Combine(savePath, "C-0042.xml");
            Assert.Equal(new[] { pdfFile, tiffFile, xmlFile }, documentManager.GetOutputFileList().OrderBy(f => f));
            using (Image tiff = Image.FromFile(tiffFile))
            {
                // All four pages land in a single multi-page TIFF and in a four-page PDF.
                Assert.Equal(4, tiff.GetFrameCount(FrameDimension.Page));
            }
            using (var pdf = PdfReader.Open(pdfFile, PdfDocumentOpenMode.Import))
            {
                Assert.Equal(4, pdf.PageCount);
            }
            XmlTypeDocument saved = new XmlTypeDocument();
            saved.LoadXML(xmlFile);
            Assert.Equal("Contract", saved.DocType.Name.NameEng);
            Assert.Equal("C-0042", saved.Fields.Item("Contract No").Content);
            Assert.Equal("Legal", saved.Fields.Item("Department").Content);

            // A saved document leaves the batch and the scan folder.
            Assert.Equal(0, documentManager.TotalDocCount);
            Assert.Empty(Directory.GetDirectories(scanPath));
        }
        [Fact]
        public void EmptyBatch_DeleteAndSplitAreRefused()
        {
            DocumentManager documentManager = NewManager();
            bool imageClosed = false;
            documentManager.CloseImageEvent += () => imageClosed = true;

            // An empty batch has nothing to delete.
            Assert.False(documentManager.DeleteDocument());
            documentManager.CreateNewDocument();
            ScanPage(documentManager, 1);
            ScanPage(documentManager, 2);
            // Splitting before the first page would leave an empty document.
            Assert.False(documentManager.SplitDocument(new List<int> { 1 }));
            // An empty split list is refused as well, and the batch still holds one document.
            Assert.False(documentManager.SplitDocument(new List<int>()));
            Assert.Equal(1, documentManager.TotalDocCount);

            // Deleting the only document raises CloseImageEvent and clears its scan folder; a
            // second delete then finds nothing.
            Assert.True(documentManager.DeleteDocument());
            Assert.True(imageClosed);
            Assert.False(documentManager.DeleteDocument());
            Assert.Empty(Directory.GetDirectories(scanPath));
        }

        [Fact]
        public void InsertMoveAndDeletePages_KeepThePageFilesNumberedInOrder_AndTheBatchReadsBack()
        {
            DocumentManager documentManager = NewManager();
            documentManager.CreateNewDocument();
            ScanPage(documentManager, 1);
            ScanPage(documentManager, 2);
            // A copy of page 1 (110 wide), later inserted as if collected by an insert scan.
            string insertFile = Path.Combine(tempDir, "INS_0002.jpg");
            File.Copy(documentManager.CurrentDocument.Pages[0].ImagePath, insertFile);

            // As the insert scan: the collected file goes in before the selected page 2.
            documentManager.BatchInsertPage(new List<string> { insertFile }, 2, 0);
            // As the viewer's drag: page 3 moves to place 1.
            documentManager.MovePage(new List<int> { 3, 1 });
            // Trace by width: the insert gives 110, 110, 120; moving page 3 to place 1 gives 120,
            // 110, 110; deleting page 2 leaves 120, 110.
            Assert.True(documentManager.DeletePage(new List<int> { 2 }, 2));
            // There is no page 9, so the delete is refused.
            Assert.False(documentManager.DeletePage(new List<int> { 9 }, 1));

            XmlTypeDocument doc = documentManager.CurrentDocument;
            // Page files are renumbered after each change, so the two remaining pages are again
            // 0001 and 0002.
            Assert.Equal(new[] { "0001.jpg", "0002.jpg" }, doc.Pages.Select(p => Path.GetFileName(p.ImagePath)));
            Assert.Equal(new[] { 120, 110 }, doc.Pages.Select(p => ImageSize(p.ImagePath).Width));

            // After a restart the batch is read from the scan folder in the same order, a document
            // split off another right behind it.
            documentManager.CreateNewDocument();
            documentManager.ChangDocNo(1);
            // Splitting the first document at page 2 puts its second page into a new document
            // right after it, ahead of the empty document just created: page counts 1, 1, 0.
            Assert.True(documentManager.SplitDocument(new List<int> { 2 }));
            // A second manager on the same settings rebuilds the batch from disk in that order.
            DocumentManager restarted = NewManager();
            Assert.Equal(new[] { 1, 1, 0 }, restarted.DocumentLst.Select(d => d.PageCount));
            Assert.Equal(new[] { 120, 110 }, restarted.DocumentLst.Take(2).Select(d => ImageSize(d.Pages[0].ImagePath).Width));
        }

        [Fact]
        public void IndexValidAddon_RefusesAWrongPageCountUnlessAnExceptionIsChosen()
        {
            // The addon is switched on, and the document then gets the Law Exam Record type name
            // and a No of Pages of 3 while it holds only 2 pages.
            industryConfigDAL.IsEnableIndexValidAddon = true;
            industryConfigDAL.WriteCurrentSaveFormat(new List<FileFormatEnum> { FileFormatEnum.JPEG });
            DocumentManager documentManager = NewManager();
            documentManager.CreateNewDocument();
            ScanPage(documentManager, 1);
            ScanPage(documentManager, 2);
            XmlTypeDocument doc = documentManager.CurrentDocument;
            doc.DocType.Name.NameEng = "Law Exam Record";
            doc.Fields.Add(new Field { FieldName = "No of Pages", Content = "3" });
            Field exception = new Field { FieldName = "Exception", Content = "" };
            exception.OptionValues.Add("1", "Page missing in the original");
            doc.Fields.Add(exception);

            // With the page count wrong and Exception empty, the save is refused: the document
            // stays and no file is written.
            documentManager.SaveDocument();
            Assert.Equal(1, documentManager.TotalDocCount);
            Assert.Empty(documentManager.GetOutputFileList());

            // Choosing one of the Exception's option texts lets the save through; with JPEG
            // output, two pages plus the index XML make three files.
            exception.Content = "Page missing in the original";
            documentManager.SaveDocument();
            Assert.Equal(0, documentManager.TotalDocCount);
            Assert.Equal(3, documentManager.GetOutputFileList().Length);
        }

        [Fact]
        public void SaveThroughTheSaveWindow_NamesByBatchRule_AndWithCloseAfterSaveClosesWithTheSavedFiles()
        {
            industryConfigDAL.WriteCurrentSaveFormat(new List<FileFormatEnum> { FileFormatEnum.JPEG });
            // CloseAfterSave makes the manager raise CloseEvent after the save, and the handler
            // above captures the output list at that moment.
            industryConfigDAL.CloseAfterSave = true;
            industryConfigDAL.WriteEnableBatchRule(true);
            // With the batch rule, names are the prefix plus a number padded to a total length of
            // 4: B001, B002.
            industryConfigDAL.WriteBatchRuleFormatPre("B");
            industryConfigDAL.WriteBatchLength(4);
            DocumentManager documentManager = NewManager();
            string[] closedWith = null;
            documentManager.CloseEvent += () => closedWith = documentManager.GetOutputFileList();
            // As MainfrmCtrl's SaveDocPopUI: the save window saves through a manager of its own
            // holding the same documents, and the main list takes what it leaves.
            documentManager.SaveDocPopUI += () =>
            {
                DocumentManager saveDocumentManager = new DocumentManager();
                saveDocumentManager.IndustryConfigDAL = industryConfigDAL;
                documentManager.DocumentLst.ForEach(item => saveDocumentManager.DocumentLst.Add(item));
                // The documents left in the save manager are the unsaved ones; copying them back
                // makes the main list drop every saved document.
                saveDocumentManager.BatchSaveDocument();
                documentManager.DocumentLst.Clear();
                saveDocumentManager.DocumentLst.ForEach(item => documentManager.DocumentLst.Add(item));
            };
            documentManager.CreateNewDocument();
            ScanPage(documentManager, 1);
            documentManager.CreateNewDocument();
            ScanPage(documentManager, 2);

            // The main manager's call ends up in the SaveDocPopUI handler above, which does the
            // actual saving.
            documentManager.BatchSaveDocument();

            // Each document takes the next batch number that no saved file has.
            Assert.Equal(0, documentManager.TotalDocCount);
            // An ordinal sort puts B001.xml before B001_0001.jpg because '.' sorts before '_'.
            Assert.Equal(new[] { "B001.xml", "B001_0001.jpg", "B002.xml", "B002_0001.jpg" },
                closedWith.Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal));
            Assert.All(closedWith, file => Assert.True(File.Exists(file)));
        }

        [Fact]
        public void PageProcess_BlackWhite_BinarizesTheChosenPagesThroughImageEn()
        {
            // TIFF pages are needed so LibTiff can read their bits per sample afterwards.
            industryConfigDAL.WriteScanFormat(FileFormatEnum.TIFF);
            DocumentManager documentManager = NewManager();
            documentManager.CreateNewDocument();
            ScanPage(documentManager, 1);
            ScanPage(documentManager, 2);

            // Only page 2 is binarized; page 5 of two is refused.
            Assert.True(documentManager.PageProcess(new List<int> { 2 }, MenuOPTypeEnum.BlackWhite, 2));
            Assert.False(documentManager.PageProcess(new List<int> { 5 }, MenuOPTypeEnum.BlackWhite, 2));

            // Page 1 keeps 8 bits per sample, page 2 drops to 1.
            Assert.Equal(new[] { 8, 1 }, documentManager.CurrentDocument.Pages.Select(p => BitsPerSample(p.ImagePath)));
        }

        [Fact]
        public void TreeCutAndCopy_PutThePageAtTheDroppedPlaceOfTheOtherDocument()
        {
            DocumentManager documentManager = NewManager();
            documentManager.CreateNewDocument();
            ScanPage(documentManager, 1);
            ScanPage(documentManager, 2);
            documentManager.CreateNewDocument();
            ScanPage(documentManager, 3);

            // As MainfrmCtrl's PageClip and PageCopy: tree documents are one-based, pages too;
            // page 1 of the first document is cut before page 1 of the second, then page 2 of the
            // second is copied to the end of the first.
            documentManager.CropPage(0, 1, 1, 1);
            documentManager.CopyPage(1, 0, 2, 2);

            // Trace by width: the cut takes 110 from [110, 120] into [130], giving [120] and [110,
            // 130]; copying the second document's page 2 (130) to the end of the first gives [120,
            // 130].
            Assert.Equal(new[] { 120, 130 }, documentManager.DocumentLst[0].Pages.Select(p => ImageSize(p.ImagePath).Width));
            Assert.Equal(new[] { 110, 130 }, documentManager.DocumentLst[1].Pages.Select(p => ImageSize(p.ImagePath).Width));
            // The first document is current after the cut and the copy.
            Assert.Equal(0, documentManager.CurrentDocIndex);
        }

        [Fact]
        public void SynsBarcodeXml_FillsTheBarcodeFieldsWithTheBarcodesRead()
        {
            DocumentManager documentManager = NewManager();
            documentManager.CreateNewDocument();
            string barcodeXml = Path.Combine(tempDir, "0001.xml");
            File.WriteAllText(barcodeXml, "<BarcodeResultPages><BarcodeResultPage>"
                + "<BarcodeResult BarcodeType=\"CODE_128\" BarcodeString=\"INV-0042\" /></BarcodeResultPage></BarcodeResultPages>");
            File.WriteAllText(Path.Combine(tempDir, "none.xml"), "<BarcodeResultPages><BarcodeResultPage /></BarcodeResultPages>");

            // A result file with a page but no BarcodeResult yields false.
            Assert.False(documentManager.SynsBarcodeXmlToDcument(Path.Combine(tempDir, "none.xml")));
            Assert.True(documentManager.SynsBarcodeXmlToDcument(barcodeXml));

            // Invoice No is the barcode field of the default type; Amount is read by OCR.
            XmlTypeDocument doc = documentManager.CurrentDocument;
            // Invoice No is filled from the CODE_128 result, while Amount stays empty.
            Assert.Equal("INV-0042", doc.Fields.Item("Invoice No").Content);
            Assert.Equal("", doc.Fields.Item("Amount").Content);
            XmlTypeDocument saved = new XmlTypeDocument();
            // Reading the document's info file back shows the barcode value was also written to
            // disk, not only set in memory.
            saved.LoadXML(CommonPath.GetDocumentInfoPath(doc.DocLocation));
            Assert.Equal("INV-0042", saved.Fields.Item("Invoice No").Content);
        }
    }
}

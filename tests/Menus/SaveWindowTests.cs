/*
 * Tests the save window on the test's own settings, whose save folder is tempDir/Output. Results
 * are judged by the widths of the JPEG files found there. OpenSaveWindow builds a second
 * DocumentManager holding the batch's documents and hands it to CommonSaveDocumentFrm. The AMS
 * test instead drives MainfrmCtrl through the program's own config ini. The form handlers it
 * passes to WebScanFrmTests.WhenOpen answer the category and save dialogs. MenusSetup restores the
 * program's config folder after each test.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PrisaTix.Documentlib;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.ScanUISICtrlLib;
using PrisaTix.SystemScanUserCtrlLib;
using PrisaTix.Tests.Workstation;
using SaveDocumentSI;
using Xunit;

namespace PrisaTix.Tests.Menus
{
    /// <summary>
    /// The save window the scanning window opens on Save: it works on a manager of its own holding
    /// the batch's documents (as 024 MainfrmCtrl makes it) and saves to the save folder.
    /// </summary>
    [Collection("Menus forms")]
    public class SaveWindowTests : MenusSetup
    {
        private readonly string savePath;
        private readonly IndustryConfigDAL industryConfigDAL;

        public SaveWindowTests()
        {
            savePath = Path.Combine(tempDir, "Output");
            Directory.CreateDirectory(savePath);
            industryConfigDAL = TestConfig();
            industryConfigDAL.WriteSavePath(savePath);
        }

        private CommonSaveDocumentFrm OpenSaveWindow(DocumentManager documentManager)
        {
            DocumentManager saveDocumentManager = new DocumentManager();
            saveDocumentManager.IndustryConfigDAL = industryConfigDAL;
            // The second manager gets the config and the batch's documents only; no doc types are
            // loaded into it and InitDocuments2 is not called.
            documentManager.DocumentLst.ForEach(item => saveDocumentManager.DocumentLst.Add(item));
            CommonSaveDocumentFrm commonSaveDocument = new CommonSaveDocumentFrm();
            commonSaveDocument.Init(saveDocumentManager);
            return Shown(commonSaveDocument);
        }

        [Fact]
        public void SavesTheDocumentsToTheOutputFolderAndCloses()
        {
            CommonSaveDocumentFrm commonSaveDocument = OpenSaveWindow(NewBatch(industryConfigDAL, 100, 120));

            Find<Button>(commonSaveDocument, "saveDocumentBtn").PerformClick();

            // Only JPEG output is counted.
            string[] saved = Directory.GetFiles(savePath, "*.jpg");
            Assert.Equal(2, saved.Length);
            // GetFiles promises no order, so the widths are sorted before comparing.
            Assert.Equal(new[] { 100, 120 }, saved.Select(ImageWidth).OrderBy(w => w));
            // Both a closed window and a hidden one count as closed.
            Assert.True(commonSaveDocument.IsDisposed || !commonSaveDocument.Visible);
        }

        [Fact]
        public void SavesOnlyTheTickedDocumentsAndKeepsTheRest()
        {
            DocumentManager documentManager = NewBatch(industryConfigDAL, 100, 120);
            CommonSaveDocumentFrm commonSaveDocument = OpenSaveWindow(documentManager);
            DataGridView docListGrid = Find<DataGridView>(commonSaveDocument, "docListGrid");

            // Unticks the first row, the document whose page is 100 wide, so only the 120 one is
            // saved.
            docListGrid.Rows[0].Cells["IsAudit"].Value = false;
            Find<Button>(commonSaveDocument, "saveDocumentBtn").PerformClick();

            string[] saved = Directory.GetFiles(savePath, "*.jpg");
            Assert.Equal(new[] { 120 }, saved.Select(ImageWidth));
            // With a document left unsaved, the window stays open, drops only the saved row and
            // leaves the unsaved document's folder on disk.
            Assert.True(commonSaveDocument.Visible);
            Assert.Equal(1, docListGrid.Rows.Count);
            Assert.True(Directory.Exists(documentManager.DocumentLst[0].DocLocation));
        }

        [Fact]
        public void AmsScanning_ChosenCategoryIsScannedCataloguedAuditedAndOutput()
        {
            // The program's own settings: AMS scanning past the first-start settings, one sheet in
            // the scanner's feeder.
            IndustryConfigDAL programConfig = new IndustryConfigDAL(configIni);
            // These writes go to the program's own ini, which MenusSetup puts back as it was after
            // the test.
            programConfig.ReadConfig();
            programConfig.WriteInitScan(true);
            programConfig.WriteScanPath(Path.Combine(tempDir, "Scan"));
            programConfig.WriteSavePath(savePath);
            // Sets the IsAMSScan key in the System section directly, apart from the DAL's own
            // writes above.
            INIWriter.WriteValue(configIni, "System", "IsAMSScan", "1");
            string feederDir = Directory.CreateDirectory(Path.Combine(tempDir, "Feeder")).FullName;
            using (System.Drawing.Bitmap sheet = new System.Drawing.Bitmap(100, 60))
            {
                sheet.Save(Path.Combine(feederDir, "sheet.png"));
            }
            // The feeder folder holds one 100 by 60 sheet. The finally below clears the variable
            // even when an assertion fails, so later tests do not see it.
            System.Environment.SetEnvironmentVariable("TWAIN_FEEDER_DIR", feederDir);
            try
            {
                // The archive category is asked for as the window starts: 文书档案 - 传统.
                MainfrmCtrl mainfrm;
                // The handler clicks the first category button on ScanTypeFrm. The using block
                // spans only the hosting of MainfrmCtrl, where that form appears.
                using (WebScanFrmTests.WhenOpen(form => form is ScanTypeFrm, scanType => Find<Button>(scanType, "selecDocType01Btn").PerformClick()))
                {
                    mainfrm = Hosted(new MainfrmCtrl());
                }
                Find<Button>(mainfrm, "ScanBtn").PerformClick();

                // The save window: the archive number typed into the catalogue, all audited, output.
                using (WebScanFrmTests.WhenOpen(form => form is SaveDocumentFrm, saveDocument =>
                {
                    // Single throws unless exactly one row has that field name, so a missing or
                    // doubled field fails the test here.
                    Find<DataGridView>(saveDocument, "fieldGrid").Rows.Cast<DataGridViewRow>()
                        .Single(row => (string)row.Cells["FieldNameCol"].Value == "档号").Cells["ContentCol"].Value = "A-0001";
                    Find<Button>(saveDocument, "auditAllDocumentBtn").PerformClick();
                    Find<Button>(saveDocument, "saveDocumentBtn").PerformClick();
                    // Checked inside the handler: after saving, the save window is no longer
                    // visible.
                    Assert.False(saveDocument.Visible);
                }))
                {
                    // The upload button is what opens the save window the handler above answers.
                    Find<Button>(mainfrm, "uploadBtn").PerformClick();
                }
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("TWAIN_FEEDER_DIR", null);
            }

            // One sheet in the feeder gives exactly one JPEG and one XML file in the save folder.
            Assert.Single(Directory.GetFiles(savePath, "*.jpg"));
            string savedXml = File.ReadAllText(Directory.GetFiles(savePath, "*.xml").Single());
            Assert.Contains("DFB577FF-38B1-448E-9DAF-C263E71D290D", savedXml);
            // The typed archive number must appear in the saved XML as field content.
            Assert.Contains("<Content>A-0001</Content>", savedXml);
        }

        /// <summary>
        /// Image.FromFile keeps the file open until the image is disposed; the using releases it so
        /// Dispose can delete tempDir.
        /// </summary>
        private static int ImageWidth(string file)
        {
            using (System.Drawing.Image image = System.Drawing.Image.FromFile(file))
            {
                return image.Width;
            }
        }
    }
}

using System.IO;
using System.Linq;
using System.Windows.Forms;
using PrisaTix.Documentlib;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.XmlDocTypeExternal;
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

            string[] saved = Directory.GetFiles(savePath, "*.jpg");
            Assert.Equal(2, saved.Length);
            Assert.Equal(new[] { 100, 120 }, saved.Select(ImageWidth).OrderBy(w => w));
            Assert.True(commonSaveDocument.IsDisposed || !commonSaveDocument.Visible);
        }

        [Fact]
        public void SavesOnlyTheTickedDocumentsAndKeepsTheRest()
        {
            DocumentManager documentManager = NewBatch(industryConfigDAL, 100, 120);
            CommonSaveDocumentFrm commonSaveDocument = OpenSaveWindow(documentManager);
            DataGridView docListGrid = Find<DataGridView>(commonSaveDocument, "docListGrid");

            docListGrid.Rows[0].Cells["IsAudit"].Value = false;
            Find<Button>(commonSaveDocument, "saveDocumentBtn").PerformClick();

            string[] saved = Directory.GetFiles(savePath, "*.jpg");
            Assert.Equal(new[] { 120 }, saved.Select(ImageWidth));
            Assert.True(commonSaveDocument.Visible);
            Assert.Equal(1, docListGrid.Rows.Count);
            Assert.True(Directory.Exists(documentManager.DocumentLst[0].DocLocation));
        }

        [Fact]
        public void AmsSaveWindow_SavesTheAuditedDocumentsWithTheirCatalogueAndCloses()
        {
            // AMS scanning with the full catalogue; the documents carry the archive fields.
            string ini = Path.Combine(tempDir, "SystemConfig.ini");
            File.WriteAllText(ini, File.ReadAllText(ini).Replace("IsAMSScan=0", "IsAMSScan=1"));
            DocumentManager documentManager = NewBatch(industryConfigDAL, 100, 120);
            foreach (XmlTypeDocument doc in documentManager.DocumentLst)
            {
                foreach (string fieldName in new[] { "档号", "数字化时间", "水平分辨率", "垂直分辨率" })
                {
                    Field field = new Field();
                    field.FieldName = fieldName;
                    doc.Fields.Add(field);
                }
            }
            DocumentManager saveDocumentManager = new DocumentManager();
            saveDocumentManager.IndustryConfigDAL = industryConfigDAL;
            documentManager.DocumentLst.ForEach(item => saveDocumentManager.DocumentLst.Add(item));
            SaveDocumentFrm saveDocument = new SaveDocumentFrm();
            saveDocument.Init(saveDocumentManager);
            Shown(saveDocument);

            // The archive number typed into the catalogue of the document shown (the first).
            DataGridView fieldGrid = Find<DataGridView>(saveDocument, "fieldGrid");
            fieldGrid.Rows.Cast<DataGridViewRow>().Single(row => (string)row.Cells["FieldNameCol"].Value == "档号")
                .Cells["ContentCol"].Value = "A-0001";
            Find<Button>(saveDocument, "auditAllDocumentBtn").PerformClick();
            Find<Button>(saveDocument, "saveDocumentBtn").PerformClick();

            Assert.Equal(new[] { 100, 120 }, Directory.GetFiles(savePath, "*.jpg").Select(ImageWidth).OrderBy(w => w));
            Assert.Single(Directory.GetFiles(savePath, "*.xml").Where(file => File.ReadAllText(file).Contains("A-0001")));
            Assert.True(saveDocument.IsDisposed || !saveDocument.Visible);
        }

        private static int ImageWidth(string file)
        {
            using (System.Drawing.Image image = System.Drawing.Image.FromFile(file))
            {
                return image.Width;
            }
        }
    }
}

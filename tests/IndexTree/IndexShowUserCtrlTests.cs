/*
 * Drives the index panel as the main window does. The panel and DocumentManager are wired through
 * events in both directions, the form is shown, and Init binds the panel to the manager. Tests set
 * controls they look up by name, then check the document info xml that SavedDocument reloads from
 * disk. Every assertion therefore reads what the manager actually wrote, not the document held in
 * memory.
 */
using System;
using System.Windows.Forms;
using PrisaTix.Documentlib;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.IndexShowCtrl;
using PrisaTix.XmlDocTypeExternal;
using Xunit;

namespace PrisaTix.Tests.IndexTree
{
    /// <summary>
    /// The index panel on a scanned document, joined to DocumentManager as MainfrmCtrl joins it.
    /// </summary>
    [Collection("IndexTree forms")]
    public class IndexShowUserCtrlTests : IndexTreeSetup
    {
        private readonly DocumentManager documentManager;
        private readonly IndexShowUserCtrl indexShow = new IndexShowUserCtrl();

        public IndexShowUserCtrlTests()
        {
            documentManager = NewManager();
            AddDocument(documentManager, 120, 140);
            indexShow.Dock = DockStyle.Fill;
            form.Controls.Add(indexShow);
            // Panel events go to the manager and manager events go back to the panel; all four are
            // hooked before the form is shown and Init runs.
            indexShow.DocTypChangedEvent += documentManager.UpdateDocTypeToConfig;
            indexShow.RefreshDocumentEvent += documentManager.RefreshLookupDocument;
            documentManager.DocTypeChangedEvent += indexShow.ShowDocType;
            documentManager.DocumentChangedEvent += indexShow.ShowDocument;
            form.Show();
            indexShow.Init(documentManager);
            // Processes pending window messages after Init, before the test body starts.
            Application.DoEvents();
        }

        /// <summary>The current document as its document info xml holds it now.</summary>
        private XmlTypeDocument SavedDocument()
        {
            XmlTypeDocument saved = new XmlTypeDocument();
            // Reloads the xml from disk on every call, so it shows only what has been saved.
            saved.LoadXML(CommonPath.GetDocumentInfoPath(documentManager.CurrentDocument.DocLocation));
            return saved;
        }

        [Fact]
        public void ChangeDocTypeAndFields_WritesTheDocumentXml()
        {
            Assert.Equal("Invoice", SavedDocument().DocType.Name.NameEng);
            ComboBox docTypeLst = Find<ComboBox>(indexShow, "docTypeLst");
            // The combo index is taken as Contract's position in DMSDocType, so this only works if
            // the list shows doc types in that order.
            int contract = documentManager.DocTypeRequest.DMSDocType.IndexOf(documentManager.DocTypeRequest.DMSDocType.DocTypeName("Contract"));
            // Only SelectedIndex is set here, with no refresh called, yet the xml must already
            // show the new type: the selection change alone triggers the save.
            docTypeLst.SelectedIndex = contract;

            XmlTypeDocument saved = SavedDocument();
            Assert.Equal("Contract", saved.DocType.Name.NameEng);
            Assert.NotNull(saved.Fields.Item("Contract No"));
            Assert.Equal(saved.DocType.GUID, industryConfigDAL.CurrentDocTypeGuid);

            // Contract No (text), Sign Date (date), Page Count (number), Department (option list).
            Find<TextBox>(indexShow, "fieldEditor0").Text = "C-0042";
            DateTimePicker signDate = Find<DateTimePicker>(indexShow, "fieldEditor1");
            signDate.Checked = true;
            signDate.Value = new DateTime(2026, 3, 9);
            Find<TextBox>(indexShow, "fieldEditor2").Text = "12";
            ComboBox department = Find<ComboBox>(indexShow, "fieldEditor3");
            department.SelectedIndex = department.Items.Count - 1;
            // RefreshDocument writes the edited editor values into the saved xml.
            indexShow.RefreshDocument();

            saved = SavedDocument();
            Assert.Equal("C-0042", saved.Fields.Item("Contract No").Content);
            // The date is stored as a dashed year-month-day string, whatever format the picker
            // displays.
            Assert.Equal("2026-03-09", saved.Fields.Item("Sign Date").Content);
            Assert.Equal("12", saved.Fields.Item("Page Count").Content);
            Assert.Equal(department.Items[department.Items.Count - 1], saved.Fields.Item("Department").Content);
        }

        [Fact]
        public void NumberField_TakesOnlyANumber()
        {
            // On the starting doc type the third editor (fieldEditor2) is the Amount field.
            Find<TextBox>(indexShow, "fieldEditor2").Text = "1250.50";
            indexShow.RefreshDocument();
            Find<TextBox>(indexShow, "fieldEditor2").Text = "12x";
            // "12x" is not a number, so both the saved content and the text box keep the earlier
            // value.
            indexShow.RefreshDocument();

            Assert.Equal("1250.50", SavedDocument().Fields.Item("Amount").Content);
            Assert.Equal("1250.50", Find<TextBox>(indexShow, "fieldEditor2").Text);
        }

        [Fact]
        public void OcrResult_GoesIntoTheFieldChosenFromThePopupMenu()
        {
            int ocrPage = 0;
            // The test answers for the OCR engine, as DocumentManager.ZoneOcr answers through EndDrawOcrEvent.
            indexShow.StartDrawOcrEvent += (pageNo, ocrLan, left, top, width, height) =>
            {
                ocrPage = pageNo;
                indexShow.GetOcrResult("INV-7731\r\n");
            };
            // Asks for OCR on page 2 with language 0, the rectangle (10,10,80,20) and the target
            // field. The handler above answers during this call, so the result is already stored
            // when it returns.
            indexShow.PopMenuOCRChangedEvent(2, 0, 10, 10, 80, 20, "Invoice No");

            Assert.Equal(2, ocrPage);
            // The trailing CR LF of the OCR text is not stored in the field.
            Assert.Equal("INV-7731", SavedDocument().Fields.Item("Invoice No").Content);
            Assert.Equal("INV-7731", Find<TextBox>(indexShow, "fieldEditor0").Text);
        }
    }
}

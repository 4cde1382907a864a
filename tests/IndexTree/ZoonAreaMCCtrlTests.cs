/*
 * Tests open the zone-template editor on the Invoice type from a temporary copy of the shipped
 * DocType.xml. The tests work the editor's controls, found by name, and then check the DocType
 * objects in memory or the XML after it is written and read again. Dialogs are answered through
 * WebScanFrmTests.WhenOpen, which is set up before the click that opens them. Mouse drags reach
 * the canvas by calling Control's protected handlers through reflection. The collection attribute
 * keeps these tests from running in parallel with other classes in the same collection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using PrisaTix.DocTypeMC;
using PrisaTix.SystemAdminUserCtrl;
using PrisaTix.XmlDocTypeExternal;
using PrisaTix.XmlDocTypeExternal.DocTypeExternal;
using Xunit;

namespace PrisaTix.Tests.IndexTree
{
    /// <summary>
    /// The zone-template editor of 023 on the shipped Invoice type: a template is added, an area
    /// drawn for a field, the template saved with the doc types and opened again.
    /// </summary>
    [Collection("IndexTree forms")]
    public class ZoonAreaMCCtrlTests : IndexTreeSetup
    {
        private readonly string docTypeXml;
        private readonly string templateImage;

        public ZoonAreaMCCtrlTests()
        {
            docTypeXml = Path.Combine(tempDir, "DocType.xml");
            // A copy is used, so OutPutToXml in the first test rewrites only the file in tempDir.
            File.Copy(Shipped("DocType.xml"), docTypeXml);
            templateImage = Path.Combine(tempDir, "form.tif");
            // A blank white TIFF is enough as a template image; the tests check only its path.
            using (Bitmap bitmap = new Bitmap(800, 600))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                }
                bitmap.Save(templateImage, ImageFormat.Tiff);
            }
        }

        /// <summary>
        /// Calls a protected Control handler such as OnMouseDown by name, with one click, no wheel
        /// delta and client coordinates, so no real input is needed.
        /// </summary>
        internal static void Mouse(Control control, string method, MouseButtons button, int x, int y)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        /// <summary>Answers the template name dialog when it opens.</summary>
        private static void AnswerTemplateName(string name)
        {
            // Must be registered before the click on addBtn, so the name is entered and the dialog
            // confirmed as soon as it shows.
            Workstation.WebScanFrmTests.WhenOpen(form => form is InputTemplateNameFrm, open =>
            {
                Find<ComboBox>(open, "templateNameLst").Text = name;
                Find<Button>(open, "okBtn").PerformClick();
            });
        }

        [Fact]
        public void SavedTemplate_ReloadsWithTheSameArea()
        {
            DocTypeRequest request = new DocTypeRequest(docTypeXml);
            request.LoadRequestXml();
            DocType invoice = request.DMSDocType.DocTypeName("Invoice");

            ZoomAreaMCFrm frm = new ZoomAreaMCFrm();
            // Fixed window state and size, followed by Show and DoEvents, give the canvas a real
            // size before the drag below uses it.
            frm.WindowState = FormWindowState.Normal;
            frm.Size = new Size(900, 600);
            frm.Init(invoice, docTypeXml, 0);
            frm.Show();
            Application.DoEvents();
            Control zoonArea = Find<Control>(frm, "zoonAreaMCCtrl");

            AnswerTemplateName("Front");
            Find<Button>(zoonArea, "addBtn").PerformClick();
            // Adding with the answered name creates a template named Front in the type's
            // DocTypeSettings.
            Assert.NotNull(invoice.DocTypeSettings.Item("Front"));
            ((ZoonAreaMCCtrl)zoonArea).LoadImage(new List<string> { templateImage });

            // The Invoice No field is chosen, then an area dragged on the page.
            PrisaTix.DrawUserCtrl.ImageViewerCtrl viewer = Find<PrisaTix.DrawUserCtrl.ImageViewerCtrl>(zoonArea, "imageViewerCtrl");
            // With this field chosen, the area drawn next is written into that field's Content.
            viewer.ImageViewerCtrl_FieldNameSelector(invoice.Fields.Item("Invoice No"));
            Control canvas = Find<Control>(viewer, "zoonCanvas");
            // The drag runs from a quarter to half of the canvas size; on a 400 by 300 canvas that
            // is from 100,75 to 200,150.
            Mouse(canvas, "OnMouseDown", MouseButtons.Left, canvas.Width / 4, canvas.Height / 4);
            Mouse(canvas, "OnMouseMove", MouseButtons.Left, canvas.Width / 2, canvas.Height / 2);
            Mouse(canvas, "OnMouseUp", MouseButtons.Left, canvas.Width / 2, canvas.Height / 2);
            string area = invoice.Fields.Item("Invoice No").Content;
            // Content holds four comma-separated numbers, and the test requires the third and
            // fourth to be positive.
            string[] values = area.Split(',');
            Assert.Equal(4, values.Length);
            Assert.True(int.Parse(values[2]) > 0 && int.Parse(values[3]) > 0, area);

            Find<Button>(zoonArea, "saveBtn").PerformClick();
            // Saving sets the form's DialogResult to Yes; the test then writes the doc types to
            // the copy itself.
            Assert.Equal(DialogResult.Yes, frm.DialogResult);
            request.DMSDocType.OutPutToXml(docTypeXml);
            frm.Dispose();

            DocTypeRequest reread = new DocTypeRequest(docTypeXml);
            reread.LoadRequestXml();
            DocType rereadInvoice = reread.DMSDocType.DocTypeName("Invoice");
            // The area stored for page 1 of the Front template must equal the Content string taken
            // before saving.
            Assert.Equal(area, rereadInvoice.DocTypeSettings.Item("Front").FieldSettings.Item("Invoice No").ImageArea.Item(1).AutoZoomArea);
            Assert.Contains(templateImage, rereadInvoice.DocTypeSettings.Item("Front").ImageFilePaths);

            // Opened again, the editor shows the saved area for the field.
            using (ZoomAreaMCFrm again = new ZoomAreaMCFrm())
            {
                again.Init(rereadInvoice, docTypeXml, 0);
                // Init alone loads the saved area back into the field's Content.
                Assert.Equal(area, rereadInvoice.Fields.Item("Invoice No").Content);
            }
        }

        /// <summary>The shipped Invoice type with the templates given.</summary>
        private DocType InvoiceWith(params DocTypeSetting[] templates)
        {
            // A new request on each call, so the added templates exist only in memory.
            DocTypeRequest request = new DocTypeRequest(docTypeXml);
            request.LoadRequestXml();
            DocType invoice = request.DMSDocType.DocTypeName("Invoice");
            foreach (DocTypeSetting template in templates)
            {
                invoice.DocTypeSettings.Add(template);
            }
            return invoice;
        }

        /// <summary>Opens the template editor on the type and gives its zone control.</summary>
        private Control OpenEditor(ZoomAreaMCFrm frm, DocType docType)
        {
            // Show and DoEvents run the form's loading and layout before its controls are searched
            // and clicked.
            frm.Init(docType, docTypeXml, 0);
            frm.Show();
            Application.DoEvents();
            return Find<Control>(frm, "zoonAreaMCCtrl");
        }

        /// <summary>
        /// A stored template with its image and no field entries yet: opening the editor gives it
        /// the entries, and a load image dialog cancelled before Update keeps its image.
        /// </summary>
        [Fact]
        public void StoredTemplate_GetsFieldEntriesOnOpeningAndKeepsItsImageWhenLoadingIsCancelled()
        {
            DocTypeSetting front = new DocTypeSetting();
            front.TemplateName = "Front";
            // The template gets an image path but no field settings.
            front.ImageFilePaths.Add(templateImage);
            DocType invoice = InvoiceWith(front);

            using (ZoomAreaMCFrm frm = new ZoomAreaMCFrm())
            {
                Control zoonArea = OpenEditor(frm, invoice);
                // Opening the editor alone has to create the field entry.
                Assert.NotNull(front.FieldSettings.Item("Invoice No"));

                // Any other visible form, here the load image dialog, is closed at once; the using
                // limits this handler to the one click.
                using (Workstation.WebScanFrmTests.WhenOpen(f => f != frm && f.Visible, dialog => dialog.Close()))
                {
                    Find<Button>(zoonArea, "loadImageBtn").PerformClick();
                }
                Find<Button>(zoonArea, "updateBtn").PerformClick();
                // After Update the image list must still hold exactly the original path.
                Assert.Equal(new List<string> { templateImage }, front.ImageFilePaths);
            }
        }

        /// <summary>
        /// Templates whose area lies on a second page only open, and Default moves the default
        /// mark to the chosen template.
        /// </summary>
        [Fact]
        public void TemplateWithAnAreaOnPageTwoOnlyOpensAndDefaultMovesToTheChosenTemplate()
        {
            List<DocTypeSetting> templates = new List<DocTypeSetting>();
            foreach (string name in new[] { "Front", "Back" })
            {
                DocTypeSetting template = new DocTypeSetting();
                template.TemplateName = name;
                PrisaTix.XmlDocTypeExternal.FieldExternal.FieldSetting fieldSetting = new PrisaTix.XmlDocTypeExternal.FieldExternal.FieldSetting();
                fieldSetting.FieldName = "Invoice No";
                // Both templates get their only area on page 2.
                fieldSetting.ImageArea.AddPageAutoZoom(2, "10,10,50,50");
                template.FieldSettings.Add(fieldSetting);
                templates.Add(template);
            }
            DocType invoice = InvoiceWith(templates.ToArray());

            using (ZoomAreaMCFrm frm = new ZoomAreaMCFrm())
            {
                Control zoonArea = OpenEditor(frm, invoice);
                // The control name is used as it stands in the form.
                Find<ComboBox>(zoonArea, "tmplateNameLst").SelectedItem = "Back";
                Find<Button>(zoonArea, "defaultBtn").PerformClick();
            }
            // Checked after the form is disposed: the default mark must now be on Back.
            Assert.Equal("Back", invoice.DocTypeSettings.DefaultTemplate().TemplateName);
        }
    }
}

/*
 * Exercises BarcodeValid with a CCD configuration whose doc type file lists schema A with code INV
 * and schema B with code ORD. Each barcode goes to BarcodeValid inside a small result file written
 * to a temp path. CheckFaseBarcode judges only the barcode's form, and CheckDocType also needs a
 * known code and schema. The same object is also tested on IsSELROZAFaceSheet strings, and the
 * batch dialog is tested on a typed name.
 */
using System.IO;
using System.Windows.Forms;
using BarcodeScanCore;
using IndustryLib;
using Xunit;

namespace PrisaTix.Tests.Industry
{
    public class BarcodeValidTests
    {
        private static string WriteTemp(string xml)
        {
            // GetTempFileName creates an empty file with a unique name, which is then overwritten
            // with the XML.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, xml);
            return file;
        }

        private static string BarcodeXml(string barcode)
        {
            // One page holding one Code128 result. The barcode is pasted into the attribute
            // unescaped, so test barcodes must not contain quotes or ampersands.
            return WriteTemp("<BarcodeResultPages><BarcodeResultPage><BarcodeResult BarcodeType=\"Code128\" BarcodeString=\""
                + barcode + "\"/></BarcodeResultPage></BarcodeResultPages>");
        }

        private static BarcodeValid CcdValid()
        {
            IndustryConfigDAL config = new IndustryConfigDAL();
            config.ApplicationType = ApplicationType.CCD;
            config.ApplicationName = "Court";
            DocTypeRequest request = new DocTypeRequest();
            // The doc type root is named "Court", the same as ApplicationName above.
            request.LoadRequestXml(WriteTemp("<DMSDocType><Doc_TypeMain Name=\"Court\">"
                + "<Schema Name=\"A\"><DocDesc Code=\"INV\"/></Schema><Schema Name=\"B\"><DocDesc Code=\"ORD\"/></Schema>"
                + "</Doc_TypeMain></DMSDocType>"));
            return new BarcodeValid(config, request);
        }

        [Fact]
        public void CcdBarcodeOfAKnownDocTypePasses()
        {
            BarcodeValid valid = CcdValid();
            string file = BarcodeXml("INVA123456-001");
            Assert.True(valid.CheckFaseBarcode(file));
            // An empty second argument is passed in every CheckDocType call here.
            Assert.True(valid.CheckDocType(file, ""));
        }

        [Theory]
        [InlineData("INVA12345-001")]   // 13 characters
        [InlineData("INVA1234567001")]  // no page part
        [InlineData("INVA123456-0A1")]  // page is not a number
        public void CcdBarcodeOfAWrongFormatIsRefused(string barcode)
        {
            Assert.False(CcdValid().CheckFaseBarcode(BarcodeXml(barcode)));
        }

        [Fact]
        public void CcdBarcodeOfAnUnknownSchemaOrDocTypeIsRefused()
        {
            BarcodeValid valid = CcdValid();
            // Differs from the passing barcode only in its fourth character, C, where the schemas
            // are A and B. The form check passes, but the doc type check refuses it.
            string wrongSchema = BarcodeXml("INVC123456-001");
            Assert.True(valid.CheckFaseBarcode(wrongSchema));
            Assert.False(valid.CheckDocType(wrongSchema, ""));

            // XYZ is not a code in the doc type file, though the barcode's form is accepted.
            string unknownDocType = BarcodeXml("XYZA123456-001");
            Assert.True(valid.CheckFaseBarcode(unknownDocType));
            Assert.False(valid.CheckDocType(unknownDocType, ""));
        }

        [Fact]
        public void MissingBarcodeFileIsRefused()
        {
            Assert.False(CcdValid().CheckFaseBarcode(Path.Combine(Path.GetTempPath(), "no-such-barcode.xml")));
        }

        [Fact]
        public void SelrozaFaceSheetNeedsThreeParts()
        {
            BarcodeValid valid = CcdValid();
            // Only the string with a one-digit middle part and six digits at the end is accepted.
            Assert.True(valid.IsSELROZAFaceSheet("ABC-1-123456"));
            Assert.False(valid.IsSELROZAFaceSheet("ABC-12-12345"));
            Assert.False(valid.IsSELROZAFaceSheet("ABC-1-12345X"));
        }

        [Fact]
        public void NewBatchFrmGivesTheTypedUniqueBatch()
        {
            using (NewBatchFrm frm = new NewBatchFrm())
            {
                frm.Show();
                // The list of existing batches is set after Show, before the name is typed.
                frm.BatchList = new System.Collections.Generic.List<string> { "B0001" };
                frm.Controls.Find("newBatchTxt", true)[0].Text = "B0002";
                ((Button)frm.Controls.Find("btnSave", true)[0]).PerformClick();
                // A name not in BatchList closes the dialog with OK and is given back unchanged in
                // NewBatch.
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.Equal("B0002", frm.NewBatch);
            }
        }
    }
}

// 032 IndustryLib: the barcode checks of a CCD batch, then the new-batch dialog.
// MONO_PATH=032_IndustryLib/bin/Debug MONO_IOMAP=all xvfb-run -a csharp -r:032_IndustryLib/bin/Debug/IndustryLib.dll -r:System.Windows.Forms examples/BarcodeBatch.cs
using System.IO;
using System.Windows.Forms;
using BarcodeScanCore;
using IndustryLib;

// The doc types of the application "Court": schema A holds INV, schema B holds ORD.
File.WriteAllText("/tmp/doctypes.xml", "<DMSDocType><Doc_TypeMain Name=\"Court\"><Schema Name=\"A\"><DocDesc Code=\"INV\"/></Schema>"
    + "<Schema Name=\"B\"><DocDesc Code=\"ORD\"/></Schema></Doc_TypeMain></DMSDocType>");
DocTypeRequest docTypes = new DocTypeRequest();
docTypes.LoadRequestXml("/tmp/doctypes.xml");
IndustryConfigDAL config = new IndustryConfigDAL();
config.ApplicationType = ApplicationType.CCD;
config.ApplicationName = "Court";
BarcodeValid valid = new BarcodeValid(config, docTypes);

// A CCD barcode: doc type (3), schema (1), number (6), '-', page (3). The format check comes
// first: the doc-type check takes the schema that it found.
foreach (string barcode in new[] { "INVA123456-001", "INVA12345-001", "XYZA123456-001" })
{
    File.WriteAllText("/tmp/barcode.xml", "<BarcodeResultPages><BarcodeResultPage><BarcodeResult BarcodeType=\"Code128\" BarcodeString=\""
        + barcode + "\"/></BarcodeResultPage></BarcodeResultPages>");
    bool format = valid.CheckFaseBarcode("/tmp/barcode.xml");
    Console.WriteLine(barcode + ": format " + format + (format ? ", doc type " + valid.CheckDocType("/tmp/barcode.xml", "") : ""));
}

NewBatchFrm frm = new NewBatchFrm();
frm.BatchList = new List<string> { "B0001" };   // the batches that exist already
// Headless, this types the batch and presses Enter; on a desktop leave it out and type yourself.
frm.Shown += (sender, e) => { frm.Controls.Find("newBatchTxt", true)[0].Text = "B0002"; frm.AcceptButton.PerformClick(); };
Console.WriteLine("New batch: " + frm.ShowDialog() + " " + frm.NewBatch);

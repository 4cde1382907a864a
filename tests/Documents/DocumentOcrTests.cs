using System.Collections.Generic;
using System.IO;
using PrisaTix.Documentlib;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.Tests.OCR;
using PrisaTix.XmlDocTypeExternal;
using Xunit;

namespace PrisaTix.Tests.Documents
{
    /// <summary>
    /// Zone OCR of the scanning window through DocumentManager and the OCR console, on a page
    /// the test typed.
    /// </summary>
    [Collection("OCR registry")]
    public class DocumentZoneOcrTests
    {
        [Fact]
        public void ZoneOcrAndAutoIndex_ReadTheRectangleOfThePage()
        {
            OCRTestSetup.SetEngine(OCRTestSetup.EngineAddon, "English");
            string folder = OCRTestSetup.NewFolder();
            try
            {
                string ini = Path.Combine(folder, "SystemConfig.ini");
                File.WriteAllText(ini, "[Scan]\r\nPageLen=4\r\n");
                IndustryConfigDAL industryConfigDAL = new IndustryConfigDAL(ini);
                industryConfigDAL.ReadConfig();
                industryConfigDAL.WriteScanPath(Path.Combine(folder, "Scan"));
                DocumentManager documentManager = new DocumentManager();
                documentManager.IndustryConfigDAL = industryConfigDAL;
                documentManager.CreateNewDocument();
                XmlTypeDocument doc = documentManager.CurrentDocument;
                Field policyField = new Field { FieldName = "Policy", BarcodeType = Field.FieldBarcodeType.OCR };
                policyField.FieldSetting.ImageArea.AddPageAutoZoom(1, "0,170,1700,160");
                doc.Fields.Add(policyField);
                documentManager.AddPage(OCRTestSetup.DrawText(folder, "Page.png", "ACCOUNT HOLDER SMITH", "POLICY NUMBER 90210"));

                string ocrResult = null;
                documentManager.EndDrawOcrEvent += text => ocrResult = text;
                // The second line of page 1, as the index panel asks for it (0 is English).
                documentManager.ZoneOcr(1, 0, 0, 170, 1700, 160);
                Assert.Contains("POLICY NUMBER 90210", ocrResult);
                Assert.DoesNotContain("SMITH", ocrResult);

                Assert.True(documentManager.AutoIndexDocument());
                Assert.Contains("POLICY NUMBER 90210", policyField.Content);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}

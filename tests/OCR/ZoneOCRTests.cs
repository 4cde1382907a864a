/*
 * Draws a two-line page, points the engine registry values at the engine add-on with English, and
 * runs zone OCR on one rectangle of that page.
 */
using System.Drawing;
using IDRSZoneOCRLib;
using Xunit;

namespace PrisaTix.Tests.OCR
{
    [Collection("OCR registry")]
    public class ZoneOCRTests
    {
        [Fact]
        public void PerformZoneOCR_ReturnsTheTextOfTheRectangleOnly()
        {
            OCRTestSetup.SetEngine(OCRTestSetup.EngineAddon, "English");
            string page = OCRTestSetup.DrawText(OCRTestSetup.NewFolder(), "Page.png", "ACCOUNT HOLDER SMITH", "POLICY NUMBER 90210");

            // The second line starts at 200 pixels; 0 is English, 0 the text format.
            string text = new Admin().PerformZoneOCR(page, new Rectangle(0, 170, 1700, 160), 0, 0);

            Assert.Contains("POLICY NUMBER 90210", text);
            // The rectangle starts at 170, below the first line drawn at 40, so none of the first
            // line's text may come back.
            Assert.DoesNotContain("SMITH", text);
        }
    }
}

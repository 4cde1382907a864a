/*
 * Writes a temporary language file with two keyed items and points UIReadIO's static LanguageFile
 * at it. It then checks that ReadValue returns each item's text, and an empty string for a key the
 * file lacks.
 */
using System;
using System.IO;
using PrisaTix.UIXMlLib;
using Xunit;

namespace PrisaTix.Tests.Settings
{
    public class UIReadIOTests
    {
        [Fact]
        public void ReadsATextOfTheLanguageFile()
        {
            string lanFile = Path.Combine(Path.GetTempPath(), "Language_" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(lanFile, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Language>\n"
                + "  <Item Key=\"CORE_000673\">Sign In</Item>\n  <Item Key=\"40001_00043\">Save</Item>\n</Language>\n");
            try
            {
                UIReadIO.LanguageFile = lanFile;
                Assert.Equal("Sign In", UIReadIO.ReadValue("CORE_000673"));
                Assert.Equal("Save", UIReadIO.ReadValue("40001_00043"));
                // The toolbar sets a tooltip only when the text is not empty.
                Assert.Equal("", UIReadIO.ReadValue("40001_00006"));
            }
            finally
            {
                // LanguageFile is process-wide static state. It is cleared even when an assert
                // fails, so later tests do not keep the path of the deleted file.
                UIReadIO.LanguageFile = null;
                File.Delete(lanFile);
            }
        }
    }
}

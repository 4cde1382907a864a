/*
 * Drives dialogs opened from the menu against the program's own config folder that MenusSetup
 * fills with shipped files. Each test then checks what landed in the config ini or in the
 * documents. ScanInitSettingFrm writes the save path and formats, and falls back to JPEG when no
 * format is ticked. The batch field dialog only gives a name and a value. The test applies them
 * with BatchUpdateFields and checks both memory and the saved info files. MulLanForm switches
 * languages. UIReadIO.ReadValue lookups are checked before and after the switch.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PrisaTix.Documentlib;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.ScanUISICtrlLib;
using PrisaTix.UIXMlLib;
using PrisaTix.XmlDocTypeExternal;
using Xunit;

namespace PrisaTix.Tests.Menus
{
    /// <summary>
    /// The dialogs that the menu's commands open, driven as a user would and read back from the
    /// program's settings.
    /// </summary>
    [Collection("Menus forms")]
    public class SettingsDialogTests : MenusSetup
    {
        [Fact]
        public void ScanInitSetting_WritesTheSavePathAndFormatsToTheConfigIni()
        {
            string savePath = Path.Combine(tempDir, "Output");
            Directory.CreateDirectory(savePath);
            ScanInitSettingFrm scanInitSettingFrm = Shown(new ScanInitSettingFrm());

            Find<TextBox>(scanInitSettingFrm, "savePathTxt").Text = savePath;
            Find<CheckBox>(scanInitSettingFrm, "jpegChkBox").Checked = false;
            Find<CheckBox>(scanInitSettingFrm, "tiffChkBox").Checked = true;
            Find<CheckBox>(scanInitSettingFrm, "pdfChk").Checked = true;
            Find<Button>(scanInitSettingFrm, "okBtn").PerformClick();

            Assert.Equal(DialogResult.OK, scanInitSettingFrm.DialogResult);
            // The ini is read as raw lines, so each key must be written exactly as key=value with
            // no spaces.
            string[] lines = File.ReadAllLines(configIni);
            Assert.Contains("SavePath=" + savePath, lines);
            Assert.Contains("CurrentSavePath=" + savePath, lines);
            // TIFF and PDF are written comma-separated, in the order asserted here, for both the
            // saved and current keys.
            Assert.Contains("SaveFormat=TIFF,PDF", lines);
            Assert.Contains("CurrentSaveFormat=TIFF,PDF", lines);
        }

        [Fact]
        public void ScanInitSetting_WithNoFormatTickedSavesJpeg()
        {
            ScanInitSettingFrm scanInitSettingFrm = Shown(new ScanInitSettingFrm());
            Find<CheckBox>(scanInitSettingFrm, "jpegChkBox").Checked = false;

            Find<Button>(scanInitSettingFrm, "okBtn").PerformClick();

            // A fresh IndustryConfigDAL reads back what the dialog wrote, rather than any cached
            // state.
            IndustryConfigDAL reread = new IndustryConfigDAL(configIni);
            reread.ReadConfig();
            Assert.Equal(new List<FileFormatEnum> { FileFormatEnum.JPEG }, reread.SaveFormatList);
            // The dialog also ticks the JPEG box again to show the fallback.
            Assert.True(Find<CheckBox>(scanInitSettingFrm, "jpegChkBox").Checked);

            // BMP alone is a format ticked: no JPEG is added to it.
            Find<CheckBox>(scanInitSettingFrm, "jpegChkBox").Checked = false;
            Find<CheckBox>(scanInitSettingFrm, "bmpTiffChk").Checked = true;
            Find<Button>(scanInitSettingFrm, "okBtn").PerformClick();
            // ReadConfig on the same object picks up the second write.
            reread.ReadConfig();
            Assert.Equal(new List<FileFormatEnum> { FileFormatEnum.BmpTiff }, reread.SaveFormatList);
        }

        [Fact]
        public void BatchModifyField_ChangesTheFieldOnAllDocuments()
        {
            DocumentManager documentManager = NewBatch(TestConfig(), 100, 120);
            BatchModifyFieldFrm modifyField = Shown(new BatchModifyFieldFrm());
            ComboBox metaDataList = Find<ComboBox>(modifyField, "metaDataList");
            TextBox metaDataValueTxt = Find<TextBox>(modifyField, "metaDataValueTxt");

            // Choosing a field shows its default value.
            metaDataList.SelectedItem = "Amount";
            // Choosing Amount fills in its default, 0, before the value is changed.
            Assert.Equal("0", metaDataValueTxt.Text);
            metaDataValueTxt.Text = "125";
            Find<Button>(modifyField, "okBtn").PerformClick();

            // As the save window does with the dialog's answer.
            Assert.Equal(DialogResult.OK, modifyField.DialogResult);
            documentManager.BatchUpdateFields(modifyField.BatchUpdateFieldName, modifyField.BatchUpdateValue);

            Assert.Equal(2, documentManager.TotalDocCount);
            foreach (XmlTypeDocument doc in documentManager.DocumentLst)
            {
                Assert.Equal("125", doc.Fields.Item("Amount").Content);
                XmlTypeDocument saved = new XmlTypeDocument();
                // Loading the info file from disk checks that BatchUpdateFields also saved each
                // document, not only changed it in memory.
                saved.LoadXML(CommonPath.GetDocumentInfoPath(doc.DocLocation));
                Assert.Equal("125", saved.Fields.Item("Amount").Content);
            }
        }

        [Fact]
        public void MulLan_SwitchesToTheChosenLanguage()
        {
            // Replaces the copied Language_2.xml with a file holding only the CORE_000689 entry.
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(configIni), "Language_2.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Language>\n  <Item Key=\"CORE_000689\">语言</Item>\n</Language>\n");
            // Before switching, the key still reads from the English file.
            Assert.Equal("Language", UIReadIO.ReadValue("CORE_000689"));
            MulLanForm mulLanForm = Shown(new MulLanForm());
            Assert.True(Find<RadioButton>(mulLanForm, "englishChk").Checked);

            Find<RadioButton>(mulLanForm, "chsChk").Checked = true;
            Find<Button>(mulLanForm, "okBtn").PerformClick();

            // This dialog answers Yes, not OK, when a language is chosen.
            Assert.Equal(DialogResult.Yes, mulLanForm.DialogResult);
            // Code 2 matches the Language_2.xml file written above, from which the key is then
            // read.
            Assert.Contains("LangCode=2", File.ReadAllLines(configIni));
            Assert.Equal("语言", UIReadIO.ReadValue("CORE_000689"));
        }

        public override void Dispose()
        {
            // Deleted before base.Dispose, which then writes back the original file or, if there
            // was none, deletes it again; File.Delete does not throw on a missing file.
            File.Delete(Path.Combine(Path.GetDirectoryName(configIni), "Language_2.xml"));
            base.Dispose();
        }
    }
}

/*
 * Tests IndustryConfigDAL against a temporary ini file: each test writes the lines it needs, reads
 * them through a new DAL, and often writes settings back and reads them again with a second DAL to
 * check what reached the file. It also covers the compress rate check and the page file names
 * built by CommonPath. Dispose deletes the file after each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PrisaTix.ExternalIndustryLib;
using Xunit;

namespace PrisaTix.Tests.Settings
{
    public class IndustryConfigDALTests : IDisposable
    {
        /// <summary>
        /// A new name for each test instance, so no two tests share an ini.
        /// </summary>
        private readonly string iniFile = Path.Combine(Path.GetTempPath(), "SystemConfig_" + Guid.NewGuid().ToString("N") + ".ini");

        public void Dispose()
        {
            File.Delete(iniFile);
        }

        private IndustryConfigDAL ReadIni(params string[] lines)
        {
            // With no lines the file is left as earlier writes made it, which is how the rereads
            // see those writes.
            if (lines.Length > 0)
            {
                File.WriteAllLines(iniFile, lines);
            }
            IndustryConfigDAL dal = new IndustryConfigDAL(iniFile);
            dal.ReadConfig();
            return dal;
        }

        [Fact]
        public void ReadsAndWritesSettingsOfTheIni()
        {
            IndustryConfigDAL dal = ReadIni("[Login]", "LoginByURL=0", "DefUserName=anna",
                "[Scan]", "ScanFormat=PDFA", "ImageEnMode=2", "[Save]", "SavePath=/data/out", "SaveFormat=JPEG,PDF");
            Assert.False(dal.LoginByURL);
            Assert.Equal("anna", dal.DefUserName);
            Assert.Equal(FileFormatEnum.PDFA, dal.ScanFileFormat);
            Assert.Equal(2, dal.ImageEnMode);
            Assert.Equal("/data/out", dal.SavePath);
            // SaveFormat is a comma list, read in its order into SaveFormatList.
            Assert.Equal(new List<FileFormatEnum> { FileFormatEnum.JPEG, FileFormatEnum.PDF }, dal.SaveFormatList);

            dal.WriteLoginByURL("1");
            dal.WriteDefUserName("ben");
            dal.WriteScanFormat(FileFormatEnum.BmpTiff);
            dal.WriteSaveFormat(new List<FileFormatEnum> { FileFormatEnum.TIFF_MULTI_PAGE, FileFormatEnum.Pdf });
            dal.WriteSavePath("/data/saved");

            IndustryConfigDAL reread = ReadIni();
            Assert.True(reread.LoginByURL);
            Assert.Equal("ben", reread.DefUserName);
            Assert.Equal(FileFormatEnum.BmpTiff, reread.ScanFileFormat);
            // The BmpTiff scan format gives the .bmp extension for page images.
            Assert.Equal(".bmp", reread.GetScanImageFormat());
            // TIFF_MULTI_PAGE and Pdf are written but read back as Mutli_Tiff and PDF.
            Assert.Equal(new List<FileFormatEnum> { FileFormatEnum.Mutli_Tiff, FileFormatEnum.PDF }, reread.SaveFormatList);
            Assert.Equal("/data/saved", reread.SavePath);
            // ImageEnMode was never written, and the writes above left its value 2 in place.
            Assert.Equal(2, reread.ImageEnMode);
        }

        [Fact]
        public void WritingAKeyTheIniLacksAddsItAndKeepsTheRest()
        {
            IndustryConfigDAL dal = ReadIni("[UI]", "ShowTree=1", "", "[Save]", "OutputXml=1");
            dal.WriteIsShowMenu(true);
            dal.ScanProfileDAL.WriteScanColor("1");

            string[] lines = File.ReadAllLines(iniFile);
            // A missing key is added at the end of its section, before the blank line, and a
            // missing section is appended after a blank line; the existing lines keep their order.
            Assert.Equal(new[] { "[UI]", "ShowTree=1", "IsShowMenu=1", "", "[Save]", "OutputXml=1", "", "[ScanProfile]", "ScanColor=1" }, lines);
            IndustryConfigDAL reread = ReadIni();
            Assert.True(reread.IsShowMenu);
            Assert.Equal(1, reread.ScanProfileDAL.ScanColor);
            Assert.True(reread.ShowTree);
        }

        [Fact]
        public void RelativeFoldersLieUnderTheProgramFolder()
        {
            IndustryConfigDAL dal = ReadIni("[Scan]", "ScanPath=Scan", "[Save]", "SavePath=/data/out");
            string scanPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scan");
            // A relative ScanPath is resolved against the program folder and that folder exists
            // after reading, while an absolute SavePath is kept as written.
            Assert.Equal(Path.GetFullPath(scanPath), dal.ScanPath);
            Assert.True(Directory.Exists(scanPath));
            Assert.Equal("/data/out", dal.SavePath);
        }

        [Fact]
        public void CompressRateMustBeFrom1To100()
        {
            IndustryConfigDAL dal = ReadIni("[Scan]", "JpgCompressQA=75");
            Assert.Equal(75, dal.GetJpgCompressQA());
            Assert.True(dal.CheckSaveCompressRate("1"));
            Assert.True(dal.CheckSaveCompressRate("100"));
            Assert.False(dal.CheckSaveCompressRate("0"));
            Assert.False(dal.CheckSaveCompressRate("101"));
            Assert.False(dal.CheckSaveCompressRate("high"));
            // The ratio form of the AMS settings window.
            Assert.True(dal.CheckSaveCompressRate("1:20"));
            Assert.False(dal.CheckSaveCompressRate("1:0"));
            Assert.False(dal.CheckSaveCompressRate("2:20"));
        }

        [Fact]
        public void PageImagesAreNamedByPaddedPageNumber()
        {
            IndustryConfigDAL dal = ReadIni("[Scan]", "ScanFormat=TIFF", "PageLen=4");
            string docLocation = Path.Combine("docs", "0001");
            // Page 5 with PageLen 4 pads to 0005 and the TIFF scan format gives .tif; the INS and
            // RES variants put their prefix before the same padded number.
            Assert.Equal(Path.Combine(docLocation, "0005.tif"), CommonPath.GetImagePagePath(docLocation, 5, dal.PageLen, dal.GetScanImageFormat()));
            Assert.Equal(Path.Combine(docLocation, "INS_0012.tif"), CommonPath.GetImagePagePathForINS(docLocation, 12, dal.PageLen, dal.GetScanImageFormat()));
            Assert.Equal(Path.Combine(docLocation, "RES_0003.tif"), CommonPath.GetImagePagePathForRES(docLocation, 3, dal.PageLen, dal.GetScanImageFormat()));
            Assert.Equal(Path.Combine(docLocation, "DocumentInfo.xml"), CommonPath.GetDocumentInfoPath(docLocation));
        }
    }
}

/*
 * Holds the barcode application's settings as properties, loads them from the system config ini,
 * and writes single keys back. The ini path is fixed when the object is constructed.
 * ReadBatchConfig fills every property in one pass, and the licence flag comes from LicenseLogic
 * rather than the ini. Each Write method puts its string straight into the file and leaves the
 * matching property unchanged, so the properties show the file as of the last ReadBatchConfig.
 */
using System;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.LorleRo.UtilitiesOCR;
using BarcodeScanCore.Logic;

namespace BarcodeScanCore
{
    /// <summary>
    /// 条码批次配置: the barcode application's settings in the system config ini
    /// (CommonPath.GetSystemConfigIni()), keys of section System and of section Upload.
    /// ReadBatchConfig reads them; each Write* method writes one key.
    /// </summary>
    public class IndustryConfigDAL
    {
        #region 常量
        private const string SectionSystem = "System";
        private const string SectionUpload = "Upload";
        #endregion

        /// <summary>
        /// The path is captured once, in the constructor. Later reads and writes on this instance
        /// all go to that same file.
        /// </summary>
        private string iniFile;

        public IndustryConfigDAL()
        {
            iniFile = CommonPath.GetSystemConfigIni();
        }

        #region 属性
        public IndustryLib.ApplicationType ApplicationType { get; set; }
        public string ApplicationName { get; set; }
        /// <summary>
        /// 正式版: the licence state that LicenseLogic reads, set by ReadBatchConfig
        /// </summary>
        public bool IsNormalVersion { get; set; }
        public bool NeedUseIndustry { get; set; }
        public string IndustryName { get; set; }
        public bool ShowConfigUI { get; set; }
        public string RootPath { get; set; }
        public string RemoveChars { get; set; }
        public bool RemoveEmptyChar { get; set; }
        public bool IsOverride { get; set; }
        public bool EnableBatchRule { get; set; }
        public string BatchRuleFormat { get; set; }
        public long BatchLength { get; set; }
        public long CurrentBatch { get; set; }
        public string DefaultBatchPath { get; set; }
        #endregion

        #region 读配置
        /// <summary>
        /// 读取批次配置: a missing key reads as false, 0 or an empty string
        /// </summary>
        public void ReadBatchConfig()
        {
            INIUtility ini = new INIUtility();
            ini.INIFilename = iniFile;
            IndustryLib.ApplicationType applicationType;
            // Any value Enum.TryParse rejects falls back to LocalScan. Numeric text is accepted as
            // the enum's underlying value.
            if (!Enum.TryParse(ini.GetValue(SectionSystem, "ApplicationType"), out applicationType))
            {
                applicationType = IndustryLib.ApplicationType.LocalScan;
            }
            ApplicationType = applicationType;
            ApplicationName = ini.GetValue(SectionSystem, "ApplicationName");
            // Each flag is true only for the exact text "1". So "true", "yes" or " 1" all read as
            // false.
            NeedUseIndustry = ini.GetValue(SectionSystem, "NeedUseIndustry") == "1";
            IndustryName = ini.GetValue(SectionSystem, "IndustryName");
            ShowConfigUI = ini.GetValue(SectionSystem, "ShowConfigUI") == "1";

            RootPath = ini.GetValue(SectionUpload, "RootPath");
            RemoveChars = ini.GetValue(SectionUpload, "RemoveChars");
            RemoveEmptyChar = ini.GetValue(SectionUpload, "RemoveEmptyChar") == "1";
            IsOverride = ini.GetValue(SectionUpload, "IsOverride") == "1";
            EnableBatchRule = ini.GetValue(SectionUpload, "EnableBatchRule") == "1";
            BatchRuleFormat = ini.GetValue(SectionUpload, "BatchRuleFormat");
            // BatchLength and CurrentBatch go through ToLong, so unusable text becomes 0 instead
            // of throwing.
            BatchLength = ToLong(ini.GetValue(SectionUpload, "BatchLength"));
            CurrentBatch = ToLong(ini.GetValue(SectionUpload, "CurrentBatch"));
            DefaultBatchPath = ini.GetValue(SectionUpload, "DefaultBatchPath");

            // Runs last and does not read the ini, so the licence state is refreshed on every
            // ReadBatchConfig call.
            IsNormalVersion = LicenseLogic.IsNormalVersion();
        }

        /// <summary>
        /// Examples: "42" gives 42, while "", "abc" or a value too large for long give 0, because
        /// TryParse fails on overflow.
        /// </summary>
        private static long ToLong(string value)
        {
            long result;
            return long.TryParse(value, out result) ? result : 0;
        }
        #endregion

        #region 写配置
        public void WriteApplicationName(string value)
        {
            // Writes the value unchanged. For a flag to read back true, the caller must write "1",
            // for example WriteShowConfigUI("1").
            INIWriter.WriteValue(iniFile, SectionSystem, "ApplicationName", value);
        }

        public void WriteShowConfigUI(string value)
        {
            INIWriter.WriteValue(iniFile, SectionSystem, "ShowConfigUI", value);
        }

        public void WriteUploadRootPath(string value)
        {
            INIWriter.WriteValue(iniFile, SectionUpload, "RootPath", value);
        }

        public void WriteUploadRemoveChars(string value)
        {
            INIWriter.WriteValue(iniFile, SectionUpload, "RemoveChars", value);
        }

        public void WriteUploaRemoveEmptyChar(string value)
        {
            INIWriter.WriteValue(iniFile, SectionUpload, "RemoveEmptyChar", value);
        }

        public void WriteUploadIsOverride(string value)
        {
            INIWriter.WriteValue(iniFile, SectionUpload, "IsOverride", value);
        }

        public void WriteUploadEnableBatchRule(string value)
        {
            INIWriter.WriteValue(iniFile, SectionUpload, "EnableBatchRule", value);
        }

        public void WriteUploadBatchRuleFormat(string value)
        {
            INIWriter.WriteValue(iniFile, SectionUpload, "BatchRuleFormat", value);
        }

        public void WriteUploadBatchLength(string value)
        {
            // The text must parse as a long, or ReadBatchConfig will read it back as 0.
            INIWriter.WriteValue(iniFile, SectionUpload, "BatchLength", value);
        }

        public void WriteUploadCurrentBatch(string value)
        {
            // CurrentBatch on this object keeps its old value until ReadBatchConfig runs again.
            INIWriter.WriteValue(iniFile, SectionUpload, "CurrentBatch", value);
        }

        public void WriteUploaDefaultBatchPath(string value)
        {
            INIWriter.WriteValue(iniFile, SectionUpload, "DefaultBatchPath", value);
        }
        #endregion
    }
}

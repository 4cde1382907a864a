using PrisaTix.LorleRo.UtilitiesOCR;

namespace PrisaTix.ExternalIndustryLib
{
    /// <summary>
    /// 扫描参数配置: section [ScanProfile] of the system config ini
    /// </summary>
    public class ScanProfileDAL
    {
        #region 常量
        private const string SectionScanProfile = "ScanProfile";
        private const string KeyScanColor = "ScanColor";
        private const string KeyScanMode = "ScanMode";
        #endregion

        private string iniFile;

        public ScanProfileDAL()
            : this(CommonPath.GetSystemConfigIni())
        {
        }

        public ScanProfileDAL(string ini)
        {
            iniFile = ini;
        }

        #region 属性
        /// <summary>
        /// 扫描颜色: position in the colour list, 0 black and white, 1 grey, 2 colour
        /// </summary>
        public int ScanColor { get; set; }

        /// <summary>
        /// 扫描方式: 1 advanced scan (the source's own dialog), 0 simple scan
        /// </summary>
        public int ScanMode { get; set; }
        #endregion

        /// <summary>
        /// 读取配置
        /// </summary>
        public void ReadConfig()
        {
            INIUtility ini = new INIUtility();
            ini.INIFilename = iniFile;
            ScanColor = IndustryConfigDAL.ToInt(ini.GetValue(SectionScanProfile, KeyScanColor), 0);
            ScanMode = IndustryConfigDAL.ToInt(ini.GetValue(SectionScanProfile, KeyScanMode), 0);
        }

        #region 写配置
        public void WriteScanColor(string value)
        {
            INIWriter.WriteValue(iniFile, SectionScanProfile, KeyScanColor, value);
        }

        public void WriteScanMode(string value)
        {
            INIWriter.WriteValue(iniFile, SectionScanProfile, KeyScanMode, value);
        }
        #endregion
    }
}

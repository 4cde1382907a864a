using System;
using PrisaTix.UtilityTools;

namespace BarcodeScanCore.Logic
{
    /// <summary>
    /// 许可状态: the workstation's licence check of PrisaTix.UtilityTools, as it is written there
    /// </summary>
    public class LicenseLogic
    {
        /// <summary>
        /// 本程序的注册表路径
        /// </summary>
        private const string LicenseRegPath = @"SOFTWARE\cylalor\LorleRoStation";

        /// <summary>
        /// 是否正式版: true only when the licence check finds a valid dongle
        /// </summary>
        public static bool IsNormalVersion()
        {
            bool isNormalVersion = false;
            string errorInfo = "";
            LicenseManager.CheckLicense(LicenseRegPath, ref isNormalVersion, ref errorInfo);
            return isNormalVersion;
        }
    }
}

/*
 * Reads ApplicationPath from the AVScanReg subkey of the local machine hive through VRegistry,
 * which gives an empty string when the subkey cannot be opened and null when the value is absent.
 */
namespace PrisaTix.Common.Utilities
{
    public class X86X64
    {
        #region 常量
        public const string AVScanReg = "SOFTWARE\\cylalor\\LorleRoStation";
        public const string AVScanReg2 = "Software\\LizardTech\\DjVu Control 4.5";
        public const string AVScanReg3 = "\\SOFTWARE\\cylalor＼LorleRoStation";
        #endregion
        #region 获取AVScan快捷方式路径
        /// <summary>
        /// 获取AVScan快捷方式路径
        /// </summary>
        public static string GetApplicationPath()
        {
            VRegistry vreg = new VRegistry();
            return vreg.ReadReg(Microsoft.Win32.Registry.LocalMachine, AVScanReg, "ApplicationPath");
        }
        #endregion
    }
}

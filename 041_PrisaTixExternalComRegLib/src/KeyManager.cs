using System;
using GdPicture9;

namespace PrisaTix.ExternalComRegLib
{
    /// <summary>
    /// 外部组件注册
    /// </summary>
    public sealed class KeyManager
    {
        /// <summary>
        /// GdPicture 注册码
        /// </summary>
        private const string _GDLicenseKey = "YOUR_GDPICTURE_LICENSE_KEY";

        private static bool isRegistered = false;

        /// <summary>
        /// 注册图像组件: hands the imaging SDK's key to its LicenseManager once per process.
        /// </summary>
        public static void SystemReg()
        {
            SystemRegEx();
        }

        private static void SystemRegEx()
        {
            if (isRegistered)
            {
                return;
            }
            LicenseManager licenseManager = new LicenseManager();
            licenseManager.RegisterKEY(_GDLicenseKey);
            isRegistered = true;
        }
    }
}

using System;
using System.Windows.Forms;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.WinformScanCtrlLib;

namespace LorleRo
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Both calls must run before any form is created, or SetCompatibleTextRenderingDefault
            // throws; reading the configuration does not create a form.
            Application.SetCompatibleTextRenderingDefault(false);
            IndustryConfigDAL config = new IndustryConfigDAL();
            config.ReadConfig();
            if (config.LoginByURL)
            {
                // Silent sign-in needs the flag and both stored credentials to be non-empty; any
                // missing piece falls back to the sign-in form.
                if (config.IsLocalSearchLorleRo && config.DefUserName.Length > 0 && config.DefPassword.Length > 0)
                {
                    SystemLoginFrm loggin = new SystemLoginFrm();
                    bool bSucc = loggin.SystemLogin();

                    // The sign-in form is never shown, so it is disposed before the scanning
                    // window becomes the main form; a refused sign-in shows the sign-in form.
                    loggin.Dispose();
                    if (bSucc)
                        Application.Run(new WebScanFrm());
                    else
                        Application.Run(new SystemLoginFrm());
                }
                else
                    Application.Run(new SystemLoginFrm());
            }
            else
                Application.Run(new WebScanFrm());
        }
    }
}

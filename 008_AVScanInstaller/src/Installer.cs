/*
 * Runs as a custom setup action that prepares an installed scanning application. OnBeforeInstall
 * picks a language code, either from a dialog when multi-language support is on or as a fixed
 * value. Install then restores configuration files, records the language and install path in the
 * machine registry, loads the matching message resources and runs ngen. It goes on to register
 * .NET controls with RegAsm, carry the language over into per-user settings, delete old per-user
 * data and add an App Paths entry. OnBeforeInstall must run before Install, because selLangValue
 * links them and GetUIText needs the resMsg that Install loads.
 */
using PrisaTix.Common.Utilities;
using UtilityTools = PrisaTix.UtilityTools;
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using Microsoft.Win32;
using System.Diagnostics;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;

namespace AVScanInstaller
{
    /// <summary>
    /// RunInstaller(true) lets the setup custom action and InstallUtil find this class and call its
    /// Install and Uninstall overrides.
    /// </summary>
    [RunInstaller(true)]
    public class Installer : System.Configuration.Install.Installer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// Localized installer messages. The field stays null until Install picks a language, so
        /// GetUIText returns an empty string for anything shown before that.
        /// </summary>
        private System.Resources.ResourceManager resMsg;
        /// <summary>
        /// Debug switch. While it is false, ShowMessage does nothing, so all the numbered trace
        /// calls in Install and its helpers stay silent.
        /// </summary>
        private static bool showDebug = false;
        /// <summary>
        /// While this is false, OnBeforeInstall shows no language dialog and always sets the
        /// language code to "3".
        /// </summary>
        private bool supportMultiLan = false;
        /// <summary>
        /// Shows a trace message box only when showDebug is set. The numbered texts tell how far
        /// Install got before it stopped.
        /// </summary>
        void ShowMessage(string msg)
        {
            if (showDebug)
                MessageBox.Show(msg);
        }
        /// <summary>
        /// P/Invoke into the CLR shim to get the directory of the running .NET runtime. The buffer
        /// receives the path and Length the number of characters written. Install uses this
        /// directory to find ngen.exe.
        /// </summary>
        [DllImport("mscoree.dll", EntryPoint = "GetCORSystemDirectory")]
        internal static extern int GetCORSystemDirectory([MarshalAs(UnmanagedType.LPTStr)] StringBuilder Buffer, int BufferLength, ref int Length);
        /// <summary>
        /// Language code from "1" to "7", written by OnBeforeInstall and read by Install, which
        /// maps it to a registry language name and a resource set. Its starting value "1" (English)
        /// holds if OnBeforeInstall never sets it.
        /// </summary>
        string selLangValue = "1";
        string backupSystemConfig = "";
        public Installer()
        {
            // This call is required by the Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Runs before Install and only chooses the language code. Nothing is written to the
        /// registry or disk here; Install turns the code into registry values later.
        /// </summary>
        protected override void OnBeforeInstall(System.Collections.IDictionary savedState)
        {
            base.OnBeforeInstall(savedState);
            ShowMessage("OnBeforeInstall1");
            // With multi-language support on, the user picks from a modal dialog. With it off, the
            // code is fixed at "3", which Install maps to Simplified Chinese.
            if (supportMultiLan)
            {
                LanguageSelectionForm lanSelForm = new LanguageSelectionForm();
                // ShowDialog blocks until the form closes, so SelLang holds the final choice when
                // the switch reads it.
                lanSelForm.ShowDialog();
                // Maps each language to the numeric code that Install's if/else chain expects:
                // English 1, Traditional Chinese 2, Simplified Chinese 3, Korean 4, German 5,
                // French 6, Czech 7.
                switch (lanSelForm.SelLang)
                {
                    case SelectedLanguage.English:
                        selLangValue = "1";
                        break;
                    case SelectedLanguage.TradChinese:
                        selLangValue = "2";
                        break;
                    case SelectedLanguage.SimpChinese:
                        selLangValue = "3";
                        break;
                    case SelectedLanguage.Korean:
                        selLangValue = "4";
                        break;
                    case SelectedLanguage.German:
                        selLangValue = "5";
                        break;
                    case SelectedLanguage.French:
                        selLangValue = "6";
                        break;
                    case SelectedLanguage.Czech:
                        selLangValue = "7";
                        break;
                    // Any other value of SelLang falls back to English, so selLangValue always
                    // ends up as one of the seven codes Install knows.
                    default:
                        selLangValue = "1";
                        break;
                }
            }
            else
                selLangValue = "3";
            ShowMessage("OnBeforeInstall2");

            ShowMessage("OnBeforeInstall3");
        }

        /// <summary>
        /// Main install step. It restores config files, writes registry values, runs ngen and
        /// RegAsm, moves per-user language settings and registers the App Paths entry. An exception
        /// thrown here, such as the empty-Args check, fails the installation. Failures inside the
        /// file-restore block and inside RegAsm are only reported or ignored.
        /// </summary>
        public override void Install(IDictionary stateSaver)
        {
            // The base installer runs first, so the standard install chain and saved state are
            // handled before the custom steps.
            base.Install(stateSaver);

            try
            {
                // InstallationFolder comes from the custom action's parameters. If it is missing,
                // Path.Combine throws ArgumentNullException, and the catch below only shows a
                // message box.
                string strInstallationFolder = Context.Parameters["InstallationFolder"];
                string systemConfigPath = Path.Combine(strInstallationFolder, "SystemConfig");
                // Two backup folders play different roles: Backup\SystemConfigBackup receives a
                // snapshot of the live SystemConfig files, and Backup\SystemConfig is a source of
                // files to restore.
                string systemConfigBackupPath = Path.Combine(strInstallationFolder, "Backup\\SystemConfigBackup");
                string systemConfigBackupPath2 = Path.Combine(strInstallationFolder, "Backup\\SystemConfig");
                string systemConfigScanPath = Path.Combine(strInstallationFolder, "ScanPath");
                // Step 1: snapshot the top-level files of SystemConfig into
                // Backup\SystemConfigBackup, overwriting files of the same name. Subfolders are
                // not copied. If the snapshot folder does not exist, File.Copy throws and the
                // later steps of this block are skipped.
                if (Directory.Exists(systemConfigPath))
                {
                    foreach (string fileName in Directory.GetFiles(systemConfigPath))
                    {
                        string fileBackupPath = Path.Combine(systemConfigBackupPath, Path.GetFileName(fileName));
                        File.Copy(fileName, fileBackupPath, true);
                    }
                }
                // Step 2: copy every file from Backup\SystemConfig into SystemConfig, so names
                // that were missing from the live folder are added.
                if (Directory.Exists(systemConfigBackupPath2))
                {
                    foreach (string fileName in Directory.GetFiles(systemConfigBackupPath2))
                    {
                        string fileBackupPath = Path.Combine(systemConfigPath, Path.GetFileName(fileName));
                        File.Copy(fileName, fileBackupPath, true);
                    }
                }
                // Step 3: copy the snapshot back over SystemConfig, so where a name exists in both
                // backups, the file from step 1 wins. Example: live a.xml (v1),
                // Backup\SystemConfig holds a.xml (v0) and b.xml. After step 2, a is v0 and b is
                // added. Step 3 makes a v1 again and keeps b.
                if (Directory.Exists(systemConfigBackupPath))
                {
                    foreach (string fileName in Directory.GetFiles(systemConfigBackupPath))
                    {
                        string fileBackupPath = Path.Combine(systemConfigPath, Path.GetFileName(fileName));
                        File.Copy(fileName, fileBackupPath, true);
                    }
                }
            }
            catch (Exception ex)
            {
                // A copy failure is only reported, and installation goes on with the registry
                // steps.
                MessageBox.Show("Install move fail, " + ex.Message);
            }

            ShowMessage("Install1");
            VRegistry vReg = new VRegistry();
            // Each code writes a language name under HKLM and loads the matching resource set.
            // clearOldLanguage later reads this name back and matches it, ignoring case, to pick a
            // settings XML. A code outside 1–7 writes no name and leaves resMsg null.
            if (selLangValue == "1")
            {
                vReg.WriteReg(Registry.LocalMachine, @"SOFTWARE\cylalor\LorleRoStation", "Language", "English");
                resMsg = new System.Resources.ResourceManager("AVScanInstaller.ResMsg_English", System.Reflection.Assembly.GetExecutingAssembly());
            }
            else if (selLangValue == "2")
            {
                vReg.WriteReg(Registry.LocalMachine, @"SOFTWARE\cylalor\LorleRoStation", "Language", "Traditional Chinese");
                resMsg = new System.Resources.ResourceManager("AVScanInstaller.ResMsg_TraditionalChinese", System.Reflection.Assembly.GetExecutingAssembly());
            }
            else if (selLangValue == "3")
            {
                vReg.WriteReg(Registry.LocalMachine, @"SOFTWARE\cylalor\LorleRoStation", "Language", "Simplified Chinese");
                resMsg = new System.Resources.ResourceManager("AVScanInstaller.ResMsg_SimplifiedChinese", System.Reflection.Assembly.GetExecutingAssembly());
            }
            else if (selLangValue == "4")
            {
                vReg.WriteReg(Registry.LocalMachine, @"SOFTWARE\cylalor\LorleRoStation", "Language", "Korean");
                resMsg = new System.Resources.ResourceManager("AVScanInstaller.ResMsg_Korean", System.Reflection.Assembly.GetExecutingAssembly());
            }
            else if (selLangValue == "5")
            {
                vReg.WriteReg(Registry.LocalMachine, @"SOFTWARE\cylalor\LorleRoStation", "Language", "German");
                resMsg = new System.Resources.ResourceManager("AVScanInstaller.ResMsg_German", System.Reflection.Assembly.GetExecutingAssembly());
            }
            else if (selLangValue == "6")
            {
                vReg.WriteReg(Registry.LocalMachine, @"SOFTWARE\cylalor\LorleRoStation", "Language", "French");
                resMsg = new System.Resources.ResourceManager("AVScanInstaller.ResMsg_French", System.Reflection.Assembly.GetExecutingAssembly());
            }
            else if (selLangValue == "7")
            {
                vReg.WriteReg(Registry.LocalMachine, @"SOFTWARE\cylalor\LorleRoStation", "Language", "Czech");
                resMsg = new System.Resources.ResourceManager("AVScanInstaller.ResMsg_Czech", System.Reflection.Assembly.GetExecutingAssembly());
            }

            // appPath gets a trailing backslash because later code appends file names directly,
            // such as "AVScan.EXE", and clearOldLanguage scans this folder.
            string appPath = this.Context.Parameters["InstallationFolder"];
            ShowMessage(appPath + "   %%% 1");
            if (!appPath.EndsWith("\\"))
            {
                appPath += "\\";
            }
            // ClearTemplateFilePath reads this ApplicationPath value back to find the template
            // folder.
            vReg.WriteReg(Registry.LocalMachine, @"SOFTWARE\cylalor\LorleRoStation", "ApplicationPath", appPath);

            // These two values are written only when they are absent, so a reinstall keeps
            // whatever is already stored. The initial contents come from the UtilityTools license
            // helper.
            string tmpS = vReg.ReadReg(Registry.LocalMachine, @"SOFTWARE\cylalor\LorleRoStation", "YHQTYHPA");
            if (tmpS == null)
            {
                vReg.WriteReg(Registry.LocalMachine, @"SOFTWARE\cylalor\LorleRoStation", "YHQTYHPA", UtilityTools.License.GetINITYHQTYHPA());
            }

            tmpS = vReg.ReadReg(Registry.LocalMachine, @"SOFTWARE\cylalor\LorleRoStation", "GAQIQKAQ");
            if (tmpS == null)
            {
                vReg.WriteReg(Registry.LocalMachine, @"SOFTWARE\cylalor\LorleRoStation", "GAQIQKAQ", UtilityTools.License.GetINITGAQIQKAQ());
            }



            // Falls back to the English resources when no language branch above matched, so
            // GetUIText has a resource set to read from.
            if (resMsg == null)
            {
                resMsg = new System.Resources.ResourceManager("AVScanInstaller.ResMsg_English", System.Reflection.Assembly.GetExecutingAssembly());
            }
            ShowMessage("Install2");
            ShowMessage("Install3");
            // An empty Args value aborts the install. A null value, from a missing parameter,
            // passes the check, and ngen then gets an empty quoted argument.
            string args = Context.Parameters["Args"];
            if (args == "")
                throw new Exception("No arguments specified");
            // A 1024-character buffer for the runtime directory. The string concatenated below
            // assumes the returned directory ends with a backslash, so "ngen.exe" can be appended
            // directly.
            StringBuilder value = new StringBuilder(1024);
            int length = 0;
            GetCORSystemDirectory(value, value.Capacity, ref length);
            // Quotes are stripped from Args and the whole value is wrapped in one pair of quotes,
            // so ngen receives a single argument even with spaces. Example: C:\Program
            // Files\App\AVScan.exe becomes "C:\Program Files\App\AVScan.exe".
            ProcessStartInfo ngenStartInfo = new System.Diagnostics.ProcessStartInfo(value.ToString() + "ngen.exe", "\"" + (args == null ? "" : args.Replace("\"", "")) + "\"");
            ngenStartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            try
            {
                // ngen runs hidden and Install waits for it to finish. If the process cannot
                // start, the error is rethrown with its message only, which fails the install.
                Process ngenProcess = System.Diagnostics.Process.Start(ngenStartInfo);
                ngenProcess.WaitForExit();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            ShowMessage("Install4");
            // The order matters: RegAsm first, then clearOldLanguage, which reads the Language
            // value written above, then clearOldVersion, which deletes old per-user folders.
            RegAsmNetControl(appPath);
            ShowMessage(appPath + "   %%% 2");
            clearOldLanguage(appPath);
            ShowMessage(appPath + "   %%% 3");
            clearOldVersion(appPath);
            ShowMessage(appPath + "   %%% 4");

            // The App Paths entry lets the Windows shell start AVScan.exe by name. If the key is
            // missing it is created, then opened again for writing before the values are set.
            RegistryKey rKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\AVScan.exe", true);
            ShowMessage(appPath + "   %%% 5");
            if (rKey == null)
            {
                Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\AVScan.exe");
                rKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\AVScan.exe", true);
            }
            ShowMessage(appPath + "   %%% 6");
            // The default value holds the full path of the executable, and "Path" holds the
            // folder, which ends with a backslash from the normalization above.
            rKey.SetValue("", appPath + "AVScan.EXE");
            rKey.SetValue(@"Path", appPath);

            ShowMessage("Install5");
        }
        protected override void OnAfterInstall(System.Collections.IDictionary savedState)
        {
            base.OnAfterInstall(savedState);
        }

        /// <summary>
        /// Registers four control DLLs from the install folder using the RegAsm.exe copied there.
        /// Each call runs silently and hidden and waits for RegAsm to exit. Each has its own
        /// try/catch, so one failure does not stop the others.
        /// </summary>
        private void RegAsmNetControl(string strInstallationPath)
        {
            try
            {
                RunExe(Path.Combine(strInstallationPath, "RegAsm.exe"), "/silent \"" + Path.Combine(strInstallationPath, "ThumbnailViewLib.dll") + "\"", true, true);
            }
            catch (Exception)
            {
            }
            try
            {
                RunExe(Path.Combine(strInstallationPath, "RegAsm.exe"), "/silent \"" + Path.Combine(strInstallationPath, "IndexEditViewLib.dll") + "\"", true, true);
            }
            catch (Exception)
            {
            }
            try
            {
                RunExe(Path.Combine(strInstallationPath, "RegAsm.exe"), "/silent \"" + Path.Combine(strInstallationPath, "GDTWControlLib.dll") + "\"", true, true);
            }
            catch (Exception)
            {
            }
            try
            {
                RunExe(Path.Combine(strInstallationPath, "RegAsm.exe"), "/silent \"" + Path.Combine(strInstallationPath, "DocTypeViewLib.dll") + "\"", true, true);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Starts an executable with the given arguments and window style, and waits for it to exit
        /// if asked. Launch errors are caught here and not passed on, so callers cannot tell
        /// whether the process ran.
        /// </summary>
        private void RunExe(string Path, string Arguments, bool WaitForExit, bool Hidden)
        {
            ProcessStartInfo myPSInfo = null;
            Process myP = null;
            try
            {
                myPSInfo = new System.Diagnostics.ProcessStartInfo(Path);
                myPSInfo.Arguments = Arguments;
                if (Hidden)
                    myPSInfo.WindowStyle = ProcessWindowStyle.Hidden;
                else
                    myPSInfo.WindowStyle = ProcessWindowStyle.Normal;
                myP = new System.Diagnostics.Process();
                myP.StartInfo = myPSInfo;
                myP.Start();
                if (WaitForExit)
                    myP.WaitForExit();
            }
            catch (Exception ex)
            {
                // The exception message is stored in a local and discarded; nothing is reported.
                string err = ex.Message;
            }
        }

        /// <summary>
        /// Returns the folder of the "assemblypath" parameter, with a trailing backslash, by
        /// splitting on '\' and joining every segment but the last. Example: C:\App\Setup.dll
        /// splits to C:, App, Setup.dll and returns C:\App\. A path with no backslash returns "".
        /// </summary>
        private string GetInstallationPath()
        {
            string[] strFolders;
            string tmpS = "";
            // Throws NullReferenceException when the context has no "assemblypath" parameter.
            string tmpStr = this.Context.Parameters["assemblypath"].ToString();
            int i;
            strFolders = tmpStr.Split('\\');

            for (i = 0; i < strFolders.Length - 1; i++)
                tmpS = tmpS + strFolders[i] + "\\";
            if (tmpS == null || tmpS.Length == 0)
                return "";
            if (!tmpS.EndsWith("\\"))
                tmpS += "\\";
            return tmpS;
        }

        /// <summary>
        /// Pushes the machine-wide language choice into per-user settings. It copies the HKLM
        /// Language value into HKCU and into each loaded user hive, and clears LastScanner. It then
        /// renames scanning profiles in each user's AVScanUserSetting.xml to the names used in the
        /// selected language's settings file.
        /// </summary>
        private void clearOldLanguage(string strApp)
        {
            ShowMessage("clearOldLanguage1");
            // Opened read-only and read without a null check. It depends on Install having created
            // this key and its Language value just before.
            RegistryKey rKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\cylalor\LorleRoStation");
            String languageValue = (String)rKey.GetValue("Language");
            String strValue = "";
            RegistryKey currentUserKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\cylalor\LorleRoStation", true);
            if (currentUserKey != null)
            {
                strValue = (string)currentUserKey.GetValue("Language");
                // Language is written only when it is missing or different, but LastScanner is
                // cleared every time, so each user starts without a remembered scanner.
                if (strValue == null || strValue.CompareTo(languageValue) != 0)
                    currentUserKey.SetValue("Language", languageValue);
                currentUserKey.SetValue("LastScanner", "");
            }
            ShowMessage("clearOldLanguage2");
            // HKEY_USERS lists only the hives that are loaded now, such as logged-on users and
            // .DEFAULT. Any hive without the product key returns null from OpenSubKey and is
            // skipped.
            string[] userIDList = Registry.Users.GetSubKeyNames();
            for (int indexID = 0; indexID < userIDList.Length; indexID++)
            {
                currentUserKey = Registry.Users.OpenSubKey(userIDList[indexID] + @"\SOFTWARE\cylalor\LorleRoStation", true);
                if (currentUserKey != null)
                {
                    strValue = (string)currentUserKey.GetValue("Language");
                    if (strValue == null || strValue.CompareTo(languageValue) != 0)
                        currentUserKey.SetValue("Language", languageValue);
                    currentUserKey.SetValue("LastScanner", "");
                }
            }
            ShowMessage("clearOldLanguage3");
            XmlDocument myXMLDocument = null;
            XmlNode rootNode = null;				// Root in the XML document
            XmlNode UIProfileNode = null;
            XmlNode localSettingNode = null;
            XmlNode ScanningProfilesNode = null;
            ShowMessage("clearOldLanguage4");

            string strLanNode = "";
            // Maps the stored language name to the settings file whose profile names are the
            // target of the renaming. Every name Install can write has a case here, and any other
            // value uses the English file.
            switch (languageValue.ToUpper())
            {
                case "ENGLISH":
                    strLanNode = "LorleRoStationSetting.xml";
                    break;
                case "TRADITIONAL CHINESE":
                    strLanNode = "LorleRoStationSettingBIG5.xml";
                    break;
                case "SIMPLIFIED CHINESE":
                    strLanNode = "LorleRoStationSettingGB.xml";
                    break;
                case "GERMAN":
                    strLanNode = "LorleRoStationSettingDE.xml";
                    break;
                case "KOREAN":
                    strLanNode = "LorleRoStationSettingKR.xml";
                    break;
                case "FRENCH":
                    strLanNode = "LorleRoStationSettingFR.xml";
                    break;
                case "CZECH":
                    strLanNode = "LorleRoStationSettingCZ.xml";
                    break;
                default:
                    strLanNode = "LorleRoStationSetting.xml";
                    break;
            }
            ShowMessage("clearOldLanguage5");
            // myArrFileName holds settings file names, and myArraPfileName holds, at the same
            // index, the list of profile names read from that file. The two are parallel lists, so
            // their indexes must stay aligned.
            ArrayList myArrFileName = new ArrayList();
            ArrayList myArraPfileName = new ArrayList();
            ArrayList myArraTmpfileName = new ArrayList();
            ArrayList myArratmpPfileName = null;
            DirectoryInfo tmpDir = new DirectoryInfo(strApp);
            // The pattern matches the base settings file and every language variant in the install
            // folder. Each file adds exactly one entry to both parallel lists.
            foreach (FileInfo fileinfo in tmpDir.GetFiles("LorleRoStationSetting*.xml"))
            {
                myArrFileName.Add(fileinfo.Name);
                myXMLDocument = new XmlDocument();
                // With no resolver, external DTDs and entities are not fetched while the file
                // loads.
                myXMLDocument.XmlResolver = null;

                myXMLDocument.Load(fileinfo.FullName);
                rootNode = myXMLDocument.DocumentElement;
                // Expects root/LocalSetting/ScanningProfiles. A file missing either element causes
                // a NullReferenceException that propagates out of Install.
                UIProfileNode = rootNode.SelectSingleNode("LocalSetting");
                localSettingNode = UIProfileNode.SelectSingleNode("ScanningProfiles");

                myArraTmpfileName = new System.Collections.ArrayList();

                foreach (XmlNode node in localSettingNode.ChildNodes)
                {
                    // Entries without a ProfileName child are skipped here, and also in the
                    // per-user pass below.
                    ScanningProfilesNode = node.SelectSingleNode("ProfileName");

                    if (ScanningProfilesNode != null)
                        myArraTmpfileName.Add(ScanningProfilesNode.InnerText);
                }
                // Profile names are stored in document order. That position is what later maps a
                // profile in one language to the one in the target language.
                myArraPfileName.Add(myArraTmpfileName);
            }

            ShowMessage("clearOldLanguage6");

            // The current user's roaming AppData folder. Its grandparent is used below as the
            // folder whose subfolders are searched for user profiles.
            string strAppFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string strPfileName = "";

            if (!strAppFolderPath.EndsWith("\\"))
            {
                strAppFolderPath += "\\";
            }
            string strUserSettingPath = Application.UserAppDataPath.Substring(strAppFolderPath.Length);

            DirectoryInfo strAppFolder = new DirectoryInfo(strAppFolderPath);

            DirectoryInfo strMyFolder = strAppFolder.Parent.Parent;
            DirectoryInfo strAppTmpFolder = null;

            bool isUserSettingChanged = false;
            bool blIsfind = false;
            // This fixed relative path replaces the one derived from UserAppDataPath above, so
            // only this settings folder is searched.
            strUserSettingPath = "Dorraria Ltd\\AVScan\\4.2.0.0";
            ShowMessage("clearOldLanguage7");
            foreach (DirectoryInfo subMyFiler in strMyFolder.GetDirectories())
            {
                strAppTmpFolder = new DirectoryInfo(subMyFiler.FullName + "\\Application Data\\" + strUserSettingPath);
                // Only profile folders that contain the settings file are processed. Others are
                // silently skipped.
                if (File.Exists(strAppTmpFolder.FullName + "\\AVScanUserSetting.xml"))
                {
                    isUserSettingChanged = false;
                    myXMLDocument = new XmlDocument();
                    myXMLDocument.XmlResolver = null;

                    myXMLDocument.Load(strAppTmpFolder.FullName + "\\AVScanUserSetting.xml");
                    rootNode = myXMLDocument.DocumentElement;
                    UIProfileNode = rootNode.SelectSingleNode("LocalSetting");
                    localSettingNode = UIProfileNode.SelectSingleNode("ScanningProfiles");

                    // revIndex counts the profiles already renamed in this user's file. The nth
                    // renamed profile takes the nth name of the target file, whatever its old
                    // position was. Example, target German: DE = [D1, D2], EN = [E1, E2]; user
                    // profiles E1, X, E2 become D1, X, D2.
                    int revIndex = 0;
                    foreach (XmlNode node in localSettingNode.ChildNodes)
                    {
                        ScanningProfilesNode = node.SelectSingleNode("ProfileName");
                        if (ScanningProfilesNode == null)
                            continue;
                        strPfileName = ScanningProfilesNode.InnerText;
                        blIsfind = false;
                        for (int index = 0; index < myArraPfileName.Count; index++)
                        {
                            myArraTmpfileName = (ArrayList)myArraPfileName[index];
                            // A profile is renamed only if its name appears in a file other than
                            // the target. A name found only in the target file, or in no file, is
                            // left as it is.
                            if (myArraTmpfileName.Contains(strPfileName) && strLanNode.CompareTo((string)myArrFileName[index]) != 0)
                            {
                                for (int findIndex = 0; findIndex < myArraPfileName.Count; findIndex++)
                                {
                                    if (strLanNode.CompareTo((string)myArrFileName[findIndex]) == 0)
                                    {
                                        myArratmpPfileName = (ArrayList)myArraPfileName[findIndex];
                                        // When the target file has no more names than revIndex,
                                        // nothing is assigned. blIsfind stays false and the
                                        // profile keeps its name.
                                        if (revIndex < myArratmpPfileName.Count)
                                        {
                                            ScanningProfilesNode.InnerText = (string)myArratmpPfileName[revIndex];
                                            isUserSettingChanged = true;
                                            blIsfind = true;
                                            revIndex++;
                                            break;
                                        }
                                    }
                                }
                            }
                            // Stops after the first replacement, so each profile is renamed at
                            // most once.
                            if (blIsfind)
                                break;
                        }
                    }
                    ShowMessage("clearOldLanguage7");
                    if (isUserSettingChanged)
                    {
                        // The file is rewritten in UTF-8 only when at least one profile name
                        // changed. Untouched files keep their original bytes.
                        XmlTextWriter xmlWriter = new XmlTextWriter(strAppTmpFolder.FullName + "\\AVScanUserSetting.xml", System.Text.Encoding.UTF8);
                        myXMLDocument.WriteTo(xmlWriter);
                        xmlWriter.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Recursively deletes an old per-user data folder under "Application Data" in each
        /// subfolder of AppData's grandparent. Errors for each folder, such as the folder not
        /// existing or access being denied, are ignored, so the loop always visits every subfolder.
        /// </summary>
        private void clearOldVersion(string strApp)
        {
            ShowMessage("clearOldVersion1 " + strApp);
            string strAppFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            ShowMessage("clearOldVersion1.2 " + strAppFolderPath);
            string strUserSettingPath = Application.UserAppDataPath.Substring(strAppFolderPath.Length);
            ShowMessage("clearOldVersion2 " + strUserSettingPath);

            DirectoryInfo strAppFolder = new DirectoryInfo(strAppFolderPath);
            ShowMessage("clearOldVersion3 ");
            DirectoryInfo strMyFolder = strAppFolder.Parent.Parent;
            DirectoryInfo strAppTmpFolder = null;
            // The separator in this literal is the full-width reverse solidus character, not an
            // ASCII backslash. The combined path therefore names a single folder whose name
            // contains that character.
            strUserSettingPath = @"cylalor＼AVScan";
            foreach (DirectoryInfo subMyFiler in strMyFolder.GetDirectories())
            {
                strAppTmpFolder = new DirectoryInfo(subMyFiler.FullName + "\\Application Data\\" + strUserSettingPath);
                try
                {
                    strAppTmpFolder.Delete(true);
                }
                catch { }
            }
            ShowMessage("clearOldVersion4 ");
        }

        /// <summary>
        /// an extra step to delete the user setting profile if no one would like
        /// </summary>
        private void deleteUserSettingProfile()
        {
            // Builds the path of a settings file for a fixed older version and offers to delete
            // it. It works only when UserAppDataPath contains "\Application Data\"; otherwise
            // nothing happens.
            string strAppFolderPath = Application.UserAppDataPath;
            if (strAppFolderPath != null && strAppFolderPath.Length > 0)
            {
                int iIndex = strAppFolderPath.LastIndexOf("\\Application Data\\");
                if (iIndex >= 0 && iIndex < strAppFolderPath.Length)
                {
                    strAppFolderPath = strAppFolderPath.Substring(0, iIndex + 18);
                    strAppFolderPath += @"Dorraria Ltd\AVScan\4.1.0.0\";

                    strAppFolderPath += "AVScanUserSetting.xml";

                    if (strAppFolderPath != null && File.Exists(strAppFolderPath))
                    {
                        // The user must confirm before the file is deleted. A failed delete is
                        // shown in an error box and not rethrown.
                        DialogResult iResult = MessageBox.Show(string.Format("Would you like to delete the user setting profile in the path [{0}] ?", strAppFolderPath),
                            "Question",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question);
                        if (iResult == DialogResult.Yes)
                        {
                            try
                            {
                                File.Delete(strAppFolderPath);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Error in deleting the user setting profile : \n" + ex.Message,
                                    "Error",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns true when the registry key is absent or cannot be read, and false when it
        /// exists.
        /// </summary>
        public bool IsInstalledDjvuControl()
        {
            try
            {
                string regdjvu = @"Software\LizardTech\DjVu Control 4.5";
                RegistryKey productRegKey = Registry.LocalMachine.OpenSubKey(regdjvu, false);

                if (productRegKey == null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                return true;
            }
        }

        /// <summary>
        /// Runs Doginst.exe from the install folder and waits for it, but only on Windows versions
        /// with a major version below 6. On newer versions nothing is started.
        /// </summary>
        public void InstallDongleDriver()
        {
            string strInstallationFolder = Context.Parameters["InstallationFolder"];
            // Looks at the last character to decide whether to add a separator. An empty folder
            // string makes Substring throw, and that happens before the try block.
            if (strInstallationFolder.Substring(strInstallationFolder.Length - 1, 1) != "\\")
            {
                strInstallationFolder = strInstallationFolder + "\\" + "Doginst.exe";
            }
            else
            {
                strInstallationFolder = strInstallationFolder + "Doginst.exe";
            }
            try
            {
                if (File.Exists(strInstallationFolder))
                {
                    ProcessStartInfo dongleDriverStartInfo = new System.Diagnostics.ProcessStartInfo(strInstallationFolder);
                    Process dongleDriverProcess = new System.Diagnostics.Process();
                    dongleDriverProcess.StartInfo = dongleDriverStartInfo;

                    OperatingSystem os = Environment.OSVersion;
                    if (os.Version.Major < 6)
                    {
                        dongleDriverProcess.Start();
                        dongleDriverProcess.WaitForExit();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from starting the driver installer are shown to the user and the method
                // returns normally.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs CreateAssociation.exe, if present, with the quoted path of the certificate handler
        /// executable, and waits for it. Any exception is ignored.
        /// </summary>
        private void InstallCertAssociation()
        {
            string strInstallationFolder = Context.Parameters["InstallationFolder"];
            if (!strInstallationFolder.EndsWith("\\"))
                strInstallationFolder += "\\";
            string strCreateAssociationExe = "";
            strCreateAssociationExe = strInstallationFolder + "CreateAssociation.exe";
            try
            {
                if (File.Exists(strCreateAssociationExe))
                {
                    ProcessStartInfo firstProcessCreateAssociation = new System.Diagnostics.ProcessStartInfo(strCreateAssociationExe, "\"" + strInstallationFolder + "AVScanCertHandler.exe\"");
                    Process firstProcessCreateAssociationExe = new System.Diagnostics.Process();
                    firstProcessCreateAssociationExe.StartInfo = firstProcessCreateAssociation;
                    firstProcessCreateAssociationExe.Start();
                    firstProcessCreateAssociationExe.WaitForExit();
                }
            }
            catch { }
        }

        /// <summary>
        /// The counterpart of InstallCertAssociation, running DeleteAssociation.exe with the same
        /// argument. It has no try/catch, so launch errors reach the caller.
        /// </summary>
        private void DeleteCertAssociation()
        {
            string strInstallationFolder = Context.Parameters["InstallationFolder"];
            if (!strInstallationFolder.EndsWith("\\"))
                strInstallationFolder += "\\";
            string strDeleteAssociationExe = "";

            strDeleteAssociationExe = strInstallationFolder + "DeleteAssociation.exe";

            if (File.Exists(strDeleteAssociationExe))
            {
                ProcessStartInfo firstProcessDeleteAssociation = new System.Diagnostics.ProcessStartInfo(strDeleteAssociationExe, "\"" + strInstallationFolder + "AVScanCertHandler.exe\"");
                Process firstProcessDeleteAssociationExe = new System.Diagnostics.Process();
                firstProcessDeleteAssociationExe.StartInfo = firstProcessDeleteAssociation;

                firstProcessDeleteAssociationExe.Start();
                firstProcessDeleteAssociationExe.WaitForExit();
            }
        }

        /// <summary>
        /// Deletes the SWDConfig\BarcodeTemplates folder under the ApplicationPath value that
        /// Install wrote. If that value is missing, Path.Combine throws ArgumentNullException.
        /// </summary>
        private void ClearTemplateFilePath()
        {
            VRegistry vReg = new VRegistry();
            //HKEY_LOCAL_MACHINE\SOFTWARE\cylalor\LorleRoStation\ApplicationPath
            String applicationIniPath = vReg.ReadReg(Registry.LocalMachine, @"SOFTWARE\cylalor\LorleRoStation", "ApplicationPath");
            applicationIniPath = Path.Combine(applicationIniPath, "SWDConfig\\BarcodeTemplates");
            if (Directory.Exists(applicationIniPath))
                PrisaTix.Common.Utilities.IO.deleteDirectory(applicationIniPath);
        }
        /// <summary>
        /// Uninstall adds no custom steps to the base uninstall.
        /// </summary>
        public override void Uninstall(IDictionary mySavedState)
        {
            base.Uninstall(mySavedState);
        }

        /// <summary>
        /// Asks with localized text whether to install the browser plugin, then runs
        /// DjVuBrowserPlugin45.exe from the install folder and waits, if the file exists. Called
        /// before Install has loaded resMsg, the prompt and title come out empty.
        /// </summary>
        public void InstallDjvuBrowser()
        {
            string strInstallationFolder = Context.Parameters["InstallationFolder"];
            DialogResult iResult = MessageBox.Show(GetUIText("InstallMsg_0008"), GetUIText("InstallMsg_0007"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (iResult == DialogResult.Yes)
            {
                if (strInstallationFolder.Substring(strInstallationFolder.Length - 1, 1) != "\\")
                {
                    strInstallationFolder = strInstallationFolder + "\\" + "DjVuBrowserPlugin45.exe";
                }
                else
                {
                    strInstallationFolder = strInstallationFolder + "DjVuBrowserPlugin45.exe";
                }
                if (File.Exists(strInstallationFolder))
                {
                    ProcessStartInfo firstProcessInstallDJV = new System.Diagnostics.ProcessStartInfo(strInstallationFolder);
                    Process firstProcessIstallDJVExe = new System.Diagnostics.Process();
                    firstProcessIstallDJVExe.StartInfo = firstProcessInstallDJV;
                    firstProcessIstallDJVExe.Start();
                    firstProcessIstallDJVExe.WaitForExit();
                }
            }
        }

        /// <summary>
        /// Returns the localized string for an ID from the resource set Install chose. It returns
        /// "" when no set is loaded or the ID is missing, so callers never receive null. The lookup
        /// uses the current UI culture.
        /// </summary>
        public string GetUIText(string StringID)
        {
            if (resMsg == null)
                return "";
            string sTemp = resMsg.GetString(StringID);
            if (sTemp == null) sTemp = "";
            return sTemp;
        }
        /// <summary>
        /// Prompts the user to pick a .VSK file and copies it into the install folder as
        /// AVScan.vsk, overwriting any existing one. If the dialog is cancelled, FileName stays "",
        /// File.Exists fails, and nothing is copied.
        /// </summary>
        private void GetSerialKey()
        {
            string strInstallationFolder = Context.Parameters["InstallationFolder"];
            OpenFileDialog dlgOpenFile = new OpenFileDialog();
            if (strInstallationFolder.Substring(strInstallationFolder.Length - 1, 1) != "\\")
            {
                strInstallationFolder = strInstallationFolder + "\\" + "AVScan.vsk";
            }
            else
            {
                strInstallationFolder = strInstallationFolder + "AVScan.vsk";
            }

            // The filter label comes from the resources. If none are loaded, the filter shows only
            // "(*.VSK)".
            dlgOpenFile.Filter = GetUIText("InstallMsg_0006") + "(*.VSK)|*.VSK";
            dlgOpenFile.FileName = "";
            MessageBox.Show(GetUIText("InstallMsg_0005"), GetUIText("InstallMsg_0007"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            dlgOpenFile.ShowDialog();
            if (File.Exists(dlgOpenFile.FileName))
            {
                File.Copy(dlgOpenFile.FileName, strInstallationFolder, true);
            }
        }
        /// <summary>
        /// Copies scanner driver DLLs from the install folder into model folders under twain_32 in
        /// the Windows folder. Each copy happens only when both folders and the source exist, and
        /// an existing target is replaced only if it is not newer than the source. Any exception
        /// stops the remaining copies.
        /// </summary>
        private void CopyAVScanDll()
        {
            string strInstallationFolder = Context.Parameters["InstallationFolder"];
            string strInstallUrl;
            string strDotNetUrl;
            string strDotNetUrlToolBar;
            string strInstallUrlScannerAPA;
            string strDotNetUrlScannerAPA;
            string strDotNetUrlAvaspi;
            string strDotNetUrlCanonUI;
            // The parent of the system directory. For example, C:\Windows\System32 gives
            // C:\Windows, so the model folders resolve to C:\Windows\twain_32\....
            string strDotNetUrlFolder = System.IO.Directory.GetParent(System.Environment.SystemDirectory).ToString();
            string dotNetUrlFolder220 = strDotNetUrlFolder + "\\twain_32\\Melrovik\\AV220";
            string dotNetUrlFolder3300 = strDotNetUrlFolder + "\\twain_32\\Melrovik\\AV3300";
            string dotNetUrlFolder220C2 = strDotNetUrlFolder + "\\twain_32\\Melrovik\\AV220C2";
            string dotNetUrlFolder122 = strDotNetUrlFolder + "\\twain_32\\Melrovik\\AV122";
            string dotNetUrlFolderScannerAPA = strDotNetUrlFolder + "\\twain_32\\Melrovik\\AVSCAN";
            string dotNetUrlFolder3850 = strDotNetUrlFolder + "\\twain_32\\Melrovik\\AV3850";
            string dotNetUrlFolder8300 = strDotNetUrlFolder + "\\twain_32\\Melrovik\\AV8300";
            string dotNetUrlFolder8300Plus = strDotNetUrlFolder + "\\twain_32\\Melrovik\\AV8300Plus";
            string fileName220 = "av220.dll";
            string fileName220C2 = "av220c2.dll";
            string fileName3300 = "av3300.dll";
            string fileName122 = "av122.dll";
            string fileNameScannerAPA = "avaspi32.dll";
            string fileNameCanonUI = "A3Plus.dll";
            string fileName3850 = "AV3850SU.dll";
            string fileName8300 = "AV8300.dll";
            string fileName8300Plus = "AV8300P.dll";
            string bakFileName = "";
            bool blFileNewer = false;
            try
            {
                if (strInstallationFolder.Substring(strInstallationFolder.Length - 1, 1) != "\\")
                {
                    strInstallUrl = strInstallationFolder + "\\" + fileName220;
                }
                else
                {
                    strInstallUrl = strInstallationFolder + fileName220;
                }
                // This test checks the Windows folder string, which normally has no trailing
                // backslash, so the branch that adds "\" before the file name is the one usually
                // taken.
                if (strDotNetUrlFolder.Substring(strDotNetUrlFolder.Length - 1, 1) != "\\")
                {
                    strDotNetUrl = dotNetUrlFolder220 + "\\" + fileName220;
                }
                else
                {
                    strDotNetUrl = dotNetUrlFolder220 + fileName220;
                }
                if (strDotNetUrlFolder.Substring(strDotNetUrlFolder.Length - 1, 1) != "\\")
                {
                    strDotNetUrlToolBar = dotNetUrlFolder220C2 + "\\" + fileName220C2;
                }
                else
                {
                    strDotNetUrlToolBar = dotNetUrlFolder220C2 + fileName220C2;
                }
                if (strDotNetUrlFolder.Substring(strDotNetUrlFolder.Length - 1, 1) != "\\")
                {
                    strDotNetUrlScannerAPA = dotNetUrlFolder3300 + "\\" + fileName3300;
                }
                else
                {
                    strDotNetUrlScannerAPA = dotNetUrlFolder3300 + fileName3300;
                }
                if (strDotNetUrlFolder.Substring(strDotNetUrlFolder.Length - 1, 1) != "\\")
                {
                    strInstallUrlScannerAPA = dotNetUrlFolder122 + "\\" + fileName122;
                }
                else
                {
                    strInstallUrlScannerAPA = dotNetUrlFolder122 + fileName122;
                }
                // Same rule for each target: a target that is not newer than the source is renamed
                // to "<name>.bak.<month>_<day>" and the source is copied in. A newer target is
                // left alone. Example: Month 6, Day 9 gives av220.dll.bak.6_9.
                blFileNewer = false;
                if (Directory.Exists(strInstallationFolder) && Directory.Exists(dotNetUrlFolder220) && File.Exists(strInstallUrl))
                {
                    FileInfo strInstallFile = new FileInfo(strInstallUrl);
                    if (File.Exists(strDotNetUrl))
                    {
                        FileInfo strDotNetFile = new FileInfo(strDotNetUrl);
                        if (strDotNetFile.LastWriteTime <= strInstallFile.LastWriteTime)
                        {
                            bakFileName = strDotNetUrl + ".bak." + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Day.ToString();
                            // If a backup with today's suffix already exists, as on a second run
                            // the same day, the target is not renamed and File.Copy overwrites it
                            // without a new backup.
                            if (!File.Exists(bakFileName))
                                strDotNetFile.MoveTo(bakFileName);

                        }
                        else
                            blFileNewer = true;
                    }
                    if (blFileNewer == false)
                    {
                        File.Copy(strInstallUrl, strDotNetUrl, true);
                        // The copy is checked by existence only. A missing target after copying
                        // shows the localized driver-copy warning.
                        if (!File.Exists(strDotNetUrl))
                        {
                            MessageBox.Show(GetUIText("Copy_Driver_0001"), GetUIText("InstallMsg_0001"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }

                // The source is still av220.dll from the install folder; here it is copied into
                // AV220C2 under the name av220c2.dll.
                blFileNewer = false;
                if (Directory.Exists(strInstallationFolder) && Directory.Exists(dotNetUrlFolder220C2) && File.Exists(strInstallUrl))
                {
                    FileInfo strInstallFile = new FileInfo(strInstallUrl);
                    if (File.Exists(strDotNetUrlToolBar))
                    {
                        FileInfo strDotNetFile = new FileInfo(strDotNetUrlToolBar);
                        if (strDotNetFile.LastWriteTime <= strInstallFile.LastWriteTime)
                        {
                            bakFileName = strDotNetUrlToolBar + ".bak." + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Day.ToString();
                            if (!File.Exists(bakFileName))
                                strDotNetFile.MoveTo(bakFileName);
                        }
                        else
                            blFileNewer = true;
                    }
                    if (blFileNewer == false)
                    {
                        File.Copy(strInstallUrl, strDotNetUrlToolBar, true);
                        if (!File.Exists(strDotNetUrlToolBar))
                        {
                            MessageBox.Show(GetUIText("Copy_Driver_0001"), GetUIText("InstallMsg_0001"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }

                // The source is again av220.dll, copied into AV3300 as av3300.dll.
                blFileNewer = false;
                //AV3300
                if (Directory.Exists(strInstallationFolder) && Directory.Exists(dotNetUrlFolder3300) && File.Exists(strInstallUrl))
                {
                    FileInfo strInstallFile = new FileInfo(strInstallUrl);
                    if (File.Exists(strDotNetUrlScannerAPA))
                    {
                        FileInfo strDotNetFile = new FileInfo(strDotNetUrlScannerAPA);
                        if (strDotNetFile.LastWriteTime <= strInstallFile.LastWriteTime)
                        {
                            bakFileName = strDotNetUrlScannerAPA + ".bak." + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Day.ToString();
                            if (!File.Exists(bakFileName))
                                strDotNetFile.MoveTo(bakFileName);
                        }
                        else
                            blFileNewer = true;
                    }
                    if (blFileNewer == false)
                    {
                        File.Copy(strInstallUrl, strDotNetUrlScannerAPA, true);
                        if (!File.Exists(strDotNetUrlScannerAPA))
                        {
                            MessageBox.Show(GetUIText("Copy_Driver_0001"), GetUIText("InstallMsg_0001"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }

                // The source is again av220.dll, copied into AV122 as av122.dll.
                blFileNewer = false;
                //AV122
                if (Directory.Exists(strInstallationFolder) && Directory.Exists(dotNetUrlFolder122) && File.Exists(strInstallUrl))
                {
                    FileInfo strInstallFile = new FileInfo(strInstallUrl);
                    if (File.Exists(strInstallUrlScannerAPA))
                    {
                        FileInfo strDotNetFile = new FileInfo(strInstallUrlScannerAPA);
                        if (strDotNetFile.LastWriteTime <= strInstallFile.LastWriteTime)
                        {
                            bakFileName = strInstallUrlScannerAPA + ".bak." + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Day.ToString();
                            if (!File.Exists(bakFileName))
                                strDotNetFile.MoveTo(bakFileName);
                        }
                        else
                            blFileNewer = true;
                    }
                    if (blFileNewer == false)
                    {
                        File.Copy(strInstallUrl, strInstallUrlScannerAPA, true);
                        if (!File.Exists(strInstallUrlScannerAPA))
                        {
                            MessageBox.Show(GetUIText("Copy_Driver_0001"), GetUIText("InstallMsg_0001"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }

                // The source switches to AV3850SU.dll, which is copied into the AV3850 folder
                // under the same name.
                if (strInstallationFolder.Substring(strInstallationFolder.Length - 1, 1) != "\\")
                {
                    strInstallUrl = strInstallationFolder + "\\" + fileName3850;
                }
                else
                {
                    strInstallUrl = strInstallationFolder + fileName3850;
                }
                if (strDotNetUrlFolder.Substring(strDotNetUrlFolder.Length - 1, 1) != "\\")
                {
                    strDotNetUrl = dotNetUrlFolder3850 + "\\" + fileName3850;
                }
                else
                {
                    strDotNetUrl = dotNetUrlFolder3850 + fileName3850;
                }
                blFileNewer = false;
                if (Directory.Exists(strInstallationFolder) && Directory.Exists(dotNetUrlFolder3850) && File.Exists(strInstallUrl))
                {
                    FileInfo strInstallFile = new FileInfo(strInstallUrl);
                    if (File.Exists(strDotNetUrl))
                    {
                        FileInfo strDotNetFile = new FileInfo(strDotNetUrl);
                        if (strDotNetFile.LastWriteTime <= strInstallFile.LastWriteTime)
                        {
                            bakFileName = strDotNetUrl + ".bak." + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Day.ToString();
                            if (!File.Exists(bakFileName))
                                strDotNetFile.MoveTo(bakFileName);
                        }
                        else
                            blFileNewer = true;
                    }
                    if (blFileNewer == false)
                    {
                        File.Copy(strInstallUrl, strDotNetUrl, true);
                        if (!File.Exists(strDotNetUrl))
                        {
                            MessageBox.Show(GetUIText("Copy_Driver_0005"), GetUIText("InstallMsg_0001"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }

                // The source switches to avaspi32.dll. Both it and A3Plus.dll go into the AVSCAN
                // folder.
                if (strInstallationFolder.Substring(strInstallationFolder.Length - 1, 1) != "\\")
                {
                    strInstallUrl = strInstallationFolder + "\\" + fileNameScannerAPA;
                }
                else
                {
                    strInstallUrl = strInstallationFolder + fileNameScannerAPA;
                }
                if (strDotNetUrlFolder.Substring(strDotNetUrlFolder.Length - 1, 1) != "\\")
                {
                    strDotNetUrlAvaspi = dotNetUrlFolderScannerAPA + "\\" + fileNameScannerAPA;
                }
                else
                {
                    strDotNetUrlAvaspi = dotNetUrlFolderScannerAPA + fileNameScannerAPA;
                }
                if (strDotNetUrlFolder.Substring(strDotNetUrlFolder.Length - 1, 1) != "\\")
                {
                    strDotNetUrlCanonUI = dotNetUrlFolderScannerAPA + "\\" + fileNameCanonUI;
                }
                else
                {
                    strDotNetUrlCanonUI = dotNetUrlFolderScannerAPA + fileNameCanonUI;
                }
                blFileNewer = false;
                // The A3Plus.dll step is nested in this block, so it runs only when the AVSCAN
                // folder exists and avaspi32.dll is present in the install folder.
                if (Directory.Exists(strInstallationFolder) && Directory.Exists(dotNetUrlFolderScannerAPA) && File.Exists(strInstallUrl))
                {
                    FileInfo strInstallFile = new FileInfo(strInstallUrl);
                    blFileNewer = false;
                    if (File.Exists(strDotNetUrlAvaspi))
                    {
                        FileInfo strDotNetFile = new FileInfo(strDotNetUrlAvaspi);
                        if (strDotNetFile.LastWriteTime <= strInstallFile.LastWriteTime)
                        {
                            bakFileName = strDotNetUrlAvaspi + ".bak." + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Day.ToString();
                            if (!File.Exists(bakFileName))
                                strDotNetFile.MoveTo(bakFileName);
                        }
                        else
                            blFileNewer = true;
                    }
                    if (blFileNewer == false)
                    {
                        File.Copy(strInstallUrl, strDotNetUrlAvaspi, true);
                        if (!File.Exists(strDotNetUrlAvaspi))
                        {
                            MessageBox.Show(GetUIText("Copy_Driver_0002"), GetUIText("InstallMsg_0001"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }

                    blFileNewer = false;
                    if (strInstallationFolder.Substring(strInstallationFolder.Length - 1, 1) != "\\")
                    {
                        strInstallUrl = strInstallationFolder + "\\" + fileNameCanonUI;
                    }
                    else
                    {
                        strInstallUrl = strInstallationFolder + fileNameCanonUI;
                    }
                    // A3Plus.dll is not checked for existence before use. If it is missing, the
                    // copy throws and the outer catch skips every later driver.
                    strInstallFile = new FileInfo(strInstallUrl);
                    if (File.Exists(strDotNetUrlCanonUI))
                    {
                        FileInfo strDotNetFile = new FileInfo(strDotNetUrlCanonUI);
                        if (strDotNetFile.LastWriteTime <= strInstallFile.LastWriteTime)
                        {
                            bakFileName = strDotNetUrlCanonUI + ".bak." + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Day.ToString();
                            if (!File.Exists(bakFileName))
                                strDotNetFile.MoveTo(bakFileName);
                        }
                        else
                            blFileNewer = true;
                    }
                    if (blFileNewer == false)
                    {
                        File.Copy(strInstallUrl, strDotNetUrlCanonUI, true);
                        if (!File.Exists(strDotNetUrlCanonUI))
                        {
                            MessageBox.Show(GetUIText("Copy_Driver_0004"), GetUIText("InstallMsg_0001"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                // AV8300.dll is copied into AV8300 under its own name and into AV8300Plus as
                // AV8300P.dll. Here the separator is added without checking for a trailing
                // backslash.
                if (strInstallationFolder.Substring(strInstallationFolder.Length - 1, 1) != "\\")
                {
                    strInstallUrl = strInstallationFolder + "\\" + fileName8300;
                }
                else
                {
                    strInstallUrl = strInstallationFolder + fileName8300;
                }
                strDotNetUrl = dotNetUrlFolder8300 + "\\" + fileName8300;
                strDotNetUrlScannerAPA = dotNetUrlFolder8300Plus + "\\" + fileName8300Plus;
                blFileNewer = false;
                if (Directory.Exists(strInstallationFolder))
                {
                    if (Directory.Exists(dotNetUrlFolder8300) && File.Exists(strInstallUrl))
                    {
                        FileInfo strInstallFile = new FileInfo(strInstallUrl);
                        blFileNewer = false;
                        if (File.Exists(strDotNetUrl))
                        {
                            FileInfo strDotNetFile = new FileInfo(strDotNetUrl);
                            if (strDotNetFile.LastWriteTime <= strInstallFile.LastWriteTime)
                            {
                                bakFileName = strDotNetUrl + ".bak." + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Day.ToString();
                                if (!File.Exists(bakFileName))
                                    strDotNetFile.MoveTo(bakFileName);
                            }
                            else
                                blFileNewer = true;
                        }
                        if (blFileNewer == false)
                        {
                            File.Copy(strInstallUrl, strDotNetUrl, true);
                            if (!File.Exists(strDotNetUrl))
                            {
                                MessageBox.Show(GetUIText("Copy_Driver_0003"), GetUIText("InstallMsg_0001"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                    if (Directory.Exists(dotNetUrlFolder8300Plus) && File.Exists(strInstallUrl))
                    {
                        FileInfo strInstallFile = new FileInfo(strInstallUrl);
                        if (File.Exists(strDotNetUrlScannerAPA))
                        {
                            FileInfo strDotNetFile = new FileInfo(strDotNetUrlScannerAPA);
                            if (strDotNetFile.LastWriteTime <= strInstallFile.LastWriteTime)
                            {
                                bakFileName = strDotNetUrlScannerAPA + ".bak." + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Day.ToString();
                                if (!File.Exists(bakFileName))
                                    strDotNetFile.MoveTo(bakFileName);
                            }
                            else
                                return;
                        }

                        File.Copy(strInstallUrl, strDotNetUrlScannerAPA, true);
                        if (!File.Exists(strDotNetUrlScannerAPA))
                        {
                            MessageBox.Show(GetUIText("Copy_Driver_0003"), GetUIText("InstallMsg_0001"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any copy or rename failure ends the method silently, leaving the drivers already
                // copied in place and skipping the rest.
                string err = ex.Message;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only when disposing is true and the container was
            // created by InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

    }
}

/*
 * Runs the AVScanInstaller.dll installer through InstallUtil.exe under mono in a child process,
 * with the install folder and mono's registry both pointed into a temporary folder made for each
 * test. Registry values are read back from the values.xml file kept in the key's folder. The
 * constructor lays out an install folder holding a SystemConfig.ini and an empty backup folder,
 * and it creates the program's key beforehand. The test installs, then checks the language, the
 * path, the backup and the two encoded trial values. It installs again to see that the start value
 * is kept, then uninstalls, and Dispose removes the whole work folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using PrisaTix.UtilityTools;
using Xunit;

namespace PrisaTix.Tests.Common
{
    /// <summary>
    /// 008's Installer run by its host (the InstallUtil stand-in) in a child process whose registry is
    /// a folder of its own (MONO_REGISTRY_PATH), so the machine's registry stays untouched.
    /// </summary>
    public class InstallerTests : IDisposable
    {
        /// <summary>
        /// Passed to UniqueValid.SeValidUT before the encoded registry values are decoded in the
        /// test.
        /// </summary>
        private const string UtilityToolsGuid = "d32832ec-f40c-459a-8634-eb7d24442e34";
        private readonly string bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// A new GUID for each instance, and xUnit builds a new instance for each test, so every
        /// test gets its own install folder and registry folder.
        /// </summary>
        private readonly string work = Path.Combine(Path.GetTempPath(), "InstallerTests_" + Guid.NewGuid().ToString("N"));
        private readonly string folder;
        private readonly string registry;

        public InstallerTests()
        {
            folder = Path.Combine(work, "AVScan");
            registry = Path.Combine(work, "registry");
            Directory.CreateDirectory(Path.Combine(folder, "SystemConfig"));
            Directory.CreateDirectory(Path.Combine(folder, "Backup", "SystemConfigBackup"));
            // Once the install has run, the test expects a copy of this file in
            // Backup\SystemConfigBackup.
            File.WriteAllText(Path.Combine(folder, "SystemConfig", "SystemConfig.ini"), "[System]\r\n");
            // The program's key, as the setup makes it before its installer runs.
            Directory.CreateDirectory(Path.Combine(registry, "LocalMachine", "software", "cylalor", "lorlerostation"));
        }

        public void Dispose()
        {
            // Any exception while deleting is swallowed, so cleanup cannot turn a passing test
            // into a failure.
            try { Directory.Delete(work, true); } catch { }
        }

        private int InstallUtil(string options)
        {
            // Builds: mono "<bin>/InstallUtil.exe" <options> "/InstallationFolder=<folder>"
            // "<bin>/AVScanInstaller.dll", quoting each path so spaces in the temp path survive;
            // an empty options string installs, "/u" uninstalls.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "InstallUtil.exe") + "\" " + options
                + " \"/InstallationFolder=" + folder + "\" \"" + Path.Combine(bin, "AVScanInstaller.dll") + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            // Sends every registry access of the child's mono runtime to files under the test's
            // registry folder.
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
            // Lets mono resolve backslash paths and differently cased names on a case-sensitive
            // file system.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(start))
            {
                // Both redirected streams are drained so the child cannot stall on a full pipe;
                // their text is discarded and only the exit code is returned.
                process.StandardOutput.ReadToEnd();
                process.StandardError.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        private string RegValue(string name)
        {
            XmlDocument values = new XmlDocument();
            // Same key path as created in the constructor; a key's values live in values.xml
            // inside that key's folder.
            values.Load(Path.Combine(registry, "LocalMachine", "software", "cylalor", "lorlerostation", "values.xml"));
            // The name goes into the XPath as given; a value that does not exist yields null.
            XmlNode node = values.SelectSingleNode("/values/value[@name='" + name + "']");
            return node == null ? null : node.InnerText;
        }

        [Fact]
        public void InstallWritesLanguagePathSettingsBackupAndTrialStartThatAReinstallKeeps()
        {
            // There is no ngen (nor mscoree) here: Install fails at that step, as its code makes it,
            // after everything before it has landed.
            Assert.Equal(1, InstallUtil(""));

            Assert.Equal("Simplified Chinese", RegValue("Language"));
            // The stored path is the install folder with a trailing backslash.
            Assert.Equal(folder + "\\", RegValue("ApplicationPath"));
            Assert.True(File.Exists(Path.Combine(folder, "Backup", "SystemConfigBackup", "SystemConfig.ini")));
            UniqueValid.SeValidUT(UtilityToolsGuid);
            // Both trial values are stored encoded and are decoded first; InvalidGAQA must then
            // accept the pair, and the start must decode to today's date.
            string count = EncrptStr.Decode(RegValue("YHQTYHPA"));
            string start = EncrptStr.Decode(RegValue("GAQIQKAQ"));
            Assert.True(License.InvalidGAQA(start, count));
            Assert.Equal(DateTime.Today, Convert.ToDateTime(License.DecodeGAQIQKAQ(start)));

            // The raw encoded start is kept so the second install can be shown to leave it
            // unchanged; that install's exit code is not checked.
            string seeded = RegValue("GAQIQKAQ");
            InstallUtil("");
            Assert.Equal(seeded, RegValue("GAQIQKAQ"));
            // Uninstall, unlike install, must end with exit code 0.
            Assert.Equal(0, InstallUtil("/u"));
        }
    }
}

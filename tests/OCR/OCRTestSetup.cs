using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml;
using Microsoft.Win32;
using Xunit;

namespace PrisaTix.Tests.OCR
{
    /// <summary>The OCR tests share the engine's registry values, so they run one after another.</summary>
    [CollectionDefinition("OCR registry")]
    public class OCRRegistryCollection
    {
    }

    internal static class OCRTestSetup
    {
        public const string EngineKey = "SOFTWARE\\cylalor\\SOLNORIA\\LorleRo";
        public const string EngineAddon = "PrisaTix.LorleRo.OCREngine.BELRERO";

        /// <summary>
        /// The console, the engine add-on and the stand-ins are built beside the tests. The zone OCR library
        /// appends a backslash to this folder, so it ends in '/' for Mono to find the console's assemblies.
        /// </summary>
        public static string EngineDir
        {
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/"; }
        }

        public static void SetEngine(string Addon, string Languages)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(EngineKey))
            {
                key.SetValue("OCREngineAddon", Addon);
                key.SetValue("DefaultOCRLanguage", Languages);
                key.SetValue("OCREngineDir", EngineDir);
            }
            // The engine and the zone OCR library keep their work files under %Temp%.
            Environment.SetEnvironmentVariable("Temp", Path.GetTempPath());
        }

        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ocrtest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>A white page with the lines typed in a large font, one line every 150 pixels.</summary>
        public static string DrawText(string Folder, string Name, params string[] Lines)
        {
            string file = Path.Combine(Folder, Name);
            using (Bitmap page = new Bitmap(1700, 160 * Lines.Length + 80))
            {
                page.SetResolution(200, 200);
                using (Graphics g = Graphics.FromImage(page))
                using (Font font = new Font(FontFamily.GenericSansSerif, 36))
                {
                    g.Clear(Color.White);
                    for (int i = 0; i < Lines.Length; i++)
                        g.DrawString(Lines[i], font, Brushes.Black, 40, 40 + 160 * i);
                }
                page.Save(file, ImageFormat.Png);
            }
            return file;
        }

        /// <summary>Runs the console as the zone OCR library does, with no display so that no message box can wait.</summary>
        public static XmlDocument RunConsole(string Folder, params string[] Args)
        {
            string result = Path.Combine(Folder, "result" + Guid.NewGuid().ToString("N") + ".xml");
            string arguments = "\"" + Path.Combine(EngineDir, "OCREngineConsole.exe") + "\" \"" + Args[0] + "\" \"" + result + "\"";
            for (int i = 1; i < Args.Length; i++)
                arguments += " \"" + Args[i] + "\"";
            ProcessStartInfo psi = new ProcessStartInfo("mono", arguments);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.EnvironmentVariables["Temp"] = Path.GetTempPath();
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables.Remove("DISPLAY");
            using (Process p = Process.Start(psi))
            {
                p.StandardError.ReadToEndAsync();
                p.StandardOutput.ReadToEnd();
                Assert.True(p.WaitForExit(180000), "the console did not end");
            }
            XmlDocument xml = new XmlDocument();
            xml.Load(result);
            return xml;
        }
    }
}

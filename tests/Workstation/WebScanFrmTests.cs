using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.SystemScanUserCtrlLib;
using PrisaTix.UIXMlLib;
using PrisaTix.WinformScanCtrlLib;
using Xunit;

namespace PrisaTix.Tests.Workstation
{
    /// <summary>
    /// The scanning window reads the settings, doc types and language of the program folder
    /// (&lt;base&gt;/Config) and the feeder folder of the scanner (TWAIN_FEEDER_DIR), both
    /// process-wide, so these tests run alone.
    /// </summary>
    [CollectionDefinition("Workstation", DisableParallelization = true)]
    public class WorkstationCollection
    {
    }

    [Collection("Workstation")]
    public class WebScanFrmTests : IDisposable
    {
        private static readonly string[] ConfigFiles = { "SystemConfig.ini", "DocType.xml", "Language.xml" };
        private readonly string tempDir = Path.Combine(Path.GetTempPath(), "Workstation_" + Guid.NewGuid().ToString("N"));
        private readonly string configDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config");
        private readonly string backupDir;
        private readonly string feederDir;
        private readonly string outputDir;
        private readonly string ini;
        private readonly bool hadConfigDir;

        public WebScanFrmTests()
        {
            backupDir = Path.Combine(tempDir, "ConfigBackup");
            feederDir = Path.Combine(tempDir, "Feeder");
            outputDir = Path.Combine(tempDir, "Output");
            Directory.CreateDirectory(backupDir);
            Directory.CreateDirectory(feederDir);
            Directory.CreateDirectory(outputDir);
            hadConfigDir = Directory.Exists(configDir);
            Directory.CreateDirectory(configDir);
            foreach (string name in ConfigFiles)
            {
                if (File.Exists(Path.Combine(configDir, name)))
                {
                    File.Copy(Path.Combine(configDir, name), Path.Combine(backupDir, name));
                }
                File.Copy(Shipped(name), Path.Combine(configDir, name), true);
            }
            ini = Path.Combine(configDir, "SystemConfig.ini");
            IndustryConfigDAL industryConfigDAL = new IndustryConfigDAL(ini);
            industryConfigDAL.ReadConfig();
            // Past the first-start settings dialog; the saved document is handed to the host.
            industryConfigDAL.WriteInitScan(true);
            industryConfigDAL.WriteScanPath(Path.Combine(tempDir, "Scan"));
            industryConfigDAL.WriteSavePath(outputDir);
            industryConfigDAL.WriteCurrentSavePath(outputDir);
            industryConfigDAL.WriteCurrentSaveFormat(new List<FileFormatEnum> { FileFormatEnum.PDF });
            INIWriter.WriteValue(ini, "Save", "CloseAfterSave", "1");
            INIWriter.WriteValue(ini, "UI", "EnableEnterKey", "1");
            Environment.SetEnvironmentVariable("TWAIN_FEEDER_DIR", feederDir);
            // The texts are read once per process: read them again from the copied language file.
            UIReadIO.LanguageFile = null;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("TWAIN_FEEDER_DIR", null);
            foreach (string name in ConfigFiles)
            {
                string backup = Path.Combine(backupDir, name);
                if (File.Exists(backup))
                {
                    File.Copy(backup, Path.Combine(configDir, name), true);
                }
                else
                {
                    File.Delete(Path.Combine(configDir, name));
                }
            }
            if (!hadConfigDir)
            {
                Directory.Delete(configDir);
            }
            Directory.Delete(tempDir, true);
        }

        private static string Shipped(string name, [CallerFilePath] string sourceFile = "")
        {
            return Path.Combine(Path.GetDirectoryName(sourceFile), "..", "..", "007_LorleRo", "Config", name);
        }

        /// <summary>A landscape sheet with a mark, so it is not taken for a blank page.</summary>
        private void FeedSheet(string name)
        {
            using (Bitmap bitmap = new Bitmap(300, 200, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    g.FillRectangle(Brushes.Black, 40, 40, 120, 60);
                }
                bitmap.Save(Path.Combine(feederDir, name), ImageFormat.Png);
            }
        }

        /// <summary>A key as it reaches a control (the window previews every key).</summary>
        private static void PressKey(Control control, Keys keyData)
        {
            MethodInfo onKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
            onKeyDown.Invoke(control, new object[] { new KeyEventArgs(keyData) });
        }

        private static T FindControl<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Runs a form as the program does, on a thread with its own message loop, and calls
        /// drive once the form is shown. Returns what went wrong on that thread (null when
        /// nothing); closed tells whether the loop ended within the time given.
        /// </summary>
        private static Exception RunForm(Func<Form> createForm, Action<Form> drive, out bool closed)
        {
            Exception failure = null;
            Form form = null;
            Thread uiThread = new Thread(() =>
            {
                try
                {
                    Application.ThreadException += (sender, e) => { failure = failure ?? e.Exception; };
                    form = createForm();
                    System.Windows.Forms.Timer driver = new System.Windows.Forms.Timer();
                    driver.Interval = 200;
                    driver.Tick += (sender, e) =>
                    {
                        driver.Stop();
                        try
                        {
                            drive(form);
                        }
                        catch (Exception ex)
                        {
                            failure = failure ?? ex;
                            Application.Exit();
                        }
                    };
                    form.Shown += (sender, e) => driver.Start();
                    Application.Run(form);
                    driver.Dispose();
                }
                catch (Exception ex)
                {
                    failure = failure ?? ex;
                }
            });
            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.Start();
            closed = uiThread.Join(TimeSpan.FromSeconds(120));
            if (!closed && form != null)
            {
                form.BeginInvoke(new MethodInvoker(() => Application.Exit()));
                uiThread.Join(TimeSpan.FromSeconds(10));
            }
            return failure;
        }

        /// <summary>
        /// Calls act on the first open form that match chooses, once it is open (a modal window
        /// opened by a command).
        /// </summary>
        internal static System.Windows.Forms.Timer WhenOpen(Func<Form, bool> match, Action<Form> act)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(match);
                if (form == null)
                {
                    return;
                }
                timer.Stop();
                act(form);
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Runs the window and drives it by its commands: scan the feeder, go to the last and the
        /// first page, rotate the page shown, key an index value, save through the save window,
        /// which closes the window (close after save) and hands the saved files to the host.
        /// </summary>
        [Fact]
        public void ScanIndexSaveRound_SavesTheKeyedDocumentAndClosesTheWindow()
        {
            FeedSheet("sheet1.png");
            FeedSheet("sheet2.png");
            string hostImage = Path.Combine(tempDir, "host.pdf");
            string hostXml = Path.Combine(tempDir, "host.xml");
            bool saveWindowShown = false;
            bool closed;

            Exception failure = RunForm(() =>
            {
                WebScanFrm webScanFrm = new WebScanFrm();
                webScanFrm.imageFilePath = hostImage;
                webScanFrm.xmlFilePath = hostXml;
                return webScanFrm;
            }, webScanFrm =>
            {
                ((WebScanFrm)webScanFrm).StartScan();
                PressKey(webScanFrm, Keys.End);
                PressKey(webScanFrm, Keys.Home);
                PressKey(webScanFrm, Keys.Control | Keys.Left);
                // The Amount field of the shipped Invoice type.
                TextBox amountTxt = FindControl<TextBox>(webScanFrm, "fieldEditor2");
                amountTxt.Text = "125.50";
                PressKey(amountTxt, Keys.Enter);
                PressKey(webScanFrm, Keys.Enter);
                WhenOpen(f => f is SaveDocumentSI.CommonSaveDocumentFrm, saveForm =>
                {
                    saveWindowShown = true;
                    FindControl<Button>(saveForm, "saveDocumentBtn").PerformClick();
                });
                PressKey(webScanFrm, Keys.Control | Keys.S);
            }, out closed);

            Assert.Null(failure);
            Assert.True(closed, "the window did not close after the save");
            Assert.True(saveWindowShown);
            Assert.Empty(Directory.GetFiles(feederDir));
            string[] saved = Directory.GetFiles(outputDir).OrderBy(f => f).ToArray();
            Assert.Equal(2, saved.Length);
            string savedPdf = saved[0];
            string savedXml = saved[1];
            Assert.Equal(Path.ChangeExtension(savedPdf, ".xml"), savedXml);
            Assert.Contains("<Content>125.50</Content>", File.ReadAllText(savedXml));
            using (PdfDocument pdf = PdfReader.Open(savedPdf, PdfDocumentOpenMode.Import))
            {
                Assert.Equal(2, pdf.PageCount);
                // The first page was turned, the second is as it was scanned.
                Assert.True(pdf.Pages[0].Height.Point > pdf.Pages[0].Width.Point);
                Assert.True(pdf.Pages[1].Width.Point > pdf.Pages[1].Height.Point);
            }
            Assert.Equal(File.ReadAllBytes(savedPdf), File.ReadAllBytes(hostImage));
            Assert.Equal(File.ReadAllBytes(savedXml), File.ReadAllBytes(hostXml));
        }

        /// <summary>
        /// Sign-in by URL through the sign-in service: a wrong password is refused with a message
        /// and opens nothing; the right one (a user of the service) opens the scanning window
        /// titled from the settings and keeps the user and the token of the sign-in.
        /// </summary>
        [Fact]
        public void SignIn_RefusesAWrongPasswordAndOpensTheScanningWindowForTheRightOne()
        {
            new IndustryConfigDAL(ini).WriteLoginByURL("1");
            string refusal = null;
            string windowTitle = null;
            bool scanningWindowAfterRefusal = true;
            bool closed;

            Exception failure = RunForm(() => new SystemLoginFrm(), loginFrm =>
            {
                FindControl<TextBox>(loginFrm, "userNameTxt").Text = "admin";
                FindControl<TextBox>(loginFrm, "userPwdTxt").Text = "wrong";
                WhenOpen(f => f.GetType().Name == "MessageBoxForm", messageBox =>
                {
                    refusal = messageBox.Text;
                    messageBox.Close();
                });
                FindControl<Button>(loginFrm, "loginBtn").PerformClick();
                scanningWindowAfterRefusal = Application.OpenForms.OfType<WebScanFrm>().Any();

                FindControl<TextBox>(loginFrm, "userPwdTxt").Text = "admin";
                FindControl<Button>(loginFrm, "loginBtn").PerformClick();
                WebScanFrm webScanFrm = Application.OpenForms.OfType<WebScanFrm>().Single();
                windowTitle = webScanFrm.Text;
                webScanFrm.Close();
            }, out closed);

            Assert.Null(failure);
            Assert.True(closed);
            Assert.Equal("Sign In", refusal);
            Assert.False(scanningWindowAfterRefusal);
            Assert.Equal("Batch-Document Scanning", windowTitle);
            IndustryConfigDAL industryConfigDAL = new IndustryConfigDAL(ini);
            industryConfigDAL.ReadConfig();
            Assert.Equal("admin", industryConfigDAL.UserName);
            Assert.Equal(32, industryConfigDAL.LoginToken.Length);
        }

        /// <summary>
        /// At start the program signs in silently with the stored account; with the doc types
        /// taken from the server the token it gets is kept, not the stored password.
        /// </summary>
        [Fact]
        public void SilentSignIn_KeepsTheTokenTheServerGave()
        {
            IndustryConfigDAL industryConfigDAL = new IndustryConfigDAL(ini);
            industryConfigDAL.WriteLoginByURL("1");
            industryConfigDAL.WriteIsLocalSearchLorleRo(true);
            industryConfigDAL.WriteIsSynsDocType(true);
            industryConfigDAL.WriteDefUserName("admin");
            industryConfigDAL.WriteDefPassword("admin");

            using (SystemLoginFrm loginFrm = new SystemLoginFrm())
            {
                Assert.True(loginFrm.SystemLogin());
            }

            industryConfigDAL.ReadConfig();
            Assert.Equal("admin", industryConfigDAL.UserName);
            Assert.Equal(32, industryConfigDAL.LoginToken.Length);
        }

        /// <summary>
        /// A host page embeds the scanning control into a window of its own by handle.
        /// </summary>
        [Fact]
        public void AppendToContainerControl_DocksTheScanningControlIntoTheHostWindow()
        {
            using (Form host = new Form())
            using (MainfrmCtrl mainfrmCtrl = new MainfrmCtrl())
            {
                host.ClientSize = new Size(800, 600);
                mainfrmCtrl.Dock = DockStyle.Fill;

                Assert.True(mainfrmCtrl.AppendToContainerControl(host.Handle.ToInt32()));
                Assert.Same(host, mainfrmCtrl.Parent);
                Assert.Equal(new Rectangle(0, 0, 800, 600), mainfrmCtrl.Bounds);
            }
        }
    }
}

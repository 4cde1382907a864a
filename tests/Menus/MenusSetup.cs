using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using PrisaTix.Documentlib;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.UIXMlLib;
using PrisaTix.XmlDocTypeExternal;
using Xunit;

namespace PrisaTix.Tests.Menus
{
    [CollectionDefinition("Menus forms", DisableParallelization = true)]
    public class MenusFormsCollection
    {
    }

    /// <summary>
    /// The dialogs read the program's own settings (Config under the program folder, here the
    /// test output folder): the shipped settings, doc types and language file are put there for
    /// the test and the folder is put back as it was afterwards. Documents are scanned into a
    /// folder of the test's own.
    /// </summary>
    public abstract class MenusSetup : IDisposable
    {
        private static readonly string[] ConfigFiles = { "SystemConfig.ini", "DocType.xml", "Language.xml", "Language_1.xml", "Language_2.xml" };

        protected readonly string tempDir = Path.Combine(Path.GetTempPath(), "Menus_" + Guid.NewGuid().ToString("N"));
        protected readonly string configIni = CommonPath.GetSystemConfigIni();
        private readonly Dictionary<string, byte[]> keptFiles = new Dictionary<string, byte[]>();
        private readonly List<Form> forms = new List<Form>();

        protected MenusSetup()
        {
            Directory.CreateDirectory(tempDir);
            string configDir = Path.GetDirectoryName(configIni);
            Directory.CreateDirectory(configDir);
            foreach (string name in ConfigFiles)
            {
                string file = Path.Combine(configDir, name);
                keptFiles[file] = File.Exists(file) ? File.ReadAllBytes(file) : null;
                File.Copy(Shipped(name), file, true);
            }
            UIReadIO.LanguageFile = null;
            UIReadIO.ChangOSLanCode();
        }

        public virtual void Dispose()
        {
            forms.ForEach(form => form.Dispose());
            foreach (KeyValuePair<string, byte[]> kept in keptFiles)
            {
                if (kept.Value == null)
                {
                    File.Delete(kept.Key);
                }
                else
                {
                    File.WriteAllBytes(kept.Key, kept.Value);
                }
            }
            UIReadIO.ChangOSLanCode();
            Directory.Delete(tempDir, true);
        }

        protected static string Shipped(string name, [CallerFilePath] string sourceFile = "")
        {
            return Path.Combine(Path.GetDirectoryName(sourceFile), "..", "..", "007_LorleRo", "Config", name);
        }

        /// <summary>
        /// Shows the form without waiting for it, as a user would see it, and disposes of it at
        /// the end of the test.
        /// </summary>
        protected T Shown<T>(T form) where T : Form
        {
            forms.Add(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// A form holding the control, shown.
        /// </summary>
        protected T Hosted<T>(T control) where T : Control
        {
            Form form = new Form();
            form.Size = new Size(900, 600);
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            Shown(form);
            return control;
        }

        protected static T Find<T>(Control parent, string name) where T : Control
        {
            Control[] found = parent.Controls.Find(name, true);
            Assert.NotEmpty(found);
            return (T)found[0];
        }

        /// <summary>
        /// Settings of the test's own: the shipped ini with the scan and save folders in the
        /// test folder.
        /// </summary>
        protected IndustryConfigDAL TestConfig()
        {
            string ini = Path.Combine(tempDir, "SystemConfig.ini");
            File.Copy(Shipped("SystemConfig.ini"), ini, true);
            IndustryConfigDAL industryConfigDAL = new IndustryConfigDAL(ini);
            industryConfigDAL.ReadConfig();
            industryConfigDAL.WriteScanPath(Path.Combine(tempDir, "Scan"));
            return industryConfigDAL;
        }

        /// <summary>
        /// A batch with one document per page width, each with one page scanned into it.
        /// </summary>
        protected DocumentManager NewBatch(IndustryConfigDAL industryConfigDAL, params int[] pageWidths)
        {
            DocumentManager documentManager = new DocumentManager();
            documentManager.IndustryConfigDAL = industryConfigDAL;
            documentManager.DocTypeRequest.LoadRequestXml(Shipped("DocType.xml"));
            documentManager.InitDocuments2();
            foreach (int width in pageWidths)
            {
                documentManager.CreateNewDocument();
                XmlTypeDocument doc = documentManager.CurrentDocument;
                string file = CommonPath.GetImagePagePath(doc.DocLocation, doc.PageCount + 1,
                    industryConfigDAL.PageLen, industryConfigDAL.GetScanImageFormat());
                using (Bitmap bitmap = new Bitmap(width, 60, PixelFormat.Format24bppRgb))
                {
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        g.Clear(Color.White);
                    }
                    bitmap.Save(file, ImageFormat.Jpeg);
                }
                documentManager.AddPage(file);
            }
            return documentManager;
        }
    }
}

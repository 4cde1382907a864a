/*
 * Gives each IndexTree test a temporary folder of its own, a copy of the shipped settings ini
 * whose scan path points inside that folder, and a 900 by 700 form to host the control under test;
 * Dispose removes the form and the whole folder. Test classes derive from IndexTreeSetup. They
 * call NewManager for a DocumentManager on that ini and the shipped doc types, then AddDocument to
 * fill it with blank JPEG pages. Pages differ only in width, so ImageWidth can later tell which
 * page ended up where.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using PrisaTix.Documentlib;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.XmlDocTypeExternal;
using Xunit;

namespace PrisaTix.Tests.IndexTree
{
    /// <summary>
    /// Classes marked with this collection name never run in parallel with each other, so only one
    /// of their forms and message loops is active at a time.
    /// </summary>
    [CollectionDefinition("IndexTree forms", DisableParallelization = true)]
    public class IndexTreeFormsCollection
    {
    }

    /// <summary>
    /// A scan folder and a settings ini of the test's own, the shipped doc types, and a form to
    /// host the control under test.
    /// </summary>
    public abstract class IndexTreeSetup : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes. xUnit builds a new instance for each
        /// test, so every test gets a folder of its own.
        /// </summary>
        protected readonly string tempDir = Path.Combine(Path.GetTempPath(), "IndexTree_" + Guid.NewGuid().ToString("N"));
        protected readonly IndustryConfigDAL industryConfigDAL;
        protected readonly Form form = new Form();

        protected IndexTreeSetup()
        {
            Directory.CreateDirectory(tempDir);
            string ini = Path.Combine(tempDir, "SystemConfig.ini");
            // File.Copy without overwrite would throw if the ini were already there; the folder is
            // new, so it is not.
            File.Copy(Shipped("SystemConfig.ini"), ini);
            industryConfigDAL = new IndustryConfigDAL(ini);
            industryConfigDAL.ReadConfig();
            // The scan path is changed after the shipped values are read, so scanned pages land
            // under tempDir, which Dispose deletes.
            industryConfigDAL.WriteScanPath(Path.Combine(tempDir, "Scan"));
            form.Size = new Size(900, 700);
        }

        public virtual void Dispose()
        {
            form.Dispose();
            // Deleting recursively also removes the Scan folder and every page written into it.
            Directory.Delete(tempDir, true);
        }

        /// <summary>
        /// CallerFilePath fills sourceFile with the compile-time path of the calling source file.
        /// The shipped files are therefore found two folders above the test source, not beside the
        /// built assembly.
        /// </summary>
        protected static string Shipped(string name, [CallerFilePath] string sourceFile = "")
        {
            return Path.Combine(Path.GetDirectoryName(sourceFile), "..", "..", "007_LorleRo", "Config", name);
        }

        protected DocumentManager NewManager()
        {
            DocumentManager documentManager = new DocumentManager();
            documentManager.IndustryConfigDAL = industryConfigDAL;
            documentManager.DocTypeRequest.LoadRequestXml(Shipped("DocType.xml"));
            documentManager.InitDocuments2();
            return documentManager;
        }

        /// <summary>
        /// A new document with pages of the given widths (60 pixels high), scanned into it.
        /// </summary>
        protected void AddDocument(DocumentManager documentManager, params int[] pageWidths)
        {
            documentManager.CreateNewDocument();
            foreach (int width in pageWidths)
            {
                XmlTypeDocument doc = documentManager.CurrentDocument;
                // PageCount + 1 is the number of the page about to be added, so each page gets its
                // own file name.
                string file = CommonPath.GetImagePagePath(doc.DocLocation, doc.PageCount + 1,
                    industryConfigDAL.PageLen, industryConfigDAL.GetScanImageFormat());
                // Every page is 60 pixels high; the width alone identifies the page in later
                // assertions.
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
        }

        protected static int ImageWidth(string file)
        {
            using (Image image = Image.FromFile(file))
            {
                return image.Width;
            }
        }

        /// <summary>
        /// Controls.Find with true also searches nested children. Assert.NotEmpty fails the test
        /// clearly instead of throwing on found[0]; the first match wins.
        /// </summary>
        protected static T Find<T>(Control parent, string name) where T : Control
        {
            Control[] found = parent.Controls.Find(name, true);
            Assert.NotEmpty(found);
            return (T)found[0];
        }
    }
}

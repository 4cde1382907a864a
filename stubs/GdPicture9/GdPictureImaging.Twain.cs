// Stand-in for the TWAIN scanner that the vendor imaging SDK "GdPicture9" drives (GdPictureImaging.Twain*).
// The scanner is a device and is not rebuilt: this is a folder-fed scanner. Its feeder is the folder named
// by the environment variable TWAIN_FEEDER_DIR; each image file in it (sorted by name) is one sheet.
// Acquiring takes the next sheet at the pixel type and resolution asked and moves the file out of the
// feeder into its "Scanned" subfolder, as paper leaves the feeder. An empty feeder reports no paper
// (TWRC_FAILURE / TWCC_NOMEDIA), as a TWAIN source does.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace GdPicture9
{
    public partial class GdPictureImaging
    {
        /// <summary>Environment variable naming the feeder folder of the scanner.</summary>
        public const string FeederFolderVariable = "TWAIN_FEEDER_DIR";
        /// <summary>Name of the one TWAIN source.</summary>
        public const string FeederSourceName = "Folder Feeder Scanner";
        private const string OutputTrayFolder = "Scanned";
        private static readonly string[] SheetExtensions = { ".tif", ".tiff", ".jpg", ".jpeg", ".png", ".bmp", ".gif" };

        private TwainStatus m_TwainState = TwainStatus.TWAIN_PRESESSION;
        private TwainResultCode m_TwainResult = TwainResultCode.TWRC_SUCCESS;
        private TwainConditionCode m_TwainCondition = TwainConditionCode.TWCC_SUCCESS;
        private TwainPixelType m_TwainPixelType = TwainPixelType.TWPT_RGB;
        private int m_TwainResolution = 200;
        private bool m_TwainSourceSelected;
        private bool m_TwainHideUI;
        private bool m_TwainAutoFeed = true;

        #region Source manager and source

        private static string FeederFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable(FeederFolderVariable);
                return string.IsNullOrEmpty(folder) || !Directory.Exists(folder) ? null : folder;
            }
        }

        private bool TwainResult(bool ok, TwainConditionCode condition)
        {
            m_TwainResult = ok ? TwainResultCode.TWRC_SUCCESS : TwainResultCode.TWRC_FAILURE;
            m_TwainCondition = ok ? TwainConditionCode.TWCC_SUCCESS : condition;
            return ok;
        }

        public TwainStatus TwainGetState()
        {
            return m_TwainState;
        }

        public TwainConditionCode TwainGetLastConditionCode()
        {
            return m_TwainCondition;
        }

        /// <summary>Opens the default source: the folder-fed scanner, present when its feeder folder is set and exists.</summary>
        public bool TwainOpenDefaultSource(IntPtr HANDLE)
        {
            return TwainOpenSource(HANDLE, FeederSourceName);
        }

        public bool TwainOpenSource(IntPtr HANDLE, string SourceName)
        {
            if (m_TwainState >= TwainStatus.TWAIN_SOURCE_OPEN)
                return TwainResult(SourceName == FeederSourceName, TwainConditionCode.TWCC_SEQERROR);
            // The window handle argument is ignored in this stub, whereas a TWAIN source manager
            // uses the parent window handle to own the source's dialogs and messages.
            if (SourceName != FeederSourceName || FeederFolder == null)
            {
                m_TwainState = TwainStatus.TWAIN_SM_OPEN;
                return TwainResult(false, TwainConditionCode.TWCC_NODS);
            }
            m_TwainSourceSelected = true;
            m_TwainState = TwainStatus.TWAIN_SOURCE_OPEN;
            return TwainResult(true, TwainConditionCode.TWCC_SUCCESS);
        }

        /// <summary>There is one source to select; false when the scanner is absent (no feeder folder).</summary>
        public bool TwainSelectSource(IntPtr HANDLE)
        {
            if (m_TwainState < TwainStatus.TWAIN_SM_OPEN)
                m_TwainState = TwainStatus.TWAIN_SM_OPEN;
            m_TwainSourceSelected = FeederFolder != null;
            return TwainResult(m_TwainSourceSelected, TwainConditionCode.TWCC_NODS);
        }

        public string TwainGetCurrentSourceName(IntPtr HANDLE)
        {
            return m_TwainSourceSelected || m_TwainState >= TwainStatus.TWAIN_SOURCE_OPEN ? FeederSourceName : "";
        }

        public bool TwainCloseSource()
        {
            if (m_TwainState < TwainStatus.TWAIN_SOURCE_OPEN)
                return TwainResult(false, TwainConditionCode.TWCC_SEQERROR);
            m_TwainState = TwainStatus.TWAIN_SM_OPEN;
            return TwainResult(true, TwainConditionCode.TWCC_SUCCESS);
        }

        private void TwainCloseSession()
        {
            m_TwainState = TwainStatus.TWAIN_PRESESSION;
        }

        #endregion

        #region Capabilities

        private bool SourceOpen()
        {
            return TwainResult(m_TwainState >= TwainStatus.TWAIN_SOURCE_OPEN, TwainConditionCode.TWCC_SEQERROR);
        }

        public bool TwainSetPixelType(TwainPixelType PixelType)
        {
            if (!SourceOpen())
                return false;
            if (PixelType == TwainPixelType.TWPT_PALETTE)
                return TwainResult(false, TwainConditionCode.TWCC_BADVALUE);
            m_TwainPixelType = PixelType;
            return true;
        }

        public TwainPixelType TwainGetPixelType()
        {
            return m_TwainPixelType;
        }

        /// <summary>Resolution in dots per inch, from 50 to 1200.</summary>
        public bool TwainSetResolution(int Resolution)
        {
            if (!SourceOpen())
                return false;
            if (Resolution < 50 || Resolution > 1200)
                return TwainResult(false, TwainConditionCode.TWCC_BADVALUE);
            m_TwainResolution = Resolution;
            return true;
        }

        public int TwainGetResolution()
        {
            return m_TwainResolution;
        }

        public bool TwainSetHideUI(bool Hide)
        {
            m_TwainHideUI = Hide;
            return TwainResult(true, TwainConditionCode.TWCC_SUCCESS);
        }

        public bool TwainSetAutoFeed(bool AutoFeed)
        {
            if (!SourceOpen())
                return false;
            m_TwainAutoFeed = AutoFeed;
            return true;
        }

        /// <summary>The scanner's own settings dialog: pixel type and resolution. True when confirmed.</summary>
        public bool TwainShowSetupDialogSource(IntPtr HANDLE)
        {
            if (!SourceOpen())
                return false;
            // This stub builds its own WinForms dialog that offers only pixel type and resolution,
            // whereas a real TWAIN source shows its driver's own setup user interface.
            using (Form dialog = new Form())
            {
                dialog.Text = FeederSourceName;
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.StartPosition = FormStartPosition.CenterScreen;
                dialog.ClientSize = new Size(260, 110);
                dialog.MinimizeBox = false;
                dialog.MaximizeBox = false;
                ComboBox pixelType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(100, 10), Width = 150 };
                pixelType.Items.AddRange(new object[] { TwainPixelType.TWPT_BW, TwainPixelType.TWPT_GRAY, TwainPixelType.TWPT_RGB });
                pixelType.SelectedItem = m_TwainPixelType;
                NumericUpDown resolution = new NumericUpDown { Minimum = 50, Maximum = 1200, Value = m_TwainResolution, Location = new Point(100, 40), Width = 150 };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(90, 75) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(175, 75) };
                dialog.Controls.AddRange(new Control[] { new Label { Text = "Pixel type", Location = new Point(10, 13), AutoSize = true }, pixelType,
                    new Label { Text = "Resolution", Location = new Point(10, 43), AutoSize = true }, resolution, ok, cancel });
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    m_TwainResult = TwainResultCode.TWRC_CANCEL;
                    return false;
                }
                m_TwainPixelType = (TwainPixelType)pixelType.SelectedItem;
                m_TwainResolution = (int)resolution.Value;
                return true;
            }
        }

        /// <summary>Writes the current settings of the source (pixel type, resolution, feeder) to a file.</summary>
        public bool TwainSaveConfiguration(string FilePath)
        {
            if (!SourceOpen())
                return false;
            try
            {
                File.WriteAllLines(FilePath, new string[]
                {
                    "Source=" + FeederSourceName,
                    "PixelType=" + m_TwainPixelType,
                    "Resolution=" + m_TwainResolution.ToString(CultureInfo.InvariantCulture),
                    "AutoFeed=" + m_TwainAutoFeed,
                    "HideUI=" + m_TwainHideUI
                });
                return true;
            }
            catch (Exception)
            {
                return TwainResult(false, TwainConditionCode.TWCC_FILEWRITEERROR);
            }
        }

        /// <summary>Applies settings written by TwainSaveConfiguration.</summary>
        public bool TwainLoadConfiguration(string FilePath)
        {
            if (!SourceOpen())
                return false;
            if (!File.Exists(FilePath))
                return TwainResult(false, TwainConditionCode.TWCC_FILENOTFOUND);
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(FilePath))
            {
                int at = line.IndexOf('=');
                if (at > 0)
                    values[line.Substring(0, at).Trim()] = line.Substring(at + 1).Trim();
            }
            string value;
            TwainPixelType pixelType;
            int resolution;
            bool flag;
            if (values.TryGetValue("Source", out value) && value != FeederSourceName)
                return TwainResult(false, TwainConditionCode.TWCC_BADVALUE);
            if (values.TryGetValue("PixelType", out value) && Enum.TryParse(value, out pixelType))
                m_TwainPixelType = pixelType;
            if (values.TryGetValue("Resolution", out value) && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out resolution) && resolution >= 50 && resolution <= 1200)
                m_TwainResolution = resolution;
            if (values.TryGetValue("AutoFeed", out value) && bool.TryParse(value, out flag))
                m_TwainAutoFeed = flag;
            if (values.TryGetValue("HideUI", out value) && bool.TryParse(value, out flag))
                m_TwainHideUI = flag;
            return TwainResult(true, TwainConditionCode.TWCC_SUCCESS);
        }

        #endregion

        #region Acquisition

        private static string NextSheet()
        {
            string folder = FeederFolder;
            if (folder == null)
                return null;
            return Directory.GetFiles(folder)
                .Where(f => SheetExtensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .OrderBy(f => Path.GetFileName(f), StringComparer.Ordinal)
                .FirstOrDefault();
        }

        /// <summary>
        /// Scans the next sheet of the feeder into a new image at the pixel type and resolution set. Returns
        /// its id, or 0 when there is no paper (TWCC_NOMEDIA) or the source is not open. While sheets are
        /// left the state stays TWAIN_TRANSFER_READY; after the last one it is back to TWAIN_SOURCE_OPEN.
        /// </summary>
        public int TwainAcquireToGdPictureImage(IntPtr HANDLE)
        {
            if (!SourceOpen())
                return 0;
            string sheet = NextSheet();
            if (sheet == null)
            {
                m_TwainState = TwainStatus.TWAIN_SOURCE_OPEN;
                TwainResult(false, TwainConditionCode.TWCC_NOMEDIA);
                return 0;
            }
            m_TwainState = TwainStatus.TWAIN_TRANSFERRING;
            int id = CreateGdPictureImageFromFile(sheet);
            if (id == 0)
            {
                m_TwainState = TwainStatus.TWAIN_SOURCE_OPEN;
                TwainResult(false, TwainConditionCode.TWCC_OPERATIONERROR);
                return 0;
            }
            GdImage image = ImageStore.Get(id);
            ImageStore.Replace(image, ScanSheet(image.Bitmap, m_TwainPixelType, m_TwainResolution));
            PixelOps.SetDpi(image.Bitmap, m_TwainResolution, m_TwainResolution);
            image.Tags.Clear();
            TakeSheet(sheet);
            m_TwainState = NextSheet() != null && m_TwainAutoFeed ? TwainStatus.TWAIN_TRANSFER_READY : TwainStatus.TWAIN_SOURCE_OPEN;
            m_TwainResult = TwainResultCode.TWRC_XFERDONE;
            m_TwainCondition = TwainConditionCode.TWCC_SUCCESS;
            return id;
        }

        /// <summary>Drops the transfers still pending; the sheets stay in the feeder.</summary>
        public bool TwainEndAllXfers()
        {
            if (m_TwainState > TwainStatus.TWAIN_SOURCE_OPEN)
                m_TwainState = TwainStatus.TWAIN_SOURCE_OPEN;
            return TwainResult(true, TwainConditionCode.TWCC_SUCCESS);
        }

        /// <summary>The sheet as the scanner sees it: its paper size (file pixels at the file's resolution) sampled at the asked resolution and pixel type.</summary>
        private static Bitmap ScanSheet(Bitmap paper, TwainPixelType pixelType, int resolution)
        {
            int width = Math.Max(1, (int)Math.Round(paper.Width * resolution / (double)paper.HorizontalResolution));
            int height = Math.Max(1, (int)Math.Round(paper.Height * resolution / (double)paper.VerticalResolution));
            using (Bitmap source = PixelOps.ToArgb(paper))
            using (Bitmap sampled = new Bitmap(width, height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(sampled))
                {
                    g.Clear(Color.White);
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                    g.DrawImage(source, new Rectangle(0, 0, width, height), 0, 0, paper.Width, paper.Height, GraphicsUnit.Pixel);
                }
                switch (pixelType)
                {
                    case TwainPixelType.TWPT_BW:
                        return PixelOps.ConvertArgb(sampled, PixelFormat.Format1bppIndexed, null);
                    case TwainPixelType.TWPT_GRAY:
                        return PixelOps.ConvertArgb(sampled, PixelFormat.Format8bppIndexed, null);
                    default:
                        return PixelOps.ToRgb24(sampled);
                }
            }
        }

        /// <summary>Moves a scanned sheet out of the feeder into its output tray.</summary>
        private static void TakeSheet(string sheet)
        {
            string tray = Path.Combine(Path.GetDirectoryName(sheet), OutputTrayFolder);
            Directory.CreateDirectory(tray);
            string target = Path.Combine(tray, Path.GetFileName(sheet));
            for (int i = 1; File.Exists(target); i++)
                target = Path.Combine(tray, Path.GetFileNameWithoutExtension(sheet) + "_" + i + Path.GetExtension(sheet));
            File.Move(sheet, target);
        }

        #endregion
    }
}

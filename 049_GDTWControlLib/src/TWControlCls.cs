using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

using GdPicture9;
using PrisaTix.DocTypeMC;
using PrisaTix.Documentlib;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.GDTWControlProfileLib;
using PrisaTix.ScanProfileLib;
using PrisaTix.SystemFunctionLib;
using PrisaTix.UIXMlLib;
using PrisaTix.XmlDocTypeExternal;
using ZXing;

namespace GDTWControlLib
{
    /// <summary>
    /// 扫描控件: drives the TWAIN source (or reads chosen files, for an import) and hands every
    /// page on to the scanning window. Each page is written to TransferFile, the name the window
    /// gives the next page; the barcodes found on it go into an xml beside it
    /// (&lt;BarcodeResultPages&gt;&lt;BarcodeResultPage&gt;&lt;BarcodeResult BarcodeType BarcodeString/&gt;),
    /// and DoProcessMemoryAsFileData tells the window whether the page joins the current document
    /// or starts a new one, as the split settings say. OnEndTransfers ends every run.
    /// </summary>
    public partial class TWControlCls : UserControl
    {
        #region 常量
        /// <summary>
        /// SystemScanMode of a plain scan: pages are appended and may split documents. Insert (1)
        /// and rescan (2) place pages where the window says and never split.
        /// </summary>
        private const int ScanModeScan = 0;

        /// <summary>
        /// StartMemoryAcquisition: 0 scans from the source, 1 imports chosen files.
        /// </summary>
        private const int AcquireImport = 1;

        #region isSplitDocument of DoProcessMemoryAsFileData
        /// <summary>
        /// 追加到当前文档
        /// </summary>
        private const int PageAppend = 0;

        /// <summary>
        /// 新文档: the page opens a new document, indexed from its barcode xml
        /// </summary>
        private const int PageNewDocument = 1;

        /// <summary>
        /// 新文档, 删除条码页: a barcode sheet opens a new document and indexes it, but is not kept
        /// </summary>
        private const int PageNewDocumentDeleteImage = 2;

        /// <summary>
        /// 按规则拆分: the page opens a new document only if its index values meet a split rule of
        /// the doc type, else the window merges it back
        /// </summary>
        private const int PageSplitByRule = -1;
        #endregion

        /// <summary>
        /// 空白页检测: the border left out on each side (scanner edges and shadows), and the share
        /// of dark pixels within it below which a page is blank.
        /// </summary>
        private const double BlankPageMargin = 0.03;
        private const double BlankPageInkRatio = 0.002;
        private const int DarkPixelLevel = 128;

        /// <summary>
        /// 条码类型 read on the pages: the symbologies of document separator and index sheets. The
        /// short retail codes (UPC-E and the like) are left out, as lines of text read as them.
        /// </summary>
        private static readonly BarcodeFormat[] PageBarcodeFormats =
        {
            BarcodeFormat.CODE_128, BarcodeFormat.CODE_39, BarcodeFormat.CODE_93, BarcodeFormat.ITF,
            BarcodeFormat.EAN_13, BarcodeFormat.EAN_8, BarcodeFormat.QR_CODE, BarcodeFormat.DATA_MATRIX,
            BarcodeFormat.PDF_417
        };
        #endregion

        #region 私有成员
        private GdPictureImaging gdPictureImaging = new GdPictureImaging();
        private TwainSettingDAL twainSettingDAL = new TwainSettingDAL();
        private DocumentManager documentManager;
        private string currentSourceName = "";
        private string importFolderPath = "";
        private bool isStopScan;

        /// <summary>
        /// A blank separator sheet was dropped: the next page starts a new document.
        /// </summary>
        private bool isPendingSplit;
        #endregion

        #region 事件
        /// <summary>
        /// 页面采集完成: the page file, its barcode xml ("" when it has none) and how it splits
        /// </summary>
        public event TwainScanEventHandler DoProcessMemoryAsFileData;

        /// <summary>
        /// 采集结束: raised once at the end of every scan or import run, also when no page came
        /// </summary>
        public event VoidEventHandler OnEndTransfers;
        #endregion

        public TWControlCls()
        {
            InitializeComponent();
        }

        #region 属性
        /// <summary>
        /// 扫描方式: 0 scan, 1 insert, 2 rescan (the window's values)
        /// </summary>
        public int SystemScanMode { get; set; }

        /// <summary>
        /// 传输文件: the file the next page is written to, set by the window for every page
        /// </summary>
        public string TransferFile { get; set; }

        /// <summary>
        /// 导入扫描: 1 while the window imports files, 0 when it scans
        /// </summary>
        public int ImportScan { get; set; }

        /// <summary>
        /// 扫描文档类型: the type whose split rules the pages are checked against
        /// </summary>
        public DocType ScanDocType { get; set; }

        private IndustryConfigDAL industryConfigDAL
        {
            get { return documentManager.IndustryConfigDAL; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 初始化: the batch the pages go to; the scan type starts as the current type of the
        /// settings.
        /// </summary>
        public void Init(DocumentManager documentManager)
        {
            this.documentManager = documentManager;
            ScanDocType = new DocType();
            DocType docType = GetCurrentDocType();
            if (docType != null)
            {
                ScanDocType.Clone(docType);
            }
        }

        /// <summary>
        /// 打开默认扫描源. True when a source is open.
        /// </summary>
        public bool OpenDefaultSource()
        {
            if (gdPictureImaging.TwainGetState() >= TwainStatus.TWAIN_SOURCE_OPEN)
            {
                return true;
            }
            if (!gdPictureImaging.TwainOpenDefaultSource(this.Handle))
            {
                return false;
            }
            currentSourceName = gdPictureImaging.TwainGetCurrentSourceName(this.Handle);
            return true;
        }

        /// <summary>
        /// 打开会话: the source chosen last, else the default source. True when a source is open.
        /// </summary>
        public bool OpenSession()
        {
            if (gdPictureImaging.TwainGetState() >= TwainStatus.TWAIN_SOURCE_OPEN)
            {
                return true;
            }
            if (currentSourceName.Length == 0)
            {
                return OpenDefaultSource();
            }
            return gdPictureImaging.TwainOpenSource(this.Handle, currentSourceName);
        }

        /// <summary>
        /// 选择扫描源: the user picks a source, which is opened. False when none is picked or it
        /// cannot be opened.
        /// </summary>
        public bool UserSelectSource()
        {
            if (gdPictureImaging.TwainGetState() >= TwainStatus.TWAIN_SOURCE_OPEN)
            {
                gdPictureImaging.TwainCloseSource();
            }
            if (!gdPictureImaging.TwainSelectSource(this.Handle))
            {
                return false;
            }
            string sourceName = gdPictureImaging.TwainGetCurrentSourceName(this.Handle);
            if (!gdPictureImaging.TwainOpenSource(this.Handle, sourceName))
            {
                return false;
            }
            currentSourceName = sourceName;
            return true;
        }

        /// <summary>
        /// 设置扫描参数: the default template of the source, then the scan settings: advanced scan
        /// (not NormalScan, or ScanMode 1) leaves the pages to the source's own dialog, simple scan
        /// hides it and, with IsNeedScanParam, scans in the colour of the toolbar (ScanColor 0
        /// black and white, 1 grey, 2 colour). False when no source is open.
        /// </summary>
        public bool SetDeviceInfo()
        {
            if (!OpenSession())
            {
                return false;
            }
            twainSettingDAL.Clear();
            twainSettingDAL.Load();
            TwainSource twainSource = twainSettingDAL.TwainSources.Item(gdPictureImaging.TwainGetCurrentSourceName(this.Handle));
            if (twainSource != null && twainSource.DefaultTwainSetting != null)
            {
                string profileFile = twainSettingDAL.GetProfileFile(twainSource.Name, twainSource.DefaultTwainSetting.Name);
                if (File.Exists(profileFile))
                {
                    gdPictureImaging.TwainLoadConfiguration(profileFile);
                }
            }
            ScanProfileDAL scanProfileDAL = industryConfigDAL.ScanProfileDAL;
            bool isAdvancedScan = !industryConfigDAL.NormalScan || (scanProfileDAL != null && scanProfileDAL.ScanMode == 1);
            gdPictureImaging.TwainSetHideUI(!isAdvancedScan);
            if (!isAdvancedScan && industryConfigDAL.IsNeedScanParam && scanProfileDAL != null)
            {
                gdPictureImaging.TwainSetPixelType(GetPixelType(scanProfileDAL.ScanColor));
            }
            gdPictureImaging.TwainSetAutoFeed(true);
            return true;
        }

        /// <summary>
        /// 扫描仪设置: the source's own settings dialog
        /// </summary>
        public void ShowSetupDialogSourceEx()
        {
            if (!OpenSession())
            {
                return;
            }
            gdPictureImaging.TwainShowSetupDialogSource(this.Handle);
        }

        /// <summary>
        /// 扫描模板设置: the template form of 016 over this control's source
        /// </summary>
        public void TwainProfileSet()
        {
            ScanProfileFrm scanProfileFrm = new ScanProfileFrm();
            scanProfileFrm.twainSettingDAL = twainSettingDAL;
            scanProfileFrm.Init(gdPictureImaging);
            scanProfileFrm.ShowCaption();
            scanProfileFrm.ShowDialog();
        }

        /// <summary>
        /// 开始采集: 0 scans every sheet of the source, 1 imports the files the user chooses.
        /// </summary>
        public void StartMemoryAcquisition(int acquireType)
        {
            if (acquireType == AcquireImport)
            {
                List<string> files = new List<string>();
                SelectImageFileFrm selectImageFileFrm = new SelectImageFileFrm();
                selectImageFileFrm.Init(importFolderPath);
                if (selectImageFileFrm.ShowDialog() == DialogResult.OK)
                {
                    files = selectImageFileFrm.SelectFiles;
                    importFolderPath = selectImageFileFrm.SelectFolderPath;
                }
                StartImportFiles(acquireType, files);
                return;
            }

            isStopScan = false;
            isPendingSplit = false;
            try
            {
                if ((OpenSession() || UserSelectSource()) && SetDeviceInfo())
                {
                    AcquireSheets();
                }
            }
            finally
            {
                RaiseEndTransfers();
            }
        }

        /// <summary>
        /// 导入文件: each file is one page, handed on as a scanned page is.
        /// </summary>
        public void StartImportFiles(int acquireType, List<string> files)
        {
            isStopScan = false;
            isPendingSplit = false;
            try
            {
                if (files == null)
                {
                    return;
                }
                foreach (string file in files)
                {
                    if (isStopScan)
                    {
                        break;
                    }
                    int imageId = gdPictureImaging.CreateGdPictureImageFromFile(file);
                    if (imageId == 0)
                    {
                        continue;
                    }
                    try
                    {
                        TransferImage(imageId);
                    }
                    finally
                    {
                        gdPictureImaging.ReleaseGdPictureImage(imageId);
                    }
                }
            }
            finally
            {
                RaiseEndTransfers();
            }
        }

        /// <summary>
        /// 停止扫描: the run ends after the page being transferred; the sheets left stay in the
        /// feeder.
        /// </summary>
        public void StopScan()
        {
            isStopScan = true;
            if (gdPictureImaging.TwainGetState() > TwainStatus.TWAIN_SOURCE_OPEN)
            {
                gdPictureImaging.TwainEndAllXfers();
            }
        }
        #endregion

        #region 采集
        /// <summary>
        /// Takes sheets until the feeder is empty or the user stops. An empty feeder gives no page
        /// and tells the user that there is no paper.
        /// </summary>
        private void AcquireSheets()
        {
            while (!isStopScan)
            {
                int imageId = gdPictureImaging.TwainAcquireToGdPictureImage(this.Handle);
                if (imageId == 0)
                {
                    if (gdPictureImaging.TwainGetLastConditionCode() == TwainConditionCode.TWCC_NOMEDIA)
                    {
                        MessageBox.Show(UIReadIO.ReadValue("CORE_000732"));
                    }
                    break;
                }
                try
                {
                    TransferImage(imageId);
                }
                finally
                {
                    gdPictureImaging.ReleaseGdPictureImage(imageId);
                }
                if (gdPictureImaging.TwainGetState() < TwainStatus.TWAIN_TRANSFER_READY)
                {
                    break;
                }
                // Lets the window's stop command through between two sheets.
                Application.DoEvents();
            }
            gdPictureImaging.TwainEndAllXfers();
        }

        /// <summary>
        /// Writes the page to TransferFile, looks for a blank page and barcodes, and hands it on.
        /// The barcode xml is removed once the window has read it.
        /// </summary>
        private void TransferImage(int imageId)
        {
            string imageFile = TransferFile;
            if (string.IsNullOrEmpty(imageFile) || !CommonPath.ensurePathExist(Path.GetDirectoryName(imageFile)))
            {
                return;
            }
            if (SaveImage(imageId, imageFile) != GdPictureStatus.OK)
            {
                return;
            }
            bool isBlankPage;
            List<Result> barcodes = new List<Result>();
            using (Bitmap bitmap = gdPictureImaging.GetBitmapFromGdPictureImage(imageId))
            using (Bitmap rgbBitmap = ToRgb(bitmap))
            {
                isBlankPage = IsBlankPage(rgbBitmap);
                if (!isBlankPage)
                {
                    barcodes = ReadBarcodes(rgbBitmap);
                }
            }
            string barcodeXml = "";
            if (barcodes.Count > 0)
            {
                barcodeXml = Path.ChangeExtension(imageFile, ".xml");
                WriteBarcodeXml(barcodeXml, barcodes);
            }
            try
            {
                DeliverPage(imageFile, barcodeXml, isBlankPage);
            }
            finally
            {
                if (barcodeXml.Length > 0 && File.Exists(barcodeXml))
                {
                    File.Delete(barcodeXml);
                }
            }
        }

        /// <summary>
        /// Decides how the page splits (only a plain scan splits; insert and rescan pages go where
        /// the window says):
        /// - a blank page with BlackPageSplit separates documents: it is dropped, and the next page
        ///   starts a new document;
        /// - a barcode page with NeedBarcodeSplit starts a new document, indexed from its barcode
        ///   (NeedDeleteBarcode: the sheet itself is dropped);
        /// - with NeedPageSplit, a new document starts when the current one has SplitPage pages;
        /// - else, when the scan type splits by rules, the window checks the page against them;
        /// - else the page is appended.
        /// The first page of an empty document never splits: it opens that document, and its barcode
        /// indexes it.
        /// </summary>
        private void DeliverPage(string imageFile, string barcodeXml, bool isBlankPage)
        {
            if (SystemScanMode != ScanModeScan)
            {
                RaiseProcessMemory(imageFile, barcodeXml, PageAppend);
                return;
            }
            if (isBlankPage && industryConfigDAL.BlackPageSplit)
            {
                File.Delete(imageFile);
                isPendingSplit = true;
                return;
            }

            bool hasBarcode = barcodeXml.Length > 0;
            bool isNewDocument = isPendingSplit;
            bool isDeleteImage = false;
            isPendingSplit = false;
            if (hasBarcode && industryConfigDAL.NeedBarcodeSplit)
            {
                isNewDocument = true;
                isDeleteImage = industryConfigDAL.NeedDeleteBarcode;
            }

            XmlTypeDocument currentDocument = documentManager.CurrentDocument;
            if (currentDocument == null || currentDocument.PageCount == 0)
            {
                if (hasBarcode)
                {
                    documentManager.SynsBarcodeXmlToDcument(barcodeXml);
                }
                if (isDeleteImage)
                {
                    File.Delete(imageFile);
                    return;
                }
                RaiseProcessMemory(imageFile, barcodeXml, PageAppend);
                return;
            }

            if (industryConfigDAL.NeedPageSplit && industryConfigDAL.SplitPage > 0
                && currentDocument.PageCount >= industryConfigDAL.SplitPage)
            {
                isNewDocument = true;
            }
            if (isNewDocument)
            {
                RaiseProcessMemory(imageFile, barcodeXml, isDeleteImage ? PageNewDocumentDeleteImage : PageNewDocument);
            }
            else if (IsSplitByRule())
            {
                RaiseProcessMemory(imageFile, barcodeXml, PageSplitByRule);
            }
            else
            {
                RaiseProcessMemory(imageFile, barcodeXml, PageAppend);
                return;
            }
            // The new document took a copy of the page, which was written in the folder of the
            // document before it: unless the page went back there, the transfer file is removed.
            if (File.Exists(imageFile) && !IsDocumentPage(imageFile))
            {
                File.Delete(imageFile);
            }
        }

        private bool IsDocumentPage(string imageFile)
        {
            string fullPath = Path.GetFullPath(imageFile);
            return documentManager.DocumentLst.Any(doc => doc.Pages.Any(page =>
                string.Equals(Path.GetFullPath(page.ImagePath), fullPath, StringComparison.Ordinal)));
        }

        /// <summary>
        /// The scan type has doc type split rules or page split rules to check each page against.
        /// </summary>
        private bool IsSplitByRule()
        {
            if (ScanDocType == null)
            {
                return false;
            }
            return (ScanDocType.IsDocTypeSplitRuleBase && ScanDocType.DocTypeSplitRules.Count > 0)
                || (ScanDocType.IsIndexSplitPage && ScanDocType.PageSplitRule.Count > 0);
        }

        /// <summary>
        /// Saves the page in the format its file name gives: JPEG at the quality of the settings,
        /// BMP, PDF, else TIFF (CCITT4 for black and white, else LZW or JPEG as
        /// TIFFColorCompressMothod says).
        /// </summary>
        private GdPictureStatus SaveImage(int imageId, string imageFile)
        {
            switch (Path.GetExtension(imageFile).ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg":
                    return gdPictureImaging.SaveAsJPEG(imageId, imageFile, industryConfigDAL.GetJpgCompressQA());
                case ".bmp":
                    return gdPictureImaging.SaveAsBMP(imageId, imageFile);
                case ".pdf":
                    return gdPictureImaging.SaveAsPDF(imageId, imageFile, false, "", "", "", "", "");
                default:
                    TiffCompression compression;
                    if (gdPictureImaging.GetPixelFormat(imageId) == PixelFormat.Format1bppIndexed && gdPictureImaging.IsBitonal(imageId))
                    {
                        compression = TiffCompression.TiffCompressionCCITT4;
                    }
                    else
                    {
                        compression = industryConfigDAL.TIFFColorCompressMothod == 1 ? TiffCompression.TiffCompressionLZW : TiffCompression.TiffCompressionJPEG;
                    }
                    return gdPictureImaging.SaveAsTIFF(imageId, imageFile, compression);
            }
        }

        private void RaiseProcessMemory(string imageFile, string barcodeXml, int isSplitDocument)
        {
            if (DoProcessMemoryAsFileData != null)
            {
                DoProcessMemoryAsFileData(imageFile, barcodeXml, isSplitDocument);
            }
        }

        private void RaiseEndTransfers()
        {
            if (OnEndTransfers != null)
            {
                OnEndTransfers();
            }
        }
        #endregion

        #region 页面分析
        private static Bitmap ToRgb(Bitmap bitmap)
        {
            Bitmap rgbBitmap = new Bitmap(bitmap.Width, bitmap.Height, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(rgbBitmap))
            {
                g.DrawImage(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
            }
            return rgbBitmap;
        }

        /// <summary>
        /// 空白页: fewer than BlankPageInkRatio of the pixels inside the margins are dark.
        /// </summary>
        private static bool IsBlankPage(Bitmap rgbBitmap)
        {
            int left = (int)(rgbBitmap.Width * BlankPageMargin);
            int top = (int)(rgbBitmap.Height * BlankPageMargin);
            int width = rgbBitmap.Width - 2 * left;
            int height = rgbBitmap.Height - 2 * top;
            if (width <= 0 || height <= 0)
            {
                return true;
            }
            BitmapData data = rgbBitmap.LockBits(new Rectangle(left, top, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            long darkPixels = 0;
            try
            {
                byte[] row = new byte[width * 3];
                for (int y = 0; y < height; y++)
                {
                    Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), row, 0, row.Length);
                    for (int x = 0; x < row.Length; x += 3)
                    {
                        // B, G, R
                        if ((row[x] * 114 + row[x + 1] * 587 + row[x + 2] * 299) / 1000 < DarkPixelLevel)
                        {
                            darkPixels++;
                        }
                    }
                }
            }
            finally
            {
                rgbBitmap.UnlockBits(data);
            }
            return darkPixels < (long)width * height * BlankPageInkRatio;
        }

        /// <summary>
        /// The barcodes of the page, from the top of the page down.
        /// </summary>
        private static List<Result> ReadBarcodes(Bitmap rgbBitmap)
        {
            BarcodeReader reader = new BarcodeReader();
            reader.AutoRotate = true;
            reader.Options.TryHarder = true;
            reader.Options.PossibleFormats = PageBarcodeFormats;
            Result[] results = reader.DecodeMultiple(rgbBitmap);
            if (results == null)
            {
                return new List<Result>();
            }
            return results.OrderBy(result => TopOf(result)).ToList();
        }

        private static float TopOf(Result result)
        {
            if (result.ResultPoints == null || result.ResultPoints.Length == 0)
            {
                return 0;
            }
            return result.ResultPoints.Min(point => point.Y);
        }

        /// <summary>
        /// 条码结果文件: one BarcodeResultPage holding the page's barcodes.
        /// </summary>
        private static void WriteBarcodeXml(string xmlFile, List<Result> barcodes)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlElement root = doc.CreateElement("BarcodeResultPages");
            doc.AppendChild(root);
            XmlElement pageNode = doc.CreateElement("BarcodeResultPage");
            root.AppendChild(pageNode);
            foreach (Result barcode in barcodes)
            {
                XmlElement resultNode = doc.CreateElement("BarcodeResult");
                resultNode.SetAttribute("BarcodeType", barcode.BarcodeFormat.ToString());
                resultNode.SetAttribute("BarcodeString", barcode.Text);
                pageNode.AppendChild(resultNode);
            }
            doc.Save(xmlFile);
        }
        #endregion

        #region 内部方法
        /// <summary>
        /// The current type of the settings, else the current type of the doc-type list; null
        /// without doc types.
        /// </summary>
        private DocType GetCurrentDocType()
        {
            DocTypeRequest docTypeRequest = documentManager.DocTypeRequest;
            if (docTypeRequest == null || docTypeRequest.TotalDocType() == 0)
            {
                return null;
            }
            DocType docType = null;
            if (!string.IsNullOrEmpty(industryConfigDAL.CurrentDocTypeGuid))
            {
                docType = docTypeRequest.DMSDocType.Item(industryConfigDAL.CurrentDocTypeGuid);
            }
            if (docType == null)
            {
                docType = docTypeRequest.DMSDocType.ItemByIndex(docTypeRequest.CurrentDocTypeIndex);
            }
            return docType;
        }

        private static TwainPixelType GetPixelType(int scanColor)
        {
            switch (scanColor)
            {
                case 0:
                    return TwainPixelType.TWPT_BW;
                case 1:
                    return TwainPixelType.TWPT_GRAY;
                default:
                    return TwainPixelType.TWPT_RGB;
            }
        }
        #endregion
    }
}

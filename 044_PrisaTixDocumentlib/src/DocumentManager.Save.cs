using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

using BarcodeScanCore;
using GdPicture9;
using IDRSZoneOCRLib;
using ImageProcess;
using ImgEnCom;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.IndexValidAddonLib;
using PrisaTix.SystemFunctionLib;
using PrisaTix.XmlDocTypeExternal;
using PrisaTix.XmlDocTypeExternal.FieldExternal;

namespace PrisaTix.Documentlib
{
    /// <summary>
    /// 保存与审核: saving writes each document to the current save folder in every current save
    /// format, named by the batch rules of the settings, and takes it out of the batch.
    /// </summary>
    public partial class DocumentManager
    {
        #region 常量
        /// <summary>
        /// 本程序的注册表路径, where the licence state is kept
        /// </summary>
        private const string LicenseRegPath = @"SOFTWARE\cylalor\LorleRoStation";

        /// <summary>
        /// The caller check of UtilityTools that this program passes (as ImageProcess does) before
        /// the licence and the image SDK codes are read through it.
        /// </summary>
        private const string UtilityToolsGUID = "d32832ec-f40c-459a-8634-eb7d24442e34";

        /// <summary>
        /// The caller check of ImageProcess for the searchable PDF (its SPDF caller GUID).
        /// </summary>
        private const string SearchablePdfGUID = "99e4c03c-8596-409d-bffa-a7d42798cacd";
        #endregion

        private bool isNormalVersion = false;
        private bool isLicenseChecked = false;

        #region 保存
        /// <summary>
        /// 保存当前文档. A window that subscribes SaveDocPopUI saves through its save window
        /// instead. Returns nothing; a document that fails its index check stays in the batch.
        /// </summary>
        public void SaveDocument()
        {
            if (SaveDocPopUI != null)
            {
                bool hasDocument = documentLst.Count > 0;
                SaveDocPopUI();
                if (hasDocument)
                {
                    CloseAfterSave();
                }
                return;
            }
            XmlTypeDocument doc = CurrentDocument;
            if (doc == null || doc.PageCount == 0)
            {
                return;
            }
            string outputName;
            if (SaveOneDocument(doc, out outputName))
            {
                RemoveSavedDocuments(new List<XmlTypeDocument>() { doc });
            }
        }

        /// <summary>
        /// 批量保存: every document with pages, with the save progress window. With
        /// BatchSaveFailExit the first failure ends the run.
        /// </summary>
        public void BatchSaveDocument()
        {
            if (SaveDocPopUI != null)
            {
                bool hasDocument = documentLst.Count > 0;
                SaveDocPopUI();
                if (hasDocument)
                {
                    CloseAfterSave();
                }
                return;
            }
            BatchSave(documentLst.Where(doc => doc.PageCount > 0).ToList());
        }

        /// <summary>
        /// 批量保存档案 (AMS): every audited document with pages is saved and leaves the batch.
        /// </summary>
        public void BatchSaveAMSDocument()
        {
            BatchSave(documentLst.Where(doc => doc.IsAudit && doc.PageCount > 0).ToList());
        }

        /// <summary>
        /// 审核当前文档: marks it audited when its index passes the check
        /// </summary>
        public void AuditDocument()
        {
            XmlTypeDocument doc = CurrentDocument;
            if (doc == null)
            {
                return;
            }
            doc.IsAudit = CheckIndex(doc);
            SaveDocumentInfo(doc);
        }

        /// <summary>
        /// 批量审核 of every document
        /// </summary>
        public void BatchAuditDocument()
        {
            foreach (XmlTypeDocument doc in documentLst)
            {
                doc.IsAudit = CheckIndex(doc);
                SaveDocumentInfo(doc);
            }
        }

        /// <summary>
        /// 输出文件列表: the files in the save folder, which ClearOutputPath empties before a run
        /// whose output the host collects (the save window saves there too, through a manager of
        /// its own).
        /// </summary>
        public string[] GetOutputFileList()
        {
            string savePath = GetSavePath();
            if (string.IsNullOrEmpty(savePath) || !Directory.Exists(savePath))
            {
                return new string[0];
            }
            string[] files = Directory.GetFiles(savePath);
            Array.Sort(files, StringComparer.Ordinal);
            return files;
        }

        /// <summary>
        /// 清空输出目录: deletes the files of the save folder
        /// </summary>
        public void ClearOutputPath()
        {
            string savePath = GetSavePath();
            if (string.IsNullOrEmpty(savePath) || !Directory.Exists(savePath))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(savePath))
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// 刷新授权: reads the licence state again (after the registration or admin program ran).
        /// Without a normal licence the saved pages carry the evaluation mark.
        /// </summary>
        public void RefreshLicense()
        {
            bool normalVersion = false;
            string errorInfo = "";
            PrisaTix.UtilityTools.UniqueValid.SeValidUT(UtilityToolsGUID);
            PrisaTix.UtilityTools.LicenseManager.CheckLicense(LicenseRegPath, ref normalVersion, ref errorInfo);
            isNormalVersion = normalVersion;
            isLicenseChecked = true;
        }

        /// <summary>
        /// 正式版: the licence state RefreshLicense read
        /// </summary>
        private bool IsNormalVersion
        {
            get
            {
                if (!isLicenseChecked)
                {
                    RefreshLicense();
                }
                return isNormalVersion;
            }
        }
        #endregion

        #region 索引
        /// <summary>
        /// 同步条码信息到文档: the barcodes of the barcode result xml that the scanner wrote with a
        /// page (BarcodeResultPages) go, in the order read, into the barcode fields of the current
        /// document, in field order. Returns true when at least one field got a value.
        /// </summary>
        public bool SynsBarcodeXmlToDcument(string documentInfoXml)
        {
            XmlTypeDocument doc = CurrentDocument;
            if (doc == null || string.IsNullOrEmpty(documentInfoXml) || !File.Exists(documentInfoXml))
            {
                return false;
            }
            BarcodeResultPages resultPages = new BarcodeResultPages();
            try
            {
                resultPages.LoadXML(documentInfoXml);
            }
            catch (Exception)
            {
                return false;
            }
            List<string> barcodes = new List<string>();
            for (int i = 0; i < resultPages.Count; i++)
            {
                BarcodeResults results = resultPages.ItemByIndex(i).BarcodeResults;
                for (int j = 0; j < results.Count; j++)
                {
                    if (!string.IsNullOrEmpty(results.ItemByIndex(j).BarcodeString))
                    {
                        barcodes.Add(results.ItemByIndex(j).BarcodeString);
                    }
                }
            }
            bool isSyns = false;
            int next = 0;
            for (int i = 0; i < doc.Fields.Count && next < barcodes.Count; i++)
            {
                Field field = doc.Fields.ItemByIndex(i);
                if (field.BarcodeType != Field.FieldBarcodeType.BARCODE)
                {
                    continue;
                }
                field.Content = barcodes[next];
                next++;
                isSyns = true;
            }
            if (isSyns)
            {
                SaveDocumentInfo(doc);
            }
            return isSyns;
        }

        /// <summary>
        /// 自动索引: the OCR fields of the current document read from the zones their settings
        /// give (page and "Left,Top,Width,Height" in the page's pixels). Returns true when at least
        /// one field got a value.
        /// </summary>
        public bool AutoIndexDocument()
        {
            XmlTypeDocument doc = CurrentDocument;
            if (doc == null || doc.PageCount == 0)
            {
                return false;
            }
            bool isIndexed = false;
            for (int i = 0; i < doc.Fields.Count; i++)
            {
                Field field = doc.Fields.ItemByIndex(i);
                if (field.BarcodeType != Field.FieldBarcodeType.OCR || field.FieldSetting == null)
                {
                    continue;
                }
                for (int j = 0; j < field.FieldSetting.ImageArea.Count; j++)
                {
                    PageArea pageArea = field.FieldSetting.ImageArea.ItemByIndex(j);
                    if (!pageArea.CalZoomArea() || pageArea.PageIndex < 1 || pageArea.PageIndex > doc.PageCount)
                    {
                        continue;
                    }
                    string text = PerformZoneOcr(doc.Pages[pageArea.PageIndex - 1].ImagePath, GetOcrLanguage(-1),
                        pageArea.Left, pageArea.Top, pageArea.Width, pageArea.Height).Trim();
                    if (text.Length > 0)
                    {
                        field.Content = text;
                        isIndexed = true;
                        break;
                    }
                }
            }
            if (isIndexed)
            {
                SaveDocumentInfo(doc);
            }
            return isIndexed;
        }

        /// <summary>
        /// 区域识别 of a rectangle of page pageNo (one-based) of the current document, in the
        /// page's pixel coordinates, through the OCR console; the text (empty when nothing was
        /// read) goes out through EndDrawOcrEvent.
        /// </summary>
        public void ZoneOcr(int pageNo, int ocrLan, int left, int top, int width, int height)
        {
            string result = "";
            XmlTypeDocument doc = CurrentDocument;
            if (doc != null && pageNo >= 1 && pageNo <= doc.PageCount && width > 0 && height > 0)
            {
                result = PerformZoneOcr(doc.Pages[pageNo - 1].ImagePath, GetOcrLanguage(ocrLan), left, top, width, height);
            }
            if (EndDrawOcrEvent != null)
            {
                EndDrawOcrEvent(result);
            }
        }
        #endregion

        #region 内部方法
        /// <summary>
        /// The language asked for, or the default OCR language of the settings when none is
        /// asked for (below 0) or EnableDefaultOCRLan is set.
        /// </summary>
        private int GetOcrLanguage(int ocrLan)
        {
            if (ocrLan < 0 || industryConfigDAL.EnableDefaultOCRLan)
            {
                return industryConfigDAL.DefaultOCRLan;
            }
            return ocrLan;
        }

        private string PerformZoneOcr(string imageFile, int ocrLan, int left, int top, int width, int height)
        {
            Admin admin = new Admin();
            return admin.PerformZoneOCR(imageFile, new Rectangle(left, top, width, height), ocrLan, (int)enOCRFormat.OCR_FORMAT_TEXT);
        }

        private string GetSavePath()
        {
            if (!string.IsNullOrEmpty(industryConfigDAL.CurrentSavePath))
            {
                return industryConfigDAL.CurrentSavePath;
            }
            return industryConfigDAL.SavePath;
        }

        private List<FileFormatEnum> GetSaveFormatList()
        {
            if (industryConfigDAL.CurrentSaveFormatList != null && industryConfigDAL.CurrentSaveFormatList.Count > 0)
            {
                return industryConfigDAL.CurrentSaveFormatList;
            }
            if (industryConfigDAL.SaveFormatList != null && industryConfigDAL.SaveFormatList.Count > 0)
            {
                return industryConfigDAL.SaveFormatList;
            }
            return new List<FileFormatEnum>() { FileFormatEnum.JPEG };
        }

        private void BatchSave(List<XmlTypeDocument> saveDocs)
        {
            if (saveDocs.Count == 0)
            {
                return;
            }
            List<XmlTypeDocument> savedDocs = new List<XmlTypeDocument>();
            RaiseMenuItemClick(MenuOPTypeEnum.StartSaveProgressUI);
            try
            {
                for (int i = 0; i < saveDocs.Count; i++)
                {
                    XmlTypeDocument doc = saveDocs[i];
                    string outputName;
                    if (SaveOneDocument(doc, out outputName))
                    {
                        savedDocs.Add(doc);
                    }
                    else if (industryConfigDAL.BatchSaveFailExit)
                    {
                        break;
                    }
                    if (UploadDocumentProgressEvent != null)
                    {
                        UploadDocumentProgressEvent(i + 1, outputName);
                    }
                }
            }
            finally
            {
                RaiseMenuItemClick(MenuOPTypeEnum.EndSaveProgressUI);
            }
            RemoveSavedDocuments(savedDocs);
        }

        /// <summary>
        /// Takes the saved documents and their folders out of the batch, shows what is left and,
        /// when the batch is empty and CloseAfterSave is set, asks the window to close.
        /// </summary>
        private void RemoveSavedDocuments(List<XmlTypeDocument> savedDocs)
        {
            if (savedDocs.Count == 0)
            {
                return;
            }
            XmlTypeDocument current = CurrentDocument;
            foreach (XmlTypeDocument doc in savedDocs)
            {
                DeleteDocumentFolder(doc);
                documentLst.Remove(doc);
            }
            int index = current == null ? -1 : documentLst.IndexOf(current);
            if (index < 0)
            {
                index = Math.Min(currentDocIndex, documentLst.Count - 1);
            }
            currentDocIndex = Math.Max(0, index);
            if (CurrentDocument != null && DocTypeChangedEvent != null)
            {
                DocTypeChangedEvent(CurrentDocument.DocType);
            }
            ShowCurrentDocument();
            CloseAfterSave();
        }

        /// <summary>
        /// 保存后关闭: with CloseAfterSave, a batch left empty by saving asks the window to close.
        /// </summary>
        private void CloseAfterSave()
        {
            if (documentLst.Count == 0 && industryConfigDAL.CloseAfterSave && CloseEvent != null)
            {
                CloseEvent();
            }
        }

        /// <summary>
        /// 索引校验: with IsEnableIndexValidAddon the index valid add-on checks the document. A
        /// document it does not pass is still accepted when an exception of its exception list
        /// has been chosen for it.
        /// </summary>
        private bool CheckIndex(XmlTypeDocument doc)
        {
            if (!industryConfigDAL.IsEnableIndexValidAddon)
            {
                return true;
            }
            using (IndexValidUserCtrl indexValid = new IndexValidUserCtrl())
            {
                indexValid.IsShow = true;
                if (indexValid.Execute(doc, industryConfigDAL))
                {
                    return true;
                }
            }
            Field exceptionField = doc.Fields.Item(IndexValidUserCtrl.ExceptionFieldName);
            return exceptionField != null && !string.IsNullOrEmpty(exceptionField.Content)
                && exceptionField.OptionValues != null && exceptionField.OptionValues.ContainsValue(exceptionField.Content);
        }

        /// <summary>
        /// 输出文件名: the name field's value with EnableFieldRule, else with EnableBatchRule the
        /// batch prefix and the next number no file of the save folder has yet, filled with zeros
        /// to BatchLength (prefix "0", length 8: 00000001), else the document's folder name.
        /// </summary>
        private string GetOutputName(XmlTypeDocument doc, string savePath)
        {
            if (industryConfigDAL.EnableFieldRule)
            {
                Field nameField = doc.Fields.NameField();
                if (nameField != null && !string.IsNullOrEmpty(nameField.Content))
                {
                    string name = nameField.Content;
                    foreach (char c in Path.GetInvalidFileNameChars())
                    {
                        name = name.Replace(c, '_');
                    }
                    return name;
                }
            }
            if (industryConfigDAL.EnableBatchRule)
            {
                string prefix = industryConfigDAL.BatchRuleFormatPre ?? "";
                int numberLength = Math.Max(0, industryConfigDAL.BatchLength - prefix.Length);
                for (int number = 1; ; number++)
                {
                    string name = prefix + number.ToString().PadLeft(numberLength, '0');
                    if (Directory.GetFiles(savePath, name + ".*").Length == 0 && Directory.GetFiles(savePath, name + "_*").Length == 0)
                    {
                        return name;
                    }
                }
            }
            return new DirectoryInfo(doc.DocLocation).Name;
        }

        /// <summary>
        /// Writes one document in every save format, and its index xml when OutputXml is set.
        /// Without a normal licence the pages are written from copies carrying the evaluation mark.
        /// </summary>
        private bool SaveOneDocument(XmlTypeDocument doc, out string outputName)
        {
            outputName = new DirectoryInfo(doc.DocLocation).Name;
            if (!CheckIndex(doc))
            {
                return false;
            }
            string savePath = GetSavePath();
            if (string.IsNullOrEmpty(savePath) || !CommonPath.ensurePathExist(savePath))
            {
                return false;
            }
            SaveDocumentInfo(doc);
            outputName = GetOutputName(doc, savePath);
            string tempPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            List<string> files = new List<string>();
            try
            {
                Directory.CreateDirectory(tempPath);
                List<string> pageFiles = GetOutputPages(doc, tempPath);
                foreach (FileFormatEnum format in GetSaveFormatList().Distinct())
                {
                    if (format == FileFormatEnum.SearchablePDF)
                    {
                        // The text is read from the pages themselves; ImageProcess marks its own
                        // evaluation output.
                        string searchablePdfFile = Path.Combine(savePath, outputName + ".pdf");
                        SaveSearchablePdf(doc.Pages.Select(page => page.ImagePath).ToList(), searchablePdfFile, tempPath);
                        files.Add(searchablePdfFile);
                        continue;
                    }
                    files.AddRange(SaveAsFormat(pageFiles, savePath, outputName, format, tempPath));
                }
                if (industryConfigDAL.OutputXml)
                {
                    string xmlFile = Path.Combine(savePath, outputName + ".xml");
                    doc.OutPutToXml(xmlFile);
                    files.Add(xmlFile);
                }
            }
            catch (Exception)
            {
                files.ForEach(file => { if (File.Exists(file)) File.Delete(file); });
                return false;
            }
            finally
            {
                if (Directory.Exists(tempPath))
                {
                    Directory.Delete(tempPath, true);
                }
            }
            return true;
        }

        /// <summary>
        /// The page files the formats are written from: the pages themselves, or with no normal
        /// licence stamped copies of them in tempPath.
        /// </summary>
        private List<string> GetOutputPages(XmlTypeDocument doc, string tempPath)
        {
            List<string> pageFiles = doc.Pages.Select(page => page.ImagePath).ToList();
            if (IsNormalVersion)
            {
                return pageFiles;
            }
            List<string> stampedFiles = new List<string>();
            using (ImageProcesscls imageProcess = new ImageProcesscls())
            {
                imageProcess.Init();
                imageProcess.SetEvaluation(true);
                for (int i = 0; i < pageFiles.Count; i++)
                {
                    string stampedFile = Path.Combine(tempPath, "page" + (i + 1).ToString() + Path.GetExtension(pageFiles[i]));
                    File.Copy(pageFiles[i], stampedFile);
                    imageProcess.AddEvaluation(stampedFile);
                    if (imageProcess.GetLastErrorCode() != 0)
                    {
                        throw new IOException(imageProcess.GetLastError());
                    }
                    stampedFiles.Add(stampedFile);
                }
            }
            return stampedFiles;
        }

        /// <summary>
        /// One format: JPEG, single-page TIFF and BMP give one file per page (name_0001.jpg),
        /// multi-page TIFF and PDF one file for the document (name.tif, name.pdf).
        /// </summary>
        private List<string> SaveAsFormat(List<string> pageFiles, string savePath, string outputName, FileFormatEnum format, string tempPath)
        {
            List<string> files = new List<string>();
            switch (format)
            {
                case FileFormatEnum.JPEG:
                case FileFormatEnum.TIFF:
                case FileFormatEnum.BmpTiff:
                    string ext = format == FileFormatEnum.JPEG ? ".jpg" : (format == FileFormatEnum.TIFF ? ".tif" : ".bmp");
                    for (int i = 0; i < pageFiles.Count; i++)
                    {
                        string file = Path.Combine(savePath, outputName + "_" + (i + 1).ToString().PadLeft(industryConfigDAL.PageLen, '0') + ext);
                        SaveOutputPage(pageFiles[i], file);
                        files.Add(file);
                    }
                    break;
                case FileFormatEnum.Mutli_Tiff:
                case FileFormatEnum.FFTIFBatch:
                    string tiffFile = Path.Combine(savePath, outputName + ".tif");
                    SaveMultiPageTiff(pageFiles, tiffFile);
                    files.Add(tiffFile);
                    break;
                case FileFormatEnum.PDF:
                case FileFormatEnum.PDFA:
                    string pdfFile = Path.Combine(savePath, outputName + ".pdf");
                    SavePdf(pageFiles, pdfFile, format == FileFormatEnum.PDFA, tempPath);
                    files.Add(pdfFile);
                    break;
            }
            return files;
        }

        /// <summary>
        /// One page image to an output file of the format its extension names.
        /// </summary>
        private void SaveOutputPage(string pageFile, string outputFile)
        {
            using (GdPictureImaging imaging = new GdPictureImaging())
            {
                int imageId = imaging.CreateGdPictureImageFromFile(pageFile);
                if (imageId == 0)
                {
                    throw new IOException("Cannot read " + pageFile);
                }
                try
                {
                    SaveImage(imaging, imageId, outputFile);
                }
                finally
                {
                    imaging.ReleaseGdPictureImage(imageId);
                }
            }
        }

        /// <summary>
        /// 多页TIFF: the pages in order in one TIFF (ImgEnCom's merge: black and white pages
        /// CCITT4, the others LZW).
        /// </summary>
        private void SaveMultiPageTiff(List<string> pageFiles, string tiffFile)
        {
            using (ImageProcesscls imageProcess = new ImageProcesscls())
            {
                imageProcess.Init();
                imageProcess.MergeMulTiff(pageFiles.ToArray(), tiffFile);
                if (imageProcess.GetLastErrorCode() != 0)
                {
                    throw new IOException(imageProcess.GetLastError());
                }
            }
        }

        /// <summary>
        /// PDF: every page is written as a one-page PDF by the imaging SDK, and the pages are put
        /// together in order into one document.
        /// </summary>
        private void SavePdf(List<string> pageFiles, string pdfFile, bool isPdfA, string tempPath)
        {
            using (PdfDocument pdfDocument = new PdfDocument())
            {
                for (int i = 0; i < pageFiles.Count; i++)
                {
                    string pagePdf = Path.Combine(tempPath, "pdfpage" + (i + 1).ToString() + ".pdf");
                    SaveOutputPage(pageFiles[i], pagePdf);
                    using (PdfDocument pageDocument = PdfReader.Open(pagePdf, PdfDocumentOpenMode.Import))
                    {
                        foreach (PdfPage page in pageDocument.Pages)
                        {
                            pdfDocument.AddPage(page);
                        }
                    }
                }
                if (isPdfA)
                {
                    pdfDocument.SetPdfA();
                }
                pdfDocument.Save(pdfFile);
            }
        }

        /// <summary>
        /// 可搜索PDF: the pages, as TIFF, recognized by ImageProcess's OCR into one PDF whose text
        /// layer holds their words, in the default OCR language of the settings.
        /// </summary>
        private void SaveSearchablePdf(List<string> pageFiles, string pdfFile, string tempPath)
        {
            List<string> tiffFiles = new List<string>();
            bool isBitonal = true;
            for (int i = 0; i < pageFiles.Count; i++)
            {
                string tiffFile = Path.Combine(tempPath, "ocrpage" + (i + 1).ToString() + ".tif");
                SaveOutputPage(pageFiles[i], tiffFile);
                using (GdPictureImaging imaging = new GdPictureImaging())
                {
                    int imageId = imaging.CreateGdPictureImageFromFile(tiffFile);
                    isBitonal = isBitonal && imaging.IsBitonal(imageId);
                    imaging.ReleaseGdPictureImage(imageId);
                }
                tiffFiles.Add(tiffFile);
            }
            ImageProcessCom imageProcessCom = new ImageProcessCom(SearchablePdfGUID);
            try
            {
                if (!imageProcessCom.OutSearchablePdf(tiffFiles.ToArray(), ref pdfFile, AppDomain.CurrentDomain.BaseDirectory,
                    industryConfigDAL.DefaultOCRLan, isBitonal ? 1 : 2))
                {
                    throw new IOException(imageProcessCom.ErrorInfo);
                }
            }
            finally
            {
                imageProcessCom.Dispose();
            }
        }
        #endregion
    }
}

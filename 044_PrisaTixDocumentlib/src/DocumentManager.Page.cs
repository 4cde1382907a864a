using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

using GdPicture9;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.SystemFunctionLib;
using PrisaTix.XmlDocTypeExternal;

namespace PrisaTix.Documentlib
{
    /// <summary>
    /// 页操作: pages are numbered from 1 as the viewer shows them. After every change the page
    /// files of a document are renamed to their page numbers again.
    /// </summary>
    public partial class DocumentManager
    {
        #region 页操作
        /// <summary>
        /// 跳转到页 of the current document: pageNo is one-based; a number outside the document is
        /// ignored.
        /// </summary>
        public void ChangPageNo(int pageNo)
        {
            XmlTypeDocument doc = CurrentDocument;
            if (doc == null || pageNo < 1 || pageNo > doc.PageCount)
            {
                return;
            }
            doc.CurrentPageIndex = pageNo - 1;
            RaiseDocPageChanged(doc, pageNo);
        }

        /// <summary>
        /// 添加页 at the end of the current document. A file in the document's folder (a scanned
        /// page) is moved to the next page name, a file from elsewhere (an import) is copied there.
        /// </summary>
        public void AddPage(string imageFile)
        {
            XmlTypeDocument doc = CurrentDocument;
            if (doc == null || string.IsNullOrEmpty(imageFile) || !File.Exists(imageFile))
            {
                return;
            }
            Page page = new Page(doc);
            page.ImagePath = MoveFileToDocument(imageFile, doc, doc.PageCount + 1, IsInFolder(imageFile, doc.DocLocation));
            page.PageIndex = doc.PageCount;
            doc.AddPage(page);
            RaiseDocPageChanged(doc, doc.PageCount);
        }

        /// <summary>
        /// 更新页 (rescan): the image replaces page pageNo of the current document.
        /// </summary>
        public void UpdatePage(string imageFile, int pageNo)
        {
            XmlTypeDocument doc = CurrentDocument;
            if (doc == null || pageNo < 1 || pageNo > doc.PageCount || !File.Exists(imageFile))
            {
                return;
            }
            Page page = doc.Pages[pageNo - 1];
            if (File.Exists(page.ImagePath) && !SamePath(page.ImagePath, imageFile))
            {
                File.Delete(page.ImagePath);
            }
            page.ImagePath = MoveFileToDocument(imageFile, doc, pageNo, IsInFolder(imageFile, doc.DocLocation));
            doc.CurrentPageIndex = pageNo - 1;
            RaiseDocPageChanged(doc, pageNo);
        }

        /// <summary>
        /// 批量插入页: copies of the files go before page pageNo of the current document
        /// (insertMode 0) or after it (1). The caller deletes its files afterwards.
        /// </summary>
        public void BatchInsertPage(List<string> imageFiles, int pageNo, int insertMode)
        {
            XmlTypeDocument doc = CurrentDocument;
            if (doc == null || imageFiles == null || imageFiles.Count == 0)
            {
                return;
            }
            int position = pageNo - 1 + (insertMode == 1 ? 1 : 0);
            position = Math.Max(0, Math.Min(position, doc.PageCount));
            int inserted = 0;
            foreach (string imageFile in imageFiles)
            {
                if (!File.Exists(imageFile))
                {
                    continue;
                }
                Page page = new Page(doc);
                page.ImagePath = CopyToTempFile(imageFile, doc.DocLocation);
                doc.Pages.Insert(position + inserted, page);
                inserted++;
            }
            if (inserted == 0)
            {
                return;
            }
            RenumberPages(doc);
            doc.CurrentPageIndex = position;
            ShowCurrentDocument();
        }

        /// <summary>
        /// 删除页 of the current document. Returns false when no page of the list is in the
        /// document. The document stays, even with no page left; the page shown afterwards is
        /// currentPageNo, or the last page when fewer remain.
        /// </summary>
        public bool DeletePage(List<int> pageNos, int currentPageNo)
        {
            XmlTypeDocument doc = CurrentDocument;
            if (doc == null || pageNos == null)
            {
                return false;
            }
            List<Page> deletePages = pageNos.Distinct().Where(no => no >= 1 && no <= doc.PageCount)
                .Select(no => doc.Pages[no - 1]).ToList();
            if (deletePages.Count == 0)
            {
                return false;
            }
            foreach (Page page in deletePages)
            {
                if (File.Exists(page.ImagePath))
                {
                    File.Delete(page.ImagePath);
                }
                doc.RemovePage(page);
            }
            RenumberPages(doc);
            doc.CurrentPageIndex = Math.Max(0, Math.Min(currentPageNo, doc.PageCount) - 1);
            ShowCurrentDocument();
            return true;
        }

        /// <summary>
        /// 移动页 within the current document: pageNos holds the page moved, then the place it
        /// goes to (the viewer's drag and drop).
        /// </summary>
        public void MovePage(List<int> pageNos)
        {
            XmlTypeDocument doc = CurrentDocument;
            if (doc == null || pageNos == null || pageNos.Count < 2)
            {
                return;
            }
            int sourceNo = pageNos[0];
            int targetNo = pageNos[1];
            if (sourceNo < 1 || sourceNo > doc.PageCount || targetNo < 1 || targetNo > doc.PageCount || sourceNo == targetNo)
            {
                return;
            }
            Page page = doc.Pages[sourceNo - 1];
            doc.Pages.RemoveAt(sourceNo - 1);
            doc.Pages.Insert(targetNo - 1, page);
            RenumberPages(doc);
            doc.CurrentPageIndex = targetNo - 1;
            ShowCurrentDocument();
        }

        /// <summary>
        /// 复制页 (the tree's copy): page sourcePageNo of document sourceDocIndex is copied into
        /// document targetDocIndex before page targetPageNo, or at its end when targetPageNo is not
        /// one of its pages. Document indexes are zero-based, page numbers one-based.
        /// </summary>
        public void CopyPage(int sourceDocIndex, int targetDocIndex, int sourcePageNo, int targetPageNo)
        {
            TransferPage(sourceDocIndex, targetDocIndex, sourcePageNo, targetPageNo, false);
        }

        /// <summary>
        /// 剪切页 (the tree's cut): as CopyPage, and the page leaves its own document.
        /// </summary>
        public void CropPage(int sourceDocIndex, int targetDocIndex, int sourcePageNo, int targetPageNo)
        {
            TransferPage(sourceDocIndex, targetDocIndex, sourcePageNo, targetPageNo, true);
        }

        /// <summary>
        /// 修改页类型编码 of page pageNo of the current document: the document tree keeps the code
        /// by page and is told to redraw it.
        /// </summary>
        public void EditComCode(string comCode, int pageNo)
        {
            XmlTypeDocument doc = CurrentDocument;
            if (doc == null || pageNo < 1 || pageNo > doc.PageCount)
            {
                return;
            }
            if (RefreshComCode != null)
            {
                RefreshComCode();
            }
        }

        /// <summary>
        /// 页面处理 of the listed pages of the current document: rotations turn the files on disk,
        /// the other commands go through the image enhancement of ImageEn. Returns false when no
        /// listed page is in the document or the command is not a page process.
        /// </summary>
        public bool PageProcess(List<int> pageNos, MenuOPTypeEnum menuType, int currentPageNo)
        {
            XmlTypeDocument doc = CurrentDocument;
            if (doc == null || pageNos == null)
            {
                return false;
            }
            List<string> files = pageNos.Distinct().Where(no => no >= 1 && no <= doc.PageCount)
                .Select(no => doc.Pages[no - 1].ImagePath).ToList();
            if (files.Count == 0)
            {
                return false;
            }
            switch (menuType)
            {
                case MenuOPTypeEnum.RotationClockWise90:
                case MenuOPTypeEnum.BatchRotationClockWise90:
                    files.ForEach(file => ChangeImage(file, (imaging, imageId) => imaging.Rotate(imageId, RotateFlipType.Rotate90FlipNone)));
                    break;
                case MenuOPTypeEnum.RotationAnticlockWise90:
                    files.ForEach(file => ChangeImage(file, (imaging, imageId) => imaging.Rotate(imageId, RotateFlipType.Rotate270FlipNone)));
                    break;
                case MenuOPTypeEnum.RotationFlip:
                    files.ForEach(file => ChangeImage(file, (imaging, imageId) => imaging.Rotate(imageId, RotateFlipType.Rotate180FlipNone)));
                    break;
                default:
                    if (!EnhanceImages(files.ToArray(), menuType))
                    {
                        return false;
                    }
                    break;
            }
            if (currentPageNo >= 1 && currentPageNo <= doc.PageCount)
            {
                doc.CurrentPageIndex = currentPageNo - 1;
            }
            // The page shown is closed first, so the viewer loads it again from its changed file.
            if (CloseImageEvent != null)
            {
                CloseImageEvent();
            }
            ShowCurrentDocument();
            return true;
        }
        #endregion

        #region 内部方法
        /// <summary>
        /// Page files of a document folder: the files named by a page number (0001.jpg), in page
        /// order. Insert and rescan files (INS_, RES_) and the info xml are not pages.
        /// </summary>
        private static List<string> GetPageFiles(string folder)
        {
            List<string> files = new List<string>();
            foreach (string file in Directory.GetFiles(folder))
            {
                string name = Path.GetFileNameWithoutExtension(file);
                if (name.Length > 0 && name.All(char.IsDigit)
                    && !string.Equals(Path.GetExtension(file), ".xml", StringComparison.OrdinalIgnoreCase))
                {
                    files.Add(file);
                }
            }
            return files.OrderBy(file => long.Parse(Path.GetFileNameWithoutExtension(file))).ToList();
        }

        private static bool SamePath(string path1, string path2)
        {
            return string.Equals(Path.GetFullPath(path1), Path.GetFullPath(path2), StringComparison.Ordinal);
        }

        private static bool IsInFolder(string file, string folder)
        {
            if (string.IsNullOrEmpty(folder))
            {
                return false;
            }
            return SamePath(Path.GetDirectoryName(Path.GetFullPath(file)), folder);
        }

        /// <summary>
        /// Puts the file at the name of page pageNo of the document (keeping its extension), moving
        /// or copying it; an older file of that name is replaced.
        /// </summary>
        private string MoveFileToDocument(string sourceFile, XmlTypeDocument doc, int pageNo, bool move)
        {
            string targetFile = CommonPath.GetImagePagePath(doc.DocLocation, pageNo, industryConfigDAL.PageLen, Path.GetExtension(sourceFile));
            if (SamePath(sourceFile, targetFile))
            {
                return targetFile;
            }
            if (File.Exists(targetFile))
            {
                File.Delete(targetFile);
            }
            if (move)
            {
                File.Move(sourceFile, targetFile);
            }
            else
            {
                File.Copy(sourceFile, targetFile);
            }
            return targetFile;
        }

        private static string CopyToTempFile(string sourceFile, string folder)
        {
            string tempFile = Path.Combine(folder, "~" + Guid.NewGuid().ToString("N") + Path.GetExtension(sourceFile));
            File.Copy(sourceFile, tempFile);
            return tempFile;
        }

        /// <summary>
        /// 页重新编号: renames the page files to the numbers of their places in doc.Pages, through
        /// temporary names so that no two pages swap onto each other.
        /// </summary>
        private void RenumberPages(XmlTypeDocument doc)
        {
            foreach (Page page in doc.Pages)
            {
                string tempFile = Path.Combine(doc.DocLocation, "~" + Guid.NewGuid().ToString("N") + Path.GetExtension(page.ImagePath));
                File.Move(page.ImagePath, tempFile);
                page.ImagePath = tempFile;
            }
            for (int i = 0; i < doc.PageCount; i++)
            {
                Page page = doc.Pages[i];
                string pageFile = CommonPath.GetImagePagePath(doc.DocLocation, i + 1, industryConfigDAL.PageLen, Path.GetExtension(page.ImagePath));
                File.Move(page.ImagePath, pageFile);
                page.ImagePath = pageFile;
                page.PageIndex = i;
                page.Parent = doc;
            }
        }

        private void TransferPage(int sourceDocIndex, int targetDocIndex, int sourcePageNo, int targetPageNo, bool isCut)
        {
            if (sourceDocIndex < 0 || sourceDocIndex >= documentLst.Count || targetDocIndex < 0 || targetDocIndex >= documentLst.Count)
            {
                return;
            }
            XmlTypeDocument sourceDoc = documentLst[sourceDocIndex];
            XmlTypeDocument targetDoc = documentLst[targetDocIndex];
            if (sourcePageNo < 1 || sourcePageNo > sourceDoc.PageCount)
            {
                return;
            }
            Page sourcePage = sourceDoc.Pages[sourcePageNo - 1];
            int position = (targetPageNo >= 1 && targetPageNo <= targetDoc.PageCount) ? targetPageNo - 1 : targetDoc.PageCount;
            Page newPage = new Page(targetDoc);
            newPage.ImagePath = CopyToTempFile(sourcePage.ImagePath, targetDoc.DocLocation);
            if (isCut)
            {
                if (sourceDoc == targetDoc && sourcePageNo - 1 < position)
                {
                    position--;
                }
                File.Delete(sourcePage.ImagePath);
                sourceDoc.Pages.Remove(sourcePage);
                if (sourceDoc != targetDoc)
                {
                    RenumberPages(sourceDoc);
                    sourceDoc.CurrentPageIndex = Math.Max(0, Math.Min(sourceDoc.CurrentPageIndex, sourceDoc.PageCount - 1));
                }
            }
            targetDoc.Pages.Insert(position, newPage);
            RenumberPages(targetDoc);
            targetDoc.CurrentPageIndex = position;
            currentDocIndex = targetDocIndex;
            ShowCurrentDocument();
        }

        /// <summary>
        /// Changes an image file on disk (turns it, inverts it), keeping its format and resolution:
        /// TIFF with the compression the settings give (CCITT4 for black and white), JPEG at the
        /// settings' quality, BMP as it is.
        /// </summary>
        private void ChangeImage(string imageFile, Func<GdPictureImaging, int, GdPictureStatus> change)
        {
            using (GdPictureImaging imaging = new GdPictureImaging())
            {
                int imageId = imaging.CreateGdPictureImageFromFile(imageFile);
                if (imageId == 0)
                {
                    return;
                }
                try
                {
                    change(imaging, imageId);
                    SaveImage(imaging, imageId, imageFile);
                }
                finally
                {
                    imaging.ReleaseGdPictureImage(imageId);
                }
            }
        }

        private void SaveImage(GdPictureImaging imaging, int imageId, string imageFile)
        {
            switch (Path.GetExtension(imageFile).ToUpper())
            {
                case ".JPG":
                case ".JPEG":
                    imaging.SaveAsJPEG(imageId, imageFile, industryConfigDAL.GetJpgCompressQA());
                    break;
                case ".BMP":
                    imaging.SaveAsBMP(imageId, imageFile);
                    break;
                case ".PDF":
                    imaging.SaveAsPDF(imageId, imageFile, false, "", "", "", "", "");
                    break;
                default:
                    imaging.SaveAsTIFF(imageId, imageFile, GetTiffCompression(imaging, imageId));
                    break;
            }
        }

        /// <summary>
        /// CCITT4 for black and white pages, else LZW or JPEG as TIFFColorCompressMothod says
        /// (1 LZW, else JPEG).
        /// </summary>
        private TiffCompression GetTiffCompression(GdPictureImaging imaging, int imageId)
        {
            if (imaging.GetPixelFormat(imageId) == PixelFormat.Format1bppIndexed && imaging.IsBitonal(imageId))
            {
                return TiffCompression.TiffCompressionCCITT4;
            }
            return industryConfigDAL.TIFFColorCompressMothod == 1 ? TiffCompression.TiffCompressionLZW : TiffCompression.TiffCompressionJPEG;
        }

        /// <summary>
        /// Image enhancement of whole pages through ImageEn, as the viewer does it for one page:
        /// the zone commands ask for their zone on the first page (ImageEn's batch mode) and apply
        /// it to every page. Negative inverts the pages here, as ImageEn has no such command.
        /// </summary>
        private bool EnhanceImages(string[] files, MenuOPTypeEnum menuType)
        {
            int jpgQuality = industryConfigDAL.GetJpgCompressQA();
            int tiffCompressMethod = industryConfigDAL.TIFFColorCompressMothod;
            if (menuType == MenuOPTypeEnum.Negative)
            {
                foreach (string file in files)
                {
                    ChangeImage(file, (imaging, imageId) => imaging.FxNegative(imageId));
                }
                return true;
            }
            PrisaTix.UtilityTools.UniqueValid.SeValidUT(UtilityToolsGUID);
            PrisaTix.ImageEnLib.ImageEn imageEn = new PrisaTix.ImageEnLib.ImageEn();
            imageEn.industryConfigDAL = industryConfigDAL;
            imageEn.SetParams(100, 200, 800, 900);
            imageEn.IsBatchProcess = true;
            switch (menuType)
            {
                case MenuOPTypeEnum.RemoveImageBorder:
                    imageEn.ClearZone(files, 0, 0, 0, 0, jpgQuality, tiffCompressMethod);
                    break;
                case MenuOPTypeEnum.ImageEnhancement:
                case MenuOPTypeEnum.BatchImageRemoveImageBorder:
                    imageEn.ClearBorder(files, 0, 0, 0, 0, jpgQuality, tiffCompressMethod);
                    break;
                case MenuOPTypeEnum.BackgroundRemove:
                    imageEn.CropImage(files, 0, 0, 0, 0, jpgQuality, tiffCompressMethod);
                    break;
                case MenuOPTypeEnum.BlackWhite:
                    imageEn.BinarizeAuto(files, tiffCompressMethod);
                    break;
                case MenuOPTypeEnum.Adjust:
                    imageEn.AdjustBright(files, 0, 0, 0, 0, jpgQuality, tiffCompressMethod);
                    break;
                default:
                    return false;
            }
            return true;
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.IO;

namespace ImgEnCom
{
    /// <summary>
    /// TIFF 页处理: 压缩、合并多页、拆分多页、按纸型缩放、评估版水印。
    /// Errors are not thrown: GetLastErrorCode returns 0 after success and a code above
    /// ErrorBase (1000000) after a failure, GetLastError its reason.
    /// </summary>
    public class ImageProcesscls : IDisposable
    {
        #region 常量
        private const int ErrorBase = 1000000;
        private const int ErrorCompression = ErrorBase + 1;
        private const int ErrorMerge = ErrorBase + 2;
        private const int ErrorSplit = ErrorBase + 3;
        private const int ErrorResize = ErrorBase + 4;
        private const int ErrorEvaluation = ErrorBase + 5;
        private const string EvaluationText = "EVALUATION VERSION";
        /// <summary>
        /// 分辨率缺失时按 200 DPI 计算
        /// </summary>
        private const float DefaultDpi = 200f;
        #endregion

        #region 定义变量
        private string unlockKey;
        private bool isEvaluation;
        /// <summary>
        /// 0: 黑白 (pages are written as 1 bit G4); 2: 彩色 (pages keep their depth)
        /// </summary>
        private int colorType = 2;
        private int lastErrorCode;
        private string lastError = "";
        #endregion

        #region 初始化
        /// <summary>
        /// Records the key handed in by the caller; nothing is gated on it.
        /// </summary>
        public void Unlock(string key)
        {
            this.unlockKey = key;
        }

        public void SetEvaluation(bool evaluation)
        {
            this.isEvaluation = evaluation;
        }

        /// <summary>
        /// Clears the last error and sets the colour type back to 2 (keep each page's depth).
        /// </summary>
        public void Init()
        {
            colorType = 2;
            SetError(0, "");
        }

        /// <summary>
        /// 0: 黑白, 2: 彩色
        /// </summary>
        public void SetColorType(int type)
        {
            this.colorType = type;
        }

        public string GetLastError()
        {
            return lastError;
        }

        public int GetLastErrorCode()
        {
            return lastErrorCode;
        }

        private void SetError(int code, string reason)
        {
            lastErrorCode = code;
            lastError = reason;
        }
        #endregion

        #region 评估版
        /// <summary>
        /// In evaluation mode writes the evaluation mark across every page of the file.
        /// </summary>
        public void AddEvaluation(string imageFile)
        {
            if (!isEvaluation)
            {
                return;
            }
            try
            {
                List<ImagePage> pages = ImagePage.LoadPages(imageFile);
                foreach (ImagePage page in pages)
                {
                    ImageFilter.Stamp(page, EvaluationText);
                }
                ImagePage.Save(pages, imageFile, 1);
                SetError(0, "");
            }
            catch (Exception ex)
            {
                SetError(ErrorEvaluation, ex.Message);
            }
        }
        #endregion

        #region 压缩、合并、拆分
        /// <summary>
        /// Rewrites each file in place as a compressed TIFF: 1 bit pages CCITT G4, others LZW.
        /// With colour type 0 every page is binarized first.
        /// </summary>
        public void CompressionTiffImages(string[] imageFiles)
        {
            SetError(0, "");
            foreach (string file in imageFiles)
            {
                try
                {
                    List<ImagePage> pages = ImagePage.LoadPages(file);
                    for (int i = 0; i < pages.Count; i++)
                    {
                        pages[i] = ToColorType(pages[i]);
                    }
                    ImagePage.Save(pages, file, 1);
                }
                catch (Exception ex)
                {
                    SetError(ErrorCompression, "[" + file + "] " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Writes the pages of all files, in order, into one multi-page TIFF.
        /// </summary>
        public void MergeMulTiff(string[] imageFiles, string outputFile)
        {
            SetError(0, "");
            try
            {
                List<ImagePage> pages = new List<ImagePage>();
                foreach (string file in imageFiles)
                {
                    foreach (ImagePage page in ImagePage.LoadPages(file))
                    {
                        pages.Add(ToColorType(page));
                    }
                }
                if (pages.Count == 0)
                {
                    SetError(ErrorMerge, "No page to merge");
                    return;
                }
                ImagePage.Save(pages, outputFile, 1);
            }
            catch (Exception ex)
            {
                SetError(ErrorMerge, ex.Message);
            }
        }

        /// <summary>
        /// Writes every page of the file as its own TIFF in outputPath, named
        /// &lt;file name&gt;_0001.tif, _0002.tif, ..., and returns their paths (none on failure).
        /// </summary>
        public string[] SplitTiffImages(string imageFile, string outputPath)
        {
            SetError(0, "");
            List<string> files = new List<string>();
            try
            {
                List<ImagePage> pages = ImagePage.LoadPages(imageFile);
                string name = Path.GetFileNameWithoutExtension(imageFile);
                for (int i = 0; i < pages.Count; i++)
                {
                    string pageFile = Path.Combine(outputPath, name + "_" + (i + 1).ToString("0000") + ".tif");
                    pages[i].Save(pageFile, 1);
                    files.Add(pageFile);
                }
            }
            catch (Exception ex)
            {
                SetError(ErrorSplit, ex.Message);
                files.Clear();
            }
            return files.ToArray();
        }

        private ImagePage ToColorType(ImagePage page)
        {
            if (colorType == 0 && page.BitsPerPixel != 1)
            {
                return ImageFilter.Binarize(page);
            }
            return page;
        }
        #endregion

        #region 缩放
        /// <summary>
        /// Brings each page to the paper size of the profile (A4, A3 or the custom size, in
        /// centimetres), turned to the page's orientation. With IsReSizeByResoResolution the pixels
        /// stay and the resolution is set so that the page measures that size; otherwise the pixels
        /// are scaled at the page's resolution. A size of 0 leaves the page as it is.
        /// </summary>
        public void Resize(string[] imageFiles, ImageEnProfile profile)
        {
            SetError(0, "");
            double widthCm = profile.PageWidth;
            double heightCm = profile.PageHeight;
            if (profile.IsSetA4)
            {
                widthCm = profile.PageWidthA4;
                heightCm = profile.PageHeightA4;
            }
            else if (profile.IsSetA3)
            {
                widthCm = profile.PageWidthA3;
                heightCm = profile.PageHeightA3;
            }
            if (widthCm <= 0 || heightCm <= 0)
            {
                return;
            }
            foreach (string file in imageFiles)
            {
                try
                {
                    List<ImagePage> pages = ImagePage.LoadPages(file);
                    for (int i = 0; i < pages.Count; i++)
                    {
                        ImagePage page = pages[i];
                        double w = widthCm, h = heightCm;
                        if ((page.Width > page.Height) != (w > h))
                        {
                            w = heightCm;
                            h = widthCm;
                        }
                        if (profile.IsReSizeByResoResolution)
                        {
                            page.DpiX = (float)(page.Width / (w / 2.54));
                            page.DpiY = (float)(page.Height / (h / 2.54));
                        }
                        else
                        {
                            float dpiX = page.DpiX > 1 ? page.DpiX : DefaultDpi;
                            float dpiY = page.DpiY > 1 ? page.DpiY : DefaultDpi;
                            pages[i] = ImageFilter.Resize(page, (int)Math.Round(w / 2.54 * dpiX), (int)Math.Round(h / 2.54 * dpiY));
                            pages[i].DpiX = dpiX;
                            pages[i].DpiY = dpiY;
                        }
                    }
                    ImagePage.Save(pages, file, 1);
                }
                catch (Exception ex)
                {
                    SetError(ErrorResize, "[" + file + "] " + ex.Message);
                }
            }
        }
        #endregion

        public void Dispose()
        {
        }
    }
}

using System;
using System.Drawing;
using System.IO;

namespace ImgEnCom
{
    /// <summary>
    /// 图像增强: 扭斜矫正、自动二值化、去斑点、去横竖线、去小团、智能切边、平滑。
    /// Set the switches after Init, then EnhanceFile applies the active ones in that order.
    /// </summary>
    public class ImgEncls : IDisposable
    {
        #region 常量
        /// <summary>
        /// 斑点: 8连通的暗区域, 不超过 2x2 像素
        /// </summary>
        private const int DeSpeckMaxSize = 2;
        /// <summary>
        /// 小团: 不超过 6x6 像素且不超过 12 个像素
        /// </summary>
        private const int BlobMaxSize = 6;
        private const int BlobMaxPixels = 12;
        /// <summary>
        /// 线: 至少为页宽(页高)的四分之一, 最粗 6 像素
        /// </summary>
        private const int LineMaxThickness = 6;
        private const string EvaluationText = "EVALUATION VERSION";
        #endregion

        #region 定义变量
        private string unlockKey;
        private bool isEvaluation;
        #endregion

        #region 属性
        /// <summary>
        /// 是否扭斜矫正
        /// </summary>
        public bool DeSkewActive { get; set; }
        /// <summary>
        /// 扭斜矫正后保持原图大小
        /// </summary>
        public bool DeSkewMaintainOriginalSize { get; set; }
        /// <summary>
        /// 扭斜矫正背景颜色 (ARGB)
        /// </summary>
        public int DeSkewBackgroundColor { get; set; }
        /// <summary>
        /// 是否自动二值化
        /// </summary>
        public bool BinarizeAuto { get; set; }
        /// <summary>
        /// 是否去除零星斑点
        /// </summary>
        public bool IsolatedDeSpeckActive { get; set; }
        /// <summary>
        /// 是否去除竖线
        /// </summary>
        public bool LineRemovalVertActive { get; set; }
        /// <summary>
        /// 是否去除横线
        /// </summary>
        public bool LineRemovalHorzActive { get; set; }
        /// <summary>
        /// 是否删除微小的团
        /// </summary>
        public bool RemoveBlobsActive { get; set; }
        /// <summary>
        /// 是否智能切边
        /// </summary>
        public bool IntelligentCropActive { get; set; }
        /// <summary>
        /// 智能切边边框颜色 (ARGB)
        /// </summary>
        public int IntelligentCropBorderColor { get; set; }
        /// <summary>
        /// 智能切边去除方法: 0 按边框颜色, 其它按页角的颜色
        /// </summary>
        public int IntelligentCropRemovalMethod { get; set; }
        /// <summary>
        /// 智能切边保留的边距(像素)
        /// </summary>
        public int IntelligentCropRemovePadMargin { get; set; }
        /// <summary>
        /// 智能切边用白色替换切除区域(不改变图像大小)
        /// </summary>
        public bool IntelligentCropRemoveReplace { get; set; }
        /// <summary>
        /// 是否平滑文字
        /// </summary>
        public bool SmoothActive { get; set; }
        /// <summary>
        /// 平滑时闭合的大小(像素)
        /// </summary>
        public int SmoothGrowSize { get; set; }
        #endregion

        #region 初始化
        /// <summary>
        /// Records the key handed in by the caller; nothing is gated on it.
        /// </summary>
        public void Unlock(string key)
        {
            this.unlockKey = key;
        }

        /// <summary>
        /// 评估版: EnhanceFile writes the evaluation mark onto every page it saves.
        /// </summary>
        public void SetEvaluation(bool evaluation)
        {
            this.isEvaluation = evaluation;
        }

        /// <summary>
        /// Resets every switch to off and the settings to their defaults (white deskew background,
        /// black crop border, grow size 1). The evaluation setting is kept.
        /// </summary>
        public void Init()
        {
            DeSkewActive = false;
            DeSkewMaintainOriginalSize = false;
            DeSkewBackgroundColor = Color.White.ToArgb();
            BinarizeAuto = false;
            IsolatedDeSpeckActive = false;
            LineRemovalVertActive = false;
            LineRemovalHorzActive = false;
            RemoveBlobsActive = false;
            IntelligentCropActive = false;
            IntelligentCropBorderColor = Color.Black.ToArgb();
            IntelligentCropRemovalMethod = 0;
            IntelligentCropRemovePadMargin = 0;
            IntelligentCropRemoveReplace = false;
            SmoothActive = false;
            SmoothGrowSize = 1;
        }
        #endregion

        #region 图像增强
        /// <summary>
        /// 图像增强 (TIFF 输出用 LZW 压缩)
        /// </summary>
        public void EnhanceFile(string inputFile, string outputFile, bool overwrite)
        {
            EnhanceFile(inputFile, outputFile, overwrite, 1);
        }

        /// <summary>
        /// 图像增强: reads every page of inputFile, applies the active enhancements and writes the
        /// result to outputFile in the format of its extension (TIFF: 1 bit pages CCITT G4, other
        /// pages LZW when tiffCompressMethod is 1, Deflate otherwise). Throws on failure.
        /// </summary>
        public void EnhanceFile(string inputFile, string outputFile, bool overwrite, int tiffCompressMethod)
        {
            if (!File.Exists(inputFile))
            {
                throw new FileNotFoundException("Input file [" + inputFile + "] not found", inputFile);
            }
            if (!overwrite && File.Exists(outputFile))
            {
                throw new IOException("Output file [" + outputFile + "] is already exist");
            }
            var pages = ImagePage.LoadPages(inputFile);
            for (int i = 0; i < pages.Count; i++)
            {
                pages[i] = Enhance(pages[i]);
                if (isEvaluation)
                {
                    ImageFilter.Stamp(pages[i], EvaluationText);
                }
            }
            ImagePage.Save(pages, outputFile, tiffCompressMethod);
        }

        private ImagePage Enhance(ImagePage page)
        {
            if (DeSkewActive)
            {
                double angle = ImageFilter.MeasureSkew(page);
                if (Math.Abs(angle) >= 0.05)
                {
                    page = ImageFilter.Rotate(page, angle, Color.FromArgb(DeSkewBackgroundColor), DeSkewMaintainOriginalSize);
                }
            }
            if (IntelligentCropActive)
            {
                Color border = Color.FromArgb(IntelligentCropBorderColor);
                if (IntelligentCropRemovalMethod != 0)
                {
                    border = CornerColor(page);
                }
                Rectangle content = ImageFilter.FindContent(page, border, IntelligentCropRemovePadMargin);
                if (IntelligentCropRemoveReplace)
                {
                    ImageFilter.FillOutside(page, content, Color.White);
                }
                else if (content.Width != page.Width || content.Height != page.Height)
                {
                    page = ImageFilter.Crop(page, content);
                }
            }
            if (BinarizeAuto && page.BitsPerPixel != 1)
            {
                page = ImageFilter.Binarize(page);
            }
            if (IsolatedDeSpeckActive)
            {
                ImageFilter.RemoveSmallComponents(page, DeSpeckMaxSize, DeSpeckMaxSize, DeSpeckMaxSize * DeSpeckMaxSize);
            }
            if (LineRemovalHorzActive)
            {
                ImageFilter.RemoveLines(page, true, Math.Max(20, page.Width / 4), LineMaxThickness);
            }
            if (LineRemovalVertActive)
            {
                ImageFilter.RemoveLines(page, false, Math.Max(20, page.Height / 4), LineMaxThickness);
            }
            if (RemoveBlobsActive)
            {
                ImageFilter.RemoveSmallComponents(page, BlobMaxSize, BlobMaxSize, BlobMaxPixels);
            }
            if (SmoothActive)
            {
                ImageFilter.Smooth(page, SmoothGrowSize);
            }
            return page;
        }

        /// <summary>
        /// The colour found at most of the four corners (the first corner when they all differ).
        /// </summary>
        private static Color CornerColor(ImagePage page)
        {
            int[] corners = { 0, page.Width - 1, (page.Height - 1) * page.Width, page.Height * page.Width - 1 };
            int best = corners[0], bestHits = 0;
            foreach (int a in corners)
            {
                int hits = 0;
                foreach (int b in corners)
                {
                    if (Math.Abs(Luminance(page, a) - Luminance(page, b)) < 60) hits++;
                }
                if (hits > bestHits)
                {
                    bestHits = hits;
                    best = a;
                }
            }
            if (page.Channels == 3)
            {
                return Color.FromArgb(page.Pixels[best * 3], page.Pixels[best * 3 + 1], page.Pixels[best * 3 + 2]);
            }
            return Color.FromArgb(page.Pixels[best], page.Pixels[best], page.Pixels[best]);
        }

        private static int Luminance(ImagePage page, int i)
        {
            if (page.Channels == 3)
            {
                return (page.Pixels[i * 3] * 299 + page.Pixels[i * 3 + 1] * 587 + page.Pixels[i * 3 + 2] * 114) / 1000;
            }
            return page.Pixels[i];
        }
        #endregion

        public void Dispose()
        {
        }
    }
}

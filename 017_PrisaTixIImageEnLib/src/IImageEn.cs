/*
 * Provides a base class for image-editing operations on files and two shared helpers for derived
 * classes. The editing methods, such as clearing, cropping, rotating, deskewing, binarizing and
 * brightness, are virtual and do nothing here, so subclasses override them. SetParams stores four
 * integers that InitEx later checks, after it loads the industry configuration and calls
 * SystemReg. SaveImage then relies on the configuration loaded by InitEx to pick the output
 * format. AddEvaluation burns a red, rotated text stamp into an image when it is given non-empty
 * text.
 */
using System;
using System.Linq;

using GdPicture9;

namespace PrisaTix.IImageEnLib
{
    /// <summary>
    /// IImageEn 接口
    /// </summary>
    public class IImageEn
    {
        /// <summary>
        /// 是否批量处理标志
        /// </summary>
        public bool IsBatchProcess
        {
            set;
            get;
        }

        /// <summary>
        /// Written only by SetParams and checked by InitEx, so SetParams must run first or every
        /// check sees zeros and throws.
        /// </summary>
        protected int paramStr1;
        protected int paramStr2;
        protected int paramStr3;
        protected int paramStr4;

        /// <summary>
        /// Public so a caller can supply a ready instance; InitEx creates and reads one only while
        /// this is null, and SaveImage reads it without a null check.
        /// </summary>
        public PrisaTix.ExternalIndustryLib.IndustryConfigDAL industryConfigDAL;

        /// <summary>
        /// 清边，空实现
        /// </summary>
        public virtual void ClearBorder(string[] sourceFiles, int left, int top, int width, int height, int jpgQuality, int tiffCompressMethod)
        {

        }

        /// <summary>
        /// 清区域，空实现
        /// </summary>
        public virtual void ClearZone(string[] sourceFiles, int left, int top, int width, int height, int jpgQuality, int tiffCompressMethod)
        {

        }

        /// <summary>
        /// 剪裁图像，空实现
        /// </summary>
        public virtual void CropImage(string[] sourceFiles, int left, int top, int width, int height, int jpgQuality, int tiffCompressMethod)
        {

        }

        /// <summary>
        /// 旋转图像，空实现
        /// </summary>
        public virtual void RotateImage(string[] sourceFiles, int tiffCompressMethod)
        {

        }

        /// <summary>
        /// 自动校正，空实现
        /// </summary>
        public virtual void AutoDeskew(string[] sourceFiles, int tiffCompressMethod)
        {

        }

        /// <summary>
        /// BinarizeAuto自动二值化，空实现
        /// </summary>
        public virtual void BinarizeAuto(string[] sourceFiles, int tiffCompressMethod)
        {

        }

        /// <summary>
        /// 亮度调节
        /// </summary>
        public virtual void AdjustBright(string[] sourceFiles, int brightness, int contrast, int saturation, int gamma, int jpgQuality, int tiffCompressMethod)
        {

        }

        /// <summary>
        /// 评估版信息说明(一般是图片加水印的功能)
        /// </summary>
        public void AddEvaluation(GdPictureImaging gdPictureImaging, int imageId, string versionInfo)
        {
            AddEvaluationEx(gdPictureImaging, imageId, versionInfo);
        }

        /// <summary>
        /// 评估版信息说明(一般是图片加水印的功能)
        /// </summary>
        private void AddEvaluationEx(GdPictureImaging gdPictureImaging, int imageId, string versionInfo)
        {
            // Null or empty text leaves the image untouched.
            if (versionInfo == null || versionInfo.Length <= 0)
                return;
            
            PrisaTix.ExternalComRegLib.KeyManager.SystemReg();
            // The manager is bound to imageId on the next line, so every later annotation call
            // acts on that image.
            AnnotationManager annotationManager = new AnnotationManager();

            // Initializes the AnnotationManager from a GdPicture image
            annotationManager.InitFromGdPictureImage(imageId);

            // Both sizes and offsets are divided by a resolution, which puts the stamp box and its
            // position in the same unit.
            float nVerticalResolution = gdPictureImaging.GetVerticalResolution(imageId);
            float nHorizontalResolution = gdPictureImaging.GetHorizontalResolution(imageId);

            // Stamp width is 1024 units over the resolution, or 500 when the image is under 800
            // pixels wide; at 300 dpi that is about 3.41 or 1.67.
            float cx = 1024 / nVerticalResolution;
            if (gdPictureImaging.GetWidth(imageId) < 800)
            {
                cx = 500 / nVerticalResolution; 
            }
            // Stamp height follows the same rule with 400, or 80 for images under 200 pixels high.
            float cy = 400 / nHorizontalResolution;
            if (gdPictureImaging.GetHeight(imageId) < 200)
            {
                cy = 80 / nHorizontalResolution; 
            }

            //left与top是水印图片的左上角坐标
            float left = System.Convert.ToSingle(gdPictureImaging.GetWidth(imageId) / nVerticalResolution / 2 - cx / 2);
            float top = System.Convert.ToSingle(gdPictureImaging.GetHeight(imageId) / nHorizontalResolution / 2 - cy / 2);
            AnnotationRubberStamp rubberStamp = annotationManager.AddRubberStampAnnot(System.Drawing.Color.Red, left, top, cx, cy, versionInfo);
            rubberStamp.BorderWidth = 0.0f;
            rubberStamp.ForeColor = System.Drawing.Color.Red;
            // The text is drawn at 25 degrees, in italics, with no border.
            rubberStamp.Rotation = 25;
            rubberStamp.FontStyle = System.Drawing.FontStyle.Italic;
            // Burns the stamp into the image's pixels, so any later save of imageId writes it as
            // part of the picture.
            annotationManager.BurnAnnotationsToPage(true);
        }

        /// <summary>
        /// 设置参数
        /// </summary>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        /// <param name="param3"></param>
        /// <param name="param4"></param>
        public  void SetParams(int param1, int param2, int param3, int param4)
        {
            // Only stores the values; nothing is checked until InitEx runs.
            SetParamsEx(param1, param2, param3, param4);
        }

        /// <summary>
        /// 设置参数
        /// </summary>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        /// <param name="param3"></param>
        /// <param name="param4"></param>
        private void SetParamsEx(int param1, int param2, int param3, int param4)
        {
            paramStr1 = param1;
            paramStr2 = param2;
            paramStr3 = param3;
            paramStr4 = param4;
        }

        protected void InitEx()
        {
            // The configuration is read once per instance and then reused by later calls and by
            // SaveImage.
            if (null == industryConfigDAL)
            {
                industryConfigDAL = new PrisaTix.ExternalIndustryLib.IndustryConfigDAL();
                industryConfigDAL.ReadConfig();

            }

            PrisaTix.ExternalComRegLib.KeyManager.SystemReg();

            // The four values must add up to 2000, with the first and fourth giving 1000 and the
            // second and third giving 1000; for example 400, 600, 400 and 600 passes, while all
            // zeros throws Init Error001.
            if (paramStr1 + paramStr2 + paramStr3 + paramStr4 != 2000)
            {
                throw new Exception("Init Error001");
            }
            if (paramStr1 + paramStr4 != 1000)
            {
                throw new Exception("Init Error002");
            }
            if (paramStr2 + paramStr3 != 1000)
            {
                throw new Exception("Init Error003");
            }
            
        }

        protected void SaveImage(GdPictureImaging oGdPictureImaging, int imageID, string imageFilePath, int tiffCompressMethod)
        {
            // The extension is upper-cased so the switch below matches any casing; ".tif" becomes
            // ".TIF".
            string fileExt = System.IO.Path.GetExtension(imageFilePath).ToUpper();

            // In this mode the extension and tiffCompressMethod are ignored and the format follows
            // the pixel data only.
            if (industryConfigDAL.IsAMSScan)
            {
                //tiff与jpg做特殊处理
                if ((oGdPictureImaging.GetPixelFormat(imageID) == System.Drawing.Imaging.PixelFormat.Format1bppIndexed) && oGdPictureImaging.IsBitonal(imageID))
                {
                    // CCITT4 is chosen only for 1-bit indexed images that are also bitonal.
                    oGdPictureImaging.SaveAsTIFF(imageID, imageFilePath, TiffCompression.TiffCompressionCCITT4);//只有是二值图像才可以压缩 
                }
                else if ((oGdPictureImaging.GetPixelFormat(imageID) == System.Drawing.Imaging.PixelFormat.Format8bppIndexed) && oGdPictureImaging.IsGrayscale(imageID))
                {
                    // LZW is chosen for 8-bit indexed grayscale images.
                    oGdPictureImaging.SaveAsTIFF(imageID, imageFilePath, TiffCompression.TiffCompressionLZW);//只有是灰阶图像才可以压缩 
                }
                else
                {
                    // Any other image is written as JPEG at quality 100, whatever extension the
                    // path has.
                    oGdPictureImaging.SaveAsJPEG(imageID, imageFilePath, 100);
                }
            }
            else
            {
                switch (fileExt)
                {
                    case ".TIFF":
                    case ".TIF":
                        //tiff与jpg做特殊处理
                        if ((oGdPictureImaging.GetPixelFormat(imageID) == System.Drawing.Imaging.PixelFormat.Format1bppIndexed) && oGdPictureImaging.IsBitonal(imageID))
                        {
                            oGdPictureImaging.SaveAsTIFF(imageID, imageFilePath, TiffCompression.TiffCompressionCCITT4);//只有是二值图像才可以压缩 
                        }
                        else 
                        {
                            // A tiffCompressMethod of 1 gives LZW, and any other value gives JPEG
                            // compression inside the TIFF.
                            if (tiffCompressMethod == 1)
                                oGdPictureImaging.SaveAsTIFF(imageID, imageFilePath, TiffCompression.TiffCompressionLZW);
                            else 
                                oGdPictureImaging.SaveAsTIFF(imageID, imageFilePath, TiffCompression.TiffCompressionJPEG);
                        }
                        break;
                    case ".JPEG":
                    case ".JPG":
                        oGdPictureImaging.SaveAsJPEG(imageID, imageFilePath, 100);
                        break;
                    case ".BMP":
                        oGdPictureImaging.SaveAsBMP(imageID, imageFilePath);
                        break;
                    // The boolean passed to SaveAsPDF is true only when the configured scan format
                    // is FFTIFBatch.
                    case ".PDF":
                        if (industryConfigDAL.ScanFileFormat == PrisaTix.ExternalIndustryLib.FileFormatEnum.FFTIFBatch)
                        {
                            oGdPictureImaging.SaveAsPDF(imageID, imageFilePath, true, "", "", "", "", "");
                        }
                        else
                        {
                            oGdPictureImaging.SaveAsPDF(imageID, imageFilePath, false, "", "", "", "", "");
                        }
                        // An extension not listed in this switch matches no case, so nothing is
                        // written.
                        break;
                }
            }
        }

    }
}

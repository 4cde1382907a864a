/*
 * Applies clean-up operations to lists of image files and writes each result back over its source
 * path. The operations are whitening around or inside a rectangle, cropping, deskewing,
 * auto-binarizing, brightness/contrast/saturation/gamma adjustment and rotation. Each public
 * override first runs the inherited implementation and then hands off to a private worker.
 * Rectangle operations can ask the user to draw the area on the first file; rotate, brightness and
 * deskew show a preview dialog per file and, in batch mode, reuse the first accepted settings for
 * every remaining file. ImagXpress loads images and merges areas, ImgEn deskews and binarizes, and
 * GdPicture crops, adjusts, rotates and rewrites tags. When industryConfigDAL.IsAMSScan is set,
 * four metadata tags are read before each edit and written back after the file is saved.
 */
using System;
using System.Collections.Generic;
using ImgEnCom;
using PrisaTix.UtilityTools;
using System.IO;
using System.Drawing;
using GdPicture9;
using System.Windows.Forms;
using Accusoft.ImagXpressSdk;

namespace PrisaTix.ImageEnLib
{
    /// <summary>
    /// Instance state shared between calls: imagXpress1 stays alive once unlocked, while process is
    /// built and torn down inside each deskew or binarize call.
    /// </summary>
    public class ImageEn : PrisaTix.IImageEnLib.IImageEn
    {

        #region 常量
        /// <summary>
        /// Key used in two places: KeyManager.GetImageProcessX looks up the ImagXpress unlock
        /// values with it, and ImgEncls.Unlock receives it directly.
        /// </summary>
        private const string IMAGEENValidGuid = "YOUR-IMAGEEN-LICENSE-KEY";
        /// <summary>
        /// Passed to UniqueValid.SeValidUT at the start of the clear-border, clear-zone, deskew and
        /// binarize workers, before any file is opened.
        /// </summary>
        private const string UtilityToolsGUID = "d32832ec-f40c-459a-8634-eb7d24442e34";

        private const string IMAGEEBGUID = "YOUR-IMAGEEN-LICENSE-KEY";

        #endregion


        #region 定义变量&类型

        
        /// <summary>
        /// ImgEn engine used by AutoDeskewEx and BinarizeAutoEx. Each of them creates it when null
        /// and disposes it and sets it to null in its finally block, so every call of those methods
        /// starts from a new instance.
        /// </summary>
        protected ImgEncls process;
        /// <summary>
        /// Shared ImagXpress instance. Whichever ImagXpress path runs first creates and unlocks it,
        /// because the null test and unlock block is repeated in four methods. This class reuses it
        /// afterwards and never disposes it itself.
        /// </summary>
        protected ImagXpress imagXpress1;
        #endregion

        #region 定义实现函数

        /// <summary>
        /// Whitens everything outside the rectangle. A zero width or height means no rectangle was
        /// given. In batch mode the user then draws one on the first file, and that area is used
        /// for every file; cancelling the dialog ends the call. Outside batch mode a zero width or
        /// height does nothing.
        /// </summary>
        public override void ClearBorder(string[] sourceFiles, int left, int top, int width, int height, int jpgQuality, int tiffCompressMethod)
        {
            // The inherited implementation runs before any dialog or file change, even on the
            // paths that return without doing any work.
            base.ClearBorder(sourceFiles, left, top, width, height, jpgQuality, tiffCompressMethod);
            if (this.IsBatchProcess)
            {
                if (width == 0 || height == 0)
                {
                    // sourceFiles must hold at least one path here, because the preview dialog is
                    // opened on the first entry by direct index.
                    DrawZoon_Dlg dlg1 = new DrawZoon_Dlg();
                    dlg1.Init(sourceFiles[0]);
                    if (dlg1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        left = dlg1.left;
                        top = dlg1.top;
                        width = dlg1.width;
                        height = dlg1.height;
                    }
                    else
                    {
                        return;
                    }
                }
            }
            // Checked again after the dialog, because the drawn area can itself be zero-sized.
            // Outside batch mode this is the only guard before the worker runs.
            if (width == 0 || height == 0)
            {
                return;
            }
            this.ClearBorderEx(sourceFiles, left, top, width, height, jpgQuality, tiffCompressMethod);
        }

        /// <summary>
        /// Same flow as ClearBorder: an optional area dialog in batch mode, then a zero-size guard.
        /// The difference is that the worker whitens the inside of the rectangle instead of its
        /// surroundings.
        /// </summary>
        public override void ClearZone(string[] sourceFiles, int left, int top, int width, int height, int jpgQuality, int tiffCompressMethod)
        {
            base.ClearZone(sourceFiles, left, top, width, height, jpgQuality, tiffCompressMethod);
            if (this.IsBatchProcess)
            {
                if (width == 0 || height == 0)
                {
                    DrawZoon_Dlg dlg1 = new DrawZoon_Dlg();
                    dlg1.Init(sourceFiles[0]);
                    if (dlg1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        left = dlg1.left;
                        top = dlg1.top;
                        width = dlg1.width;
                        height = dlg1.height;
                    }
                    else
                    {
                        return;
                    }
                }
            }
            if (width == 0 || height == 0)
            {
                return;
            }
            this.ClearZoneEx(sourceFiles, left, top, width, height, jpgQuality, tiffCompressMethod);
        }

        /// <summary>
        /// Same flow as ClearBorder, but it ends in a GdPicture crop that shrinks each file to the
        /// rectangle.
        /// </summary>
        public override void CropImage(string[] sourceFiles, int left, int top, int width, int height, int jpgQuality, int tiffCompressMethod)
        {
            base.CropImage(sourceFiles, left, top, width, height, jpgQuality, tiffCompressMethod);
            if (this.IsBatchProcess)
            {
                if (width == 0 || height == 0)
                {
                    DrawZoon_Dlg dlg1 = new DrawZoon_Dlg();
                    dlg1.Init(sourceFiles[0]);
                    if (dlg1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        left = dlg1.left;
                        top = dlg1.top;
                        width = dlg1.width;
                        height = dlg1.height;
                    }
                    else
                    {
                        return;
                    }
                }
            }
            if (width == 0 || height == 0)
            {
                return;
            }
            this.CropBorderEx(sourceFiles, left, top, width, height, jpgQuality, tiffCompressMethod);
        }

        /// <summary>
        /// No area is asked for here. The worker shows its own rotation preview for each file.
        /// </summary>
        public override void RotateImage(string[] sourceFiles, int tiffCompressMethod)
        {
            base.RotateImage(sourceFiles, tiffCompressMethod);
            this.RotateImageEx(sourceFiles, tiffCompressMethod);
        }

        /// <summary>
        /// The incoming Brightness, Contrast, Saturation and Gamma are only ever replaced by the
        /// dialog's values inside AdjustBrightEx before they are applied.
        /// </summary>
        public override void AdjustBright(string[] sourceFiles, int Brightness, int Contrast, int Saturation, int Gamma, int jpgQuality, int tiffCompressMethod)
        {
            base.AdjustBright(sourceFiles, Brightness, Contrast, Saturation, Gamma, jpgQuality, tiffCompressMethod);
            this.AdjustBrightEx(sourceFiles, Brightness, Contrast, Saturation, Gamma, jpgQuality, tiffCompressMethod);
        }

        /// <summary>
        /// The worker chooses between a silent deskew and a per-file dialog, depending on
        /// industryConfigDAL.NoNeedDeSkewUI.
        /// </summary>
        public override void AutoDeskew(string[] sourceFiles, int tiffCompressMethod)
        {
            base.AutoDeskew(sourceFiles, tiffCompressMethod);
            this.AutoDeskewEx(sourceFiles, tiffCompressMethod);
        }

        /// <summary>
        /// Auto-binarization runs on every file without any dialog.
        /// </summary>
        public override void BinarizeAuto(string[] sourceFiles, int tiffCompressMethod)
        {
            base.BinarizeAuto(sourceFiles, tiffCompressMethod);
            this.BinarizeAutoEx(sourceFiles, tiffCompressMethod);
        }

        #endregion

        #region
        #region 清除边框 过边切割 ImgEn方法

        /// <summary>
        /// Worker for ClearBorder. It runs InitEx and the validation call once, then rewrites each
        /// file onto itself by passing the same path as input and output. It returns early only
        /// when all four rectangle values are zero. Failures inside one file are caught in
        /// ClearBorderEx2, so the loop goes on to the next file.
        /// </summary>
        private void ClearBorderEx(string[] sourceFiles, int left, int top, int width, int height, int jpgQuality, int tiffCompressMethod)
        {
            if (left == 0 && top == 0 && width == 0 && height == 0)
            {
                return;
            }
            try
            {
                this.InitEx();
                UniqueValid.SeValidUT(UtilityToolsGUID);

                foreach (string filePath in sourceFiles)
                {
                    this.ClearBorderEx2(filePath, filePath, left, top, width, height, jpgQuality, tiffCompressMethod);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Loads one image, whitens the four strips around the kept rectangle and saves to
        /// outImagePath. The format comes from the AMS flag or from the file extension. Every
        /// exception is caught here, so a bad file never stops the caller's loop.
        /// </summary>
        private void ClearBorderEx2(string inImagePath, string outImagePath, int left, int top, int width, int height, int jpgQuality, int tiffCompressMethod)
        {
            if (left == 0 && top == 0 && width == 0 && height == 0)
            {
                return;
            }
            ImageX tmpSourceImage = null;
            try
            {
                // The four values from KeyManager are decoded, offset and passed to UnlockRuntime
                // in reverse array order. This runs only while imagXpress1 is still null.
                if (imagXpress1 == null)
                {
                    string[] read = KeyManager.GetImageProcessX(IMAGEENValidGuid);
                    int[] keyWord = new int[4];
                    keyWord[0] = Convert.ToInt32(EncrptStr.Decode(read[3])) - 8;
                    keyWord[1] = Convert.ToInt32(EncrptStr.Decode(read[2])) - 6;
                    keyWord[2] = Convert.ToInt32(EncrptStr.Decode(read[1])) - 4;
                    keyWord[3] = Convert.ToInt32(EncrptStr.Decode(read[0])) - 2;
                    imagXpress1 = new ImagXpress();
                    imagXpress1.Licensing.UnlockRuntime(keyWord[0], keyWord[1], keyWord[2], keyWord[3]);
                }
                // From here on every step works on this ImageX. CropImageBlackBorderEx disposes
                // the image it is given and returns a replacement, so the variable must always be
                // reassigned from its result.
                tmpSourceImage = ImageX.FromFile(this.imagXpress1, inImagePath);

                byte[] make = null;
                byte[] model = null;
                short colorSpace = 0;
                byte[] dateAMS = null;
                // Tags are captured from the freshly loaded image, before any edit, so the
                // original values are available to SetTagValue after the save.
                if (this.industryConfigDAL.IsAMSScan)
                {
                    this.GetTagValue(tmpSourceImage, ref make, ref model, ref colorSpace, ref dateAMS);
                }
                int imageHeight = tmpSourceImage.Height;
                int imageWide = tmpSourceImage.Width;

                // The rectangle covers the whole image, so there is nothing to whiten and the file
                // is left untouched. For example, a 2480x3508 image with left 0, top 0, width 2480
                // and height 3508 returns here.
                if (left == 0 && top == 0 && width == imageWide && height == imageHeight)
                {
                    return;
                }

                try
                {
                    int newLeft = 0;
                    int newTop = 0;
                    int newWidth = 0;
                    int newHeight = 0;
                    // Four strips are whitened in turn: left of, right of, above and below the
                    // rectangle. For a 1000x800 image and a rectangle at left 50, top 40, width
                    // 900, height 700, the strips are (0,0,50,800), (950,0,50,800), (0,0,1000,40)
                    // and (0,740,1000,60). The side strips span the full height, so the corners
                    // are painted twice.
                    newLeft = 0;
                    newTop = 0;
                    newWidth = left;
                    newHeight = imageHeight;
                    tmpSourceImage = this.CropImageBlackBorderEx(tmpSourceImage, newLeft, newTop, newWidth, newHeight, tiffCompressMethod);
                    // The right strip starts at the rectangle's right edge. Its width, imageWide
                    // minus (left + width), is zero when the rectangle reaches the right side of
                    // the image.
                    newLeft = left + width;
                    newTop = 0;
                    newWidth = imageWide - newLeft;
                    newHeight = imageHeight;
                    tmpSourceImage = this.CropImageBlackBorderEx(tmpSourceImage, newLeft, newTop, newWidth, newHeight, tiffCompressMethod);
                    newLeft = 0;
                    newTop = 0;
                    newWidth = imageWide;
                    // The top strip spans the full width, from row 0 down to the rectangle's top
                    // edge.
                    newHeight = top;

                    tmpSourceImage = this.CropImageBlackBorderEx(tmpSourceImage, newLeft, newTop, newWidth, newHeight, tiffCompressMethod);
                    newLeft = 0;
                    // The bottom strip starts just below the rectangle and runs to the last row,
                    // so its height is imageHeight minus (top + height).
                    newTop = top + height;
                    newWidth = imageWide;
                    newHeight = imageHeight - newTop;

                    tmpSourceImage = this.CropImageBlackBorderEx(tmpSourceImage, newLeft, newTop, newWidth, newHeight, tiffCompressMethod);

                    SaveOptions outputOptions = new SaveOptions();
                    // In AMS mode only the bit depth decides the output: 1-bit images become CCITT
                    // G4 TIFF, 8-bit images become LZW TIFF, and any other depth is written as
                    // JPEG. The file extension and tiffCompressMethod are not consulted here.
                    if (this.industryConfigDAL.IsAMSScan)
                    {
                        if (tmpSourceImage.BitsPerPixel == 1)
                        {
                            outputOptions.Format = Accusoft.ImagXpressSdk.ImageXFormat.Tiff;
                            outputOptions.Tiff.Compression = Accusoft.ImagXpressSdk.Compression.CCITTGroup4;
                            tmpSourceImage.Save(outImagePath, outputOptions);
                        }
                        else if (tmpSourceImage.BitsPerPixel == 8)
                        {
                            outputOptions.Format = Accusoft.ImagXpressSdk.ImageXFormat.Tiff;
                            outputOptions.Tiff.Compression = Accusoft.ImagXpressSdk.Compression.LZW;
                            tmpSourceImage.Save(outImagePath, outputOptions);
                        }
                        else
                        {
                            outputOptions.Format = Accusoft.ImagXpressSdk.ImageXFormat.Jpeg;
                            tmpSourceImage.Save(outImagePath, outputOptions);
                        }
                    }
                    else
                    {
                        // Outside AMS mode the extension decides the format. ToUpper makes the
                        // match case-insensitive, so ".tif" and ".TIF" behave the same.
                        switch (Path.GetExtension(inImagePath).ToUpper())
                        {
                            case ".TIFF":
                            case ".TIF":
                                outputOptions.Format = Accusoft.ImagXpressSdk.ImageXFormat.Tiff;
                                // 1-bit TIFFs always use G4. Other depths use LZW when
                                // tiffCompressMethod is 1 and Deflate for any other value, such as
                                // 0 or 2.
                                if (tmpSourceImage.BitsPerPixel ==1)
                                {
                                    outputOptions.Tiff.Compression = Accusoft.ImagXpressSdk.Compression.CCITTGroup4;
                                    tmpSourceImage.Save(outImagePath, outputOptions);
                                }
                                else
                                {
                                    if (tiffCompressMethod == 1)
                                        outputOptions.Tiff.Compression = Accusoft.ImagXpressSdk.Compression.LZW;
                                    else
                                        outputOptions.Tiff.Compression = Accusoft.ImagXpressSdk.Compression.Deflate;
                                    tmpSourceImage.Save(outImagePath, outputOptions);
                                }
                                break;
                            case ".JPEG":
                            case ".JPG":
                                outputOptions.Format = Accusoft.ImagXpressSdk.ImageXFormat.Jpeg;
                                tmpSourceImage.Save(outImagePath, outputOptions);
                                break;
                            case ".BMP":
                                outputOptions.Format = Accusoft.ImagXpressSdk.ImageXFormat.Bmp;
                                tmpSourceImage.Save(outImagePath, outputOptions);
                                break;
                            // Any other extension, for example .png, is not saved. The edited
                            // image is discarded and the file keeps its original content.
                            default:
                                break;
                        }
                    }
                    // SetTagValue reopens the file just written and saves it a second time with
                    // the captured tags.
                    if (this.industryConfigDAL.IsAMSScan)
                    {
                        this.SetTagValue(outImagePath, make, model, colorSpace, dateAMS, tiffCompressMethod);
                    }
                }
                catch
                {
                }
                finally
                {
                    // Disposes whichever image the last strip step returned, not the one
                    // originally loaded.
                    if (tmpSourceImage != null)
                    {
                        tmpSourceImage.Dispose();
                    }
                    tmpSourceImage = null;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Covers the rectangle (leftNew, topNew, widthNew, heightNew) with a white block of the
        /// same bit depth and returns the result as a new ImageX. On success the passed-in image is
        /// disposed, so callers must drop their old reference and keep only the returned one. An
        /// all-zero rectangle returns the input itself.
        /// </summary>
        private ImageX CropImageBlackBorderEx(ImageX tmpSourceImage, int leftNew, int topNew, int widthNew, int heightNew, int tiffCompressMethod)
        {
            if (leftNew == 0 && topNew == 0 && widthNew == 0 && heightNew == 0)
            {
                return tmpSourceImage;
            }
            Processor proc = null;
            try
            {
                // The Processor works on a copy, so the caller's image stays intact until the
                // merge has succeeded.
                proc = new Processor(imagXpress1, tmpSourceImage.Copy());
                // Images deeper than 8 and up to 16 bits per pixel get a grayscale transform
                // before the merge; other depths are left as they are.
                this.TransformIfGrayscale(proc.Image);
                System.Drawing.Color bkColor = new System.Drawing.Color();
                bkColor = System.Drawing.Color.White;
                // The white block is created with the bit depth of the processor image as it
                // stands after the grayscale step.
                ImageX tmp = new ImageX(imagXpress1, widthNew, heightNew, proc.Image.ImageXData.BitsPerPixel, bkColor);
                System.Drawing.PointF location = new System.Drawing.PointF(leftNew, topNew);
                System.Drawing.SizeF size = new System.Drawing.SizeF(widthNew, heightNew);
                System.Drawing.RectangleF myArea = new System.Drawing.RectangleF(location, size);
                // SetArea limits the following merge to the target rectangle.
                proc.SetArea(myArea);
                System.Drawing.Color drawningColor = new System.Drawing.Color();
                drawningColor = System.Drawing.Color.Black;
                // Merges the white block into the selected area. Black is passed as the
                // transparency colour, and the block, filled with white, never contains it, so the
                // whole area ends up white.
                proc.Merge(ref tmp, Accusoft.ImagXpressSdk.MergeSize.Flow, Accusoft.ImagXpressSdk.MergeStyle.Normal, true, drawningColor, 100, 0);
                // The input is disposed only after the merge has succeeded. If anything above
                // throws, the catch hands back the untouched input.
                if (tmpSourceImage != null)
                {
                    tmpSourceImage.Dispose();
                    tmpSourceImage = null;
                }
                if (proc != null)
                {
                    if (proc.Image != null)
                    {
                        // The result is copied out of the processor before its image and the
                        // processor are disposed, because those disposals would destroy it.
                        tmpSourceImage = proc.Image.Copy();
                        proc.Image.Dispose();
                        proc.Image = null;
                    }
                    proc.Dispose();
                    proc = null;
                }
                return tmpSourceImage;
            }
            catch (Exception ex)
            {
                // Returns the untouched input if the failure happened before the input was
                // disposed, or null if it happened after.
                return tmpSourceImage;
            }
            finally
            {
                // Cleanup for the failure path only; on success proc has already been disposed and
                // set to null.
                if (proc != null)
                {
                    if (proc.Image != null)
                    {
                        proc.Image.Dispose();
                        proc.Image = null;
                    }
                    proc.Dispose();
                    proc = null;
                }
            }
        }
        #region TIFF灰度处理
        /// <summary>
        /// For images deeper than 8 and up to 16 bits per pixel, applies ImagXpress's grayscale
        /// transform through a short-lived ImagXpress and Processor and returns the processor's
        /// image. For 1 to 8 bits, or more than 16 bits, it returns null and changes nothing.
        /// </summary>
        private ImageX TransformIfGrayscale(ImageX image)
        {
            if (image.BitsPerPixel > 8 && image.BitsPerPixel <= 16)
            {
                // This local imagXpress1 hides the field of the same name inside the block, so the
                // shared instance is not touched or disposed here.
                using (ImagXpress imagXpress1 = new ImagXpress())
                {
                    using (Processor processor = new Processor(imagXpress1, image))
                    {
                        processor.ApplyGrayscaleTransform(0, 0);
                        ImageX result = processor.Image;
                        // Setting processor.Image to null before the using block ends detaches the
                        // image, so disposing the processor does not dispose the image being
                        // returned.
                        processor.Image = null;
                        return result;
                    }
                }

            }
            else
            {
                return null;
            }
        }
        #endregion
        #endregion
        #region 清除区域 ImgEn方法

        /// <summary>
        /// Worker for ClearZone. Unlike ClearBorderEx, it returns early when width and height are
        /// both zero, whatever left and top are. It then runs the same InitEx, validation and
        /// per-file loop.
        /// </summary>
        private void ClearZoneEx(string[] sourceFiles, int left, int top, int width, int height, int jpgQuality, int tiffCompressMethod)
        {
            if (width == 0 && height == 0)
            {
                return;
            }

            try
            {
                this.InitEx();
                UniqueValid.SeValidUT(UtilityToolsGUID);

                foreach (string filePath in sourceFiles)
                {
                    this.ClearZoneEx2(filePath, filePath, left, top, width, height, jpgQuality, tiffCompressMethod);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Same load, tag capture, save and tag restore sequence as ClearBorderEx2, but a single
        /// merge whitens the rectangle itself. There is no whole-image shortcut: a rectangle equal
        /// to the image size blanks the entire page. For example, left 100, top 200, width 300,
        /// height 50 whitens columns 100 to 399 and rows 200 to 249.
        /// </summary>
        private void ClearZoneEx2(string inImagePath, string outImagePath, int left, int top, int width, int height, int jpgQuality, int tiffCompressMethod)
        {
            if (width == 0 && height == 0)
            {
                return;
            }
            ImageX tmpSourceImage = null;
            try
            {
                if (imagXpress1 == null)
                {
                    string[] read = KeyManager.GetImageProcessX(IMAGEENValidGuid);
                    int[] keyWord = new int[4];
                    keyWord[0] = Convert.ToInt32(EncrptStr.Decode(read[3])) - 8;
                    keyWord[1] = Convert.ToInt32(EncrptStr.Decode(read[2])) - 6;
                    keyWord[2] = Convert.ToInt32(EncrptStr.Decode(read[1])) - 4;
                    keyWord[3] = Convert.ToInt32(EncrptStr.Decode(read[0])) - 2;
                    imagXpress1 = new ImagXpress();
                    imagXpress1.Licensing.UnlockRuntime(keyWord[0], keyWord[1], keyWord[2], keyWord[3]);
                }
                tmpSourceImage = ImageX.FromFile(this.imagXpress1, inImagePath);

                try
                {
                    byte[] make = null;
                    byte[] model = null;
                    short colorSpace = 0;
                    byte[] dateAMS = null;
                    if (this.industryConfigDAL.IsAMSScan)
                    {
                        this.GetTagValue(tmpSourceImage, ref make, ref model, ref colorSpace, ref dateAMS);
                    }
                    // Only one merge is needed here, because the zone itself is the area to paint.
                    tmpSourceImage = this.CropImageBlackBorderEx(tmpSourceImage, left, top, width, height, tiffCompressMethod);

                    SaveOptions outputOptions = new SaveOptions();
                    // The save rules match ClearBorderEx2: in AMS mode bit depth alone picks G4
                    // TIFF, LZW TIFF or JPEG, and otherwise the extension decides.
                    if (this.industryConfigDAL.IsAMSScan)
                    {
                        if (tmpSourceImage.BitsPerPixel == 1)
                        {
                            outputOptions.Format = Accusoft.ImagXpressSdk.ImageXFormat.Tiff;
                            outputOptions.Tiff.Compression = Accusoft.ImagXpressSdk.Compression.CCITTGroup4;
                            tmpSourceImage.Save(outImagePath, outputOptions);
                        }
                        else if (tmpSourceImage.BitsPerPixel == 8)
                        {
                            outputOptions.Format = Accusoft.ImagXpressSdk.ImageXFormat.Tiff;
                            outputOptions.Tiff.Compression = Accusoft.ImagXpressSdk.Compression.LZW;
                            tmpSourceImage.Save(outImagePath, outputOptions);
                        }
                        else
                        {
                            outputOptions.Format = Accusoft.ImagXpressSdk.ImageXFormat.Jpeg;
                            tmpSourceImage.Save(outImagePath, outputOptions);
                        }
                    }
                    else
                    {
                        switch (Path.GetExtension(inImagePath).ToUpper())
                        {
                            case ".TIFF":
                            case ".TIF":
                                outputOptions.Format = Accusoft.ImagXpressSdk.ImageXFormat.Tiff;
                                if (tmpSourceImage.BitsPerPixel == 1)
                                {
                                    outputOptions.Tiff.Compression = Accusoft.ImagXpressSdk.Compression.CCITTGroup4;
                                    tmpSourceImage.Save(outImagePath, outputOptions);
                                }
                                else
                                {
                                    if (tiffCompressMethod == 1)
                                        outputOptions.Tiff.Compression = Accusoft.ImagXpressSdk.Compression.LZW;
                                    else
                                        outputOptions.Tiff.Compression = Accusoft.ImagXpressSdk.Compression.Deflate;
                                    tmpSourceImage.Save(outImagePath, outputOptions);
                                }
                                break;
                            case ".JPEG":
                            case ".JPG":
                                outputOptions.Format = Accusoft.ImagXpressSdk.ImageXFormat.Jpeg;
                                tmpSourceImage.Save(outImagePath, outputOptions);
                                break;
                            case ".BMP":
                                outputOptions.Format = Accusoft.ImagXpressSdk.ImageXFormat.Bmp;
                                tmpSourceImage.Save(outImagePath, outputOptions);
                                break;
                            // Extensions other than TIFF, JPEG and BMP are not saved, so the file
                            // keeps its original content.
                            default:
                                break;
                        }
                    }
                    // The captured tags are written back by reopening and saving the file once
                    // more.
                    if (this.industryConfigDAL.IsAMSScan)
                    {
                        this.SetTagValue(outImagePath, make, model, colorSpace, dateAMS, tiffCompressMethod);
                    }
                }
                catch
                {
                }
                finally
                {
                    if (tmpSourceImage != null)
                    {
                        tmpSourceImage.Dispose();
                    }
                    tmpSourceImage = null;
                }
            }
            catch (Exception ex)
            {
            }
        }

        #endregion
        #region 裁切图像 ImgEn方法

        /// <summary>
        /// Crops each file in place with GdPicture to the given rectangle. Unlike the ImagXpress
        /// workers, it makes no UniqueValid call and does not carry AMS tags across. A file is
        /// saved only when Crop reports OK, so a rectangle the library rejects leaves that file
        /// unchanged.
        /// </summary>
        private void CropBorderEx(string[] sourceFiles, int left, int top, int width, int height, int jpgQuality, int tiffCompressMethod)
        {
            try
            {
                this.InitEx();
                using (GdPicture9.GdPictureImaging gdppictureImaging1 = new GdPicture9.GdPictureImaging())
                {
                    int imageID = 0;
                    foreach (string filePath in sourceFiles)
                    {
                        // Each file gets its own GdPicture image ID, which the finally block
                        // releases so IDs do not pile up across the loop.
                        imageID = gdppictureImaging1.CreateGdPictureImageFromFile(filePath);
                        try
                        {
                            GdPicture9.GdPictureStatus status = gdppictureImaging1.Crop(imageID, left, top, width, height);
                            if (status == GdPicture9.GdPictureStatus.OK)
                            {
                                this.SaveImage(gdppictureImaging1, imageID, filePath, tiffCompressMethod);
                            }
                        }
                        catch
                        {
                        }
                        finally
                        {
                            // An ID of 0 marks that no image is held, so only positive IDs are
                            // released.
                            if (imageID > 0)
                            {
                                gdppictureImaging1.ReleaseGdPictureImage(imageID);
                            }
                            imageID = 0;
                        }
                    }
                    gdppictureImaging1.Dispose();
                }
            }
            catch (Exception ex)
            {
            }
        }

        #endregion
        #region 扭斜矫正 ImgEn方法

        /// <summary>
        /// Deskews each file in place with ImgEn. With NoNeedDeSkewUI set, every file is processed
        /// with the configured background colour and no dialog. Otherwise a preview dialog opens on
        /// a temporary copy of each file, and the colour picked there becomes the deskew
        /// background. In batch mode the colour from the first accepted file is applied to all
        /// remaining files without further dialogs.
        /// </summary>
        private void AutoDeskewEx(string[] sourceFiles, int tiffCompressMethod)
        {
            string tmpPath = "";
            try
            {
                this.InitEx();
                UniqueValid.SeValidUT(UtilityToolsGUID);
                // A null or empty list returns before the ImagXpress unlock and before any engine
                // is created.
                if (sourceFiles == null || sourceFiles.Length <= 0)
                {
                    return;
                }
                if (imagXpress1 == null)
                {
                    string[] read = KeyManager.GetImageProcessX(IMAGEENValidGuid);
                    int[] keyWord = new int[4];
                    keyWord[0] = Convert.ToInt32(EncrptStr.Decode(read[3])) - 8;
                    keyWord[1] = Convert.ToInt32(EncrptStr.Decode(read[2])) - 6;
                    keyWord[2] = Convert.ToInt32(EncrptStr.Decode(read[1])) - 4;
                    keyWord[3] = Convert.ToInt32(EncrptStr.Decode(read[0])) - 2;
                    imagXpress1 = new ImagXpress();
                    imagXpress1.Licensing.UnlockRuntime(keyWord[0], keyWord[1], keyWord[2], keyWord[3]);
                }
                ImageX tmpSourceImage = null;
                // Silent path: no dialog, and the same configured settings apply to every file.
                if (industryConfigDAL.NoNeedDeSkewUI)
                {
                    if (process == null)
                    {
                        process = new ImgEncls();
                        process.Unlock(IMAGEENValidGuid);
                        process.SetEvaluation(false);
                    }
                    process.Init();
                    process.DeSkewActive = true;
                    process.DeSkewMaintainOriginalSize = true;
                    // The configured background colour is applied only when it is positive. Zero
                    // or a negative value leaves whatever Init sets.
                    if (industryConfigDAL.DeSkewBackgroundColor > 0)
                    {
                        process.DeSkewBackgroundColor = industryConfigDAL.DeSkewBackgroundColor;
                    }
                    foreach (string filePath in sourceFiles)
                    {
                        // Init is called again for each file and every option is set again, so
                        // each file starts from a freshly configured engine.
                        process.Init();
                        process.SetEvaluation(false);
                        process.DeSkewActive = true;
                        process.DeSkewMaintainOriginalSize = true;
                        if (this.industryConfigDAL.DeSkewBackgroundColor > 0)
                        {
                            process.DeSkewBackgroundColor = this.industryConfigDAL.DeSkewBackgroundColor;
                        }
                        byte[] make = null;
                        byte[] model = null;
                        short colorSpace = 0;
                        byte[] dateAMS = null;
                        // In AMS mode the tags are read through a temporary ImagXpress load, which
                        // is disposed before ImgEn rewrites the file.
                        if (this.industryConfigDAL.IsAMSScan)
                        {
                            tmpSourceImage = ImageX.FromFile(this.imagXpress1, filePath);
                            GetTagValue(tmpSourceImage, ref make, ref model, ref colorSpace, ref dateAMS);
                            tmpSourceImage.Dispose();
                        }
                        // EnhanceFile uses the same path for input and output, so the deskewed
                        // result replaces the original file.
                        process.EnhanceFile(filePath, filePath, true, tiffCompressMethod);
                        if (this.industryConfigDAL.IsAMSScan)
                        {
                            SetTagValue(filePath, make, model, colorSpace, dateAMS, tiffCompressMethod);
                        }
                    }
                    process.Dispose();
                    // Returns here, so the dialog path below never runs when NoNeedDeSkewUI is
                    // set.
                    return;
                }
                //首先获取第一张图片，让用户确来进行自动纠偏处理
                bool isBatchSettings = false;
                // isBatchSettings is true only for more than one file in batch mode. It is cleared
                // at the first accepted file, so the batch handoff happens once.
                if (sourceFiles.Length > 1 && this.IsBatchProcess)
                    isBatchSettings = true;
                //判断执行了批量操作，如果执行后
                List<string> lstSourceFiles = new List<string>();
                // By the time the loop breaks, lstSourceFiles holds only the files not yet
                // visited. Remove drops the first matching path, so a path listed twice stays in
                // the list once.
                lstSourceFiles.AddRange(sourceFiles);
                bool isProcessedBatch = false;
                int argb = 0;
                for (int j = 0; j < sourceFiles.Length; j++)
                {
                    string filePath = sourceFiles[j];
                    lstSourceFiles.Remove(filePath);
                    byte[] make = null;
                    byte[] model = null;
                    short colorSpace = 0;
                    byte[] dateAMS = null;
                    AutoDeskey_Dlg dlg = new AutoDeskey_Dlg();
                    // GetTempFileName creates an empty file. It is deleted before ".tif" is
                    // appended, so no stray file is left behind and the preview copy carries a
                    // TIFF extension.
                    tmpPath = Path.GetTempFileName();
                    File.Delete(tmpPath);
                    tmpPath = tmpPath + ".tif";
                    File.Copy(filePath, tmpPath, true);
                    // The dialog works on the copy, so the original file changes only through
                    // EnhanceFile after OK.
                    dlg.Init(tmpPath);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        if (process == null)
                        {
                            process = new ImgEncls();
                            process.Unlock(IMAGEENValidGuid);
                            process.SetEvaluation(false);
                        }
                        process.Init();
                        process.SetEvaluation(false);
                        process.DeSkewActive = true;
                        process.DeSkewMaintainOriginalSize = true;
                        // ToArgb packs the picked colour into an int. argb is kept outside the
                        // loop so the remaining files can reuse it.
                        argb = dlg.ColorValue.ToArgb();
                        process.DeSkewBackgroundColor = argb;
                        // First accepted file in a batch: this file is deskewed and the loop
                        // breaks. The remaining files are handled after the loop with the same
                        // colour.
                        if (isBatchSettings)
                        {
                            isBatchSettings = false;
                            isProcessedBatch = true;
                            if (this.industryConfigDAL.IsAMSScan)
                            {
                                tmpSourceImage = ImageX.FromFile(this.imagXpress1, filePath);
                                GetTagValue(tmpSourceImage, ref make, ref model, ref colorSpace, ref dateAMS);
                                tmpSourceImage.Dispose();
                            }
                            process.EnhanceFile(filePath, filePath, true, tiffCompressMethod);
                            if (this.industryConfigDAL.IsAMSScan)
                            {
                                SetTagValue(filePath, make, model, colorSpace, dateAMS, tiffCompressMethod);
                            }
                            dlg.Dispose();
                            if (File.Exists(tmpPath))
                            {
                                File.Delete(tmpPath);
                            }
                            // The temporary copy is deleted here because the break skips the
                            // deletion at the end of the iteration.
                            break;
                        }
                        else
                        {
                            if (this.industryConfigDAL.IsAMSScan)
                            {
                                tmpSourceImage = ImageX.FromFile(this.imagXpress1, filePath);
                                GetTagValue(tmpSourceImage, ref make, ref model, ref colorSpace, ref dateAMS);
                                tmpSourceImage.Dispose();
                            }
                            process.EnhanceFile(filePath, filePath, true, tiffCompressMethod);
                            if (this.industryConfigDAL.IsAMSScan)
                            {
                                SetTagValue(filePath, make, model, colorSpace, dateAMS, tiffCompressMethod);
                            }
                            dlg.Dispose();
                        }
                    }
                    else
                    {
                        // Cancel in batch mode stops the whole run, and isProcessedBatch stays
                        // false, so the remaining files are untouched. Outside batch mode, only
                        // this file is skipped.
                        dlg.Dispose();
                        if (this.IsBatchProcess)
                        {
                            break;
                        }
                    }
                    // Each iteration removes its own temporary copy; the finally block covers a
                    // copy left behind by an exception.
                    if (File.Exists(tmpPath))
                    {
                        File.Delete(tmpPath);
                    }
                }
                // Example: files a, b and c in batch mode. The user accepts a's dialog with white,
                // a is deskewed and the loop breaks with lstSourceFiles holding b and c. Both are
                // then deskewed here with the same argb.
                if (isProcessedBatch)
                {
                    foreach (string filePath in lstSourceFiles)
                    {
                        byte[] make = null;
                        byte[] model = null;
                        short colorSpace = 0;
                        byte[] dateAMS = null;
                        if (process == null)
                        {
                            process = new ImgEncls();
                            process.Unlock(IMAGEENValidGuid);
                            process.SetEvaluation(false);
                        }
                        // Options are rebuilt for each file, as in the silent path, and the
                        // background is always the dialog's argb.
                        process.Init();
                        process.SetEvaluation(false);
                        process.DeSkewActive = true;
                        process.DeSkewMaintainOriginalSize = true;
                        process.DeSkewBackgroundColor = argb;
                        if (this.industryConfigDAL.IsAMSScan)
                        {
                            tmpSourceImage = ImageX.FromFile(this.imagXpress1, filePath);
                            GetTagValue(tmpSourceImage, ref make, ref model, ref colorSpace, ref dateAMS);
                            tmpSourceImage.Dispose();
                        }
                        process.EnhanceFile(filePath, filePath, true, tiffCompressMethod);
                        if (this.industryConfigDAL.IsAMSScan)
                        {
                            SetTagValue(filePath, make, model, colorSpace, dateAMS, tiffCompressMethod);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // The finally block removes the last temporary copy, then disposes process and
                // sets it to null so the next call builds a new engine.
                if (File.Exists(tmpPath))
                {
                    File.Delete(tmpPath);
                }
                if (process != null)
                {
                    process.Dispose();
                    process = null;
                }
            }
        }

        #endregion
        #region 自动二值化相关 ImgEn方法

        /// <summary>
        /// Auto-binarizes each file in place with ImgEn, without a dialog. The same AMS tag capture
        /// and restore wraps each EnhanceFile call as in the deskew worker.
        /// </summary>
        private void BinarizeAutoEx(string[] sourceFiles, int tiffCompressMethod)
        {
            string tmpPath = "";
            try
            {
                this.InitEx();
                UniqueValid.SeValidUT(UtilityToolsGUID);
                //一、判断输入参数
                if (sourceFiles == null || sourceFiles.Length <= 0)
                {
                    return;
                }
                if (imagXpress1 == null)
                {
                    string[] read = KeyManager.GetImageProcessX(IMAGEENValidGuid);
                    int[] keyWord = new int[4];
                    keyWord[0] = Convert.ToInt32(EncrptStr.Decode(read[3])) - 8;
                    keyWord[1] = Convert.ToInt32(EncrptStr.Decode(read[2])) - 6;
                    keyWord[2] = Convert.ToInt32(EncrptStr.Decode(read[1])) - 4;
                    keyWord[3] = Convert.ToInt32(EncrptStr.Decode(read[0])) - 2;
                    imagXpress1 = new ImagXpress();
                    imagXpress1.Licensing.UnlockRuntime(keyWord[0], keyWord[1], keyWord[2], keyWord[3]);
                }
                if (process == null)
                {
                    process = new ImgEncls();
                    process.Unlock(IMAGEENValidGuid);
                    process.SetEvaluation(false);
                }
                // This first Init and flag are repeated for every file inside the loop, so each
                // file starts from freshly set options.
                process.Init();
                process.BinarizeAuto = true;
                foreach (string filePath in sourceFiles)
                {
                    byte[] make = null;
                    byte[] model = null;
                    short colorSpace = 0;
                    byte[] dateAMS = null;
                    process.Init();
                    process.SetEvaluation(false);
                    process.BinarizeAuto = true;
                    if (this.industryConfigDAL.IsAMSScan)
                    {
                        ImageX tmpSourceImage = ImageX.FromFile(this.imagXpress1, filePath);
                        GetTagValue(tmpSourceImage, ref make, ref model, ref colorSpace, ref dateAMS);
                        tmpSourceImage.Dispose();
                    }
                    // Input and output paths are the same, so the binarized image replaces the
                    // source file.
                    process.EnhanceFile(filePath, filePath, true, tiffCompressMethod);
                    if (this.industryConfigDAL.IsAMSScan)
                    {
                        SetTagValue(filePath, make, model, colorSpace, dateAMS, tiffCompressMethod);
                    }
                }
                process.Dispose();
            }
            catch (Exception ex)
            {
            }
            finally
            {
                if (File.Exists(tmpPath))
                {
                    File.Delete(tmpPath);
                }
                // Disposing and setting process to null here means the next call of this method or
                // of AutoDeskewEx creates and unlocks a new engine.
                if (process != null)
                {
                    process.Dispose();
                    process = null;
                }
            }
        }

        #endregion
        #region 亮度对比相关 ImgEn方法

        /// <summary>
        /// Adjusts brightness, contrast, saturation and gamma through a GdPicture preview dialog,
        /// one file at a time. In batch mode the values accepted for the first file are applied to
        /// every remaining file with SetBCSG. Cancel in batch mode stops the whole run; outside
        /// batch mode it skips only that file.
        /// </summary>
        private void AdjustBrightEx(string[] sourceFiles, int Brightness, int Contrast, int Saturation, int Gamma, int jpgQuality, int tiffCompressMethod)
        {
            try
            {
                this.InitEx();
                using (GdPicture9.GdPictureImaging gdppictureImaging1 = new GdPicture9.GdPictureImaging())
                {
                    bool applyAll = false;
                    bool batchProces = false;
                    // batchProces is true only for more than one file in batch mode, and it is
                    // cleared the first time it is used.
                    if (sourceFiles.Length > 1 && this.IsBatchProcess)
                    {
                        batchProces = true;
                    }
                    List<string> lstSourceFiles = new List<string>();
                    lstSourceFiles.AddRange(sourceFiles);
                    int imgID = 0;
                    foreach (string filePath in sourceFiles)
                    {
                        imgID = gdppictureImaging1.CreateGdPictureImageFromFile(filePath);
                        int retImgID = 0;
                        try
                        {
                            // The current file is removed before its dialog opens, so after a
                            // break lstSourceFiles holds only the files that come after it.
                            lstSourceFiles.Remove(filePath);
                            BrConSat_Dlg dlg = new BrConSat_Dlg();
                            // The dialog receives the imaging instance and the original image ID.
                            // On OK the adjusted picture is read from dlg.m_CurrentImage, which is
                            // a separate ID.
                            dlg.Init(gdppictureImaging1, imgID);
                            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                Brightness = dlg.Brightness;
                                Contrast = dlg.Contrast;
                                Saturation = dlg.Saturation;
                                Gamma = dlg.Gamma;
                                // The handoff also needs files left over. When the current file is
                                // the last one, it is saved like a single file and applyAll stays
                                // false.
                                if (batchProces && lstSourceFiles.Count > 0)
                                {
                                    batchProces = false;
                                    applyAll = true;
                                    // The original ID is released first, then the dialog's image
                                    // is saved over the file. The finally block releases that
                                    // image.
                                    retImgID = dlg.m_CurrentImage;
                                    if (imgID > 0)
                                    {
                                        gdppictureImaging1.ReleaseGdPictureImage(imgID);
                                    }
                                    imgID = 0;

                                    this.SaveImage(gdppictureImaging1, retImgID, filePath, tiffCompressMethod);
                                    dlg.Dispose();
                                    break;
                                }
                                else
                                {
                                    retImgID = dlg.m_CurrentImage;
                                    if (imgID > 0)
                                    {
                                        gdppictureImaging1.ReleaseGdPictureImage(imgID);
                                    }
                                    imgID = 0;

                                    this.SaveImage(gdppictureImaging1, retImgID, filePath, tiffCompressMethod);
                                    dlg.Dispose();
                                }
                            }
                            else
                            {
                                dlg.Dispose();
                                if (this.IsBatchProcess)
                                {
                                    break;
                                }
                            }
                        }
                        catch
                        {
                        }
                        finally
                        {
                            // Releases both IDs on every path: OK, cancel and exceptions. Setting
                            // them to zero marks them as released.
                            if (imgID > 0)
                            {
                                gdppictureImaging1.ReleaseGdPictureImage(imgID);
                            }
                            imgID = 0;
                            if (retImgID > 0)
                            {
                                gdppictureImaging1.ReleaseGdPictureImage(retImgID);
                            }
                            retImgID = 0;
                        }
                    }
                    // Only reached after an accepted batch dialog. Each remaining file is loaded,
                    // cloned and adjusted with the values captured from that dialog.
                    if (applyAll)
                    {
                        int retImgID = 0;
                        foreach (string filePath in lstSourceFiles)
                        {
                            imgID = gdppictureImaging1.CreateGdPictureImageFromFile(filePath);
                            retImgID = 0;
                            try
                            {
                                // The edit is made on a clone, and the loaded original is released
                                // at once, so only one image per file is held while SetBCSG and
                                // the save run.
                                retImgID = gdppictureImaging1.CreateClonedGdPictureImage(imgID);
                                if (imgID > 0)
                                {
                                    gdppictureImaging1.ReleaseGdPictureImage(imgID);
                                }
                                imgID = 0;
                                gdppictureImaging1.SetBCSG(retImgID, Brightness, Contrast, Saturation, Gamma);
                                this.SaveImage(gdppictureImaging1, retImgID, filePath, tiffCompressMethod);
                                if (retImgID > 0)
                                {
                                    gdppictureImaging1.ReleaseGdPictureImage(retImgID);
                                }
                                retImgID = 0;
                            }
                            catch
                            {
                            }
                            finally
                            {
                                if (imgID > 0)
                                {
                                    gdppictureImaging1.ReleaseGdPictureImage(imgID);
                                }
                                imgID = 0;
                                if (retImgID > 0)
                                {
                                    gdppictureImaging1.ReleaseGdPictureImage(retImgID);
                                }
                                retImgID = 0;
                            }
                        }
                    }
                    gdppictureImaging1.Dispose();
                }
            }
            catch (Exception ex)
            {
            }
        }

        #endregion
        #region 角度矫正相关 ImgEn方法

        /// <summary>
        /// Rotates files through a GdPicture preview dialog, in the same pattern as AdjustBrightEx.
        /// The dialog returns an angle and a background colour. In batch mode the first accepted
        /// values are applied to every remaining file with RotateAngleBackColor.
        /// </summary>
        private void RotateImageEx(string[] sourceFiles, int tiffCompressMethod)
        {
            try
            {
                this.InitEx();
                using (GdPicture9.GdPictureImaging gdppictureImaging1 = new GdPicture9.GdPictureImaging())
                {
                    bool applyAll = false;
                    bool batchProces = false;
                    if (sourceFiles.Length > 1 && this.IsBatchProcess)
                    {
                        batchProces = true;
                    }
                    List<string> lstSourceFiles = new List<string>();
                    lstSourceFiles.AddRange(sourceFiles);
                    // White and 0 are only starting values. The batch loop below runs only after
                    // an accepted dialog has replaced both.
                    Color color = Color.White;
                    float angleValue = 0;
                    int imgID = 0;
                    foreach (string filePath in sourceFiles)
                    {
                        // The current path is removed from the list before it is loaded, so a
                        // break leaves only the later files in lstSourceFiles.
                        lstSourceFiles.Remove(filePath);
                        imgID = gdppictureImaging1.CreateGdPictureImageFromFile(filePath);
                        int retImgID = 0;
                        try
                        {
                            RotateSat_Dlg dlg = new RotateSat_Dlg();
                            dlg.Init(gdppictureImaging1, imgID);
                            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                color = dlg.objColor;
                                angleValue = dlg.rotateDegree;
                                // The first accepted file of a multi-file batch saves the dialog's
                                // image and breaks; the remaining files get the same rotation
                                // after the loop.
                                if (batchProces && lstSourceFiles.Count > 0)
                                {
                                    batchProces = false;
                                    applyAll = true;
                                    retImgID = dlg.m_CurrentImage;
                                    if (imgID > 0)
                                    {
                                        gdppictureImaging1.ReleaseGdPictureImage(imgID);
                                    }
                                    imgID = 0;

                                    this.SaveImage(gdppictureImaging1, retImgID, filePath, tiffCompressMethod);
                                    dlg.Dispose();
                                    break;
                                }
                                else
                                {
                                    retImgID = dlg.m_CurrentImage;
                                    if (imgID > 0)
                                    {
                                        gdppictureImaging1.ReleaseGdPictureImage(imgID);
                                    }
                                    imgID = 0;

                                    this.SaveImage(gdppictureImaging1, retImgID, filePath, tiffCompressMethod);
                                    dlg.Dispose();
                                }
                            }
                            else
                            {
                                // Cancel in batch mode stops the run and leaves later files
                                // unrotated. Outside batch mode, only this file is skipped.
                                dlg.Dispose();
                                if (this.IsBatchProcess)
                                {
                                    break;
                                }
                            }
                        }
                        catch
                        {
                        }
                        finally
                        {
                            // Both IDs are released on every path, including the break and any
                            // exception.
                            if (imgID > 0)
                            {
                                gdppictureImaging1.ReleaseGdPictureImage(imgID);
                            }
                            imgID = 0;
                            if (retImgID > 0)
                            {
                                gdppictureImaging1.ReleaseGdPictureImage(retImgID);
                            }
                            retImgID = 0;
                        }
                    }
                    if (applyAll)
                    {
                        int retImgID = 0;
                        foreach (string filePath in lstSourceFiles)
                        {
                            imgID = gdppictureImaging1.CreateGdPictureImageFromFile(filePath);
                            retImgID = 0;
                            try
                            {
                                retImgID = gdppictureImaging1.CreateClonedGdPictureImage(imgID);
                                if (imgID > 0)
                                {
                                    gdppictureImaging1.ReleaseGdPictureImage(imgID);
                                }
                                imgID = 0;
                                // Each remaining file is rotated by the same angle, and the same
                                // colour fills the areas the rotation uncovers. For example, 90
                                // degrees with white is applied to every one of them.
                                gdppictureImaging1.RotateAngleBackColor(retImgID, angleValue, color);
                                this.SaveImage(gdppictureImaging1, retImgID, filePath, tiffCompressMethod);
                                if (retImgID > 0)
                                {
                                    gdppictureImaging1.ReleaseGdPictureImage(retImgID);
                                }
                                retImgID = 0;
                            }
                            catch
                            {
                            }
                            finally
                            {
                                if (imgID > 0)
                                {
                                    gdppictureImaging1.ReleaseGdPictureImage(imgID);
                                }
                                imgID = 0;
                                if (retImgID > 0)
                                {
                                    gdppictureImaging1.ReleaseGdPictureImage(retImgID);
                                }
                                retImgID = 0;
                            }
                        }
                    }
                    gdppictureImaging1.Dispose();
                }
            }
            catch (Exception ex)
            {
            }
        }

        #endregion
        #region 获取、设置Tag标签

        #region 获取Tag标签
        /// <summary>
        /// Scans the ImagXpress tags for four tag numbers: equipment make, equipment model, EXIF
        /// colour space and EXIF original date-time. They are matched against GdPicture's enum
        /// values cast to int. An output whose tag is absent is left as it was, so the caller's
        /// null or 0 goes on to SetTagValue. If a tag number repeats, the last match wins.
        /// </summary>
        private void GetTagValue(ImageX tmpSourceImage, ref byte[] make, ref byte[] model, ref short colorSpace, ref byte[] dateAMS)
        {
            if (tmpSourceImage.Tags != null && tmpSourceImage.Tags.Count > 0)
            {
                for (int i = 0; i < tmpSourceImage.Tags.Count; i++)
                {
                    if (tmpSourceImage.Tags[i].TagNumber == (int)GdPicture9.Tags.TagEquipMake)
                    {
                        make = tmpSourceImage.Tags[i].GetTagBytes();
                    }
                    if (tmpSourceImage.Tags[i].TagNumber == (int)GdPicture9.Tags.TagEquipModel)
                    {
                        model = tmpSourceImage.Tags[i].GetTagBytes();
                    }
                    if (tmpSourceImage.Tags[i].TagNumber == (int)GdPicture9.Tags.TagExifColorSpace)
                    {
                        // Only the first 16-bit value of the colour-space tag is kept, cast to
                        // short. An empty array leaves colorSpace unchanged.
                        if (tmpSourceImage.Tags[i].GetTagUInt16().Length > 0)
                        {
                            colorSpace = (short)tmpSourceImage.Tags[i].GetTagUInt16()[0];
                        }
                    }
                    if (tmpSourceImage.Tags[i].TagNumber == (int)GdPicture9.Tags.TagExifDTOrig)
                    {
                        dateAMS = tmpSourceImage.Tags[i].GetTagBytes();
                    }
                }
            }
        }
        #endregion
        #region 设置Tag标签
        /// <summary>
        /// Reopens the saved file with GdPicture, writes the four captured tags and saves it again
        /// in place through the inherited SaveImage, using tiffCompressMethod. The colour space is
        /// written as a short through its string form, so 1 becomes "1".
        /// </summary>
        private void SetTagValue(string imageFilePath, byte[] make, byte[] model, short colorSpace, byte[] dateAMS, int tiffCompressMethod)
        {
            using (GdPicture9.GdPictureImaging gdppictureImaging1 = new GdPicture9.GdPictureImaging())
            {
                int imageID = gdppictureImaging1.CreateGdPictureImageFromFile(imageFilePath);
                gdppictureImaging1.TagSetValueBytes(imageID, GdPicture9.Tags.TagEquipMake, GdPicture9.TagType.TagTypeByte, make);
                gdppictureImaging1.TagSetValueBytes(imageID, GdPicture9.Tags.TagEquipModel, GdPicture9.TagType.TagTypeByte, model);
                gdppictureImaging1.TagSetValueString(imageID, GdPicture9.Tags.TagExifColorSpace, GdPicture9.TagType.TagTypeShort, colorSpace.ToString());
                gdppictureImaging1.TagSetValueBytes(imageID, GdPicture9.Tags.TagExifDTOrig, GdPicture9.TagType.TagTypeByte, dateAMS);
                this.SaveImage(gdppictureImaging1, imageID, imageFilePath, tiffCompressMethod);
                // Releases the GdPicture image once the re-save is done; the using block then
                // disposes the imaging instance.
                gdppictureImaging1.ReleaseGdPictureImage(imageID);
            }
        }
        #endregion
        #endregion
        #endregion
    }
}

/*
 * Turns scanned input files into a multi-page TIFF, a searchable PDF or a text file. Initialize
 * records the application path, empties its temp folder and locates an external PDF-to-TIFF
 * console program, and Processing refuses to run until that has succeeded. A PDF input is
 * converted by launching that program and a TIFF input is copied into temp. The imaging library
 * then splits the file into page TIFFs and may resize, compress and enhance them, after which the
 * pages are merged or passed to the IDRSWrapper OCR. Failures come back as false or null with the
 * message in errorInfor, and intermediate files are collected in a list and deleted in finally
 * blocks.
 */
using System;
using ImgEnCom;
using ImageProcessProfile;
using PrisaTix.UtilityTools;
using System.IO;
using System.Collections;
using System.Diagnostics;
using IDRWrapper;

namespace ImageProcess
{
    internal class ImageProcessImp
    {
        /// <summary>
        /// Holds the last error message, and each failing step overwrites it. It is also passed by
        /// ref into the Utility helpers, which can write their own reason into it before this class
        /// wraps that reason in a longer message.
        /// </summary>
        internal string errorInfor = "";
        /// <summary>
        /// Set to &lt;applicationPath&gt;\temp by ClearTempPath during initialization. Processing
        /// copies TIFF input here, writes the split pages here and builds the OCR output here.
        /// </summary>
        internal string tmpPath = "";
        /// <summary>
        /// Set to &lt;applicationPath&gt;\temp2 by ClearTempPath2 or GetTempPath2. It holds merged
        /// TIFFs and the page files returned by SplitImageToMulTiff.
        /// </summary>
        internal string tmpPath2 = "";
        /// <summary>
        /// Starts true. While it is true, every imaging object is put in evaluation mode, the first
        /// and last page are marked with AddEvaluation, and the enhancement pass in Processing is
        /// skipped.
        /// </summary>
        internal bool IsEvaluation = true;
        /// <summary>
        /// Recorded by InitializeEx and by the PDF entry points. Processing uses it to locate temp2
        /// for the multi-page merge.
        /// </summary>
        internal string localAppPath;

        internal bool ocrInitialized = false;
        /// <summary>
        /// When false, SplitImageToMulTiff returns null and Processing collects no pages, so the
        /// task ends in the "No page" failure.
        /// </summary>
        internal bool useImageXpressSplit = true;
        internal bool tiffToolsInitialized = false;
        /// <summary>
        /// Becomes true only after all three initialization steps succeed. Processing rejects every
        /// task while it is false, and Dispose clears it again.
        /// </summary>
        internal bool completeInitialized = false;
        /// <summary>
        /// Processing runs the enhancement pass only when this holds an ImageEn value of 1 and
        /// evaluation mode is off.
        /// </summary>
        private DongleInfo dongleInfo;

        /// <summary>
        /// Once set, InitialPdf2TIFF returns early. Pdf2TiffConversionEx refuses to run while this
        /// is false.
        /// </summary>
        internal bool pdf2tiffInitialized = false;
        internal bool pdf2tiffHaveTiffOpened = false;
        internal bool pdf2tiffHavePdfOpened = false;
        /// <summary>
        /// Full path of the conversion program, built from the application path and
        /// Constant.P2TIFF_ApplicationName.
        /// </summary>
        internal string pdf2TiffConsole = null;

        internal DongleInfo DongleInfo
        {
            get { return dongleInfo; }
            set { dongleInfo = value; }
        }

        #region initialize and uninitialize functions

        internal ImageProcessImp()
        {
            errorInfor = "";
        }

        /// <summary>
        /// 初始化图像处理系统
        /// </summary>
        /// <returns>成功或失败</returns>
        internal bool Initialize(string applicationPath)
        {
            return InitializeEx(applicationPath);
        }

        /// <summary>
        /// The steps run in the order OCR, PDF-to-TIFF, TIFF tools. When one fails, the steps
        /// already done are released in reverse order, so any false result leaves
        /// completeInitialized false. A null path fails before any state changes.
        /// </summary>
        private bool InitializeEx(string applicationPath)
        {
            bool rtn = false;
            if (applicationPath == null)
            {
                errorInfor = "Missing application path parameter";
                return false;
            }
            localAppPath = applicationPath;

            rtn = InitialOCREngine(applicationPath);
            if (!rtn)
                return false;
            rtn = InitialPdf2TIFF(applicationPath);
            if (!rtn)
            {
                ReleaseOCREngine();
                return false;
            }
            rtn = InitialTIFFTool(applicationPath);
            if (!rtn)
            {
                ReleasePdf2TIFF();
                ReleaseOCREngine();
                return false;
            }
            completeInitialized = true;
            return true;
        }

        /// <summary>
        /// locate the external PDF to TIFF conversion program
        /// </summary>
        /// <param name="applicationPath"></param>
        /// <returns></returns>
        private bool InitialPdf2TIFF(string applicationPath)
        {
            // If the program was already located, this returns true without looking at
            // applicationPath. A later call with a different path therefore keeps the program
            // found the first time.
            if (pdf2TiffConsole != null && pdf2TiffConsole.Length > 0 && pdf2tiffInitialized)
                return true;

            string imagePTGeneraterPath = applicationPath;
            // The path is joined by hand, so "C:\App" becomes "C:\App\" followed by the program
            // name. A path that already ends in a backslash is used as it is.
            if (!imagePTGeneraterPath.EndsWith("\\"))
                imagePTGeneraterPath += "\\";
            imagePTGeneraterPath += Constant.P2TIFF_ApplicationName;
            if (File.Exists(imagePTGeneraterPath))
            {
                pdf2TiffConsole = imagePTGeneraterPath;
                pdf2tiffInitialized = true;
                pdf2tiffHaveTiffOpened = false;
                pdf2tiffHavePdfOpened = false;
                return true;
            }
            else
            {
                // A failed lookup leaves pdf2tiffInitialized and pdf2TiffConsole as they were.
                errorInfor = "Fail to initial PDF to TIFF conversion because ["+ imagePTGeneraterPath +"] not found";
                return false;
            }
        }

        /// <summary>
        /// initial image tools
        /// </summary>
        /// <param name="applicationPath"></param>
        /// <returns></returns>
        private bool InitialTIFFTool(string applicationPath)
        {
            // Always succeeds, because there is nothing to set up.
            return true;
        }

        /// <summary>
        /// initial OCR engine
        /// </summary>
        /// <param name="applicationPath"></param>
        /// <returns></returns>
        private bool InitialOCREngine(string applicationPath)
        {
            // This path always empties the temp folder first, since noDeleteTempFile is passed as
            // false.
            return InitialOCREngineEx(applicationPath, false);
        }

        private bool InitialOCREngineEx(string applicationPath, bool noDeleteTempFile)
        {
            // The OCR pages go into <applicationPath>\temp, emptied here unless noDeleteTempFile is set.
            if (!noDeleteTempFile && !ClearTempPath(applicationPath))
                return false;
            // Set only after the temp folder is ready. Processing checks this flag separately from
            // completeInitialized.
            ocrInitialized = true;
            return true;
        }

        /// <summary>
        /// Uninitial the image processing system
        /// </summary>
        /// <returns></returns>
        internal void Dispose()
        {
            DisposeEx();
        }

        private void DisposeEx()
        {
            // Cleared first so Processing rejects new tasks during teardown. The releases then run
            // in the reverse of the InitializeEx order.
            completeInitialized = false;
            ReleaseTIFFTools();
            ReleasePdf2TIFF();
            ReleaseOCREngine();
        }

        private void ReleasePdf2TIFF()
        {
            // Only the opened-file flags are reset. pdf2tiffInitialized and pdf2TiffConsole stay
            // set, so a later InitialPdf2TIFF returns at once without looking for the program
            // again.
            if (!pdf2tiffInitialized)
                return;
            pdf2tiffHaveTiffOpened = false;
            pdf2tiffHavePdfOpened = false;
        }

        private void ReleaseTIFFTools()
        {
        }

        private void ReleaseOCREngine()
        {
        }
        #endregion

        /// <summary>
        /// outFilePath is passed by ref, but MergeTiffsEx only reads it and never reassigns it.
        /// </summary>
        internal bool MergeTiffs(string[] imageFiles, ref string outFilePath, string applicationPath, int iColorFormat)
        {
            return MergeTiffsEx(imageFiles, ref outFilePath, applicationPath, iColorFormat);
        }

        internal bool CompressionTiffImages(string[] imageFiles)
        {
            return CompressionTiffImagesEx(imageFiles);
        }

        /// <summary>
        /// Merges the given TIFFs into one multi-page file and copies it to outFilePath,
        /// overwriting any file already there. A null or empty list returns true without writing
        /// anything.
        /// </summary>
        private bool MergeTiffsEx(string[] imageFiles, ref string outFilePath, string applicationPath, int iColorFormat)
        {
            ArrayList fileToRemove = new ArrayList();
            ImageProcesscls ImageProc = null;
            try
            {
                if (imageFiles == null || imageFiles.Length <= 0)
                    return true;

                // The merge is first built under a GUID file name in temp2, so repeated merges
                // into the same folder get distinct names. The result is then copied out.
                Guid g = Guid.NewGuid();
                string midFilePath = g.ToString() + ".tif";

                string tempPath2 = GetTempPath2(applicationPath);
                midFilePath = Path.Combine(tempPath2, midFilePath);

                ImageProc = new ImageProcesscls();
                ImageProc.Unlock("UNLOCK-KEY-PLACEHOLDER");
                //设置颜色格式
                ImageProc.Init();
                // iColorFormat 1 selects colour type 0. Any other value, for example 0 or 3,
                // selects colour type 2.
                if (iColorFormat == 1)
                {
                    ImageProc.SetColorType(0);
                }
                else
                {
                    ImageProc.SetColorType(2);
                }

                // In evaluation mode the first and the last input file are marked. With a single
                // file, only that file is marked, and only once.
                if (IsEvaluation)
                {
                    ImageProc.SetEvaluation(IsEvaluation);
                    ImageProc.AddEvaluation(imageFiles[0].ToString());
                    if (imageFiles.Length > 1)
                        ImageProc.AddEvaluation(imageFiles[imageFiles.Length - 1].ToString());
                }

                // The inputs are compressed before they are merged, using the same imaging object.
                ImageProc.CompressionTiffImages(imageFiles);

                ImageProc.MergeMulTiff(imageFiles, midFilePath);
                // Any error code at or below Constant.ERROR_NO counts as success.
                if (ImageProc.GetLastErrorCode() <= Constant.ERROR_NO)
                {
                    File.Copy(midFilePath, outFilePath, true);
                    fileToRemove.Add(midFilePath);
                    clearIntermediateFile(fileToRemove);
                    return true;
                }
                else
                {
                    errorInfor = "Fail to generate mul-tiff, reason:" + ImageProc.GetLastError() + "["
                        + ImageProc.GetLastErrorCode().ToString() + "]";
                    // The intermediate file is deleted on both branches. The finally block clears
                    // the same list again, which does no harm because File.Delete does not throw
                    // for a file that is missing.
                    fileToRemove.Add(midFilePath);
                    clearIntermediateFile(fileToRemove);
                    return false;
                }
            }

            finally
            {
                // Disposal runs on every exit path. Exceptions are not caught in this method, so
                // after this cleanup they reach the caller.
                if (ImageProc != null)
                {
                    ImageProc.Dispose();
                    ImageProc = null;
                }
                clearIntermediateFile(fileToRemove);
            }
        }
        /// <summary>
        /// Compresses the given TIFFs with a fresh imaging object that is disposed in finally. A
        /// null or empty list counts as success. An error code above Constant.ERROR_NO returns
        /// false with the library's reason in errorInfor.
        /// </summary>
        private bool CompressionTiffImagesEx(string[] imageFiles)
        {
            ImageProcesscls ImageProc = null;
            try
            {
                if (imageFiles == null || imageFiles.Length <= 0)
                    return true;
                if (ImageProc == null)
                {
                    ImageProc = new ImageProcesscls();
                    ImageProc.Unlock("UNLOCK-KEY-PLACEHOLDER");
                    ImageProc.SetEvaluation(IsEvaluation);
                    ImageProc.Init();
                }
                ImageProc.CompressionTiffImages(imageFiles);
                if (ImageProc.GetLastErrorCode() <= Constant.ERROR_NO)
                {
                    return true;
                }
                else
                {
                    errorInfor = "Fail to compression mul-tiff, reason:" + ImageProc.GetLastError() + "["
                        + ImageProc.GetLastErrorCode().ToString() + "]";
                    return false;
                }
            }

            finally
            {
                if (ImageProc != null)
                {
                    ImageProc.Dispose();
                    ImageProc = null;
                }
            }
        }

        /// <summary>
        /// On success outputTIFFfile holds a new TIFF in the system temp folder, and the caller is
        /// responsible for deleting it.
        /// </summary>
        internal bool ConvertPdfToTiff(string sourcefile, ref string outputTIFFfile, string applicationPath)
        {
            return ConvertPdfToTiffEx(sourcefile, ref outputTIFFfile, applicationPath);
        }

        /// <summary>
        /// Locates the console program before converting, and on first use that lookup fixes which
        /// applicationPath is kept. Any exception is turned into false without setting errorInfor.
        /// </summary>
        private bool ConvertPdfToTiffEx(string sourcefile, ref string outputTIFFfile, string applicationPath)
        {
            try
            {
                bool rtn = InitialPdf2TIFF(applicationPath);
                localAppPath = applicationPath;
                if (!rtn)
                    return false;

                return Pdf2TiffConversionEx(sourcefile, ref outputTIFFfile);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Converts the task's input file through the same console path.
        /// </summary>
        private bool Pdf2TiffConversion(SPDFProcessInfo taskData, ref string outputTIFFfile)
        {
            return Pdf2TiffConversionEx(taskData.InputFile, ref outputTIFFfile);
        }

        /// <summary>
        /// Converts one PDF by launching the console program with the input path, the output path
        /// and an access code as arguments. On success outputTIFFfile receives a file in the system
        /// temp folder. On failure errorInfor describes the exit code.
        /// </summary>
        private bool Pdf2TiffConversionEx(string inputFile, ref string outputTIFFfile)
        {
            if (!pdf2tiffInitialized)
                return false;

            string outputFile = "";
            // GetTempFileName creates an empty file. Its name plus ".tif" becomes the output name,
            // so "tmp1A.tmp" gives "tmp1A.tmp.tif". The empty file itself is deleted right away.
            string tempPath = System.IO.Path.GetTempFileName();
            outputFile = tempPath + ".tif";
            System.IO.File.Delete(tempPath);
            try
            {
                System.Diagnostics.Process prm = new System.Diagnostics.Process();
                prm.StartInfo.FileName = pdf2TiffConsole;
                // Each argument is wrapped in quotes, so paths that contain spaces stay single
                // arguments.
                prm.StartInfo.Arguments = "\"" + inputFile + "\" \"" + outputFile + "\" \"ACCESS-CODE-PLACEHOLDER\"";
                prm.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                
                
                int exitCode = 0;
                try
                {
                    // hangCount counts the polls in which the process was reported as not
                    // responding. It is never reset, so the count does not start over when the
                    // process responds again.
                    int hangCount = 0;
                    bool bTimeout = false;
                    prm.Start();

                    // Each pass waits up to 20 seconds and returns early if the process exits. At
                    // the eleventh not-responding poll the process is killed and exitCode becomes
                    // -1. A process that keeps responding is waited on without limit.
                    while (!prm.HasExited)
                    {
                        prm.Refresh();
                        if (!prm.Responding)
                        {
                            //程序停止无响应
                            hangCount++;
                            if (hangCount > 10)
                            {
                                bTimeout = true;
                                prm.Kill();
                                break;
                            }
                        }
                        prm.WaitForExit(20000);
                    }

                    if (!bTimeout)
                        exitCode = prm.ExitCode;
                    else
                        exitCode = -1;
                    prm.Close();
                    prm.Dispose();
                }
                catch (Exception)
                {
                    // If an exception occurs while the process is still running, the process is
                    // killed and the result is -2. If the process had already exited, exitCode
                    // stays 0 and the output-file check below decides the result.
                    if (!prm.HasExited)
                    {
                        try
                        {
                            prm.Kill();
                            prm.Close();
                            prm.Dispose();
                            prm = null;
                            exitCode = -2;
                        }
                        catch { }
                    }
                }

                // Exit code 0 alone is not enough: the output TIFF must also exist.
                if (exitCode == 0)
                {
                    if (System.IO.File.Exists(outputFile))
                    {
                        outputTIFFfile = outputFile;
                        return true;
                    }
                    else
                    {
                        errorInfor = "Output TIFF not found";
                        return false;
                    }
                }
                // Codes 1 to 10 come from the console program, and -1 and -2 are set above. Every
                // message repeats the input path and appends the reason for its code, and any
                // other code is reported as an unknown exception.
                switch (exitCode)
                {
                    case -1:
                        errorInfor = "The input file [" + inputFile + "] cannot be converted to TIFF, source [" + inputFile
                                    + "],reason:[Process timeout]";
                        break;
                    case -2:
                        errorInfor = "The input file [" + inputFile + "] cannot be converted to TIFF, source [" + inputFile
                            + "],reason:[Exception occur from when launching external process]";
                        break;
                    case 1:
                        errorInfor = "The input file [" + inputFile + "] cannot be converted to TIFF, source [" + inputFile
                                    + "],reason:[Argument not correct]";
                        break;
                    case 2:
                        errorInfor = "The input file [" + inputFile + "] cannot be converted to TIFF, source [" + inputFile
                                    + "],reason:[Log path not exist]";
                        break;
                    case 3:
                        errorInfor = "The input file [" + inputFile + "] cannot be converted to TIFF, source [" + inputFile
                                    + "],reason:[Application path not exist]";
                        break;
                    case 4:
                        errorInfor = "The input file [" + inputFile + "] cannot be converted to TIFF, source [" + inputFile
                                    + "],reason:[Source PDF not found]";
                        break;
                    case 5:
                        errorInfor = "The input file [" + inputFile + "] cannot be converted to TIFF, source [" + inputFile
                                    + "],reason:[Output TIFF already exists]";
                        break;
                    case 6:
                        errorInfor = "The input file [" + inputFile + "] cannot be converted to TIFF, source [" + inputFile
                                    + "],reason:[Fail to initialize P2TIFF library]";
                        break;
                    case 7:
                        errorInfor = "The input file [" + inputFile + "] cannot be converted to TIFF, source [" + inputFile
                            + "],reason:[P2TIFF throw exception, it can be using a development version of library or fail to query interface]";
                        break;
                    case 8:
                        errorInfor = "The input file [" + inputFile + "] cannot be converted to TIFF, source [" + inputFile
                                    + "],reason:[No page in PDF]";
                        break;
                    case 9:
                        errorInfor = "The input file [" + inputFile + "] cannot be converted to TIFF, source [" + inputFile
                                    + "],reason:[Cannot create TIFF output]";
                        break;
                    case 10:
                        errorInfor = "The input file [" + inputFile + "] cannot be converted to TIFF, source [" + inputFile
                                    + "],reason:[Conversion fail in some pages]";
                        break;
                    default:
                        errorInfor = "The input file [" + inputFile + "] cannot be converted to TIFF, source [" + inputFile
                                    + "],reason:[Unknown exception]";
                        break;
                }

                return false;

            }
            catch (Exception ie)
            {
                // Reached when an exception escapes the inner handler. For example, HasExited
                // throws on a Process that never started.
                errorInfor = "Cannot invoke external application to convert [" + inputFile + "] to TIFF, source ["
                    + inputFile + "],reason:[" + ie.Message.Trim() + "]";
                return false;
            }
        }

        internal string[] SplitImageToMulTiff(string sourcefile, string applicationPath, ref int iColorFormat)
        {
            return SplitImageToMulTiffEx(sourcefile, applicationPath, ref iColorFormat);
        }
        /// <summary>
        /// Splits one source file into single-page TIFFs in temp2 and returns their paths, and
        /// those files then belong to the caller. temp2 is emptied first, so pages left by an
        /// earlier call are deleted. Null is returned on any failure, and errorInfor is set for the
        /// validation failures.
        /// </summary>
        private string[] SplitImageToMulTiffEx(string sourcefile, string applicationPath, ref int iColorFormat)
        {
            ArrayList fileToRemove = new ArrayList();
            try
            {
                // Clearing happens before the argument checks, so even a call with invalid input
                // empties temp2.
                if (!ClearTempPath2(applicationPath))
                {
                    errorInfor = "Fail to clear Temp file2 in " + applicationPath;
                    return null;
                }

                if (sourcefile == null)
                {
                    errorInfor = "Invalid parameter, missing source file";
                    return null;
                }

                if (!System.IO.File.Exists(sourcefile))
                {
                    errorInfor = "Input file [" + sourcefile + "] not found";
                    return null;
                }

                if (!IsSuppportFormat(sourcefile))
                {
                    errorInfor = "The file format [" + sourcefile + "] is not supported";
                    return null;
                }
                string file = sourcefile;
                string strExt = Path.GetExtension(file);
                // tmpPath2 has just been set by ClearTempPath2.
                string tempPath = tmpPath2;
                if (string.Compare(strExt, ".pdf", true) == 0)
                {
                    // A PDF is converted first, and the temporary TIFF is queued for deletion once
                    // it has been split.
                    bool bResult = InitialPdf2TIFF(applicationPath);
                    localAppPath = applicationPath;
                    if (!bResult)
                        return null;
                    string tmpFile = "";
                    bResult = Pdf2TiffConversionEx(sourcefile, ref tmpFile);
                    if (!bResult)
                    {
                        return null;
                    }
                    fileToRemove.Add(tmpFile);
                    file = tmpFile;
                }
                else if (string.Compare(strExt, ".tif", true) == 0 || string.Compare(strExt, ".tiff", true) == 0)
                {
                    // A TIFF input is copied into temp2 under a fresh name. Both the empty file
                    // made by GetTempFileName and the copy are queued for deletion, and the split
                    // reads the copy rather than the source.
                    string fileTmp = Path.GetTempFileName();
                    fileToRemove.Add(fileTmp);
                    fileTmp = Utility.getFileName(fileTmp);
                    string destFile = Path.Combine(tempPath, fileTmp + ".tif");
                    File.Copy(file, destFile, true);
                    fileToRemove.Add(destFile);
                    file = destFile;
                }

                // Other supported image formats skip both branches and are split straight from the
                // source path.
                if (!InitialTIFFTool(applicationPath))
                    return null;
                ArrayList tiffFiles = new ArrayList();
                string[] pageFiles = null;
                if (useImageXpressSplit)
                {
                    ImageProcesscls imageProc = null;
                    imageProc = new ImageProcesscls();
                    imageProc.Unlock("UNLOCK-KEY-PLACEHOLDER");
                    imageProc.SetEvaluation(IsEvaluation);
                    imageProc.Init();
                    // The page files are written into temp2 and are not queued for deletion,
                    // unlike the converted or copied input.
                    pageFiles = imageProc.SplitTiffImages(file, tempPath);
                }
                return pageFiles;
            }
            catch
            {
                return null;
            }

            finally
            {
                // Removes only the intermediate input files, never the returned pages.
                clearIntermediateFile(fileToRemove);
            }
        }

        internal bool OutSearchablePdf(string[] imageFiles, ref string outFilePath, string applicationPath, SearchablePDFLan language, int iColorFormat)
        {
            return OutSearchablePdfEx(imageFiles, ref outFilePath, applicationPath, language, iColorFormat);
        }

        /// <summary>
        /// Recognizes the pages with IDRS into one searchable PDF at outFilePath. An empty list
        /// gives no PDF and counts as a failure.
        /// </summary>
        private bool OutSearchablePdfEx(string[] imageFiles, ref string outFilePath, string applicationPath, SearchablePDFLan language, int iColorFormat)
        {
            if (imageFiles == null || imageFiles.Length <= 0)
            {
                errorInfor = "Invalid parameter, missing source file";
                return false;
            }
            return IdrsOcr(imageFiles, outFilePath, Constant.IDRSOutputFormat_SearchablePDF, language, GetTempPath2(applicationPath));
        }

        /// <summary>
        /// Runs the IDRS OCR over the pages and writes outputFile in the given IDRS output format.
        /// Succeeds only when the engine reports success and the file exists.
        /// </summary>
        private bool IdrsOcr(string[] imageFiles, string outputFile, int outputFormat, SearchablePDFLan language, string tempPath)
        {
            try
            {
                IDRSWrapper ocr = new IDRSWrapper();
                // The page list and its count, the output path, the format code cast to uint, the
                // language code and the temp folder are all passed to the wrapper. The call
                // succeeds only if the wrapper returns true and the output file exists.
                if (ocr.OCR(imageFiles, imageFiles.Length, outputFile, (uint)outputFormat, 0, GetIdrsLanguage(language), 1, 0, tempPath, "")
                    && File.Exists(outputFile))
                {
                    return true;
                }
                errorInfor = "OCR fail to generate [" + outputFile + "]";
                return false;
            }
            catch (Exception e)
            {
                // An exception from the wrapper is reported as false, with its trimmed message
                // added to errorInfor.
                errorInfor = "OCR fail to generate [" + outputFile + "], reason:" + e.Message.Trim();
                return false;
            }
        }

        /// <summary>
        /// IDRS language code: 1 English, 48 Japanese, 50 Simplified Chinese, 51 Traditional Chinese.
        /// </summary>
        private string GetIdrsLanguage(SearchablePDFLan language)
        {
            // Any language value other than the three listed, including English, falls back to
            // "1".
            switch (language)
            {
                case SearchablePDFLan.OL_ZH_TW:
                    return "51";
                case SearchablePDFLan.OL_ZH_CN:
                    return "50";
                case SearchablePDFLan.OL_ZH_JAP:
                    return "48";
            }
            return "1";
        }

        /// <summary>
        /// Copies the page-size and resize settings from the caller's profile type to the imaging
        /// library's profile type of the same name, because Resize takes the library's type.
        /// Enhancement settings are not copied here, since ImageEnCore reads them directly.
        /// </summary>
        private void CopyObjectValue(ImageProcessProfile.ImageEnProfile sourceParam, ImgEnCom.ImageEnProfile targetParam)
        {
            targetParam.PageHeight = sourceParam.PageHeight;
            targetParam.PageWidth = sourceParam.PageWidth;
            targetParam.PageHeightA3 = sourceParam.PageHeightA3;
            targetParam.PageWidthA3 = sourceParam.PageWidthA3;
            targetParam.PageHeightA4 = sourceParam.PageHeightA4;
            targetParam.PageWidthA4 = sourceParam.PageWidthA4;
            targetParam.IsSetCustomSize = sourceParam.IsSetCustomSize;
            targetParam.IsSetA4 = sourceParam.IsSetA4;
            targetParam.IsSetA3 = sourceParam.IsSetA3;
            targetParam.IsReSizeByResoResolution = sourceParam.IsReSizeByResoResolution;
            targetParam.NoSizePageWidth = sourceParam.NoSizePageWidth;
            targetParam.NoSizePageHeight = sourceParam.NoSizePageHeight;
            targetParam.NoResizeType = sourceParam.NoResizeType;
        }

        internal bool Processing(SPDFProcessInfo taskData)
        {
            return ProcessingEx(taskData);
        }

        /// <summary>
        /// Runs one task: it validates the task, turns the input into page TIFFs, then writes
        /// either a multi-page TIFF or an OCR output. The outcome is recorded in taskData.Result as
        /// well as in the return value. A null task returns true and sets nothing.
        /// </summary>
        private bool ProcessingEx(SPDFProcessInfo taskData)
        {
            if( taskData == null )
                return true;

            // The checks stop at the first failure, and each failure sets PR_Fail and errorInfor.
            if (!completeInitialized)
            {
                taskData.Result = SPDFProcessResult.PR_Fail;
                errorInfor = "Library have not initialized, please call Initialize before processing";
                return false;
            }
            if (!ocrInitialized)
            {
                taskData.Result = SPDFProcessResult.PR_Fail;
                errorInfor = "OCR engine have not initialized";
                return false;
            }

            if( taskData.InputFile == null )
            {
                taskData.Result = SPDFProcessResult.PR_Fail;
                errorInfor = "Invalid parameter, missing input file";
                return false;
            }

            if( !System.IO.File.Exists( taskData.InputFile ) )
            {
                taskData.Result = SPDFProcessResult.PR_Fail;
                errorInfor = "Input file [" + taskData.InputFile + "] not found";
                return false;
            }

            if( taskData.OutputFile == null )
            {
                taskData.Result = SPDFProcessResult.PR_Fail;
                errorInfor = "Invalid parameter, have not specify the output file";
                return false;
            }

            // An output file that already exists is rejected here, even though the later copies
            // would overwrite it. The output must therefore be absent when the task starts.
            if( System.IO.File.Exists( taskData.OutputFile ) )
            {
                taskData.Result = SPDFProcessResult.PR_Fail;
                errorInfor = "Output file [" + taskData.OutputFile + "] is already exist";
                return false;
            }

            // Unsupported format is the only check that sets PR_Skip instead of PR_Fail, so
            // callers can tell skipped files apart from failed ones.
            if( ! IsSuppportFormat( taskData.InputFile ) )
            {
                taskData.Result = SPDFProcessResult.PR_Skip;
                errorInfor = "The file format [" + taskData.InputFile + "] is not supported";
                return false;
            }

            string file = taskData.InputFile;
            // This label is used in error messages, and it falls back to the input path when no
            // source information is given.
            string sourceInfor = taskData.SourceInformation;
            if (sourceInfor == null)
                sourceInfor = file;
            ArrayList fileToRemove = new ArrayList();
            ImgEnCom.ImageProcesscls imageProc = null;
            ImgEnCom.ImgEncls imageProcEn = null;
            try
            {
                string strExt = Path.GetExtension(taskData.InputFile);
                // tmpPath is the <applicationPath>\temp folder prepared by Initialize.
                string tempPath = tmpPath;
                if (string.Compare(strExt, ".pdf", true) == 0)
                {
                    string tmpFile = "";
                    // A failed conversion returns false without setting taskData.Result, so the
                    // value the caller gave is left in place. The reason is in errorInfor.
                    bool bResult = Pdf2TiffConversion(taskData, ref tmpFile);
                    if (!bResult)
                    {
                        return false;
                    }
                    fileToRemove.Add(tmpFile);
                    file = tmpFile;
                }
                else if (string.Compare(strExt, ".tif", true) == 0 || string.Compare(strExt, ".tiff", true) == 0)
                {
                    // The TIFF is copied into temp under a fresh name. Both the empty file from
                    // GetTempFileName and the copy are queued for deletion.
                    string fileTmp = Path.GetTempFileName();
                    fileToRemove.Add(fileTmp);
                    fileTmp = Utility.getFileName(fileTmp);
                    string destFile = Path.Combine(tempPath, fileTmp + ".tif");
                    File.Copy(taskData.InputFile, destFile, true);
                    fileToRemove.Add(destFile);
                    file = destFile;
                }

                ArrayList tiffFiles = new ArrayList();

                // With splitting off, tiffFiles stays empty and the task ends in the "No page"
                // branch.
                if (useImageXpressSplit)
                {
                    string[] pageFiles = null;

                    imageProc = new ImgEnCom.ImageProcesscls();
                    imageProc.Unlock("UNLOCK-KEY-PLACEHOLDER");
                    imageProc.SetEvaluation(IsEvaluation);
                    imageProc.Init();
                    // The page files land in temp and are queued for deletion, so they are gone
                    // after the task whatever its outcome.
                    pageFiles = imageProc.SplitTiffImages(file, tempPath);
                    if (IsEvaluation)
                    {
                        // In evaluation mode the first and the last page are marked. A one-page
                        // file is marked once.
                        imageProc.AddEvaluation(pageFiles[0].ToString());
                        if (pageFiles.Length > 1)
                            imageProc.AddEvaluation(pageFiles[pageFiles.Length - 1].ToString());
                    }
                    for (int i = 0; i < pageFiles.Length; i++)
                    {
                        tiffFiles.Add(pageFiles[i]);
                        fileToRemove.Add(pageFiles[i]);
                    }
                    //进行自定义尺寸设置
                    if (taskData.ImageEnProfile.IsSetA4 || taskData.ImageEnProfile.IsSetA3
                        || taskData.ImageEnProfile.IsSetCustomSize)
                    {
                        // Resizing runs only when A4, A3 or a custom size is set. pageFiles is
                        // refilled from tiffFiles, which hold the same paths, and the profile is
                        // converted to the library type by CopyObjectValue.
                        for (int i = 0; i < pageFiles.Length; i++)
                        {
                            pageFiles[i] = tiffFiles[i].ToString();
                        }

                        ImgEnCom.ImageEnProfile iep = new ImgEnCom.ImageEnProfile();
                        CopyObjectValue(taskData.ImageEnProfile, iep);
                        imageProc.Resize(pageFiles, iep);
                    }
                    // Every page is compressed after any resizing. This imaging object is then
                    // released before the output stage creates a new one.
                    imageProc.CompressionTiffImages(pageFiles);
                    if (imageProc != null)
                    {
                        imageProc.Dispose();
                    }
                    imageProc = null;
                }
                //图像增强加强版处理

                if (!IsEvaluation)
                {
                    // Enhancement needs evaluation mode off and an ImageEn value of 1, and it
                    // rewrites the pages in place. An exception from ImageEnCore is not caught
                    // here, so it reaches the caller after the finally block has cleaned up.
                    if (dongleInfo != null && dongleInfo.ImageEn == 1)
                    {
                        //处理二值图像或者彩色图像
                        ImageEnCore(tiffFiles, taskData.ImageEnProfile, 0);
                    }
                }
                // If no pages were collected, the task fails with PR_Fail and the "No page"
                // message.
                if (tiffFiles.Count > 0)
                {
                    string generatedFile = "";
                    #region 输出形式 mul-tiff
                    // A multi-page result is built in temp2 and copied to the output path; with
                    // no output path it becomes the output, else it is queued for deletion.
                    if (taskData.IsOutputAsMulTiff())
                    {
                        try
                        {
                            Guid g = Guid.NewGuid();
                            generatedFile = g.ToString() + ".tif";

                            // The merged file goes into temp2, found through localAppPath, not
                            // into the temp folder that holds the pages.
                            tempPath = GetTempPath2(localAppPath);
                            generatedFile = Path.Combine(tempPath, generatedFile);

                            //生成mul-tiff文件
                            imageProc = new ImgEnCom.ImageProcesscls();
                            imageProc.Unlock("UNLOCK-KEY-PLACEHOLDER");
                            imageProc.Init();
                            imageProc.SetEvaluation(IsEvaluation);
                            string[] tifFiles = new string[tiffFiles.Count];
                            for (int i = 0; i < tifFiles.Length; i++)
                            {
                                tifFiles[i] = tiffFiles[i].ToString();
                            }
                            imageProc.MergeMulTiff(tifFiles, generatedFile);
                            // As in MergeTiffsEx, any error code at or below Constant.ERROR_NO
                            // counts as success.
                            if (imageProc.GetLastErrorCode() <= Constant.ERROR_NO)
                            {
                                if (taskData.OutputFile == null || taskData.OutputFile.Length == 0)
                                {
                                    taskData.OutputFile = generatedFile;
                                }
                                else
                                {
                                    File.Copy(generatedFile, taskData.OutputFile, true);
                                    fileToRemove.Add(generatedFile);
                                }
                                clearIntermediateFile(fileToRemove);
                                taskData.Result = SPDFProcessResult.PR_Success;
                                return true;
                            }
                            else
                            {
                                taskData.Result = SPDFProcessResult.PR_Fail;
                                errorInfor = "Fail to generate mul-tiff, source [" + sourceInfor + "], reason:"
                                    + imageProc.GetLastError() + "["
                                    + imageProc.GetLastErrorCode().ToString() + "]";
                                fileToRemove.Add(generatedFile);
                                clearIntermediateFile(fileToRemove);
                                return false;
                            }
                        }
                        catch (System.Exception e)
                        {
                            taskData.Result = SPDFProcessResult.PR_Fail;
                            errorInfor = "Fail to generate mul-tiff, source [" + sourceInfor
                                + "], reason:" + e.Message.Trim();
                            clearIntermediateFile(fileToRemove);
                            return false;
                        }
                    }
                    #endregion
                    #region 输出形式 searchable text file or pdf
                    if (taskData.IsOutputAsText())
                    {
                        // This is reached only for output that is not multi-page TIFF, so tempPath
                        // still points to temp. The OCR result is written there under a GUID name
                        // and is deleted after it has been copied to the output.
                        generatedFile = Path.Combine(tempPath, Guid.NewGuid().ToString() + ".txt");
                    }
                    else
                    {
                        generatedFile = Path.Combine(tempPath, Guid.NewGuid().ToString() + ".pdf");
                    }
                    fileToRemove.Add(generatedFile);
                    // The pages are passed as a string array, and the output format follows
                    // IsOutputAsText. On failure the OCR message is wrapped, giving for example
                    // "Fail to generate output, source [x], reason:OCR fail to generate [...]".
                    if (!IdrsOcr((string[])tiffFiles.ToArray(typeof(string)), generatedFile,
                        taskData.IsOutputAsText() ? Constant.IDRSOutputFormat_Text : Constant.IDRSOutputFormat_SearchablePDF,
                        taskData.Language, tempPath))
                    {
                        taskData.Result = SPDFProcessResult.PR_Fail;
                        errorInfor = "Fail to generate output, source [" + sourceInfor + "], reason:" + errorInfor;
                        return false;
                    }
                    // The copy overwrites any existing file. An exception from the copy is not
                    // caught, so it reaches the caller after cleanup.
                    File.Copy(generatedFile, taskData.OutputFile, true);
                    taskData.Result = SPDFProcessResult.PR_Success;
                    #endregion
                    return true;
                }
                else
                {
                    taskData.Result = SPDFProcessResult.PR_Fail;
                    errorInfor = "No page in the input file, source [" + sourceInfor + "]";
                    clearIntermediateFile(fileToRemove);
                    return false;
                }
            }

            finally
            {

                // Disposes any imaging object still held when an exception or an early return left
                // one behind, then deletes every queued file.
                if (imageProc != null)
                {
                    imageProc.Dispose();
                    imageProc = null;
                }
                if (imageProcEn != null)
                {
                    imageProcEn.Dispose();
                    imageProcEn = null;
                }
                clearIntermediateFile(fileToRemove);
            }
        }

        /// <summary>
        /// 图像增强加强版处理
        /// </summary>
        /// <param name="fileToProcess"></param>
        private void ImageEnCore(ArrayList fileToProcess, ImageProcessProfile.ImageEnProfile imageEnProfile, int iColorFormat)
        {
            // A null or empty list, or a null profile, leaves the pages untouched.
            if (fileToProcess == null || fileToProcess.Count <= 0)
                return;
            if (imageEnProfile == null)
                return;
            ImgEncls imageProc = null;
            try
            {
                imageProc = new ImgEncls();
                imageProc.Unlock("UNLOCK-KEY-PLACEHOLDER");
                imageProc.SetEvaluation(IsEvaluation);
                imageProc.Init();
                imageProc.Init();

                // The four cleanup switches are always copied. The deskew and crop detail settings
                // are copied only when that step is active.
                imageProc.IsolatedDeSpeckActive = imageEnProfile.IsolatedDeSpeckActive;
                imageProc.LineRemovalVertActive = imageEnProfile.LineRemovalVertActive;
                imageProc.LineRemovalHorzActive = imageEnProfile.LineRemovalHorzActive;
                imageProc.RemoveBlobsActive = imageEnProfile.RemoveBlobsActive;

                imageProc.DeSkewActive = imageEnProfile.DeSkewActive;
                if (imageProc.DeSkewActive)
                {
                    imageProc.DeSkewBackgroundColor = imageEnProfile.DeSkewBackgroundColor;
                    imageProc.DeSkewMaintainOriginalSize = imageEnProfile.DeSkewMaintainOriginalSize;
                }
                imageProc.IntelligentCropActive = imageEnProfile.IntelligentCropActive;
                if (imageProc.IntelligentCropActive)
                {
                    imageProc.IntelligentCropBorderColor = imageEnProfile.IntelligentCropBorderColor;
                    imageProc.IntelligentCropRemovalMethod = imageEnProfile.IntelligentCropRemovalMethod;
                    imageProc.IntelligentCropRemovePadMargin = imageEnProfile.IntelligentCropRemovePadMargin;
                    imageProc.IntelligentCropRemoveReplace = imageEnProfile.IntelligentCropRemoveReplace;
                }
                // Smoothing and its grow size are copied whether or not smoothing is active.
                imageProc.SmoothActive = imageEnProfile.SmoothActive;
                imageProc.SmoothGrowSize = imageEnProfile.SmoothGrowSize;
                // Each file is enhanced and written back to the same path, so the pages change in
                // place.
                foreach (object o in fileToProcess)
                {
                    imageProc.EnhanceFile(o.ToString(), o.ToString(), true);
                }
            }
            catch (Exception ee)
            {
                // Any failure sets errorInfor and throws a new Exception with that message, so the
                // original exception type and stack trace are not passed on. The imaging object is
                // still disposed in finally.
                errorInfor = "图像文件加强失败, 原因是 " + ee.Message;
                throw new Exception(errorInfor);
            }
            finally
            {
                if (imageProc != null)
                {
                    imageProc.Dispose();
                    imageProc = null;
                }
            }
        }

        /// <summary>
        /// Makes &lt;applicationPath&gt;\temp exist and be empty, and records it in tmpPath. On
        /// failure or exception it returns false, with errorInfor carrying the Utility reason.
        /// </summary>
        private bool ClearTempPath(string applicationPath)
        {
            try
            {
                tmpPath = Path.Combine(applicationPath, "temp");
                if (Utility.ensurePathExist(tmpPath, ref errorInfor))
                {
                    if (!Utility.isEmptyDirectory(tmpPath))
                    {
                        // A folder that is not empty is deleted through Utility.deleteDirectory.
                        // ensurePathExist is then called again, so the result depends on the
                        // folder existing after the deletion.
                        if (!Utility.deleteDirectory(tmpPath, 1, true, ref errorInfor))
                        {
                            errorInfor = "Clear temp path [" + tmpPath + "] fail, the reason is: " + errorInfor;
                            return false;
                        }
                    }
                    return Utility.ensurePathExist(tmpPath, ref errorInfor);
                }
                else
                {
                    errorInfor = "Application temp path [" + tmpPath + "] does not exist, the reason is: " + errorInfor;
                    return false;
                }
            }
            catch
            {

                errorInfor = "Application temp path [" + tmpPath + "] does not exist, the reason is: " + errorInfor;
                return false;
            }

        }

        /// <summary>
        /// Does the same as ClearTempPath for &lt;applicationPath&gt;\temp2 and records it in
        /// tmpPath2. It runs before each split, so earlier split pages are removed.
        /// </summary>
        private bool ClearTempPath2(string applicationPath)
        {
            try
            {
                tmpPath2 = Path.Combine(applicationPath, "temp2");
                if (Utility.ensurePathExist(tmpPath2, ref errorInfor))
                {
                    if (!Utility.isEmptyDirectory(tmpPath2))
                    {
                        if (!Utility.deleteDirectory(tmpPath2, 1, true, ref errorInfor))
                        {
                            errorInfor = "Clear temp path [" + tmpPath2 + "] fail, the reason is: " + errorInfor;
                            return false;
                        }
                    }
                    return Utility.ensurePathExist(tmpPath2, ref errorInfor);
                }
                else
                {
                    errorInfor = "Application temp path [" + tmpPath2 + "] does not exist, the reason is: " + errorInfor;
                    return false;
                }
            }
            catch
            {

                errorInfor = "Application temp path [" + tmpPath2 + "] does not exist, the reason is: " + errorInfor;
                return false;
            }

        }

        /// <summary>
        /// Returns &lt;applicationPath&gt;\temp2 without emptying it. A failure to create the
        /// folder is only recorded in errorInfor, and the path is still returned, so callers find
        /// out only when they write there.
        /// </summary>
        private string GetTempPath2(string applicationPath)
        {
            try
            {
                tmpPath2 = Path.Combine(applicationPath, "temp2");
                Utility.ensurePathExist(tmpPath2, ref errorInfor);
            }
            catch
            {

                errorInfor = "Application temp path [" + tmpPath2 + "] does not exist, the reason is: " + errorInfor;
            }
            return tmpPath2;
        }

        /// <summary>
        /// Accepts PDF or a listed image extension, compared without regard to case. A name with no
        /// extension yields "" and is rejected.
        /// </summary>
        private bool IsSuppportFormat(string fileName)
        {
            if( fileName == null )
                return false;
            string fileExt = Path.GetExtension( fileName );
            
            // Check if is PDF
            if( string.Compare( fileExt, ".pdf", true ) == 0 )
                return true;

            // Check if is supported image file
            if( IsSupportedImageFormat( fileExt ) )
                return true;

            return false;
        }

        private bool IsSupportedImageFormat(string fileExt)
        {
            // The entries are stored without a dot and the comparison adds one, ignoring case, so
            // ".JPEG" matches "jpeg".
            string[] supportFormat = new string[]{"bmp", "ico", "cur", "jpg", "jpeg", "pcx","dcx",
                "png", "tga", "tiff", "tif", "psd","exif", "pbm", "pgm", "ppm", "wbmp","gif","exr",
                "jbig", "bie","jbg"};
            foreach (string str in supportFormat)
            {
                if (string.Compare(fileExt, "." + str, true) == 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes each path in the list. A failed delete is tried once more and then ignored, so
        /// one locked file does not stop the rest or throw to the caller.
        /// </summary>
        private void clearIntermediateFile(ArrayList fileToDel)
        {
            if (fileToDel == null)
                return;

            foreach (string fileName in fileToDel)
            {
                try
                {
                    File.Delete(fileName);
                }
                catch
                {
                    //try again
                    try
                    {
                        File.Delete(fileName);
                    }
                    catch
                    { }
                }
            }
        }
    }
}

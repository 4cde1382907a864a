/*
 * Wraps a native recognition SDK, held in mobjWrapper, behind the IOCREngine base class, and adds
 * page splitting, orientation correction, barcode reading and temporary-file housekeeping.
 * Initialize runs first: it creates mobjWrapper, sets Enabled from the SDK's Setup call and
 * creates mcolTempDir, which RecognizeImage appends to and Terminate later deletes. RecognizeImage
 * splits every input image into one temporary file per page, using THBImageEdit or the TiffDLL
 * fallback, rotates pages whose detected orientation is non-zero, and then makes a single OCR call
 * for all pages. RecognizeBarcode normalises one image with TiffDLL, has the SDK write its
 * barcodes to an XML file and returns the text of each barcode element. Several calls switch
 * Environment.CurrentDirectory to the assembly folder for the native work and set it back to the
 * caller's directory afterwards.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.IO;
using System.Xml;

using Dorraria.Dortenia.Utilities.ImageLibrary;

using PrisaTix.LorleRo.OCREngine;
using PrisaTix.LorleRo.UtilitiesOCR;
using IDRSType = PrisaTix.LorleRo.OCREngine.BELRERO.IDRSEnum;

using THB;
using IDRWrapper;

namespace PrisaTix.LorleRo.OCREngine.BELRERO
{
	/// <summary>
	/// RecognizeImage, RecognizeBarcode and Terminate dereference mobjWrapper or mcolTempDir. Both
	/// stay null until Initialize has run, so callers must call Initialize before any of these.
	/// </summary>
	public class OCREngine : IOCREngine
	{
        /// <summary>
        /// Folder of the executing assembly with a trailing backslash, filled in by the
        /// constructor.
        /// </summary>
        private string mstrCurDir = "";
        /// <summary>
        /// Full path of idrs.inf inside %Temp%; Terminate deletes this file if it exists.
        /// </summary>
        private string mstrINFFile = "";
        /// <summary>
        /// Layouts reported by SupportedTextLayouts. The same instance is returned on every call,
        /// so a caller that edits it changes what later callers see.
        /// </summary>
        private Collection<enOCRTextLayout> mcolSupportedTextLayout;
        /// <summary>
        /// Numbered log folders created by RecognizeImage, one per call, which Terminate deletes
        /// recursively. It is created in Initialize, so it is null before that call.
        /// </summary>
        private Collection<string> mcolTempDir;

        /// <summary>
        /// SDK wrapper used for orientation detection, barcode reading and OCR. It is created in
        /// Initialize and released through Unload in Terminate.
        /// </summary>
        private IDRWrapper.IDRSWrapper mobjWrapper;


        /// <summary>
        /// Assigned to THBImageEdit.License in RecognizeImage before any image is loaded.
        /// </summary>
        const string THBRegistryKey = "<THB_LICENSE_KEY>";

		/// <summary>
		/// Only prepares paths and the layout list; the SDK itself is not loaded until Initialize
		/// runs.
		/// </summary>
		public OCREngine()
		{
            string strTemp = System.Environment.GetEnvironmentVariable("Temp");
            mstrCurDir = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            // Both the assembly folder and the %Temp% path get a trailing backslash, so file names
            // can be appended by plain string concatenation.
            if (mstrCurDir.EndsWith(@"\") == false)
            {
                mstrCurDir += @"\";
            }
            if (strTemp.EndsWith(@"\") == false)
            {
                strTemp += @"\";
            }
            mstrINFFile = strTemp + @"idrs.inf";

            // VerticalLeftToRight is not listed here, although _getTextLayout and RecognizeBarcode
            // both accept and map it.
            mcolSupportedTextLayout = new Collection<enOCRTextLayout>();
            mcolSupportedTextLayout.Add(enOCRTextLayout.Automatic);
            mcolSupportedTextLayout.Add(enOCRTextLayout.HorizontalLeftToRight);
            mcolSupportedTextLayout.Add(enOCRTextLayout.HorizontalRightToLeft);
            mcolSupportedTextLayout.Add(enOCRTextLayout.VerticalTopToBottom);
		}

        #region Private Method
        /// <summary>
        /// Builds the per-page language list that OCR expects: the SDK code of one language as a
        /// decimal string, repeated numOfImage times and joined by ';'. For English and numOfImage
        /// 3, the loop yields "c;c;c;", where c is the integer value of LANG_ENGLISH. The Substring
        /// call then drops the trailing ';'.
        /// </summary>
        private string _getLanguage(enOCRLanguage objLanguage, int numOfImage)
        {
            string str = "";
            string strLang = "";

            switch (objLanguage)
            {
                case enOCRLanguage.English:
                    strLang = ((int)IDRSType.enOCRLanguage.LANG_ENGLISH).ToString();
                    break;
                case enOCRLanguage.ChineseTraditional:
                    strLang = ((int)IDRSType.enOCRLanguage.LANG_TRADITIONAL_CHINESE).ToString();
                    break;
                case enOCRLanguage.ChineseSimplified:
                    strLang = ((int)IDRSType.enOCRLanguage.LANG_SIMPLIFIED_CHINESE).ToString();
                    break;
                // PuTongHua has no code of its own and shares the simplified Chinese code.
                case enOCRLanguage.ChinesePuTongHua:
                    strLang = ((int)IDRSType.enOCRLanguage.LANG_SIMPLIFIED_CHINESE).ToString();
                    break;
                case enOCRLanguage.Japanese:
                    strLang = ((int)IDRSType.enOCRLanguage.LANG_JAPANESE).ToString();
                    break;
                case enOCRLanguage.Korean:
                    strLang = ((int)IDRSType.enOCRLanguage.LANG_KOREAN).ToString();
                    break;
                case enOCRLanguage.Dutch:
                    strLang = ((int)IDRSType.enOCRLanguage.LANG_DUTCH).ToString();
                    break;
                case enOCRLanguage.French:
                    strLang = ((int)IDRSType.enOCRLanguage.LANG_FRENCH).ToString();
                    break;
                case enOCRLanguage.German:
                    strLang = ((int)IDRSType.enOCRLanguage.LANG_GERMAN).ToString();
                    break;
                case enOCRLanguage.Italian:
                    strLang = ((int)IDRSType.enOCRLanguage.LANG_ITALIAN).ToString();
                    break;
                case enOCRLanguage.Portuguese:
                    strLang = ((int)IDRSType.enOCRLanguage.LANG_PORTUGUESE).ToString();
                    break;
                case enOCRLanguage.Spanish:
                    strLang = ((int)IDRSType.enOCRLanguage.LANG_SPANISH).ToString();
                    break;
                case enOCRLanguage.Greek:
                    strLang = ((int)IDRSType.enOCRLanguage.LANG_GREEK).ToString();
                    break;
            }
            for (int count = 0; count < numOfImage; count++)
            {
                str = str + strLang + ";";
            }

            return str.Substring(0, str.Length - 1);
        }

        /// <summary>
        /// Searchable output asks the SDK to rebuild the source document
        /// (FMT_OPT_RECREATE_SRC_DOC). Every other format gets the option that also recreates the
        /// source images.
        /// </summary>
        private IDRSEnum.enOutputFormatOption _getOutputFmtOption(enOutputFormat OutputFormat)
        {
            if (OutputFormat == enOutputFormat.Searchable)
            {
                return IDRSEnum.enOutputFormatOption.FMT_OPT_RECREATE_SRC_DOC;
            }
            else
            {
                return IDRSEnum.enOutputFormatOption.FMT_OPT_RECREATE_SRC_DOC_IMAGES;
            }
        }

        /// <summary>
        /// Maps the engine's formats to SDK formats. Searchable shares FMT_HTML with HTML and is
        /// told apart only by the option from _getOutputFmtOption. Formats not listed, such as
        /// Image or MicrosoftWord, fall through to FMT_TEXT.
        /// </summary>
        private IDRSEnum.enOutputFormat _getOutputFormat(enOutputFormat OutputFormat)
        {
            switch (OutputFormat)
            {
                case enOutputFormat.ASCII:
                    return IDRSEnum.enOutputFormat.FMT_UTF8;
                case enOutputFormat.PDF:
                    return IDRSEnum.enOutputFormat.FMT_PDF_IMG;
                case enOutputFormat.RTF:
                    return IDRSEnum.enOutputFormat.FMT_RTF;
                case enOutputFormat.HTML:
                    return IDRSEnum.enOutputFormat.FMT_HTML;
                case enOutputFormat.Searchable:
                    return IDRSEnum.enOutputFormat.FMT_HTML;
            }

            return IDRSEnum.enOutputFormat.FMT_TEXT;
        }

        /// <summary>
        /// Used by RecognizeImage. Both vertical layouts map to LAYOUT_TOP_TO_BOTTOM, and any
        /// unlisted value falls back to LAYOUT_AUTOMATIC.
        /// </summary>
        private IDRSEnum.enTextLayout _getTextLayout(enOCRTextLayout TextLayout)
        {
            switch (TextLayout)
            {
                case enOCRTextLayout.Automatic:
                    return IDRSEnum.enTextLayout.LAYOUT_AUTOMATIC;
                case enOCRTextLayout.HorizontalLeftToRight:
                    return IDRSEnum.enTextLayout.LAYOUT_HORIZONTAL_LEFT_TO_RIGHT;
                case enOCRTextLayout.HorizontalRightToLeft:
                    return IDRSEnum.enTextLayout.LAYOUT_HORIZONTAL_RIGHT_TO_LEFT;
                case enOCRTextLayout.VerticalTopToBottom:
                    return IDRSEnum.enTextLayout.LAYOUT_TOP_TO_BOTTOM;
                case enOCRTextLayout.VerticalLeftToRight:
                    return IDRSEnum.enTextLayout.LAYOUT_TOP_TO_BOTTOM;
            }
            return IDRSEnum.enTextLayout.LAYOUT_AUTOMATIC;
        }       
        #endregion

        #region Public Implementation Methods

        /// <summary>
        /// Returns Degree0 without touching mobjWrapper when Enabled is false, as it is after Setup
        /// failed in Initialize. The wrapper reports degrees as an int: only 90, 180 and 270 map to
        /// a rotation, and any other value comes back as Degree0.
        /// </summary>
        public override enRotation DetectOrientation(String InputImage)
        {
            if (this.Enabled == false)
            {
                return enRotation.Degree0;
            }

            int Rotation = mobjWrapper.DetectOrientation(InputImage);
            switch (Rotation)
            {
                case 90:
                    return enRotation.Degree90;
                case 180:
                    return enRotation.Degree180;
                case 270:
                    return enRotation.Degree270;
            }
            return enRotation.Degree0;
        }

        /// <summary>
        /// Both overloads build an OCRProgressEventArgs and raise it through OnOCRProgress. This
        /// overload passes the caller's collection through unchanged.
        /// </summary>
        private void DisplayProgress(int ProgressPercentage, string Description, Collection<string> RelatedImages)
        {
            OCRProgressEventArgs ProgressArgs = new OCRProgressEventArgs(ProgressPercentage, Description, RelatedImages);
            OnOCRProgress(this, ProgressArgs);
        }

        /// <summary>
        /// Wraps a single image path in a one-element collection so the event always carries a
        /// list.
        /// </summary>
        private void DisplayProgress(int ProgressPercentage, string Description, string RelatedImage)
        {
            Collection<string> objRelatedImages = new Collection<string>();
            objRelatedImages.Add(RelatedImage);

            OCRProgressEventArgs ProgressArgs = new OCRProgressEventArgs(ProgressPercentage, Description, objRelatedImages);
            OnOCRProgress(this, ProgressArgs);
        }

        /// <summary>
        /// Reserves a fresh file in the work folder under %Temp%. It probes tmp0, tmp1 and so on
        /// with the given extension, takes the first name that does not exist, and creates that
        /// file empty. For example, if tmp0.tif and tmp1.tif exist, GetTempFile("tif") creates and
        /// returns the path ending in tmp2.tif.
        /// </summary>
        private string GetTempFile(string Extension)
        {
            int iCount = 0;
            string strTemp = System.Environment.GetEnvironmentVariable("Temp");

            if (strTemp.EndsWith(@"\") == false)
            {
                strTemp += @"\";
            }

            // The work folder is created on demand, so callers do not need to prepare it.
            strTemp += "ClickScan" + @"\";
            if (Directory.Exists(strTemp) == false)
            {
                Directory.CreateDirectory(strTemp);
            }

            while (File.Exists(strTemp + "tmp" + iCount.ToString() + "." + Extension) == true)
            {
                iCount++;
            }
            // Creating the empty file is what reserves the name; without it, two calls in a row
            // would return the same path.
            BinaryWriter binWriter = new BinaryWriter(File.OpenWrite(strTemp + "tmp" + iCount.ToString() + "." + Extension));
            binWriter.Close();

            return strTemp + "tmp" + iCount.ToString() + "." + Extension;
        }

		/// <summary>
		/// Loads the SDK and sets Enabled from the result of Setup; an exception thrown by Setup
		/// leaves the engine disabled instead of propagating. The return value equals Enabled.
		/// </summary>
		public override bool Initialize()
		{
            // For debugging only
            bool blnForDebugging = false;
            
            // blnForDebugging is a local constant false, so none of the MessageBox calls in this
            // method run unless that line is changed.
            if (blnForDebugging) MessageBox.Show("Initialize 01");
            
            // The caller's working directory is saved here and restored once the wrapper has been
            // created and set up from the assembly folder.
            string currentDirectory = Environment.CurrentDirectory;
            if (blnForDebugging) MessageBox.Show("Initialize 02,currentDirectory is " + currentDirectory);
            
            mcolTempDir = new Collection<string>();

            // Setting up a new directory
            Environment.CurrentDirectory = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            if (blnForDebugging) MessageBox.Show("Initialize 03,Environment.CurrentDirectory is " + Environment.CurrentDirectory);

            // Loading the library
            mobjWrapper = new IDRSWrapper();
            if (blnForDebugging) MessageBox.Show("Initialize 04,Environment.CurrentDirectory is " + Environment.CurrentDirectory);
            
            try
            {
                // Setup receives the "resources" folder beside the assembly; for an assembly in
                // C:\App, this is C:\App\resources.
                string strIDRSSetupInformationFile = Environment.CurrentDirectory;
                if (blnForDebugging) MessageBox.Show("Initialize 05, strIDRSSetupInformationFile is " + strIDRSSetupInformationFile);

                if (strIDRSSetupInformationFile.EndsWith(@"\") == false)
                {
                    strIDRSSetupInformationFile += @"\";
                }
                if (blnForDebugging) MessageBox.Show("Initialize 06, strIDRSSetupInformationFile is " + strIDRSSetupInformationFile);
                
                strIDRSSetupInformationFile += @"resources";
                if (blnForDebugging) MessageBox.Show("Initialize 07, strIDRSSetupInformationFile is " + strIDRSSetupInformationFile);

                this.Enabled = mobjWrapper.Setup(strIDRSSetupInformationFile);
                if (blnForDebugging) MessageBox.Show("Initialize 08, base.Enabled is " + base.Enabled);
            }
            catch
            {
                this.Enabled = false;
            }

            // Restoring the directory
            Environment.CurrentDirectory = currentDirectory;
            return this.Enabled;
		}

        /// <summary>
        /// ASCII, PDF, RTF, HTML, Image and Searchable return true, and every other format returns
        /// false. Image reports true even though SupportedLanguages returns no language for it and
        /// _getOutputFormat maps it to FMT_TEXT.
        /// </summary>
        public override bool ModuleEnabled(enOutputFormat OutputFormat)
        {
            switch (OutputFormat)
            {
                case enOutputFormat.ASCII:
                    return true;
                case enOutputFormat.PDF:
                    return true;
                case enOutputFormat.RTF:
                    return true;
                case enOutputFormat.MicrosoftWord:
                    return false;
                case enOutputFormat.OpenOfficeWriter:
                    //Not used
                    return false;
                case enOutputFormat.PerfectOffice:
                    //Not used
                    return false;
                case enOutputFormat.HTML:
                    return true;
                case enOutputFormat.Image:
                    return true;
                case enOutputFormat.Searchable:
                    return true;
                default:
                    //Not used
                    return false;
            }            
        }

        /// <summary>
        /// Reads barcodes from one image and returns the inner text of every "barcode" element in
        /// the SDK's XML result, in document order. It returns null when recognition fails or
        /// leaves an empty or missing result file, and an empty collection when the XML cannot be
        /// loaded. Every type except Code128_SC is passed on. Quality is sent as 100 - Quality, so
        /// a Quality of 80 reaches the SDK as 20.
        /// </summary>
        public override Collection<string> RecognizeBarcode(string InputImage, Collection<BarcodeType> BarcodeTypes, int Quality,
            int MinLength, int MaxLength, enOCRTextLayout Layout)
        {
            DisplayProgress(0, "Prepare to recognize barcode.", InputImage);
            string IN = InputImage;
            string tmpStr = "";
            // The XML output path is reserved first, so the file exists, empty, even if the SDK
            // writes nothing; the size checks further down rely on this.
            string OUT = GetTempFile("XML");
            bool fRetVal = false;
            TiffDLL50Vic.ClsTiffDLL50Class tifc = null;
            int nOP = 0, nRes = 0;
            BarcodeType objBarcodeType = null;
            // The working directory moves to the assembly folder for the TiffDLL and SDK calls and
            // is restored once the Barcode call has finished.
            string currentPath = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

            DisplayProgress(20, "Recognizing barcode.", InputImage);
            
            tifc = new TiffDLL50Vic.ClsTiffDLL50Class();
            // Two info queries on the input: nOP decides whether and how the image is converted,
            // and nRes is compared with 300 to decide whether it is resampled to 300x300.
            nOP = tifc.RunTiffDLL("IN=" + IN + ";OUT=info_c");
            nRes = tifc.RunTiffDLL("IN=" + IN + ";OUT=info_x");
            #region 将图像处理成符合条件的图像
            // When nOP is 0 or negative, IN stays the caller's file and no copy is made. When nOP
            // is 1, an image with nRes of 300 or more is copied as is, and otherwise it is written
            // as tif/4 at 300x300. Larger nOP values convert to tif/4 with COLORS=1 and DITHER=2,
            // adding RES=300x300 when nRes is below 300.
            if (nOP > 0)
            {
                if (nOP == 1)
                {
                    IN = GetTempFile("TIF");
                    if (nRes >= 300)
                    {
                        File.Copy(InputImage, IN, true);
                    }
                    else
                    {
                        IN = GetTempFile("TIF");
                        tifc.RunTiffDLL("IN=" + InputImage + ";OUT=" + IN + ";FORMAT=tif/4;RES=300x300");
                    }
                }
                else
                {
                    IN = GetTempFile("TIF");
                    // With nRes 200, the command becomes
                    // "IN=<input>;OUT=<tmpN.TIF>;FORMAT=tif/4;COLORS=1;DITHER=2;RES=300x300".
                    tmpStr = "IN=" + InputImage + ";OUT=" + IN + ";FORMAT=tif/4;COLORS=1;DITHER=2";
                    if (nRes < 300)
                    {
                        tmpStr += ";RES=300x300";
                    }
                    tifc.RunTiffDLL(tmpStr);
                }
            }
            this.WriteDebugLog("IDRS: barcode:IP: " + IN + ",OP: " + OUT);

            #endregion


            string strOp_Barcode = "", strOp_Checksum = "";
            uint idrsLayout = 0;
            uint nBarcodeTypes = 0;

            // Take three entries where the second is Code128_SC, the first has Checksum set and
            // the third does not. The result is two numeric type codes joined by ';' in
            // strOp_Barcode, "1;0" in strOp_Checksum, and 2 in nBarcodeTypes.
            for (int i = 0; i < BarcodeTypes.Count; i++)
            {
                objBarcodeType = BarcodeTypes[i];

                // Code128_SC entries are left out of the type and checksum lists, and only the
                // listed types are counted. The ';' separator goes before every entry but the first.
                if (objBarcodeType.TypeName != enBarcodeType.Code128_SC)
                {
                    if (strOp_Barcode.Length > 0)
                    {
                        strOp_Barcode += ";";
                        strOp_Checksum += ";";
                    }
                    strOp_Barcode += ((uint)objBarcodeType.TypeName).ToString();
                    nBarcodeTypes++;

                    if (objBarcodeType.Checksum == true)
                    {
                        strOp_Checksum += "1";
                    }
                    else
                    {
                        strOp_Checksum += "0";
                    }
                }
            }

            // Unlike _getTextLayout, this switch maps VerticalLeftToRight to LAYOUT_LEFT_TO_RIGHT.
            // An unlisted Layout leaves idrsLayout at 0.
            switch (Layout)
            {
                case enOCRTextLayout.Automatic:
                    idrsLayout = (uint)IDRSType.enTextLayout.LAYOUT_AUTOMATIC;
                    break;
                case enOCRTextLayout.HorizontalLeftToRight:
                    idrsLayout = (uint)IDRSType.enTextLayout.LAYOUT_HORIZONTAL_LEFT_TO_RIGHT;
                    break;
                case enOCRTextLayout.HorizontalRightToLeft:
                    idrsLayout = (uint)IDRSType.enTextLayout.LAYOUT_HORIZONTAL_RIGHT_TO_LEFT;
                    break;
                case enOCRTextLayout.VerticalTopToBottom:
                    idrsLayout = (uint)IDRSType.enTextLayout.LAYOUT_TOP_TO_BOTTOM;
                    break;
                case enOCRTextLayout.VerticalLeftToRight:
                    idrsLayout = (uint)IDRSType.enTextLayout.LAYOUT_LEFT_TO_RIGHT;
                    break;
            }

            try
            {
                // MinLength and MaxLength are cast to uint, so a negative value reaches the SDK as
                // a very large number.
                fRetVal = mobjWrapper.Barcode(IN, OUT, (byte)(100 - Quality), true,
                    nBarcodeTypes, strOp_Barcode, strOp_Checksum, (uint)MinLength, (uint)MaxLength, idrsLayout);
            }
            catch (Exception ex)
            {
                // A thrown exception still counts as success when OUT has content. Only an empty
                // or missing OUT is logged as a failure.
                if (File.Exists(OUT) == true)
                {
                    FileInfo objFileInfo = new FileInfo(OUT);
                    if (objFileInfo.Length > 0)
                    {
                        fRetVal = true;
                    }
                    else
                    {
                        this.WriteDebugLog("Error for barcode: " + ex.Message);
                    }
                }
                else
                {
                    this.WriteDebugLog("Error for barcode: " + ex.Message);
                }
            }

            Environment.CurrentDirectory = currentPath;

            if (fRetVal == true)
            {
                this.WriteDebugLog("IDRS: barcode ok");
                // The temporary copy is deleted only when IN no longer points at the caller's
                // image.
                if (InputImage.ToUpper().CompareTo(IN.ToUpper()) != 0)
                {
                    try
                    {
                        File.Delete(IN);
                    }
                    catch
                    {
                    }
                }

                #region 处理识别结果
                // On success OUT is kept, and only the failure branch deletes it.
                // GetElementsByTagName collects "barcode" elements at any depth below the root.
                // XmlResolver is null, so loading fetches no external DTDs or entities.
                if (File.Exists(OUT) == true)
                {
                    FileInfo objFileInfo = new FileInfo(OUT);
                    if (objFileInfo.Length > 0)
                    {
                        Collection<string> RetVal = new Collection<string>();
                        try
                        {
                            XmlDocument xmlDoc = new XmlDocument();
                            xmlDoc.XmlResolver = null;
                            XmlNodeList xNodeCol = null;
                            xmlDoc.Load(OUT);
                            xNodeCol = xmlDoc.DocumentElement.GetElementsByTagName("barcode");

                            if (xNodeCol != null)
                            {
                                foreach (XmlNode xNode in xNodeCol)
                                {
                                    RetVal.Add(xNode.InnerText);
                                }
                            }
                        }
                        catch
                        {
                        }

                        DisplayProgress(100, "", InputImage);
                        return RetVal;
                    }
                    else
                    {
                        // An empty XML file with a successful call gives the caller null, the same
                        // result as a failure.
                        DisplayProgress(100, "", InputImage);
                        return null;
                    }
                }
                else
                {
                    DisplayProgress(100, "", InputImage);
                    return null;
                }
                #endregion
            }
            else
            {
                // On failure, both the converted copy (when IN differs from the input) and the
                // reserved XML file are removed, ignoring delete errors.
                if (InputImage.ToUpper().CompareTo(IN.ToUpper()) != 0)
                {
                    try
                    {
                        File.Delete(IN);
                    }
                    catch
                    {
                    }
                }
                try
                {
                    File.Delete(OUT);
                }
                catch
                {
                }

                DisplayProgress(100, "", InputImage);
                return null;
            }
        }

        /// <summary>
        /// Runs OCR over all pages of all ImageFiles as one job and, on success, appends the path
        /// of the single output file to OutputFiles. It splits each image into per-page temporary
        /// files, rotates pages whose orientation is non-zero, calls mobjWrapper.OCR once, and then
        /// deletes the page files. Only Languages[0] is used, for every page. It returns false
        /// early if a frame count or page split throws; otherwise the result is OutputFiles.Count
        /// &gt; 0.
        /// </summary>
        public override bool RecognizeImage(Collection<string> ImageFiles, Collection<string> OutputFiles, 
            Collection<enOCRLanguage> Languages, enOutputFormat OutputFormat, enOCRTextLayout TextLayout){

            DisplayProgress(0, "Prepare to recognize image.", ImageFiles);
            string currentPath = Environment.CurrentDirectory;			
            Environment.CurrentDirectory = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

            int objPageCount = 0;
            string objTempFileName = "";
            ImageInfo Info = null;
            ImageInfoPage objImagePageInfo = null;

            //建立 THB object
            this.WriteDebugLog("Start to new THB");
            // One THBImageEdit instance is reused for every page of every image and is disposed
            // after the split.
            THBImageEdit objTHB = new THBImageEdit();
            objTHB.License = THBRegistryKey;
            objTHB.SetDrawQualityHigh(true);
            objTHB.SetCacheOn(true);

            // Stays null while THB can read frame counts. Once any image falls back to TiffDLL it
            // is never reset, so every later image in ImageFiles is also split through TiffDLL.
            TiffDLL50Vic.ClsTiffDLL50Class TiffDLLLib = null;

            this.WriteDebugLog("Start to split the image");
            // Page files are kept in order: all pages of ImageFiles[0], then those of
            // ImageFiles[1], and so on. This order becomes the page order of the OCR job.
            ArrayList arrOutputFile = new ArrayList(); //紀錄暫存檔名
            String[] InputFiles = null;
            String strCmd = null; //For TiffDLL command line prompt message to debug more clearly
            String strFormat = null; //For TiffDLL output file format
            int iOutput = 0;
            thbBitsPerPixel objThBitsPerPixel = thbBitsPerPixel.bpp1;
            FileInfo objFileInfo = null;

            for(int i = 0; i < ImageFiles.Count; i++){                
                this.WriteDebugLog("Get Frame Count from images: " + ImageFiles[i]);

                //以THB判失败时调用外部的TiffDLL解析获取图片的页数
                try
                {
                    // Dereferences the entry, so a null path throws here and the outer catch
                    // returns false.
                    ImageFiles[i].ToString();

                    try
                    {
                        objPageCount = objTHB.GetFrameCount(ImageFiles[i]);
                    }
                    catch (Exception ex)
                    {
                        this.WriteDebugLog("Fail to get the page count by THB. Error Reason: " + ex.Message);

                        TiffDLLLib = new TiffDLL50Vic.ClsTiffDLL50Class();
                        // The TiffDLL fallback obtains the page count with an info_p query; a
                        // result of 0 is raised to 1 below.
                        objPageCount = TiffDLLLib.RunTiffDLL("in=" + ImageFiles[i] + ";out=info_p");
                    }
                }
                catch (Exception ex)
                {
                    this.WriteDebugLog("Error in getting frame count. Reason:" + ex.Message);
                    Environment.CurrentDirectory = currentPath;
                    return false;
                }

				// A count of 0 is treated as one page, so every image contributes at least one
				// page file.
				if(objPageCount == 0){
					objPageCount = 1;
				}
                this.WriteDebugLog("Get Frame Count success. PageCount: " + objPageCount.ToString());
                //分页
                try{
                    // ImageInfo is only read on the TiffDLL path, where ImageInfoPages[iPage]
                    // gives the colour type of each page.
                    Info = new ImageInfo(ImageFiles[i]);
                    for(int iPage = 0; iPage < objPageCount; iPage++){

                        this.WriteDebugLog("Starting page: " + iPage.ToString());

                        //以THB判失败时调用外部的TiffDLL解析获取图片的页数
                        if (TiffDLLLib == null)
                        {
                            // The frame index is set before the load, so each load reads page
                            // iPage of a multi-page file.
                            objTHB.SetFrameIndex(iPage);
                            this.WriteDebugLog("Set frame index success.");
                            objTHB.LoadPictureFromFile(ImageFiles[i], thbImgFormat.Image_All); 
                            this.WriteDebugLog("Load Image success.");
                        }

                        if (TiffDLLLib == null)
                        {
                            objThBitsPerPixel = objTHB.GetBitsPerPixel();
                            // Bilevel pages are saved as CCITT Group 4 TIFF and all other pages as
                            // JPEG. An 8 bpp image is first converted to 24 bpp with
                            // Floyd-Steinberg error diffusion.
                            if (objThBitsPerPixel == thbBitsPerPixel.bpp1)
                            {
                                objTempFileName = GetTempFile("tif");
                                objTHB.FileFormatSettings.TIFFCompression = thbTIFFCompression.ImgTIFFCompressionCCITT4;
                                objTHB.SavePictureToFile(objTempFileName, thbImgFormat.Image_TIF);
                            }
                            else
                            {
                                objTempFileName = GetTempFile("jpg");
                                objTHB.FileFormatSettings.TIFFCompression = thbTIFFCompression.ImgTIFFCompressionJPEG;
                                if (objThBitsPerPixel == thbBitsPerPixel.bpp8)
                                {
                                    objTHB.Color.ConvertToBPP(thbBitsPerPixel.bpp24, thbDither.ditErrorDiffusion_FloydSteinberg, true);
                                }
                                objTHB.SavePictureToFile(objTempFileName, thbImgFormat.Image_JPEG);
                            }
                        }
                        else
                        {
                            objImagePageInfo = (ImageInfoPage)Info.ImageInfoPages[iPage];
                            // Maps the page colour to a bit depth the same way as the THB path: 8
                            // bpp indexed or greyscale to bpp8, bilevel or unknown to bpp1, and
                            // everything else to bpp24. Only bpp1 versus the rest matters for the
                            // format chosen below.
                            switch (objImagePageInfo.Color)
                            {
                                case enImageColor.Color_Indexed_8bpp:
                                case enImageColor.Color_Greyscale_8bpp:
                                    objThBitsPerPixel = thbBitsPerPixel.bpp8;
                                    break;
                                case enImageColor.Color_Unknown:
                                case enImageColor.Color_Bilevel:
                                    objThBitsPerPixel = thbBitsPerPixel.bpp1;
                                    break;
                                default:
                                    objThBitsPerPixel = thbBitsPerPixel.bpp24;
                                    break;
                            }
                            switch (objThBitsPerPixel)
                            {
                                case thbBitsPerPixel.bpp1:
                                    objTempFileName = GetTempFile("tif");
                                    strFormat = ";format=tif/4";
                                    break;
                                default:
                                    objTempFileName = GetTempFile("jpg");
                                    strFormat = ";format=jpg/90";
                                    break;
                            }
                            // For page 2 of a colour scan.tif, this gives
                            // "in=scan.tif;pages=2;out=<tmpN.jpg>;format=jpg/90". The return value
                            // is only logged, and the path is added to arrOutputFile either way.
                            strCmd = "in=" + ImageFiles[i] + ";pages=" + iPage.ToString() + ";out=" + objTempFileName + strFormat;
                            iOutput = TiffDLLLib.RunTiffDLL(strCmd);
                            this.WriteDebugLog("TiffDLL command: " + strCmd + " Return Value: " + iOutput.ToString());
                        }

                        arrOutputFile.Add(objTempFileName);
                    }
                }catch (Exception e) {
                    this.WriteDebugLog("Error Message: " + e.Message);
                    this.WriteDebugLog("Stack Trace" + e.StackTrace);
                    Environment.CurrentDirectory = currentPath;
                    return false;
                }
                
            }
            this.WriteDebugLog("Split image success!");
            //陣列格式的image filenama
            InputFiles = new String[arrOutputFile.Count];
            for (int j = 0; j < arrOutputFile.Count; j++)
            {
                InputFiles[j] = (String)arrOutputFile[j];
            }

            //OCR 完畢暫存檔名
            String strOutputFile = System.IO.Path.GetTempFileName(); 

            //Release THB object
            objTHB.Clear();
            objTHB.Dispose();
            objTHB = null;

            //開始OCR出圖
            this.WriteDebugLog("Start to get the parameters.");

            //set up output format
            uint idrsOutputFormat = (uint)_getOutputFormat(OutputFormat);
            uint idrsOption = (uint)_getOutputFmtOption(OutputFormat);

            // _getLanguage repeats the first language's code once per page file; five page files
            // give five codes joined by ';'.
            enOCRLanguage strLanguage = Languages[0];
            string idrsLanguage = _getLanguage(strLanguage, InputFiles.Length);

            uint idrsTextLayout = (uint)_getTextLayout(TextLayout);

            string tempFolder = Path.GetTempPath();
            string strTempFileName = "";
            string strErrorMessage = "";
            bool fRetVal = false;


            if (tempFolder.EndsWith(@"\") == false)
            {
                tempFolder += @"\";
            }
            // Each call gets its own numbered subfolder under %Temp%\Talvara. The SDK writes its
            // recognition log there. Terminate deletes these folders through mcolTempDir.
            tempFolder += "Talvara" + @"\";

            //For recognition log
            if (Directory.Exists(tempFolder) == false)
            {
                Directory.CreateDirectory(tempFolder);
            }
            // Picks the first free number: with subfolders 0 and 1 already present, folder 2 is
            // created and recorded.
            int iTempFolder = 0;

            while (Directory.Exists(tempFolder + iTempFolder.ToString()) == true)
            {
                iTempFolder++;
            }
            Directory.CreateDirectory(tempFolder + iTempFolder.ToString());

            // Relies on Initialize, which creates mcolTempDir.
            mcolTempDir.Add(tempFolder + iTempFolder.ToString());

            int iOrientation = 0;


            DisplayProgress(20, "OCR Image.", ImageFiles);
            
            this.WriteDebugLog("Temp Path: " + tempFolder + ", language: " + idrsLanguage);

            // A fresh TiffDLL instance handles the rotations, whichever path split the pages.
            TiffDLLLib = new TiffDLL50Vic.ClsTiffDLL50Class();

            for (int i = 0; i < InputFiles.Length; i++)
            {
                // Rotation only touches the page files, never the caller's images. The rotated
                // result goes to a GetTempFileName file and is copied over InputFiles[i] only when
                // RunTiffDLL returns 0; a detected 90 produces "IN=<page>;OUT=<tmp>;rotate=90".
                iOrientation = mobjWrapper.DetectOrientation(InputFiles[i]);

                if (iOrientation != 0)
                {
                    strTempFileName = System.IO.Path.GetTempFileName();

                    switch (iOrientation)
                    {
                        case 90:
                            iOutput = TiffDLLLib.RunTiffDLL("IN=" + InputFiles[i] + ";OUT=" + strTempFileName + ";rotate=90");
                            break;
                        case 180:
                            iOutput = TiffDLLLib.RunTiffDLL("IN=" + InputFiles[i] + ";OUT=" + strTempFileName + ";rotate=180");
                            break;
                        case 270:
                            iOutput = TiffDLLLib.RunTiffDLL("IN=" + InputFiles[i] + ";OUT=" + strTempFileName + ";rotate=270");
                            break;                            
                    }

                    if (iOutput == 0)
                    {
                        try {                            
                            File.Copy(strTempFileName, InputFiles[i], true);
                        } catch {
                        }
                        try {
                            File.Delete(strTempFileName);
                        } catch {
                        }
                    }
                }
            }


            this.WriteDebugLog("Prepare OCR. format: " + idrsOutputFormat + ",option: " + idrsOption +
                ",language: " + idrsLanguage + ",textLayout: " + idrsTextLayout + ",path: " + tempFolder);

            try
            {
                // One call covers every page. Its arguments are InputFiles and its length, the
                // reserved output path, the format and option codes, the per-page language list
                // and the layout code. It also passes tempFolder, the parent folder ending in '\',
                // not the numbered subfolder recorded above.
                fRetVal = mobjWrapper.OCR(InputFiles, InputFiles.Length, strOutputFile,
                    idrsOutputFormat, idrsOption, idrsLanguage, 1, idrsTextLayout, tempFolder, "");
            }
            catch (Exception oe)
            {
                // As in RecognizeBarcode, an exception with a non-empty output file still counts
                // as success. Otherwise the message is kept for the dialog below.
                this.WriteDebugLog("OCR error: " + oe.Message);
                if (File.Exists(strOutputFile) == true)
                {
                    objFileInfo = new FileInfo(strOutputFile);
                    if (objFileInfo.Length > 0)
                    {
                        fRetVal = true;
                    }
                    else
                    {
                        fRetVal = false;
                        strErrorMessage = oe.Message;
                    }

                }
                else
                {
                    strErrorMessage = oe.Message;
                }
            }
            Environment.CurrentDirectory = currentPath;

            // Each failure branch shows a modal MessageBox, so the call blocks until the user
            // dismisses it.
            if (fRetVal == true)
            {
                this.WriteDebugLog("OCR Success.1");

                //檢查是否成功，Output File是否存在，是否為非零的檔案
                if (File.Exists(strOutputFile) == true)
                {
                    objFileInfo = new FileInfo(strOutputFile);
                    if (objFileInfo.Length > 0)
                    {
                        OutputFiles.Add(strOutputFile); //紀錄輸出檔名
                    }
                    else
                    {
                        this.WriteDebugLog("OCR Failure.4. Output file size zero.");
                        MessageBox.Show("Unable to perform OCR!\nError: Output file size is zero.", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    this.WriteDebugLog("OCR Failure.3. No output file.");
                    MessageBox.Show("Unable to perform OCR!\nError: No output file.", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                this.WriteDebugLog("OCR Failure.1");
                MessageBox.Show("Unable to perform OCR!\nError: " + strErrorMessage, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // The final progress event lists the source images followed by every path in
            // OutputFiles, including any the caller added before this call.
            Collection<string> RelatedImages = new Collection<string>();
            for (int i = 0; i < ImageFiles.Count; i++)
            {
                RelatedImages.Add(ImageFiles[i]);
            }
            for (int i = 0; i < OutputFiles.Count; i++)
            {
                RelatedImages.Add(OutputFiles[i]);
            }

            DisplayProgress(100, "", RelatedImages);

            // The split page files are temporary and are deleted whatever the result.
            // strOutputFile is not deleted when it is empty.
            for(int i = 0; i < arrOutputFile.Count; i++){
                try{
                    File.Delete((String)arrOutputFile[i]);
                }catch{}
            }

            // True whenever OutputFiles is non-empty, which also counts entries the caller
            // supplied before this call.
            if (OutputFiles.Count > 0)
            {
                this.WriteDebugLog("OCR Success.2");
                return true;
            }
            else
            {
                this.WriteDebugLog("OCR Failure.");
                return false;
            }
		}

        /// <summary>
        /// ASCII, PDF, RTF, HTML and Searchable each return the same 13 languages in the same
        /// order, and every other format returns an empty collection. A new collection is built on
        /// each call, so callers may modify it.
        /// </summary>
        public override Collection<enOCRLanguage> SupportedLanguages(enOutputFormat OutputFormat)
        {
            Collection<enOCRLanguage> colRetVal = new Collection<enOCRLanguage>();

            switch (OutputFormat)
            {
                case enOutputFormat.ASCII:
                    colRetVal.Add(enOCRLanguage.English);
                    colRetVal.Add(enOCRLanguage.ChineseTraditional);
                    colRetVal.Add(enOCRLanguage.ChineseSimplified);
                    colRetVal.Add(enOCRLanguage.Japanese);
                    colRetVal.Add(enOCRLanguage.Korean);
                    colRetVal.Add(enOCRLanguage.ChinesePuTongHua);
                    colRetVal.Add(enOCRLanguage.Dutch);
                    colRetVal.Add(enOCRLanguage.French);
                    colRetVal.Add(enOCRLanguage.German);
                    colRetVal.Add(enOCRLanguage.Greek);
                    colRetVal.Add(enOCRLanguage.Italian);
                    colRetVal.Add(enOCRLanguage.Portuguese);
                    colRetVal.Add(enOCRLanguage.Spanish);

                    return colRetVal;
                case enOutputFormat.PDF:
                    colRetVal.Add(enOCRLanguage.English);
                    colRetVal.Add(enOCRLanguage.ChineseTraditional);
                    colRetVal.Add(enOCRLanguage.ChineseSimplified);
                    colRetVal.Add(enOCRLanguage.Japanese);
                    colRetVal.Add(enOCRLanguage.Korean);
                    colRetVal.Add(enOCRLanguage.ChinesePuTongHua);
                    colRetVal.Add(enOCRLanguage.Dutch);
                    colRetVal.Add(enOCRLanguage.French);
                    colRetVal.Add(enOCRLanguage.German);
                    colRetVal.Add(enOCRLanguage.Greek);
                    colRetVal.Add(enOCRLanguage.Italian);
                    colRetVal.Add(enOCRLanguage.Portuguese);
                    colRetVal.Add(enOCRLanguage.Spanish);

                    return colRetVal;
                case enOutputFormat.RTF:
                    colRetVal.Add(enOCRLanguage.English);
                    colRetVal.Add(enOCRLanguage.ChineseTraditional);
                    colRetVal.Add(enOCRLanguage.ChineseSimplified);
                    colRetVal.Add(enOCRLanguage.Japanese);
                    colRetVal.Add(enOCRLanguage.Korean);
                    colRetVal.Add(enOCRLanguage.ChinesePuTongHua);
                    colRetVal.Add(enOCRLanguage.Dutch);
                    colRetVal.Add(enOCRLanguage.French);
                    colRetVal.Add(enOCRLanguage.German);
                    colRetVal.Add(enOCRLanguage.Greek);
                    colRetVal.Add(enOCRLanguage.Italian);
                    colRetVal.Add(enOCRLanguage.Portuguese);
                    colRetVal.Add(enOCRLanguage.Spanish);

                    return colRetVal;
                case enOutputFormat.MicrosoftWord:
                    //Not used
                    return colRetVal;
                case enOutputFormat.OpenOfficeWriter:
                    //Not used
                    return colRetVal;
                case enOutputFormat.PerfectOffice:
                    //Not used
                    return colRetVal;
                case enOutputFormat.HTML:
                    colRetVal.Add(enOCRLanguage.English);
                    colRetVal.Add(enOCRLanguage.ChineseTraditional);
                    colRetVal.Add(enOCRLanguage.ChineseSimplified);
                    colRetVal.Add(enOCRLanguage.Japanese);
                    colRetVal.Add(enOCRLanguage.Korean);
                    colRetVal.Add(enOCRLanguage.ChinesePuTongHua);
                    colRetVal.Add(enOCRLanguage.Dutch);
                    colRetVal.Add(enOCRLanguage.French);
                    colRetVal.Add(enOCRLanguage.German);
                    colRetVal.Add(enOCRLanguage.Greek);
                    colRetVal.Add(enOCRLanguage.Italian);
                    colRetVal.Add(enOCRLanguage.Portuguese);
                    colRetVal.Add(enOCRLanguage.Spanish);

                    return colRetVal;
                case enOutputFormat.Image:
                    //Not used
                    return colRetVal;
                case enOutputFormat.Searchable:
                    colRetVal.Add(enOCRLanguage.English);
                    colRetVal.Add(enOCRLanguage.ChineseTraditional);
                    colRetVal.Add(enOCRLanguage.ChineseSimplified);
                    colRetVal.Add(enOCRLanguage.Japanese);
                    colRetVal.Add(enOCRLanguage.Korean);
                    colRetVal.Add(enOCRLanguage.ChinesePuTongHua);
                    colRetVal.Add(enOCRLanguage.Dutch);
                    colRetVal.Add(enOCRLanguage.French);
                    colRetVal.Add(enOCRLanguage.German);
                    colRetVal.Add(enOCRLanguage.Greek);
                    colRetVal.Add(enOCRLanguage.Italian);
                    colRetVal.Add(enOCRLanguage.Portuguese);
                    colRetVal.Add(enOCRLanguage.Spanish);
                    return colRetVal;
                default:
                    return colRetVal;
            }
        }

        public override Collection<enOCRTextLayout> SupportedTextLayouts()
        {
            return (this.mcolSupportedTextLayout);
        }

        /// <summary>
        /// Releases what Initialize and RecognizeImage acquired: it deletes idrs.inf from %Temp% if
        /// present, unloads the SDK, and then recursively deletes every folder in mcolTempDir.
        /// Folders that cannot be removed are skipped silently. It returns true whenever nothing
        /// throws, and it relies on Initialize having created mobjWrapper and mcolTempDir.
        /// </summary>
        public override bool Terminate()
        {
            if (File.Exists(mstrINFFile) == true)
            {
                File.Delete(mstrINFFile);
            }

            mobjWrapper.Unload();

            DirectoryInfo objDirInfo;

            foreach (string strCurDir in mcolTempDir)
            {
                objDirInfo = new DirectoryInfo(strCurDir);
                try
                {
                    objDirInfo.Delete(true);
                }
                catch
                {
                }
            }

            return true;
        }
        #endregion        

        #region Private Method
        /// <summary>
        /// Appends one line to the file named by the LogPath value under HKEY_LOCAL_MACHINE. The
        /// registry is read on every call, and a missing or blank value turns logging off. Each
        /// line holds the local time as yyyy-MM-dd HH:mm:ss plus a space, a tab, [IDRS], a tab, and
        /// the message. Exceptions from the registry read or the write are swallowed, so logging
        /// never interrupts recognition.
        /// </summary>
        private void WriteDebugLog(string str)
        {
            try
            {
                string logFileName = RegUtility.ReadReg(Microsoft.Win32.Registry.LocalMachine, "SOFTWARE\\GarveTix\\IDRS\\", "LogPath");
                if (logFileName != null && logFileName.Trim().Length > 0)
                {
                    try
                    {
                        // The writer opens in append mode and is closed after each line, so the
                        // log file is not held open between calls.
                        StreamWriter sw = new StreamWriter(logFileName, true);
                        sw.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + "\t[IDRS]\t" + str);
                        sw.Close();
                    }
                    catch
                    {
                    }

                }
            }
            catch
            {
            }
        }
        #endregion
	}
}

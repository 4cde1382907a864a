/*
 * Carries one conversion job to the engine's Processing method: input and output paths, OCR
 * language, output-mode flags and fields for the result, extra text and OCR output. The two value
 * constructors set the strings to empty and most flags to false. They leave the MulTiff and
 * text-OCR flags, the image size and ImageEnProfile at the language defaults. ConvertImageEx uses
 * the path and language constructor, then sets ImageEnProfile and, for format 1, the MulTiff flag.
 */
namespace ImageProcess
{
	/// <summary>
	/// Processing方法调用时, 参数交换中间件
	/// </summary>
	internal class SPDFProcessInfo
	{
		/// <summary>
		/// The path constructor starts this equal to the input path; it differs only if changed
		/// afterwards.
		/// </summary>
		private string localSourceInfo;
		private string localInputFile;
		private string localOutputFile;
		/// <summary>
		/// Set by SetOutputAsText and cleared by SetOutputAsPDF; there is no separate PDF flag, so
		/// PDF output means this is false.
		/// </summary>
		private bool localOutputAsText;
        /// <summary>
        /// No method clears this flag, so once SetOutputAsMulTiff has run it stays true for the
        /// life of the instance.
        /// </summary>
        private bool localOutputAsMulTiff;
		private SearchablePDFLan localOCRLanguage;
		/// <summary>
		/// Starts at PR_None (-1), the not-yet-converted value.
		/// </summary>
		private SPDFProcessResult localProcessResult;
		private string localExtraInfo;
		private bool localOutputColorPDF;
        private bool localNeedIncludeTextPDF;
        private bool localNeedOCRText;
        private string localOutputText;
        private bool localTextOCR;
        /// <summary>
        /// Zero until assigned, because no constructor sets the image size.
        /// </summary>
        private int imageWidth;
		private int imageHeight;
		internal int ImageWidth
		{
			set{imageWidth = value;}
			get{return imageWidth;}
		}
		internal int ImageHeight
		{
			set{imageHeight = value;}
			get{return imageHeight;}
		}

		private ImageProcessProfile.ImageEnProfile imageEnProfile;
		
		internal ImageProcessProfile.ImageEnProfile ImageEnProfile
		{
			set{imageEnProfile = value;}
			get{return imageEnProfile;}
		}
	
		/// <summary>
		/// 构造函数
		/// </summary>
		internal SPDFProcessInfo()
		{
			localSourceInfo = "";
			localInputFile = "";
			localOutputFile = "";
			localOCRLanguage = SearchablePDFLan.OL_EN_GB;
			localProcessResult = SPDFProcessResult.PR_None;
			localExtraInfo = "";
			localOutputColorPDF = false;
            localNeedIncludeTextPDF = false;
            localOutputText = "";
            localNeedOCRText = false;
			localOutputAsText = false;
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="inputFileIn">处理源文件</param>
		/// <param name="outputFileIn">处理目标文件</param>
		/// <param name="languageIn">文件语言</param>
		internal SPDFProcessInfo(string inputFileIn, string outputFileIn, SearchablePDFLan languageIn)
		{
			localSourceInfo = inputFileIn;
			localInputFile = inputFileIn;
			localOutputFile = outputFileIn;
			localOCRLanguage = languageIn;
			localProcessResult = SPDFProcessResult.PR_None;
			localExtraInfo = "";
			localOutputColorPDF = false;
            localNeedIncludeTextPDF = false;
            localOutputText = "";
            localNeedOCRText = false;
			localOutputAsText = false;
		}

		/// <summary>
		/// 拷贝构造函数
		/// </summary>
		/// <param name="src">源</param>
		internal SPDFProcessInfo(SPDFProcessInfo src)
		{
			if (src != null)
			{
				// The copy takes every field of the source, including image size, ImageEnProfile,
				// the MulTiff flag and the text-OCR flag.
				localSourceInfo = src.localSourceInfo;
				localInputFile = src.localInputFile;
				localOutputFile = src.localOutputFile;
				localOCRLanguage = src.localOCRLanguage;
				localProcessResult = src.localProcessResult;
				localExtraInfo = src.localExtraInfo;
				localOutputColorPDF = src.localOutputColorPDF;
                localNeedIncludeTextPDF = src.localNeedIncludeTextPDF;
                localOutputText = src.localOutputText;
                localNeedOCRText = src.localNeedOCRText;
				localOutputAsText = src.localOutputAsText;
				localOutputAsMulTiff = src.localOutputAsMulTiff;
				localTextOCR = src.localTextOCR;
				imageWidth = src.imageWidth;
				imageHeight = src.imageHeight;
				imageEnProfile = src.imageEnProfile;
			}
			else
			{
				// A null source gives the same state as the parameterless constructor.
				localSourceInfo = "";
				localInputFile = "";
				localOutputFile = "";
				localOCRLanguage = SearchablePDFLan.OL_EN_GB;
				localProcessResult = SPDFProcessResult.PR_None;
				localExtraInfo = "";
				localOutputColorPDF = false;
                localNeedIncludeTextPDF = false;
                localOutputText = "";
                localNeedOCRText = false;
				localOutputAsText = false;
			}
		}

		internal bool OutputColorPDF
		{
			get
			{
				return localOutputColorPDF;
			}
			set
			{
				localOutputColorPDF = value;
			}
		}

		/// <summary>
		/// 属性：多页图像信息
		/// </summary>
		internal string SourceInformation
		{
			get{return localSourceInfo;}
			set{localSourceInfo = value;}
		}

		/// <summary>
		/// 属性：转换源文件
		/// </summary>
		internal string InputFile
		{
			get{return localInputFile;}
			set{localInputFile = value;}
		}

		/// <summary>
		/// 属性：转换目标文件
		/// </summary>
		internal string OutputFile
		{
			get{return localOutputFile;}
			set{localOutputFile = value;}
		}

		/// <summary>
		/// 判断是否输出带OCR层图片
		/// </summary>
		internal bool IsOutputAsText()
		{
			return localOutputAsText;
		}

		/// <summary>
		/// 指定输出带OCR层图片输出
		/// </summary>
		internal void SetOutputAsText()
		{
			localOutputAsText = true;
		}
		
        /// <summary>
        /// 判断是否输出是否输出缩微胶片类型MulTiff
        /// </summary>
        internal bool IsOutputAsMulTiff()
        {
            return localOutputAsMulTiff;
        }

        /// <summary>
        /// 指定输出输出缩微胶片类型MulTiff
        /// </summary>
        internal void SetOutputAsMulTiff()
        {
            localOutputAsMulTiff = true;
        }
        
		/// <summary>
		/// 指定输出PDF
		/// </summary>
		internal void SetOutputAsPDF()
		{
			// Clears only the text flag; a MulTiff flag set earlier stays set.
			localOutputAsText = false;
		}

		/// <summary>
		/// 属性：识别方式是否为文本OCR
		/// </summary>
		internal bool IsTextOCR()
		{
			return localTextOCR;
		}
        /// <summary>
        /// 设置：识别方式为文本OCR
        /// </summary>
		internal bool SetTextOCR()
		{
			// Returns the value just assigned, so SetTextOCR always returns true and SetPDFOCR
			// always returns false.
			return localTextOCR = true;
		}
        /// <summary>
        /// 设置：识别方式为原图OCR
        /// </summary>
		internal bool SetPDFOCR()
		{
			return localTextOCR = false;
		}
		/// <summary>
		/// 属性：文件语言
		/// </summary>
		internal SearchablePDFLan Language
		{
			get{return localOCRLanguage;}
			set{localOCRLanguage = value;}
		}

		/// <summary>
		/// 属性：处理结果
		/// </summary>
		internal SPDFProcessResult Result
		{
			get{return localProcessResult;}
			set{localProcessResult = value;}
		}

		/// <summary>
		/// 属性：其他信息
		/// </summary>
		internal string ExtraInformation
		{
			get{return localExtraInfo;}
			set{localExtraInfo = value;}
		}

		/// <summary>
		/// 属性：是否输出带文本层的图像
		/// </summary>
		internal bool NeedIncludeTextPDF
		{
			get{return localNeedIncludeTextPDF;}
			set{localNeedIncludeTextPDF = value;}
		}

		/// <summary>
		/// 属性：输出文本
		/// </summary>
		internal string OutputText
		{
			get{return localOutputText;}
			set{localOutputText = value;}
		}

		
		/// <summary>
		/// 属性：是否OCR文本结果
		/// </summary>
		internal bool NeedOCRText
		{
			get{return localNeedOCRText;}
			set{localNeedOCRText = value;}
		}
	}
}

namespace ImageProcess
{
    /// <summary>
    /// 公共常量
    /// </summary>
    internal class Constant
    {
        /// <summary>
        /// P2TIFF转换DPI值
        /// </summary>
        internal const int P2TIFF_DPI = 300;

        /// <summary>
        /// P2TIFF转换是否用彩色转换模式
        /// </summary>
        internal const bool P2TIFF_UseColorTiff = false;
        /// <summary>
        /// P2TIFF转换是否用EXE转换
        /// </summary>
        internal const bool P2TIFF_UseExternal = true;
        /// <summary>
        /// P2TIFF转换工具
        /// </summary>
        internal const string P2TIFF_ApplicationName = "ImagePTGenerater.exe";
        /// <summary>
        /// P2TIFF转换工具自动退出超时时间
        /// </summary>
        internal const int P2TIFF_ApplicationTimeout = 20;

        /// <summary>
        /// P2TIFFdllk
        /// </summary>
        internal const string P2TIFFVALIDGUID = "19820410168";
        /// <summary>
        /// IDRS DLL的OPTION2内部定义，带文字型pdf转换
        /// </summary>
        internal const int IDRSOutputFormat_SearchablePDF = 26;
        /// <summary>
        /// IDRS DLL的OPTION2内部定义，纯文本转换
        /// </summary>
        internal const int IDRSOutputFormat_Text = 28;
        /// <summary>
        /// ImageEn DLL验证
        /// </summary>
        internal const string IMAGEENValidGuid = "14346666,45634555,321345634,45346";
        /// <summary>
        /// IDRS DLL 验证
        /// </summary>
        internal const string OCRValidGuid = "{9B64985D-095B-4a84-BD6E-EDA86B620AB5}";
        /// <summary>
        /// UT DLL　验证
        /// </summary>
        internal const string UTValidGuid = "d32832ec-f40c-459a-8634-eb7d24442e34";
        /// <summary>
        /// SaerchablePDFGeneratorDLLComInAll三合一DLL 验证
        /// </summary>
        internal const string SPDFDLLValidGuid = "99e4c03c-8596-409d-bffa-a7d42798cacd";
        /// <summary>
        /// Registration key handed to a library by this name; not used in this program.
        /// </summary>
        internal const string TBRegistrationKey = "TB_REGISTRATION_KEY_PLACEHOLDER";

        /// <summary>
        /// Base value for numeric error codes.
        /// </summary>
        internal const long ERROR_NO = 1000000L;
    }
}

namespace ImageProcess
{
	/// <summary>
	/// 常量，枚举列表描述
	/// </summary>
	internal enum SearchablePDFLan
	{
        /// <summary>
        /// Numeric values are the language codes passed through ConvertImage and OutSearchablePdf
        /// as plain ints, so reordering or renumbering changes which OCR language a caller gets.
        /// </summary>
        OL_EN_GB = 0, // 英语
        OL_ZH_TW = 1, // 繁体
        OL_ZH_CN = 2, // 简体
        OL_ZH_JAP = 3 // 日语
	}
	/// <summary>
	/// SPDF转换结果
	/// </summary>
	internal enum SPDFProcessResult
	{        
        /// <summary>
		///初始化(未转换)
		/// </summary>
		PR_None = -1, 
        /// <summary>
		/// 转换成功
		/// </summary>
		PR_Success = 0, 
        /// <summary>
		/// 转换成功, 并附带过程信息
		/// </summary>
		PR_SuccessWithInfo = 1, 
        /// <summary>
		/// 拒绝转换
		/// </summary>
		PR_Skip = 2,
        /// <summary>
		/// 转换失败
		/// </summary>
		PR_Fail = 3 
	}
}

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

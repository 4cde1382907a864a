namespace ImageProcess
{
	/// <summary>
	/// ISearchablePDFEx 方法调用时, 错误信会返回在该类中
	/// 参照 Marshal.GetExceptionForHR()
	/// </summary>
	internal class SPDFErrorInfo
	{
		/// <summary>
		/// A null source gives empty strings, not nulls, so both properties are always safe to
		/// concatenate.
		/// </summary>
		private string localSource;
		private string localErrorMessage;

		/// <summary>
		/// 构造函数
		/// </summary>
		internal SPDFErrorInfo()
		{
			localSource = "";
			localErrorMessage = "";
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="source">出错源</param>
		/// <param name="message">出错信息</param>
		internal SPDFErrorInfo(string source, string message)
		{
			localSource = source;
			localErrorMessage = message;
		}

		/// <summary>
		/// 拷贝构造函数
		/// </summary>
		/// <param name="src">源</param>
		internal SPDFErrorInfo(SPDFErrorInfo src)
		{
			if (src != null)
			{
				localSource = src.localSource;
				localErrorMessage = src.localErrorMessage;
			}
			else
			{
				localSource = "";
				localErrorMessage = "";
			}
		}

		/// <summary>
		/// 属性：错误来自
		/// </summary>
		internal string Source
		{
			get
			{
				return localSource;
			}
			set
			{
				localSource = value;
			}
		}

		/// <summary>
		/// 属性：错误信息
		/// </summary>
		internal string ErrorMessage
		{
			get
			{
				return localErrorMessage;
			}
			set
			{
				localErrorMessage = value;
			}
		}
	}
}

using PrisaTix.UtilityTools;
using ImageProcessProfile;

namespace ImageProcess
{
	/// <summary>
	/// 图像处理组件,包含转换, 图像批处理, 拆分, 合并, 可搜索PDF输出等功能接口.
	/// </summary>
	public class ImageProcessCom
	{
        #region Private variable

        private string _errorInfo = "";

        #endregion

        #region Publick Method


        private Log _log = null;

        /// <summary>
        /// 公用记录文件
        /// </summary>
        public Log Log
        {
            get { return _log; }
            set { _log = value; }
        }

        private ImageProcess imageProcess = null;
        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorInfo
        {
            get { return _errorInfo; }
            set { _errorInfo = value; }
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="SPDFGUID">合法性验证组件GUID</param>
        public ImageProcessCom(string SPDFGUID)
        {
            // A false result only records the message, and the object is still built; a wrong GUID
            // throws instead.
            if (!License.CheckLicense(SPDFGUID, ref _errorInfo))
            {
                ErrorInfo = "初始化失败, 原因是[" + ErrorInfo + "]";
            }
            if (_log == null)
            {
                _log = new Log();
            }

            if (imageProcess == null)
            {
                //& 转换功能参数初始化
                imageProcess = new ImageProcess();
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        //& 全部释放
        public void Dispose()
        {
            // The batch ImageProcess and this class's own ImageProcess are separate instances, so
            // both must be disposed.
            if (_batchProcess != null)
            {
                _batchProcess.Dispose();
            }
            if (imageProcess != null)
            {
                imageProcess.Dispose();
            }
        }

        private BatchProcess _batchProcess = null; 
        /// <summary>
        /// 图像批处理配置表
        /// </summary>
        public BatchProcessProfile BatchProcessProfile
        {
            get
            {
                if (_batchProcess != null)
                {
                    return _batchProcess.BatchProcessProfile;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // The assignment is dropped without notice until InitBatchProcess has created the
                // batch object.
                if (_batchProcess != null)
                {
                    _batchProcess.BatchProcessProfile = value;
                }
            }
        }

		/// <summary>
		/// 停止标志
		/// </summary>
		//& 批处理相关
		public bool IsStop
		{
			get
			{
				if (_batchProcess != null)
				{
					return _batchProcess.IsStop;
				}
				else
				{
					return false;
				}
			}
			set
			{
				if (_batchProcess != null)
				{
					_batchProcess.IsStop = value;
				}
			}
		}

		/// <summary>
		/// 图像转换初始化(批处理专用)
		/// </summary>
		/// <returns>true:成功, false:失败</returns>
		//& 批处理相关
		public bool InitBatchProcess()
		{
			if (_batchProcess == null)
			{
				_batchProcess = new BatchProcess(_log);
			}
			return _batchProcess.Init();
		}

		/// <summary>
		/// OCR初始化
		/// </summary>
		/// <param name="reInit">是否强制重新初始化</param>
		/// <returns>true:成功, false:失败</returns>
        //& 转换相关
		public bool InitOcr(bool reInit)
		{
			// Throws NullReferenceException unless InitBatchProcess was called first; ConvertImage
			// has the same requirement.
			return _batchProcess.InitOcr(reInit);
		}

		/// <summary>
		/// 图像转换
		/// </summary>
		/// <param name="inputfile">输入源文件路径及文件名</param>
		/// <param name="outfile">输出目标文件路径及文件名</param>
		/// <returns>0:成功, 1:转换源文件不存在, 2:转换存储文件已经存在, 3:不支持的文件格式, 4:认证失败, 8:转换失败, 10:转换异常</returns>
		//& 转换相关
		public int ConvertImage(string inputfile, string outfile)
		{
			return _batchProcess.ConvertImage(inputfile, outfile);
		}

		/// <summary>
		/// 转换彩色PDF为多页Tiff
		/// </summary>
		/// <param name="sourcefile">输入源文件路径及文件名</param>
		/// <param name="applicationPath">调用P2Tiff所在目录</param>
		/// <param name="iColorFormat">彩色DPF为 2 , 单色返回 1, 组装失败返回 0</param>
		/// <returns>一个Tiff文件数组 错误时返回null</returns>
		//& 转换-DistMage 相关
		public string[] SplitImageToMulTiff(string sourcefile, string applicationPath, ref int iColorFormat)
		{
			return imageProcess.SplitImageToMulTiff(sourcefile, applicationPath, ref iColorFormat);
		}
		/// <summary>
		/// 转换PDF为TIFF
		/// </summary>
		/// <param name="sourcefile">输入源文件路径及文件名</param>
		/// <param name="outputTIFFfile">输出目标文件路径及文件名</param>
		/// <param name="applicationPath">调用P2Tiff所在目录</param>
		/// <returns> true:成功 false:失败 </returns>
		//& 转换-DistMage 相关
		public bool ConvertPdfToTiff(string sourcefile, ref string outputTIFFfile, string applicationPath)
		{
			return imageProcess.ConvertPdfToTiff(sourcefile, ref outputTIFFfile, applicationPath);

		}
        /// <summary>
        /// 合成缩微胶片类型输出
        /// </summary>
        /// <param name="imageFiles">3合一输入源文件名数组</param>
        /// <param name="outFilePath">输出目标文件路径及文件名</param>
        /// <param name="applicationPath">应用程序路径</param>
        /// <returns> true:成功 false:失败 </returns>
        //& 转换-DistMage 相关
		public bool MergeTiffs(string[] imageFiles, ref string outFilePath, string applicationPath)
		{
			// Defaults to monochrome, colour format 1.
			return MergeTiffs(imageFiles, ref outFilePath, applicationPath, 1);
		}

        /// <summary>
		/// 合成缩微胶片类型输出
		/// </summary>
		/// <param name="imageFiles">3合一输入源文件名数组</param>
		/// <param name="outFilePath">输出目标文件路径及文件名</param>
		/// <param name="applicationPath">应用程序路径</param>
		/// <param name="iColorFormat">彩色DPF为 2 , 单色返回 1</param>
		/// <returns> true:成功 false:失败 </returns>
		//& 转换-DistMage 相关
		public bool MergeTiffs(string[] imageFiles, ref string outFilePath, string applicationPath, int iColorFormat)
		{
			return imageProcess.MergeTiffs(imageFiles, ref outFilePath, applicationPath, iColorFormat);
		}

        /// <summary>
        /// 输出可搜索Pdf图形
        /// </summary>
        /// <param name="imageFiles">3合一Tiff输入源文件名数组</param>
        /// <param name="outFilePath">输出目标文件路径及文件名</param>
        /// <param name="applicationPath">应用程序路径</param>
        /// <param name="language">PDF的语言取值: OL_EN_GB:英文; OL_ZH_TW:繁体文字 ;OL_ZH_CN:简体文字;OL_ZH_JAP:日文</param>
        /// <param name="iColorFormat">彩色DPF为 2 , 单色返回 1 </param>
        /// <returns>true:成功 false:失败 </returns>
        //& 转换-DistMage 相关
		public bool OutSearchablePdf(string[] imageFiles, ref string outFilePath, string applicationPath, int language, int iColorFormat)
		{
			return imageProcess.OutSearchablePdf(imageFiles, ref outFilePath, applicationPath, language, iColorFormat);
		}
		
		/// <summary>
		/// 压缩TIFF
		/// </summary>
		/// <param name="imageFiles">3合一Tiff输入源文件名数组</param>
		/// <returns>true:成功 false:失败 </returns>
		//& 转换-DistMage 相关
		internal bool CompressionTiffImages (string[] imageFiles)
		{
			return imageProcess.CompressionTiffImages (imageFiles);
		}
		#endregion
	}
}

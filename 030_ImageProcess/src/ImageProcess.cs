/*
 * Wraps one ImageProcessImp engine behind result codes and an error string: ConvertImage checks
 * paths and extension, consults License, builds an SPDFProcessInfo and hands it to the engine's
 * Processing method. The engine is created and initialised with the application path only by
 * InitOcr. The split, PDF-to-TIFF, merge, compression and searchable-PDF methods create a bare
 * engine on demand if none exists, without calling Initialize. InitOcr and the on-demand methods
 * copy License.dongleInfo and the evaluation flag onto the engine, and Dispose drops the engine so
 * the next InitOcr builds a new one.
 */
using System;
using UtilityTools = PrisaTix.UtilityTools;

namespace ImageProcess
{
	/// <summary>
	/// 图像处理, 包含转换, 拆分, 合并, 压缩等功能接口
	/// </summary>
	internal class ImageProcess
	{
		private string _errorInfo = "";
        /// <summary>
        /// Stays null until set; ConvertImageEx attaches it to the job only when it is not null.
        /// </summary>
        private ImageProcessProfile.ImageEnProfile _imageEnProfile;
		/// <summary>
		/// ImageEn如何工作
		/// </summary>
        internal ImageProcessProfile.ImageEnProfile ImageEnProfile
		{
			get { return _imageEnProfile; }
			set { _imageEnProfile = value; }
		}

		/// <summary>
		/// 错误信息
		/// </summary>
		internal string ErrorInfo
		{
			get{return _errorInfo;}
			set{_errorInfo = value;}
		}

		/// <summary>
		/// Shared by every operation; null before the first InitOcr or on-demand call and after
		/// Dispose.
		/// </summary>
		private ImageProcessImp imageProcessImp = null;
        /// <summary>
		/// 初始化
		/// </summary>
        /// <param name="reInit">是否强制重新初始化(Ocr适用)</param>
        /// <returns>true:成功 false:失败</returns>
		internal bool InitOcr(bool reInit)
		{
            return InitOcrEx(reInit);
		}

		/// <summary>
		/// 转换
		/// </summary>
		/// <param name="inputfile">源文件</param>
		/// <param name="outfile">目标文件</param>
        /// <param name="outFormat">1:多页TIFF格式 其他:PDF格式</param>
		/// <param name="ocrLan">OCR语言(只限ocr转换有效)</param>
		/// <returns>0:成功 1:转换源文件不存在 2:转换存储文件已经存在 3:不支持的图片格式 4:认证失败 8:转换失败 10:转换异常</returns>
		internal int ConvertImage(string inputfile, string outfile, int outFormat, int ocrLan)
		{
			return ConvertImageEx(inputfile, outfile, outFormat, ocrLan);
		}

		internal string[] SplitImageToMulTiff(string sourcefile, string applicationPath, ref int iColorFormat)
		{
			return SplitImageToMulTiffEx(sourcefile, applicationPath, ref iColorFormat);
		}
		internal bool ConvertPdfToTiff(string sourcefile, ref string outputTIFFfile, string applicationPath)
		{
			return ConvertPdfToTiffEx(sourcefile, ref outputTIFFfile, applicationPath);
		}
		internal bool MergeTiffs(string[] imageFiles, ref string outFilePath, string applicationPath, int iColorFormat)
		{
			return MergeTiffsEx(imageFiles, ref outFilePath, applicationPath, iColorFormat);
		}
		internal bool OutSearchablePdf(string[] imageFiles, ref string outFilePath, string applicationPath, int language, int iColorFormat)
		{
			return OutSearchablePdfEx(imageFiles, ref outFilePath, applicationPath, (SearchablePDFLan)language, iColorFormat);
		}

		internal bool CompressionTiffImages (string[] imageFiles)
		{
			return CompressionTiffImagesEx(imageFiles);
		}
		/// <summary>
        /// 转换对象销毁
		/// </summary>
		internal void Dispose()
		{
			if (imageProcessImp != null)
			{
				imageProcessImp.Dispose();
			}
			imageProcessImp = null;
			// Forces a full collection and waits for pending finalizers, so finalizers of the
			// dropped engine have run before Dispose returns.
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}

        private bool InitOcrEx(bool reInit)
		{
			// With reInit false an existing engine is kept as it is, even one created without
			// Initialize by an on-demand method.
			if (imageProcessImp != null)
			{
				if (reInit)
				{
					Dispose();
				}
				else
				{
					return true;
				}
			}

			imageProcessImp = new ImageProcessImp();
            string AppPath = "";
            try
            {
                // A missing or unreadable registry value falls back to the process's current
                // directory.
                AppPath = UtilityTools.RegUtilityAdapter.ReadReg("ApplicationPath");
            }
            catch
            {
                AppPath = System.Environment.CurrentDirectory;
            }

            // On failure the new engine stays assigned, so a later InitOcr(false) returns true
            // without calling Initialize again; pass true to rebuild it.
            if (!imageProcessImp.Initialize(AppPath))
			{
				_errorInfo = "初始化失败, 原因是[" + imageProcessImp.errorInfor + "]";
				return false;
			}

            imageProcessImp.DongleInfo = License.dongleInfo;
            // CheckLicense leaves isNormalVersion false, which marks the engine as evaluation.
            if (License.isNormalVersion)
            {
                imageProcessImp.IsEvaluation = false;
            }
            else
            {
                imageProcessImp.IsEvaluation = true;
            }

			return true;
		}

		private int ConvertImageEx(string inputfile, string outfile, int outFormat, int ocrLan)
		{
			// Cleared first so that a return of 0 leaves ErrorInfo empty.
			_errorInfo = "";
			try
			{
				string fromFullPath = inputfile;
				string toFullPath = outfile;

				// The checks run in order: source exists, target absent, extension supported. A
				// missing .bmp source therefore returns 1, not 3.
				if (!System.IO.File.Exists(fromFullPath))
				{
					_errorInfo = "转换源文件[" + fromFullPath + "]不存在!";
					return 1;
				}

				if (System.IO.File.Exists(toFullPath))
				{
					_errorInfo = "转换存储文件[" + toFullPath + "]已经存在!";
					return 2;
				}

				// For "scan.TIF" this yields "TIF", which IsSupportedImageFormat accepts because
				// the comparison ignores case.
				string ExtTemp = FileToExt(fromFullPath);

				if (!IsSupportedImageFormat(ExtTemp))
				{
					_errorInfo = "转换失败, 原因是[请指定Tiff或Jpg格式的文件]";
					return 3;
				}

				bool AllowEvaluation  = true;
				// If the count check fails but evaluation is still allowed, conversion goes on
				// with IsEvaluation cleared; otherwise it returns 4 with whatever text the check
				// wrote into _errorInfo.
				if (!License.CheckTotalCount(ref _errorInfo, ref AllowEvaluation))
				{
					if (!AllowEvaluation)
					{
						return 4;
					}
					else
					{
						imageProcessImp.IsEvaluation = false;
					}
				}

                SPDFProcessInfo processInfo = new SPDFProcessInfo(fromFullPath, toFullPath, (SearchablePDFLan)ocrLan);
				if (_imageEnProfile != null)
				{
					processInfo.ImageEnProfile = this._imageEnProfile;
				}

				// Only outFormat 1 sets the multipage TIFF flag; any other value leaves it false.
				if (outFormat == 1)
				{
					processInfo.SetOutputAsMulTiff();
				}

                if (!imageProcessImp.Processing(processInfo))
				{
					_errorInfo = "转换失败, 原因是[" + imageProcessImp.errorInfor + "]";
					return 8;
				}
                
				return 0;
			}
			catch
			{
                // Any exception, including one from a missing engine when InitOcr has not run,
                // gives code 10 after disposing the engine and forcing a collection.
                _errorInfo = "转换失败";
				if (imageProcessImp != null)
				{
					imageProcessImp.Dispose();
				}
				GC.Collect();
				GC.WaitForPendingFinalizers();
				return 10;
			}
		}

		private bool IsSupportedImageFormat(string fileExt)
		{
			// pdf is accepted here, although the message for code 3 names only TIFF and JPG.
			string[] allowExts = { "tiff", "tif", "jpg", "jpeg", "pdf" };

			foreach (string str in allowExts)
			{
				if (string.Compare(fileExt, str, true) == 0)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Path.GetExtension keeps the dot, so "a.jpeg" gives ".jpeg" and then "jpeg"; a name with
		/// no extension, or one ending in a dot, gives an empty string that matches no allowed
		/// extension.
		/// </summary>
		private string FileToExt(string fileName)
		{
			if (fileName == null)
			{
				return "";
			}
			string ext = System.IO.Path.GetExtension(fileName);  //返回小数点
			if (ext == "")
			{
				return "";
			}

			if (ext == ".")  //没有后缀时也返回小数点
			{
				return "";
			}

			return ext.Substring(1);
		}

		/// <summary>
		/// This path has no licence count check, unlike merge, compression and searchable PDF. A
		/// null page list from the engine is passed on with the engine's error text, and an
		/// exception gives null with the exception message.
		/// </summary>
		private string[] SplitImageToMulTiffEx(string sourcefile, string applicationPath, ref int iColorFormat)
		{
			try
			{
				if (imageProcessImp == null)
				{
					imageProcessImp = new ImageProcessImp();
				}

                imageProcessImp.DongleInfo = License.dongleInfo;
                if (License.isNormalVersion)
                {
                    imageProcessImp.IsEvaluation = false;
                }
                else
                {
                    imageProcessImp.IsEvaluation = true;
                }

				string[] pageFiles = imageProcessImp.SplitImageToMulTiff(sourcefile, applicationPath, ref iColorFormat);

				if (pageFiles == null)
				{
					_errorInfo = imageProcessImp.errorInfor;
					return pageFiles;
				}
				else
				{
					return pageFiles;
				}
			}
			catch (Exception ex)
			{
				_errorInfo = ex.Message;
				return null;
			}
		}

		/// <summary>
		/// An exception returns false without setting _errorInfo, so the text from an earlier call
		/// may remain.
		/// </summary>
		private bool ConvertPdfToTiffEx(string sourcefile, ref string outputTIFFfile, string applicationPath)
		{
			try
			{
				if (imageProcessImp == null)
				{
					imageProcessImp = new ImageProcessImp();
				}

                imageProcessImp.DongleInfo = License.dongleInfo;
                if (License.isNormalVersion)
                {
                    imageProcessImp.IsEvaluation = false;
                }
                else
                {
                    imageProcessImp.IsEvaluation = true;
                }

				if (!imageProcessImp.ConvertPdfToTiff(sourcefile, ref outputTIFFfile, applicationPath))
				{
					_errorInfo = imageProcessImp.errorInfor;
					return false;
				}
				else
				{
					return true;
				}

			}
			catch
			{
				return false;
			}
		}

		private bool MergeTiffsEx(string[] imageFiles, ref string outFilePath, string applicationPath, int iColorFormat)
		{
			try
			{
				if (imageProcessImp == null)
				{
					imageProcessImp = new ImageProcessImp();
				}

                imageProcessImp.DongleInfo = License.dongleInfo;
                if (License.isNormalVersion)
                {
                    imageProcessImp.IsEvaluation = false;
                }
                else
                {
                    imageProcessImp.IsEvaluation = true;
                }
                // Same count check as in ConvertImageEx, but a refusal returns false instead of
                // code 4.
                bool AllowEvaluation  = true;
				if (!License.CheckTotalCount(ref _errorInfo, ref AllowEvaluation))
				{
					if (!AllowEvaluation)
					{
						return false;
					}
					else
					{
						imageProcessImp.IsEvaluation = false;
					}
				}

				if (!imageProcessImp.MergeTiffs(imageFiles, ref outFilePath, applicationPath, iColorFormat))
				{
					_errorInfo = imageProcessImp.errorInfor;
					return false;
				}
				else
				{
					return true;
				}
			}
			catch
			{
				return false;
			}
		}
		
		/// <summary>
		/// An empty or null array is passed to the engine unchanged; exceptions return false
		/// without updating _errorInfo.
		/// </summary>
		private bool CompressionTiffImagesEx (string[] imageFiles)
		{
			try
			{
				if (imageProcessImp == null)
				{
					imageProcessImp = new ImageProcessImp();
				}

				imageProcessImp.DongleInfo = License.dongleInfo;
				if (License.isNormalVersion)
				{
					imageProcessImp.IsEvaluation = false;
				}
				else
				{
					imageProcessImp.IsEvaluation = true;
				}
				bool AllowEvaluation  = true;
				if (!License.CheckTotalCount(ref _errorInfo, ref AllowEvaluation))
				{
					if (!AllowEvaluation)
					{
						return false;
					}
					else
					{
						imageProcessImp.IsEvaluation = false;
					}
				}
				
				if (!imageProcessImp.CompressionTiffImages (imageFiles))
				{
					_errorInfo = imageProcessImp.errorInfor;
					return false;
				}
				else
				{
					return true;
				}
			}
			catch
			{
				return false;
			}
		}
		
		/// <summary>
		/// The int language from the public wrapper arrives here already cast to SearchablePDFLan;
		/// values outside 0 to 3 are not rejected before the engine call.
		/// </summary>
		private bool OutSearchablePdfEx(string[] imageFiles, ref string outFilePath, string applicationPath, SearchablePDFLan language, int iColorFormat)
		{
			try
			{
				if (imageProcessImp == null)
				{
					imageProcessImp = new ImageProcessImp();
				}

                imageProcessImp.DongleInfo = License.dongleInfo;
                if (License.isNormalVersion)
                {
                    imageProcessImp.IsEvaluation = false;
                }
                else
                {
                    imageProcessImp.IsEvaluation = true;
                }
                bool AllowEvaluation  = true;
				if (!License.CheckTotalCount(ref _errorInfo, ref AllowEvaluation))
				{
					if (!AllowEvaluation)
					{
						return false;
					}
					else
					{
						imageProcessImp.IsEvaluation = false;
					}
				}

				if (!imageProcessImp.OutSearchablePdf(imageFiles, ref outFilePath, applicationPath, language, iColorFormat))
				{
					_errorInfo = imageProcessImp.errorInfor;
					return false;
				}
				else
				{
					return true;
				}
			}
			catch
			{
				return false;
			}
		}

	}
}

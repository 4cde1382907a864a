/*
 * Drives a batch conversion run: it loads a BatchProcessProfile, makes sure the target directory
 * exists and, when the source tree holds at least one file, creates time-stamped success and
 * failure directories under roots read from the registry or the working directory. Init has to
 * succeed before ConvertImage, InitOcr or Dispose are called, because the ImageProcess instance is
 * created only in InitEx. ConvertImage copies the profile's ImageEn settings onto that instance on
 * each call and passes the profile's output format and OCR language through. Path problems are
 * reported in ErrorInfo, and source and success/failure path problems also go to the failure log.
 */
using System;
using System.IO;
using PrisaTix.UtilityTools;
using ImageProcessProfile;

namespace ImageProcess
{
    /// <summary>
    /// 图像批处理组件, 依赖ImageProcess和Log
    /// </summary>
    internal class BatchProcess
    {
        private Log _log = null;
        /// <summary>
        /// Set by a successful Init; on later calls Init keeps the loaded profile and converter and
        /// only rebuilds the success and failure directories.
        /// </summary>
        private bool isInit = false;
        private BatchProcessProfile batchProcessProfile = null;
        /// <summary>
        /// Only stored here; callers set and read it through IsStop.
        /// </summary>
        private bool isStop = false;
        private ImageProcess imageProcess = null;
        private string _errorInfo = "";

        #region Public Method

        /// <summary>
        /// 错误信息
        /// </summary>
        internal string ErrorInfo
        {
            get { return _errorInfo; }
            set { _errorInfo = value; }
        }

        internal BatchProcessProfile BatchProcessProfile
        {
            get { return batchProcessProfile; }
            set { batchProcessProfile = value; }
        }

        internal bool IsStop
        {
            get { return isStop; }
            set { isStop = value; }
        }
        #endregion


        /// <summary>
        /// A null log is replaced by a new Log, so _log is never null after construction.
        /// </summary>
        internal BatchProcess(Log log)
        {
            if (log != null)
            {
                _log = log;
            }
            else
            {
                _log = new Log();
            }
        }

        internal bool Init()
        {
            // Re-initialisation path: clearing both paths makes InitSuccFailPath create a fresh
            // pair of time-stamped directories for the new run.
            if (isInit)
            {
                batchProcessProfile.SuccPath = "";
                batchProcessProfile.FailPath = "";
                // A failure here sets isInit to false, so the next Init goes through InitEx again
                // and builds a new ImageProcess and profile.
                isInit = InitSuccFailPath();
                return isInit;
            }

            //配置文件里的前缀会包含路径信息，需初始化为空
            if (batchProcessProfile != null)
            {
                batchProcessProfile.SuccPath = "";
                batchProcessProfile.FailPath = "";
            }
            // InitEx replaces batchProcessProfile with a freshly read one, so a profile assigned
            // through BatchProcessProfile before the first successful Init is discarded.
            isInit=InitEx();
            if (isInit)
            {
                isInit = InitSuccFailPath();
            }
            return isInit;
        }

        internal bool InitOcr(bool reInit)
        {
            return imageProcess.InitOcr(reInit);
        }

        internal void Dispose()
        {
            imageProcess.Dispose();
        }

        internal int ConvertImage(string inputfile, string outfile)
        {
            // Assigned on every call so that changes to the profile's ImageEn settings between
            // conversions reach the converter.
            imageProcess.ImageEnProfile = batchProcessProfile.ImageEnProfile;
            return imageProcess.ConvertImage(inputfile, outfile, batchProcessProfile.OutFileFormat, batchProcessProfile.OcrLan);
        }

        private bool InitEx()
        {
            // The profile gets an empty ImageEnProfile before ReadParam runs, so ReadParam fills
            // an attached object.
            imageProcess = new ImageProcess();
            batchProcessProfile = new BatchProcessProfile();
            batchProcessProfile.ImageEnProfile = new ImageEnProfile();
            batchProcessProfile.ReadParam();

            //配置文件里的前缀会包含路径信息，需初始化为空
            batchProcessProfile.SuccPath = "";
            batchProcessProfile.FailPath = "";

            if (batchProcessProfile.TargetPath == null || batchProcessProfile.TargetPath.Length < 0)
            {
                _errorInfo = "存储路径初始化失败, 原因是路径为空 [" + batchProcessProfile.TargetPath + "]";
                return false;
            }

            // ensurePathExist may write its own text into _errorInfo; on failure it is replaced by
            // a fixed message naming the path.
            if (!Utility.ensurePathExist(batchProcessProfile.TargetPath, ref _errorInfo))
            {
                _errorInfo = "存储路径初始化失败, 原因是路径创建失败 [" + batchProcessProfile.TargetPath + "]";
                return false;
            }

            // 暂时不初始化Ocr
            if (batchProcessProfile.OutFileFormat != 0)
            {
                return true;
            }
            return imageProcess.InitOcr(false);
        }

        private bool InitSuccFailPath()
        {
            // An existing but empty source tree is not an error: the method returns true without
            // creating success or failure directories.
            bool havfile = false;
            if (!Directory.Exists(batchProcessProfile.SourcePath))
            {
                _errorInfo = "源路径初始化失败, 原因是路径不存在 [" + batchProcessProfile.SourcePath + "]";
                _log.FailureLog(_errorInfo);
                return false;
            }
            HavFile(batchProcessProfile.SourcePath, ref havfile);
            
            if (havfile)
            {
                // Directories are made only when at least one path is empty, and then both are
                // rebuilt; Init always clears both before calling here.
                if (batchProcessProfile.SuccPath.Length <= 0 || batchProcessProfile.FailPath.Length <= 0)
                {
                    try
                    {
                        // If ReadReg throws, for any reason, the root falls back to a SuccPath
                        // folder under the current working directory.
                        batchProcessProfile.SuccPath = RegUtilityAdapter.ReadReg("SuccPath");
                    }
                    catch
                    {
                        batchProcessProfile.SuccPath = System.IO.Path.Combine(System.Environment.CurrentDirectory, "SuccPath");
                    }

                    // The stamp parts are not zero-padded: month 3, day 5, hour 9, minute 7 and
                    // second 2 add "35972" after the year.
                    batchProcessProfile.SuccPath = System.IO.Path.Combine(batchProcessProfile.SuccPath, string.Format("Succ_{0}{1}{2}{3}{4}{5}",
                                                                                                                    DateTime.Now.Year, DateTime.Now.Month,
                                                                                                                    DateTime.Now.Day, DateTime.Now.Hour,
                                                                                                                    DateTime.Now.Minute, DateTime.Now.Second));
                    if (!Utility.ensurePathExist(batchProcessProfile.SuccPath, ref _errorInfo))
                    {
                        _errorInfo = "成功存储路径初始化失败, 原因是路径创建失败 [" + batchProcessProfile.SuccPath + "]";
                        _log.FailureLog(_errorInfo);
                        return false;
                    }

                    try
                    {
                        batchProcessProfile.FailPath = RegUtilityAdapter.ReadReg("FailPath");
                    }
                    catch
                    {
                        batchProcessProfile.FailPath = System.IO.Path.Combine(System.Environment.CurrentDirectory, "FailPath");
                    }
                    batchProcessProfile.FailPath = System.IO.Path.Combine(batchProcessProfile.FailPath, string.Format("Fail_{0}{1}{2}{3}{4}{5}",
                                                                                                                    DateTime.Now.Year, DateTime.Now.Month,
                                                                                                                    DateTime.Now.Day, DateTime.Now.Hour,
                                                                                                                    DateTime.Now.Minute, DateTime.Now.Second));
                    // Same steps as the success path; a failure here leaves the already created
                    // success directory in place and returns false.
                    if (!Utility.ensurePathExist(batchProcessProfile.FailPath, ref _errorInfo))
                    {
                        _errorInfo = "失败存储路径初始化失败, 原因是路径创建失败 [" + batchProcessProfile.FailPath + "]";
                        _log.FailureLog(_errorInfo);
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Depth-first search that sets havfile as soon as any directory in the tree holds a file;
        /// once it is true, pending calls return at once and the loops break. The subdirectories of
        /// a directory that has files are not visited.
        /// </summary>
        private void HavFile(string filePath, ref bool havfile)
        {
            if (havfile)
            {
                return;
            }
            else 
            {
                if (Directory.Exists(filePath) && Directory.GetFiles(filePath).Length>0)
                {
                    havfile = true;
                    return;
                }
                else
                {
                    string[] strPath = Directory.GetDirectories(filePath);
                    foreach (string str in strPath)
                    {
                        HavFile(str, ref havfile);
                        if (havfile)
                        {
                            break;
                        }
                    }
                }
            }

        }
    }
}

/*
 * Holds the settings for a batch image-processing run: source, target, success, failure and log
 * folders, OCR language, per-file time limit, log level, output format and the WhileRunning value,
 * plus a nested ImageEnProfile for image filters. ReadParam fills these fields from string keys
 * through RegUtilityAdapter. It then has the nested profile load its own keys, and copies dongle
 * details when Dongle.ValidDongle(0) returns true. SaveParam writes the same keys back and then
 * saves the nested profile. Both calls need the nested profile to be non-null, which both
 * constructors ensure.
 */
using System;
using PrisaTix.UtilityTools;

namespace ImageProcessProfile
{
    /// <summary>
    /// 批量图片处理需要的配置信息
    /// </summary>
    public class BatchProcessProfile
    {
        /// <summary>
        /// Created by both constructors so ReadParam and SaveParam can call into it; the public
        /// setter accepts null without any check.
        /// </summary>
        private ImageEnProfile _imageEnProfile;

        /// <summary>
        /// Stays null until ReadParam finds Dongle.ValidDongle(0) true; if the check fails on a
        /// later call, any earlier value is kept.
        /// </summary>
        private DongleInfo dongleInfo;

        private string sourcePath = "";
        private string targetPath = "";
        private string succPath = "";
        private string failPath = "";
        private string logPath = "";
        /// <summary>
        /// These starting values match the fallbacks ReadParam uses for missing keys, except
        /// logLevel, which starts at 0 here but falls back to 2 when read.
        /// </summary>
        private int ocrLan = 2;
        private int maxConvertSec = 6000;
        private int outFileFormat;
        private int logLevel;
        private int iswhileRunning;

        public DongleInfo DongleInfo
        {
            get { return dongleInfo; }
            set { dongleInfo = value; }
        }

        /// <summary>
        /// 图片处理配置
        /// </summary>
        public ImageEnProfile ImageEnProfile
        {
            get { return _imageEnProfile; }
            set { _imageEnProfile = value; }
        }
        /// <summary>
        /// 构造函数，自动初始化对象
        /// </summary>
        public BatchProcessProfile()
        {
            _imageEnProfile = new ImageEnProfile();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="autoImageParam">自动图片参数</param>
        public BatchProcessProfile(ImageEnProfile autoImageParam)
        {
            // A null argument is replaced with a fresh profile instead of being stored, so the
            // nested calls in ReadParam and SaveParam have an object to call.
            if (autoImageParam == null)
            {
                _imageEnProfile = new ImageEnProfile();
            }
            else
            {
                _imageEnProfile = autoImageParam;
            }
        }

        /// <summary>
        /// 输出格式
        /// </summary>
        public int OutFileFormat
        {
            get
            {
                return this.outFileFormat;
            }
            set
            {
                this.outFileFormat = value;
            }
        }

        /// <summary>
        /// 源文件目录
        /// </summary>
        public string SourcePath
        {
            get
            {
                return this.sourcePath;
            }
            set
            {
                this.sourcePath = value;
            }
        }

        /// <summary>
        /// 目标存储路径
        /// </summary>
        public string TargetPath
        {
            get
            {
                return this.targetPath;
            }
            set
            {
                this.targetPath = value;
            }
        }

        /// <summary>
        /// 成功的目录
        /// </summary>
        public string SuccPath
        {
            get
            {
                return this.succPath;
            }
            set
            {
                this.succPath = value;
            }
        }

        /// <summary>
        /// 失败的目录
        /// </summary>
        public string FailPath
        {
            get
            {
                return this.failPath;
            }
            set
            {
                this.failPath = value;
            }
        }

        /// <summary>
        /// 日志的目录
        /// </summary>
        public string LogPath
        {
            get
            {
                return this.logPath;
            }
            set
            {
                this.logPath = value;
            }
        }

        /// <summary>
        /// OCR的语种
        /// </summary>
        public int OcrLan
        {
            get
            {
                return this.ocrLan;
            }
            set
            {
                this.ocrLan = value;
            }
        }

        /// <summary>
        /// 每一个文件转换的最大时间
        /// </summary>
        public int MaxConvertSec
        {
            get
            {
                return this.maxConvertSec;
            }
            set
            {
                this.maxConvertSec = value;
            }
        }

        /// <summary>
        /// 日志级别
        /// </summary>
        public int LogLevel
        {
            get
            {
                return this.logLevel;
            }
            set
            {
                this.logLevel = value;
            }
        }

        /// <summary>
        /// Stored under the key "WhileRunning" as an integer; ReadParam falls back to 0 when that
        /// key is absent or empty.
        /// </summary>
        public int IswhileRunning
        {
            get
            {
                return this.iswhileRunning;
            }
            set
            {
                this.iswhileRunning = value;
            }
        }

        /// <summary>
        /// 读取配置信息
        /// </summary>
        public void ReadParam()
        {
            // This read sits before the try block, so a non-numeric value makes Convert.ToInt32
            // throw its own FormatException instead of the wrapped message below. An absent or
            // empty key leaves outFileFormat unchanged rather than resetting it.
            if (RegUtilityAdapter.ReadReg("OutFileFormat") != null && RegUtilityAdapter.ReadReg("OutFileFormat").ToString().Length > 0)
            {
                this.outFileFormat = Convert.ToInt32(RegUtilityAdapter.ReadReg("OutFileFormat"));
            }
            try
            {
                // Path keys are copied exactly as ReadReg returns them, with no empty or null
                // check.
                this.sourcePath = RegUtilityAdapter.ReadReg("SourcePath");
                this.targetPath = RegUtilityAdapter.ReadReg("TargetPath");
                this.succPath = RegUtilityAdapter.ReadReg("SuccPath");
                this.failPath = RegUtilityAdapter.ReadReg("FailPath");
                this.logPath = RegUtilityAdapter.ReadReg("LogPath");
                // Each numeric setting is reset to its default first and overridden only when its
                // key holds a non-empty value. For example, no "MaxSecs" key gives 6000, "120"
                // gives 120, and "abc" throws into the catch below.
                this.maxConvertSec = 6000;
                if (RegUtilityAdapter.ReadReg("MaxSecs") != null && RegUtilityAdapter.ReadReg("MaxSecs").ToString().Length > 0)
                {
                    this.maxConvertSec = Convert.ToInt32(RegUtilityAdapter.ReadReg("MaxSecs"));
                }
                this.ocrLan = 2;
                if (RegUtilityAdapter.ReadReg("Lan") != null && RegUtilityAdapter.ReadReg("Lan").ToString().Length > 0)
                {
                    this.ocrLan = Convert.ToInt32(RegUtilityAdapter.ReadReg("Lan"));
                }
                this.logLevel = 2;
                if (RegUtilityAdapter.ReadReg("LogLevel") != null && RegUtilityAdapter.ReadReg("LogLevel").ToString().Length > 0)
                {
                    this.logLevel = Convert.ToInt32(RegUtilityAdapter.ReadReg("LogLevel"));
                }
                iswhileRunning = 0;
                if (RegUtilityAdapter.ReadReg("WhileRunning") != null && RegUtilityAdapter.ReadReg("WhileRunning").ToString().Length > 0)
                {
                    this.iswhileRunning = Convert.ToInt32(RegUtilityAdapter.ReadReg("WhileRunning"));
                }
                // The nested profile wraps its own failures with the same prefix, so an error from
                // there reaches the caller with the prefix twice.
                this._imageEnProfile.ReadParam();
                // Dongle details are taken only after every key has loaded without an exception.
                if (Dongle.ValidDongle(0))
                {
                    this.dongleInfo = Dongle.DongleInfo;
                }
            }
            catch (Exception e)
            {
                // Only the inner message is kept; the original exception type and stack trace are
                // not attached.
                throw new Exception("读取初始化配置信息失败, 错误原因是 " + e.Message);
            }
        }
        /// <summary>
        /// 保存配置信息
        /// </summary>
        public void SaveParam()
        {
            try
            {
                // Numbers are written with ToString so ReadParam can parse them back with
                // Convert.ToInt32; these key names must stay identical to the ones read in
                // ReadParam.
                RegUtilityAdapter.WriteReg("SourcePath", sourcePath);
                RegUtilityAdapter.WriteReg("TargetPath", targetPath);
                RegUtilityAdapter.WriteReg("SuccPath", succPath);
                RegUtilityAdapter.WriteReg("FailPath", failPath);
                RegUtilityAdapter.WriteReg("LogPath", logPath);
                RegUtilityAdapter.WriteReg("MaxSecs", maxConvertSec.ToString());
                RegUtilityAdapter.WriteReg("Lan", ocrLan.ToString());
                RegUtilityAdapter.WriteReg("LogLevel", logLevel.ToString());
                RegUtilityAdapter.WriteReg("WhileRunning", iswhileRunning.ToString());
                RegUtilityAdapter.WriteReg("OutFileFormat", outFileFormat.ToString());

                // The nested settings are saved last, so if an earlier write throws they are not
                // saved at all.
                this._imageEnProfile.SaveParam();
            }
            catch
            {
                // The cause is dropped entirely; callers see only this fixed message.
                throw new Exception("保存配置信息失败!");
            }
        }


    }

}

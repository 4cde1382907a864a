/*
 * Holds page-size choices and image clean-up filter settings (deskew, intelligent crop, despeckle,
 * line and blob removal, smoothing and others) for one processing profile, each exposed as a plain
 * get/set property. ReadParam loads a subset of these from string keys through RegUtilityAdapter,
 * with flags stored as "1" or "0" and sizes as numbers, and fills in default paper sizes when
 * values are zero. SaveParam writes the same subset back. Deskew, crop and smoothing details are
 * read and written only while their enabling flag is on, so each flag is loaded before its
 * details. The remaining properties live only in memory and neither method touches them.
 */
using System;
using PrisaTix.UtilityTools;

namespace ImageProcessProfile
{
    public class ImageEnProfile
    {
        /// <summary>
        /// When true, ReadParam skips the A4, A3 and NoSize fallbacks, so a missing or zero
        /// dimension stays 0.
        /// </summary>
        private bool isReSizeByResoResolution; //是否根据精度截取图片
        /// <summary>
        /// Starts true and is neither read nor written by ReadParam or SaveParam.
        /// </summary>
        private bool isAutoSetting = true; //是否自动设置
        /// <summary>
        /// Loaded from "PageWidth" and "PageHeight"; ReadParam resets both to 0 first and applies
        /// no fallback to this pair.
        /// </summary>
        private double pageWidth;
        private double pageHeight;

        private bool isSetA4; //是否设置为A4纸
        /// <summary>
        /// The vertical flags start as true here, and ReadParam resets them to true before checking
        /// their keys; any stored value other than "1" then makes them false.
        /// </summary>
        private bool isSetA4Ver = true; //是否设置为A4纸
        private bool isSetA3; //是否设置为A3纸
        private bool isSetA3Ver = true; //是否设置为A3纸
        private bool isSetCustomSize; //是否设置为自定义纸张大小
        /// <summary>
        /// ReadParam zeroes these, then, unless isReSizeByResoResolution is set, replaces both
        /// values of a pair when either one is 0.
        /// </summary>
        private double pageWidthA4; //A4纸对应数值
        private double pageHeightA4; //A4纸对应数值
        private double pageWidthA3; //A3纸对应数值
        private double pageHeightA3; //A3纸对应数值
        /// <summary>
        /// ReadParam loads this from "IsNoResetSize", and SaveParam writes that key.
        /// </summary>
        private bool isNoResetSize; //是否设置不变换纸张大小
        /// <summary>
        /// When isReSizeByResoResolution is false and either dimension is 0 after loading, these
        /// fall back to the same 29.7 by 42 pair used for A3.
        /// </summary>
        private double noSizePageWidth;
        private double noSizePageHeight;
        /// <summary>
        /// ReadParam resets this to 0 before reading "NoResizeType" and takes the stored integer
        /// as-is, with no check that it is 0, 1 or 2.
        /// </summary>
        private int noResizeType;
        /// <summary>
        /// 获得或者设置是否根据图片精度决定截取图片精度
        /// </summary>
        public bool IsReSizeByResoResolution
        {
            get
            {
                return this.isReSizeByResoResolution;
            }
            set
            {
                this.isReSizeByResoResolution = value;
            }
        }
        /// <summary>
        /// 获得或者设置是否自动设置
        /// </summary>
        public bool IsAutoSetting
        {
            get
            {
                return this.isAutoSetting;
            }
            set
            {
                this.isAutoSetting = value;
            }
        }
        /// <summary>
        /// 获得或者设置页面宽度
        /// </summary>
        public double PageWidth
        {
            get
            {
                return this.pageWidth;
            }
            set
            {
                this.pageWidth = value;
            }
        }
        /// <summary>
        /// 获得或者设置页面高度
        /// </summary>
        public double PageHeight
        {
            get
            {
                return this.pageHeight;
            }
            set
            {
                this.pageHeight = value;
            }
        }
        /// <summary>
        /// 获得或者设置是否设置为A4纸
        /// </summary>
        public bool IsSetA4
        {
            get
            {
                return this.isSetA4;
            }
            set
            {
                this.isSetA4 = value;
            }
        }
        /// <summary>
        /// 获得或者设置是否设置为A4纸 竖向摆放
        /// </summary>
        public bool IsSetA4Ver
        {
            get
            {
                return this.isSetA4Ver;
            }
            set
            {
                this.isSetA4Ver = value;
            }
        }
        /// <summary>
        /// 获得或者设置是否设置为A3纸
        /// </summary>
        public bool IsSetA3
        {
            get
            {
                return this.isSetA3;
            }
            set
            {
                this.isSetA3 = value;
            }
        }
        /// <summary>
        /// 获得或者设置是否设置为A3纸 竖向摆放
        /// </summary>
        public bool IsSetA3Ver
        {
            get
            {
                return this.isSetA3Ver;
            }
            set
            {
                this.isSetA3Ver = value;
            }
        }
        /// <summary>
        /// 获得或者设置是否使用自定义纸型
        /// </summary>
        public bool IsSetCustomSize
        {
            get
            {
                return this.isSetCustomSize;
            }
            set
            {
                this.isSetCustomSize = value;
            }
        }
        /// <summary>
        /// A4纸张宽度
        /// </summary>
        public double PageWidthA4
        {
            get
            {
                return this.pageWidthA4;
            }
            set
            {
                this.pageWidthA4 = value;
            }
        }
        /// <summary>
        /// A4纸张高度
        /// </summary>
        public double PageHeightA4
        {
            get
            {
                return this.pageHeightA4;
            }
            set
            {
                this.pageHeightA4 = value;
            }
        }
        /// <summary>
        /// A3纸张宽度
        /// </summary>
        public double PageWidthA3
        {
            get
            {
                return this.pageWidthA3;
            }
            set
            {
                this.pageWidthA3 = value;
            }
        }
        /// <summary>
        /// A3纸张高度
        /// </summary>
        public double PageHeightA3
        {
            get
            {
                return this.pageHeightA3;
            }
            set
            {
                this.pageHeightA3 = value;
            }
        }
        /// <summary>
        /// 获得或者设置是否设置为保持原状
        /// </summary>
        public bool IsNoResetSize
        {
            get
            {
                return this.isNoResetSize;
            }
            set
            {
                this.isNoResetSize = value;
            }
        }
        /// <summary>
        /// 获得或者设置 保持原状情况下的页面宽度
        /// </summary>
        public double NoSizePageWidth
        {
            get
            {
                return this.noSizePageWidth;
            }
            set
            {
                this.noSizePageWidth = value;
            }
        }
        /// <summary>
        /// 获得或者设置 保持原状情况下的页面高度
        /// </summary>
        public double NoSizePageHeight
        {
            get
            {
                return this.noSizePageHeight;
            }
            set
            {
                this.noSizePageHeight = value;
            }
        }
        /// <summary>
        /// 0-自动识别 1-横向 2-纵向
        /// </summary>
        public int NoResizeType
        {
            get
            {
                return this.noResizeType;
            }
            set
            {
                this.noResizeType = value;
            }
        }
        /// <summary>
        /// Enabling flag for deskew: ReadParam and SaveParam handle DeSkewBackgroundColor and
        /// DeSkewMaintainOriginalSize only while this is true.
        /// </summary>
        private bool _DeSkewActive;
        /// <summary>
        /// 获得或者设置 是否启用图片弯曲修正
        /// </summary>
        public bool DeSkewActive
        {
            get { return _DeSkewActive; }
            set { _DeSkewActive = value; }
        }
        /// <summary>
        /// Enabling flag for cropping: the border colour, removal method, pad margin and replace
        /// settings are loaded and saved only while this is true.
        /// </summary>
        private bool _IntelligentCropActive;
        /// <summary>
        /// 获得或者设置 是否启用图片智能切边
        /// </summary>
        public bool IntelligentCropActive
        {
            get { return _IntelligentCropActive; }
            set { _IntelligentCropActive = value; }
        }
        /// <summary>
        /// ManualRotateActive and RotateAuto are held in memory only; neither ReadParam nor
        /// SaveParam reads or writes them.
        /// </summary>
        private bool _ManualRotateActive;
        /// <summary>
        /// 获得或者设置 是否启用图片手动纠正
        /// </summary>
        public bool ManualRotateActive
        {
            get { return _ManualRotateActive; }
            set { _ManualRotateActive = value; }
        }
        /// <summary>
        /// 是否启动自动纠正
        /// </summary>
        private bool _RotateAuto;

        public bool RotateAuto
        {
            get { return _RotateAuto; }
            set { _RotateAuto = value; }
        }
        /// <summary>
        /// Persisted under "IsolatedDeSpeckActive", but DespeckleAuto and the despeckle width and
        /// height below are held in memory only.
        /// </summary>
        private bool _IsolatedDeSpeckActive;
        /// <summary>
        /// 获得或者设置 是否开发去除零星区域
        /// </summary>
        public bool IsolatedDeSpeckActive
        {
            get { return _IsolatedDeSpeckActive; }
            set { _IsolatedDeSpeckActive = value; }
        }
        /// <summary>
        /// 获得或者设置 是否使用自动调整去除零星区域
        /// </summary>
        private bool _DespeckleAuto;

        public bool DespeckleAuto
        {
            get { return _DespeckleAuto; }
            set { _DespeckleAuto = value; }
        }

        /// <summary>
        /// Both line-removal flags are persisted under their own names, but their minimum line
        /// lengths are not.
        /// </summary>
        private bool _LineRemovalHorzActive;
        /// <summary>
        /// 获得或者设置 是否去除横线
        /// </summary>
        public bool LineRemovalHorzActive
        {
            get { return _LineRemovalHorzActive; }
            set { _LineRemovalHorzActive = value; }
        }
        private bool _LineRemovalVertActive;
        /// <summary>
        /// 获得或者设置 是否去除竖线
        /// </summary>
        public bool LineRemovalVertActive
        {
            get { return _LineRemovalVertActive; }
            set { _LineRemovalVertActive = value; }
        }
        /// <summary>
        /// The inverse-text and dot-shading flags, InverseTextCorrectionAuto and all their area and
        /// dot sizes are held in memory only.
        /// </summary>
        private bool _InverseTextActive;
        /// <summary>
        /// 获得或者设置 是否反相黑白像素
        /// </summary>
        public bool InverseTextActive
        {
            get { return _InverseTextActive; }
            set { _InverseTextActive = value; }
        }
        /// <summary>
        /// 获得或者设置 是否使用自动调整去反转反向像素(字黑底白)
        /// </summary>
        private bool _InverseTextCorrectionAuto;

        public bool InverseTextCorrectionAuto
        {
            get { return _InverseTextCorrectionAuto; }
            set { _InverseTextCorrectionAuto = value; }
        }

        private bool _DotShadingActive;
        /// <summary>
        /// 获得或者设置 是否删除点(字黑底白)
        /// </summary>
        public bool DotShadingActive
        {
            get { return _DotShadingActive; }
            set { _DotShadingActive = value; }
        }
        /// <summary>
        /// Enabling flag for smoothing: SmoothGrowSize is loaded and saved only while this is true.
        /// </summary>
        private bool _SmoothActive;
        /// <summary>
        /// 获得或者设置 是否对文字进行锐化
        /// </summary>
        public bool SmoothActive
        {
            get { return _SmoothActive; }
            set { _SmoothActive = value; }
        }
        /// <summary>
        /// The dilate and erode flags and ErodeActiveAmount are not persisted; DilateActiveAmount
        /// gets a loaded value only through SmoothGrowSize.
        /// </summary>
        private bool _DilateActive;
        /// <summary>
        /// 获得或者设置 是否对团区域进行膨胀
        /// </summary>
        public bool DilateActive
        {
            get { return _DilateActive; }
            set { _DilateActive = value; }
        }
        private bool _ErodeActive;
        /// <summary>
        /// 获得或者设置 是否对团区域进行腐蚀处理
        /// </summary>
        public bool ErodeActive
        {
            get { return _ErodeActive; }
            set { _ErodeActive = value; }
        }
        /// <summary>
        /// Persisted under "RemoveBlobsActive"; it has no further parameters of its own.
        /// </summary>
        private bool _RemoveBlobsActive;
        /// <summary>
        /// 获得或者设置 是否删除微小的团
        /// </summary>
        public bool RemoveBlobsActive
        {
            get { return _RemoveBlobsActive; }
            set { _RemoveBlobsActive = value; }
        }

        /// <summary>
        /// Stored as an integer, and loaded and saved only while DeSkewActive is true.
        /// </summary>
        private int _DeSkewBackgroundColor;
        /// <summary>
        /// 获得或者设置 弯曲修正背景颜色
        /// </summary>
        public int DeSkewBackgroundColor
        {
            get { return _DeSkewBackgroundColor; }
            set { _DeSkewBackgroundColor = value; }
        }
        /// <summary>
        /// Neither this nor DeSkewMinDetectLength is loaded or saved by ReadParam or SaveParam.
        /// </summary>
        private int _DeSkewMaxAcceptableSkew;
        /// <summary>
        /// 获得或者设置 弯曲修正弯曲读数
        /// </summary>
        public int DeSkewMaxAcceptableSkew
        {
            get { return _DeSkewMaxAcceptableSkew; }
            set { _DeSkewMaxAcceptableSkew = value; }
        }
        private int _DeSkewMinDetectLength;
        /// <summary>
        /// 获得或者设置 弯曲修正角度
        /// </summary>
        public int DeSkewMinDetectLength
        {
            get { return _DeSkewMinDetectLength; }
            set { _DeSkewMinDetectLength = value; }
        }
        private bool _DeSkewMaintainOriginalSize;
        /// <summary>
        /// 获得或者设置 使用原始图像大小
        /// </summary>
        public bool DeSkewMaintainOriginalSize
        {
            get { return _DeSkewMaintainOriginalSize; }
            set { _DeSkewMaintainOriginalSize = value; }
        }
        private int _IsolatedDeSpeckWidth;
        /// <summary>
        /// 获得或者设置 最大 零星注解宽度
        /// </summary>
        public int IsolatedDeSpeckWidth
        {
            get { return _IsolatedDeSpeckWidth; }
            set { _IsolatedDeSpeckWidth = value; }
        }
        private int _IsolatedDeSpeckHeight;
        /// <summary>
        /// 获得或者设置 最大 零星注解高度
        /// </summary>
        public int IsolatedDeSpeckHeight
        {
            get { return _IsolatedDeSpeckHeight; }
            set { _IsolatedDeSpeckHeight = value; }
        }
        /// <summary>
        /// This and the three crop settings after it are loaded and saved only while
        /// IntelligentCropActive is true.
        /// </summary>
        private int _IntelligentCropBorderColor;
        /// <summary>
        /// 获得或者设置 智能切边背影颜色
        /// </summary>
        public int IntelligentCropBorderColor
        {
            get { return _IntelligentCropBorderColor; }
            set { _IntelligentCropBorderColor = value; }
        }
        private int _IntelligentCropRemovalMethod;
        /// <summary>
        /// 获得或者设置 智能切边去除方法
        /// </summary>
        public int IntelligentCropRemovalMethod
        {
            get { return _IntelligentCropRemovalMethod; }
            set { _IntelligentCropRemovalMethod = value; }
        }
        private int _IntelligentCropRemovePadMargin;
        /// <summary>
        /// 获得或者设置 智能切边去除边界
        /// </summary>
        public int IntelligentCropRemovePadMargin
        {
            get { return _IntelligentCropRemovePadMargin; }
            set { _IntelligentCropRemovePadMargin = value; }
        }
        private bool _IntelligentCropRemoveReplace;
        /// <summary>
        /// 获得或者设置 智能切边是否使用背景色替换切除区域
        /// </summary>
        public bool IntelligentCropRemoveReplace
        {
            get { return _IntelligentCropRemoveReplace; }
            set { _IntelligentCropRemoveReplace = value; }
        }
        private int _LineRemovalHorzMinLineLength;
        /// <summary>
        /// 获得或者设置 删除横线的最小的横向的长度
        /// </summary>
        public int LineRemovalHorzMinLineLength
        {
            get { return _LineRemovalHorzMinLineLength; }
            set { _LineRemovalHorzMinLineLength = value; }
        }
        private int _LineRemovalVertMinLineLength;
        /// <summary>
        /// 获得或者设置 删除竖线的最小的竖向的长度
        /// </summary>
        public int LineRemovalVertMinLineLength
        {
            get { return _LineRemovalVertMinLineLength; }
            set { _LineRemovalVertMinLineLength = value; }
        }
        private int _InverseTextMinAreaWidth;
        /// <summary>
        /// 获得或者设置 校正字黑底白宽度
        /// </summary>
        public int InverseTextMinAreaWidth
        {
            get { return _InverseTextMinAreaWidth; }
            set { _InverseTextMinAreaWidth = value; }
        }
        private int _InverseTextMinAreaHeight;
        /// <summary>
        /// 获得或者设置 校正字黑底白高度
        /// </summary>
        public int InverseTextMinAreaHeight
        {
            get { return _InverseTextMinAreaHeight; }
            set { _InverseTextMinAreaHeight = value; }
        }
        private int _DotShadingMinAreaWidth;
        /// <summary>
        /// 获得或者设置 删除点(字黑底白)的最小宽度
        /// </summary>
        public int DotShadingMinAreaWidth
        {
            get { return _DotShadingMinAreaWidth; }
            set { _DotShadingMinAreaWidth = value; }
        }
        private int _DotShadingMinAreaHeight;
        /// <summary>
        /// 获得或者设置 删除点(字黑底白)的最小高度
        /// </summary>
        public int DotShadingMinAreaHeight
        {
            get { return _DotShadingMinAreaHeight; }
            set { _DotShadingMinAreaHeight = value; }
        }
        private int _DotShadingMaxDotSize;
        /// <summary>
        /// 获得或者设置 删除点(字黑底白)的最大点面积
        /// </summary>
        public int DotShadingMaxDotSize
        {
            get { return _DotShadingMaxDotSize; }
            set { _DotShadingMaxDotSize = value; }
        }
        private int _SmoothGrowSize;
        /// <summary>
        /// 获得或者设置 对文字进行锐化 关闭的大小(设置同时赋值给DilateActiveAmount)
        /// </summary>
        public int SmoothGrowSize
        {
            get { return _SmoothGrowSize; }
            // Setting this also copies the value into DilateActiveAmount, so loading
            // "SmoothGrowSize" in ReadParam updates both. For example, SmoothGrowSize = 3 gives
            // DilateActiveAmount 3, but setting DilateActiveAmount to 5 afterwards leaves
            // SmoothGrowSize at 3.
            set { _SmoothGrowSize = value;
            this.DilateActiveAmount = value;
            }
        }

        /// <summary>
        /// Has no key of its own; it only receives a loaded value through the SmoothGrowSize
        /// setter.
        /// </summary>
        private int _DilateActiveAmount;
        /// <summary>
        /// 获得或者设置 对文字进行锐化 关闭的大小
        /// </summary>
        public int DilateActiveAmount
        {
            get { return _DilateActiveAmount; }
            set { _DilateActiveAmount = value; }
        }

        /// <summary>
        /// Not persisted by either method, so it keeps its default of 0 unless set in code.
        /// </summary>
        private int _ErodeActiveAmount;
        /// <summary>
        /// 获得或者设置 腐蚀区域的大小
        /// </summary>
        public int ErodeActiveAmount
        {
            get { return _ErodeActiveAmount; }
            set { _ErodeActiveAmount = value; }
        }

        /// <summary>
        /// 读取配置信息
        /// </summary>
        public void ReadParam()
        {
            // All loads run inside one try, so the first failing conversion stops the rest:
            // settings read before it keep their new values, and those after it keep their old
            // ones.
            try
            {
                // Each flag follows one pattern: skip the key when it is absent or empty, and
                // otherwise treat only the exact string "1" as true, so "0", "true" or " 1" all
                // give false. A skipped flag keeps its current value rather than a default.
                if (RegUtilityAdapter.ReadReg("IsReSizeByResoResolution") != null && RegUtilityAdapter.ReadReg("IsReSizeByResoResolution").ToString().Length > 0)
                {
                    this.isReSizeByResoResolution = RegUtilityAdapter.ReadReg("IsReSizeByResoResolution") == "1";
                }
                if (RegUtilityAdapter.ReadReg("IsSetA4") != null && RegUtilityAdapter.ReadReg("IsSetA4").ToString().Length > 0)
                {
                    this.isSetA4 = RegUtilityAdapter.ReadReg("IsSetA4") == "1";
                }
                // Reset before the check, so an absent key yields true, the same value the field
                // starts with.
                this.isSetA4Ver = true;
                if (RegUtilityAdapter.ReadReg("IsSetA4Ver") != null && RegUtilityAdapter.ReadReg("IsSetA4Ver").ToString().Length > 0)
                {
                    this.isSetA4Ver = RegUtilityAdapter.ReadReg("IsSetA4Ver") == "1";
                }
                if (RegUtilityAdapter.ReadReg("IsSetA3") != null && RegUtilityAdapter.ReadReg("IsSetA3").ToString().Length > 0)
                {
                    this.isSetA3 = RegUtilityAdapter.ReadReg("IsSetA3") == "1";
                }
                this.isSetA3Ver = true;
                if (RegUtilityAdapter.ReadReg("IsSetA3Ver") != null && RegUtilityAdapter.ReadReg("IsSetA3Ver").ToString().Length > 0)
                {
                    this.isSetA3Ver = RegUtilityAdapter.ReadReg("IsSetA3Ver") == "1";
                }
                if (RegUtilityAdapter.ReadReg("IsSetCustomSize") != null && RegUtilityAdapter.ReadReg("IsSetCustomSize").ToString().Length > 0)
                {
                    this.isSetCustomSize = RegUtilityAdapter.ReadReg("IsSetCustomSize") == "1";
                }
                // Reset first, so an absent key gives 0 rather than the value from an earlier
                // load.
                this.noResizeType = 0;
                if (RegUtilityAdapter.ReadReg("NoResizeType") != null && RegUtilityAdapter.ReadReg("NoResizeType").ToString().Length > 0)
                {
                    this.noResizeType = Convert.ToInt32(RegUtilityAdapter.ReadReg("NoResizeType"));
                }
                if (RegUtilityAdapter.ReadReg("IsNoResetSize") != null && RegUtilityAdapter.ReadReg("IsNoResetSize").ToString().Length > 0)
                {
                    this.isNoResetSize = RegUtilityAdapter.ReadReg("IsNoResetSize") == "1";
                }
                this.pageWidth = 0;
                this.pageHeight = 0;
                if (RegUtilityAdapter.ReadReg("PageWidth") != null && RegUtilityAdapter.ReadReg("PageWidth").ToString().Length > 0)
                {
                    this.pageWidth = Convert.ToDouble(RegUtilityAdapter.ReadReg("PageWidth"));
                }
                if (RegUtilityAdapter.ReadReg("PageHeight") != null && RegUtilityAdapter.ReadReg("PageHeight").ToString().Length > 0)
                {
                    this.pageHeight = Convert.ToDouble(RegUtilityAdapter.ReadReg("PageHeight"));
                }
                this.pageWidthA4 = 0;
                this.pageHeightA4 = 0;
                if (RegUtilityAdapter.ReadReg("PageWidthA4") != null && RegUtilityAdapter.ReadReg("PageWidthA4").ToString().Length > 0)
                {
                    this.pageWidthA4 = Convert.ToDouble(RegUtilityAdapter.ReadReg("PageWidthA4"));
                }
                if (RegUtilityAdapter.ReadReg("PageHeightA4") != null && RegUtilityAdapter.ReadReg("PageHeightA4").ToString().Length > 0)
                {
                    this.pageHeightA4 = Convert.ToDouble(RegUtilityAdapter.ReadReg("PageHeightA4"));
                }
                // Runs after isReSizeByResoResolution was loaded above, so the fallback follows
                // the stored flag. Example: a PageWidthA4 of "21" with no PageHeightA4 gives 21
                // and 0, and both are replaced with 21 and 29.7; with the flag on they stay 21 and
                // 0.
                if (!this.isReSizeByResoResolution)
                {
                    if (this.pageWidthA4 == 0 || this.pageHeightA4 == 0)
                    {
                        this.pageWidthA4 = 21;
                        this.pageHeightA4 = 29.7;
                    }
                }
                this.pageWidthA3 = 0;
                this.pageHeightA3 = 0;
                if (RegUtilityAdapter.ReadReg("PageWidthA3") != null && RegUtilityAdapter.ReadReg("PageWidthA3").ToString().Length > 0)
                {
                    this.pageWidthA3 = Convert.ToDouble(RegUtilityAdapter.ReadReg("PageWidthA3"));
                }
                if (RegUtilityAdapter.ReadReg("PageHeightA3") != null && RegUtilityAdapter.ReadReg("PageHeightA3").ToString().Length > 0)
                {
                    this.pageHeightA3 = Convert.ToDouble(RegUtilityAdapter.ReadReg("PageHeightA3"));
                }
                // Same rule for A3: if either dimension is 0 and the flag is off, the pair becomes
                // 29.7 by 42.
                if (!this.isReSizeByResoResolution)
                {
                    if (this.pageWidthA3 == 0 || this.pageHeightA3 == 0)
                    {
                        this.pageWidthA3 = 29.7;
                        this.pageHeightA3 = 42;
                    }
                }
                this.noSizePageWidth = 0;
                this.noSizePageHeight = 0;
                if (RegUtilityAdapter.ReadReg("NoSizePageWidth") != null && RegUtilityAdapter.ReadReg("NoSizePageWidth").ToString().Length > 0)
                {
                    this.noSizePageWidth = Convert.ToDouble(RegUtilityAdapter.ReadReg("NoSizePageWidth"));
                }
                if (RegUtilityAdapter.ReadReg("NoSizePageHeight") != null && RegUtilityAdapter.ReadReg("NoSizePageHeight").ToString().Length > 0)
                {
                    this.noSizePageHeight = Convert.ToDouble(RegUtilityAdapter.ReadReg("NoSizePageHeight"));
                }
                // The NoSize pair falls back to the same 29.7 by 42 values as A3.
                if (!this.isReSizeByResoResolution)
                {
                    if (this.noSizePageWidth == 0 || this.noSizePageHeight == 0)
                    {
                        this.noSizePageWidth = 29.7;
                        this.noSizePageHeight = 42;
                    }
                }
                // These filter flags are assigned through their properties, which only store the
                // value.
                if (RegUtilityAdapter.ReadReg("IsolatedDeSpeckActive") != null && RegUtilityAdapter.ReadReg("IsolatedDeSpeckActive").ToString().Length > 0)
                {
                    this.IsolatedDeSpeckActive = RegUtilityAdapter.ReadReg("IsolatedDeSpeckActive") == "1";
                }
                if (RegUtilityAdapter.ReadReg("LineRemovalVertActive") != null && RegUtilityAdapter.ReadReg("LineRemovalVertActive").ToString().Length > 0)
                {
                    this.LineRemovalVertActive = RegUtilityAdapter.ReadReg("LineRemovalVertActive") == "1";
                }
                if (RegUtilityAdapter.ReadReg("LineRemovalHorzActive") != null && RegUtilityAdapter.ReadReg("LineRemovalHorzActive").ToString().Length > 0)
                {
                    this.LineRemovalHorzActive = RegUtilityAdapter.ReadReg("LineRemovalHorzActive") == "1";
                }
                if (RegUtilityAdapter.ReadReg("RemoveBlobsActive") != null && RegUtilityAdapter.ReadReg("RemoveBlobsActive").ToString().Length > 0)
                {
                    this.RemoveBlobsActive = RegUtilityAdapter.ReadReg("RemoveBlobsActive") == "1";
                }
                if (RegUtilityAdapter.ReadReg("DeSkewActive") != null && RegUtilityAdapter.ReadReg("DeSkewActive").ToString().Length > 0)
                {
                    this.DeSkewActive = RegUtilityAdapter.ReadReg("DeSkewActive") == "1";
                }
                // Checked right after DeSkewActive is loaded; when it is false, the stored details
                // are ignored and the in-memory values keep whatever they held.
                if (DeSkewActive)
                {
                    if (RegUtilityAdapter.ReadReg("DeSkewBackgroundColor") != null && RegUtilityAdapter.ReadReg("DeSkewBackgroundColor").ToString().Length > 0)
                    {
                        this.DeSkewBackgroundColor = Convert.ToInt32(RegUtilityAdapter.ReadReg("DeSkewBackgroundColor"));
                    }
                    if (RegUtilityAdapter.ReadReg("DeSkewMaintainOriginalSize") != null && RegUtilityAdapter.ReadReg("DeSkewMaintainOriginalSize").ToString().Length > 0)
                    {
                        this.DeSkewMaintainOriginalSize = RegUtilityAdapter.ReadReg("DeSkewMaintainOriginalSize") == "1";
                    }
                }
                if (RegUtilityAdapter.ReadReg("IntelligentCropActive") != null && RegUtilityAdapter.ReadReg("IntelligentCropActive").ToString().Length > 0)
                {
                    this.IntelligentCropActive = RegUtilityAdapter.ReadReg("IntelligentCropActive") == "1";
                }
                // Same gating for cropping: the four crop keys are read only when the flag just
                // loaded is true.
                if (IntelligentCropActive)
                {
                    if (RegUtilityAdapter.ReadReg("IntelligentCropBorderColor") != null && RegUtilityAdapter.ReadReg("IntelligentCropBorderColor").ToString().Length > 0)
                    {
                        this.IntelligentCropBorderColor = Convert.ToInt32(RegUtilityAdapter.ReadReg("IntelligentCropBorderColor"));
                    }
                    if (RegUtilityAdapter.ReadReg("IntelligentCropRemovalMethod") != null && RegUtilityAdapter.ReadReg("IntelligentCropRemovalMethod").ToString().Length > 0)
                    {
                        this.IntelligentCropRemovalMethod = Convert.ToInt32(RegUtilityAdapter.ReadReg("IntelligentCropRemovalMethod"));
                    }
                    if (RegUtilityAdapter.ReadReg("IntelligentCropRemovePadMargin") != null && RegUtilityAdapter.ReadReg("IntelligentCropRemovePadMargin").ToString().Length > 0)
                    {
                        this.IntelligentCropRemovePadMargin = Convert.ToInt32(RegUtilityAdapter.ReadReg("IntelligentCropRemovePadMargin"));
                    }
                    if (RegUtilityAdapter.ReadReg("IntelligentCropRemoveReplace") != null && RegUtilityAdapter.ReadReg("IntelligentCropRemoveReplace").ToString().Length > 0)
                    {
                        this.IntelligentCropRemoveReplace = RegUtilityAdapter.ReadReg("IntelligentCropRemoveReplace") == "1";
                    }
                }
                if (RegUtilityAdapter.ReadReg("SmoothActive") != null && RegUtilityAdapter.ReadReg("SmoothActive").ToString().Length > 0)
                {
                    this.SmoothActive = RegUtilityAdapter.ReadReg("SmoothActive") == "1";
                }
                // SmoothActive is tested first, so the size key is read only when smoothing is on;
                // assigning the property also sets DilateActiveAmount.
                if (SmoothActive && RegUtilityAdapter.ReadReg("SmoothGrowSize") != null && RegUtilityAdapter.ReadReg("SmoothGrowSize").ToString().Length > 0)
                {
                    this.SmoothGrowSize = Convert.ToInt32(RegUtilityAdapter.ReadReg("SmoothGrowSize"));
                }
            }
            catch (Exception e)
            {
                // Only the message survives; BatchProcessProfile.ReadParam wraps this again with
                // the same prefix.
                throw new Exception("读取初始化配置信息失败, 错误原因是 " + e.Message);
            }
        }
        /// <summary>
        /// 保存设置到配置文件
        /// </summary>
        public void SaveParam()
        {
            try
            {
                // Flags are written as "1" or "0", the only form ReadParam maps back to true or
                // false; key names must match those in ReadParam exactly.
                RegUtilityAdapter.WriteReg("IsReSizeByResoResolution", isReSizeByResoResolution ? "1" : "0");
                RegUtilityAdapter.WriteReg("IsSetA4", isSetA4 ? "1" : "0");
                RegUtilityAdapter.WriteReg("IsSetA3", isSetA3 ? "1" : "0");
                RegUtilityAdapter.WriteReg("IsSetA4Ver", isSetA4Ver ? "1" : "0");
                RegUtilityAdapter.WriteReg("IsSetA3Ver", isSetA3Ver ? "1" : "0");
                RegUtilityAdapter.WriteReg("IsSetCustomSize", isSetCustomSize ? "1" : "0");
                RegUtilityAdapter.WriteReg("IsNoResetSize", isNoResetSize ? "1" : "0");

                // Doubles are formatted with the current culture; the A4, A3 and NoSize values
                // written here already include any fallbacks that ReadParam filled in.
                RegUtilityAdapter.WriteReg("PageWidth", pageWidth.ToString());
                RegUtilityAdapter.WriteReg("PageHeight", pageHeight.ToString());
                RegUtilityAdapter.WriteReg("PageWidthA4", pageWidthA4.ToString());
                RegUtilityAdapter.WriteReg("PageHeightA4", pageHeightA4.ToString());
                RegUtilityAdapter.WriteReg("PageWidthA3", pageWidthA3.ToString());
                RegUtilityAdapter.WriteReg("PageHeightA3", pageHeightA3.ToString());
                // Written through the property, which returns the same noResizeType field.
                RegUtilityAdapter.WriteReg("NoResizeType", NoResizeType.ToString());
                RegUtilityAdapter.WriteReg("NoSizePageWidth", noSizePageWidth.ToString());
                RegUtilityAdapter.WriteReg("NoSizePageHeight", noSizePageHeight.ToString());

                RegUtilityAdapter.WriteReg("IsolatedDeSpeckActive", IsolatedDeSpeckActive ? "1" : "0");
                RegUtilityAdapter.WriteReg("LineRemovalVertActive", LineRemovalVertActive ? "1" : "0");
                RegUtilityAdapter.WriteReg("LineRemovalHorzActive", LineRemovalHorzActive ? "1" : "0");
                RegUtilityAdapter.WriteReg("RemoveBlobsActive", RemoveBlobsActive ? "1" : "0");
                RegUtilityAdapter.WriteReg("DeSkewActive", DeSkewActive ? "1" : "0");
                // Details are written only while the feature is on. Turning it off leaves the last
                // saved details in place, and ReadParam reads them back once the flag is saved as
                // on again.
                if (DeSkewActive)
                {
                    RegUtilityAdapter.WriteReg("DeSkewBackgroundColor", DeSkewBackgroundColor.ToString());
                    RegUtilityAdapter.WriteReg("DeSkewMaintainOriginalSize", DeSkewMaintainOriginalSize ? "1" : "0");
                }
                RegUtilityAdapter.WriteReg("IntelligentCropActive", IntelligentCropActive ? "1" : "0");
                // Same gating as deskew: crop details are written only while cropping is enabled.
                if (IntelligentCropActive)
                {
                    RegUtilityAdapter.WriteReg("IntelligentCropBorderColor", IntelligentCropBorderColor.ToString());
                    RegUtilityAdapter.WriteReg("IntelligentCropRemovalMethod", IntelligentCropRemovalMethod.ToString());
                    RegUtilityAdapter.WriteReg("IntelligentCropRemovePadMargin", IntelligentCropRemovePadMargin.ToString());
                    RegUtilityAdapter.WriteReg("IntelligentCropRemoveReplace", IntelligentCropRemoveReplace ? "1" : "0");
                }
                RegUtilityAdapter.WriteReg("SmoothActive", SmoothActive ? "1" : "0");
                // DilateActiveAmount needs no key of its own, because loading SmoothGrowSize sets
                // both values.
                if (SmoothActive)
                {
                    RegUtilityAdapter.WriteReg("SmoothGrowSize", SmoothGrowSize.ToString());
                }
            }
            catch
            {
                // The underlying exception is discarded, and keys written before the failure are
                // not undone.
                throw new Exception("保存配置信息失败!");
            }
        }
    }
}

/*
 * Loads and stores the program's settings in one INI file. ReadConfig reads every key from the
 * System, Login, Scan, Batch, Save and UI sections through INIUtility and converts the text into
 * bools, ints, enums and lists, each with a fallback. It resolves path keys against the program
 * folder, then loads the scan profile from the same file. Each Write method sends one key through
 * INIWriter and then updates the matching property, so the object agrees with the file without a
 * reread. Values are written in the same forms the conversion helpers read back.
 */
using System;
using System.Collections.Generic;
using PrisaTix.LorleRo.UtilitiesOCR;

namespace PrisaTix.ExternalIndustryLib
{
    /// <summary>
    /// 业务参数配置: the settings of the program, kept in the system config ini
    /// (CommonPath.GetSystemConfigIni() unless another file is handed in). ReadConfig reads them
    /// all; each Write* method writes one key and sets its property.
    /// </summary>
    public class IndustryConfigDAL
    {
        #region 常量
        /// <summary>
        /// These must match the bracketed section headers exactly. INIWriter finds a section by
        /// comparing a whole line to "[" + section + "]", so a header that differs in case or
        /// spacing is not found, and a second section would be appended.
        /// </summary>
        private const string SectionSystem = "System";
        private const string SectionLogin = "Login";
        private const string SectionScan = "Scan";
        private const string SectionBatch = "Batch";
        private const string SectionSave = "Save";
        private const string SectionUI = "UI";

        /// <summary>
        /// This key is read from the Scan section into a private field rather than a property, and
        /// is exposed only through GetJpgCompressQA. No Write method sets it.
        /// </summary>
        private const string KeyJpgCompressQA = "JpgCompressQA";
        #endregion

        /// <summary>
        /// Fixed at construction. Every read and write in this class uses this path, and
        /// ScanProfileDAL is created with the same one.
        /// </summary>
        private string iniFile;
        /// <summary>
        /// 80 holds until ReadConfig runs, and again whenever the key is missing or not a whole
        /// number.
        /// </summary>
        private int jpgCompressQA = 80;

        public IndustryConfigDAL()
            : this(CommonPath.GetSystemConfigIni())
        {
        }

        /// <param name="ini">系统配置文件</param>
        public IndustryConfigDAL(string ini)
        {
            // The two format lists start empty rather than null, so code that reads them before
            // ReadConfig finds no formats instead of failing.
            iniFile = ini;
            SaveFormatList = new List<FileFormatEnum>();
            CurrentSaveFormatList = new List<FileFormatEnum>();
        }

        #region 属性
        /// <summary>
        /// 应用类型
        /// </summary>
        public ApplicationType ApplicationType { get; set; }

        /// <summary>
        /// 应用名称, shown in the window title after FolderName
        /// </summary>
        public string ApplicationName { get; set; }

        /// <summary>
        /// 全宗名称, also the root of the document tree
        /// </summary>
        public string FolderName { get; set; }

        /// <summary>
        /// 产品名称 (about box)
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// 产品版本 (about box)
        /// </summary>
        public string ProductVersion { get; set; }

        /// <summary>
        /// 服务支持 (about box)
        /// </summary>
        public string ServiceSupport { get; set; }

        /// <summary>
        /// 联系我们 (about box)
        /// </summary>
        public string ConnectUS { get; set; }

        /// <summary>
        /// 版权所有 (about box)
        /// </summary>
        public string VersionOwner { get; set; }

        /// <summary>
        /// 用户手册文件名, under the Help folder
        /// </summary>
        public string UserManual { get; set; }

        /// <summary>
        /// 界面语言: 0 English, 1 traditional Chinese, 2 simplified Chinese
        /// </summary>
        public int DefaultLan { get; set; }

        /// <summary>
        /// HK版本: F6/F7 and the arrow keys drive scanning
        /// </summary>
        public bool IsHKVersion { get; set; }

        /// <summary>
        /// 档案扫描 (AMS)
        /// </summary>
        public bool IsAMSScan { get; set; }

        /// <summary>
        /// 简单档案著录界面
        /// </summary>
        public bool IsSimpleAMS { get; set; }

        /// <summary>
        /// 显示调试信息
        /// </summary>
        public bool IsMsgDebug { get; set; }

        /// <summary>
        /// 支持历史文档浏览
        /// </summary>
        public bool SupportBroswer { get; set; }

        /// <summary>
        /// 保存前的索引校验插件
        /// </summary>
        public bool IsEnableIndexValidAddon { get; set; }

        /// <summary>
        /// 通过服务器登录
        /// </summary>
        public bool LoginByURL { get; set; }

        /// <summary>
        /// 登录服务器地址
        /// </summary>
        public string LoginUrl { get; set; }

        /// <summary>
        /// 上传文档到服务器
        /// </summary>
        public bool UploadDocumentByURL { get; set; }

        /// <summary>
        /// 单机版: keeps the user and password for a silent sign-in
        /// </summary>
        public bool IsLocalSearchLorleRo { get; set; }

        /// <summary>
        /// 登录时同步文档类型
        /// </summary>
        public bool IsSynsDocType { get; set; }

        /// <summary>
        /// 默认用户名
        /// </summary>
        public string DefUserName { get; set; }

        /// <summary>
        /// 默认密码
        /// </summary>
        public string DefPassword { get; set; }

        /// <summary>
        /// 当前用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 登录令牌
        /// </summary>
        public string LoginToken { get; set; }

        /// <summary>
        /// 登录结果 XML, written on one line by the sign-in service
        /// </summary>
        public string LoginResult { get; set; }

        /// <summary>
        /// 扫描文档目录 (relative to the program folder when not rooted)
        /// </summary>
        public string ScanPath { get; set; }

        /// <summary>
        /// 扫描图像格式
        /// </summary>
        public FileFormatEnum ScanFileFormat { get; set; }

        /// <summary>
        /// 页号位数 of the page image file names
        /// </summary>
        public int PageLen { get; set; }

        /// <summary>
        /// 启动时扫描
        /// </summary>
        public bool InitScan { get; set; }

        /// <summary>
        /// 追加扫描: a scan adds to the current document
        /// </summary>
        public bool AppendScan { get; set; }

        /// <summary>
        /// 启动时检查扫描仪驱动
        /// </summary>
        public bool CheckScanDriver { get; set; }

        /// <summary>
        /// 简单扫描 (else the source's own dialog)
        /// </summary>
        public bool NormalScan { get; set; }

        /// <summary>
        /// 显示扫描参数
        /// </summary>
        public bool IsNeedScanParam { get; set; }

        /// <summary>
        /// 重扫
        /// </summary>
        public bool IsRescanSI { get; set; }

        /// <summary>
        /// 扫描/展现后图像处理方式
        /// </summary>
        public int ImageEnMode { get; set; }

        /// <summary>
        /// 图像处理不需确认
        /// </summary>
        public bool NoNeedConfirmImageEn { get; set; }

        /// <summary>
        /// 纠偏不显示界面
        /// </summary>
        public bool NoNeedDeSkewUI { get; set; }

        /// <summary>
        /// 纠偏背景色 (ARGB); 0 keeps the processor's own colour
        /// </summary>
        public int DeSkewBackgroundColor { get; set; }

        /// <summary>
        /// 彩色TIFF压缩: 0 JPEG, 1 LZW
        /// </summary>
        public int TIFFColorCompressMothod { get; set; }

        /// <summary>
        /// 使用默认识别语言
        /// </summary>
        public bool EnableDefaultOCRLan { get; set; }

        /// <summary>
        /// 默认识别语言: 0 English, 1 traditional, 2 simplified Chinese, 6 Portuguese
        /// </summary>
        public int DefaultOCRLan { get; set; }

        /// <summary>
        /// 图像右键识别菜单
        /// </summary>
        public bool EnablePOPMENUOCR { get; set; }

        /// <summary>
        /// 当前文档类型
        /// </summary>
        public string CurrentDocTypeGuid { get; set; }

        /// <summary>
        /// 当前模板
        /// </summary>
        public string CurrentTemplate { get; set; }

        /// <summary>
        /// 条码分文档
        /// </summary>
        public bool NeedBarcodeSplit { get; set; }

        /// <summary>
        /// 按页数分文档
        /// </summary>
        public bool NeedPageSplit { get; set; }

        /// <summary>
        /// 分文档页数
        /// </summary>
        public int SplitPage { get; set; }

        /// <summary>
        /// 空白页分文档
        /// </summary>
        public bool BlackPageSplit { get; set; }

        /// <summary>
        /// 删除条码页
        /// </summary>
        public bool NeedDeleteBarcode { get; set; }

        /// <summary>
        /// 批次命名规则
        /// </summary>
        public bool EnableBatchRule { get; set; }

        /// <summary>
        /// 批次号长度
        /// </summary>
        public int BatchLength { get; set; }

        /// <summary>
        /// 批次号前缀 (全宗号 in the archive settings)
        /// </summary>
        public string BatchRuleFormatPre { get; set; }

        /// <summary>
        /// 按字段命名批次
        /// </summary>
        public bool EnableFieldRule { get; set; }

        /// <summary>
        /// 手工输入批次号
        /// </summary>
        public bool ManualInputBatch { get; set; }

        /// <summary>
        /// 根据页号产生档号
        /// </summary>
        public bool DocNoByPageCount { get; set; }

        /// <summary>
        /// 默认保存目录 (relative to the program folder when not rooted)
        /// </summary>
        public string SavePath { get; set; }

        /// <summary>
        /// 默认保存格式
        /// </summary>
        public List<FileFormatEnum> SaveFormatList { get; set; }

        /// <summary>
        /// 当前保存目录
        /// </summary>
        public string CurrentSavePath { get; set; }

        /// <summary>
        /// 当前保存格式
        /// </summary>
        public List<FileFormatEnum> CurrentSaveFormatList { get; set; }

        /// <summary>
        /// 保存时输出索引XML
        /// </summary>
        public bool OutputXml { get; set; }

        /// <summary>
        /// 显示全部保存
        /// </summary>
        public bool SaveAll { get; set; }

        /// <summary>
        /// 显示单个保存
        /// </summary>
        public bool SaveOne { get; set; }

        /// <summary>
        /// 保存后关闭
        /// </summary>
        public bool CloseAfterSave { get; set; }

        /// <summary>
        /// 批量保存失败时退出
        /// </summary>
        public bool BatchSaveFailExit { get; set; }

        /// <summary>
        /// 保存进度窗口标题
        /// </summary>
        public string UploadProgressTitle { get; set; }

        /// <summary>
        /// 保存进度信息
        /// </summary>
        public string UploadProgressMsg { get; set; }

        /// <summary>
        /// 显示文档树
        /// </summary>
        public bool ShowTree { get; set; }

        /// <summary>
        /// 显示索引
        /// </summary>
        public bool ShowIndex { get; set; }

        /// <summary>
        /// 显示菜单
        /// </summary>
        public bool IsShowMenu { get; set; }

        /// <summary>
        /// 文档树显示页类型
        /// </summary>
        public bool ShowPageType { get; set; }

        /// <summary>
        /// 扫描时刷新文档树
        /// </summary>
        public bool IsRefreshTree { get; set; }

        /// <summary>
        /// 已设置索引默认值
        /// </summary>
        public bool IsSetDefaultValue { get; set; }

        /// <summary>
        /// 空格键开始扫描
        /// </summary>
        public bool EnableSpaceKey { get; set; }

        /// <summary>
        /// 回车键翻页
        /// </summary>
        public bool EnableEnterKey { get; set; }

        /// <summary>
        /// 文档树与索引的分隔位置
        /// </summary>
        public int IndexTreeSplitSize { get; set; }

        /// <summary>
        /// 扫描参数 (section ScanProfile of the same file), read with ReadConfig
        /// </summary>
        public ScanProfileDAL ScanProfileDAL { get; set; }
        #endregion

        #region 读配置
        /// <summary>
        /// 读取配置: a key that is missing reads as its empty value (false, the default number,
        /// an empty string)
        /// </summary>
        public void ReadConfig()
        {
            // A fresh INIUtility is made on each call, so calling ReadConfig again reloads every
            // setting from the file as it stands.
            INIUtility ini = new INIUtility();
            ini.INIFilename = iniFile;
            // The application type is stored by name, with case ignored; ToApplicationType falls
            // back to LocalScan when the text does not parse.
            ApplicationType = ToApplicationType(ini.GetValue(SectionSystem, "ApplicationType"));
            ApplicationName = ini.GetValue(SectionSystem, "ApplicationName");
            FolderName = ini.GetValue(SectionSystem, "FolderName");
            ProductName = ini.GetValue(SectionSystem, "ProductName");
            ProductVersion = ini.GetValue(SectionSystem, "ProductVersion");
            ServiceSupport = ini.GetValue(SectionSystem, "ServiceSupport");
            ConnectUS = ini.GetValue(SectionSystem, "ConnectUS");
            VersionOwner = ini.GetValue(SectionSystem, "VersionOwner");
            UserManual = ini.GetValue(SectionSystem, "UserManual");
            // The key is LangCode, although the property is DefaultLan. WriteLangCode writes back
            // to the same key.
            DefaultLan = ToInt(ini.GetValue(SectionSystem, "LangCode"), 0);
            IsHKVersion = ToBool(ini.GetValue(SectionSystem, "IsHKVersion"));
            IsAMSScan = ToBool(ini.GetValue(SectionSystem, "IsAMSScan"));
            IsSimpleAMS = ToBool(ini.GetValue(SectionSystem, "IsSimpleAMS"));
            IsMsgDebug = ToBool(ini.GetValue(SectionSystem, "IsMsgDebug"));
            SupportBroswer = ToBool(ini.GetValue(SectionSystem, "SupportBroswer"));
            IsEnableIndexValidAddon = ToBool(ini.GetValue(SectionSystem, "IsEnableIndexValidAddon"));
            LoginByURL = ToBool(ini.GetValue(SectionLogin, "LoginByURL"));
            LoginUrl = ini.GetValue(SectionLogin, "LoginUrl");
            UploadDocumentByURL = ToBool(ini.GetValue(SectionLogin, "UploadDocumentByURL"));
            IsLocalSearchLorleRo = ToBool(ini.GetValue(SectionLogin, "IsLocalSearchLorleRo"));
            IsSynsDocType = ToBool(ini.GetValue(SectionLogin, "IsSynsDocType"));
            DefUserName = ini.GetValue(SectionLogin, "DefUserName");
            DefPassword = ini.GetValue(SectionLogin, "DefPassword");
            UserName = ini.GetValue(SectionLogin, "UserName");
            LoginToken = ini.GetValue(SectionLogin, "LoginToken");
            LoginResult = ini.GetValue(SectionLogin, "LoginResult");
            // A relative value such as "Scan" becomes the program folder plus Scan, and that
            // folder is created during this read. A rooted or empty value is kept as it is.
            ScanPath = CommonPath.GetFullPath(ini.GetValue(SectionScan, "ScanPath"));
            // The key is ScanFormat while the property is ScanFileFormat. A missing or unknown
            // value gives JPEG.
            ScanFileFormat = ToFileFormat(ini.GetValue(SectionScan, "ScanFormat"));
            // The fallback of 4 digits makes page 5 into a file named 0005 plus the extension.
            PageLen = ToInt(ini.GetValue(SectionScan, "PageLen"), 4);
            InitScan = ToBool(ini.GetValue(SectionScan, "InitScan"));
            AppendScan = ToBool(ini.GetValue(SectionScan, "AppendScan"));
            CheckScanDriver = ToBool(ini.GetValue(SectionScan, "CheckScanDriver"));
            NormalScan = ToBool(ini.GetValue(SectionScan, "NormalScan"));
            IsNeedScanParam = ToBool(ini.GetValue(SectionScan, "IsNeedScanParam"));
            IsRescanSI = ToBool(ini.GetValue(SectionScan, "IsRescanSI"));
            ImageEnMode = ToInt(ini.GetValue(SectionScan, "ImageEnMode"), 0);
            NoNeedConfirmImageEn = ToBool(ini.GetValue(SectionScan, "NoNeedConfirmImageEn"));
            NoNeedDeSkewUI = ToBool(ini.GetValue(SectionScan, "NoNeedDeSkewUI"));
            DeSkewBackgroundColor = ToInt(ini.GetValue(SectionScan, "DeSkewBackgroundColor"), 0);
            // The fallback of 1 selects LZW, by the property's own numbering.
            TIFFColorCompressMothod = ToInt(ini.GetValue(SectionScan, "TIFFColorCompressMothod"), 1);
            EnableDefaultOCRLan = ToBool(ini.GetValue(SectionScan, "EnableDefaultOCRLan"));
            DefaultOCRLan = ToInt(ini.GetValue(SectionScan, "DefaultOCRLan"), 0);
            EnablePOPMENUOCR = ToBool(ini.GetValue(SectionScan, "EnablePOPMENUOCR"));
            CurrentDocTypeGuid = ini.GetValue(SectionScan, "CurrentDocTypeGuid");
            CurrentTemplate = ini.GetValue(SectionScan, "CurrentTemplate");
            NeedBarcodeSplit = ToBool(ini.GetValue(SectionScan, "NeedBarcodeSplit"));
            NeedPageSplit = ToBool(ini.GetValue(SectionScan, "NeedPageSplit"));
            SplitPage = ToInt(ini.GetValue(SectionScan, "SplitPage"), 0);
            BlackPageSplit = ToBool(ini.GetValue(SectionScan, "BlackPageSplit"));
            NeedDeleteBarcode = ToBool(ini.GetValue(SectionScan, "NeedDeleteBarcode"));
            EnableBatchRule = ToBool(ini.GetValue(SectionBatch, "EnableBatchRule"));
            // With no BatchLength key, batch numbers are taken as 8 long.
            BatchLength = ToInt(ini.GetValue(SectionBatch, "BatchLength"), 8);
            BatchRuleFormatPre = ini.GetValue(SectionBatch, "BatchRuleFormatPre");
            EnableFieldRule = ToBool(ini.GetValue(SectionBatch, "EnableFieldRule"));
            ManualInputBatch = ToBool(ini.GetValue(SectionBatch, "ManualInputBatch"));
            DocNoByPageCount = ToBool(ini.GetValue(SectionBatch, "DocNoByPageCount"));
            // SavePath and CurrentSavePath are both resolved against the program folder. An empty
            // CurrentSavePath stays empty.
            SavePath = CommonPath.GetFullPath(ini.GetValue(SectionSave, "SavePath"));
            // Comma-separated names: "TIFF,PDF" reads as [TIFF, PDF], and an empty key gives an
            // empty list.
            SaveFormatList = ToFileFormatList(ini.GetValue(SectionSave, "SaveFormat"));
            CurrentSavePath = CommonPath.GetFullPath(ini.GetValue(SectionSave, "CurrentSavePath"));
            CurrentSaveFormatList = ToFileFormatList(ini.GetValue(SectionSave, "CurrentSaveFormat"));
            OutputXml = ToBool(ini.GetValue(SectionSave, "OutputXml"));
            SaveAll = ToBool(ini.GetValue(SectionSave, "SaveAll"));
            SaveOne = ToBool(ini.GetValue(SectionSave, "SaveOne"));
            CloseAfterSave = ToBool(ini.GetValue(SectionSave, "CloseAfterSave"));
            BatchSaveFailExit = ToBool(ini.GetValue(SectionSave, "BatchSaveFailExit"));
            UploadProgressTitle = ini.GetValue(SectionSave, "UploadProgressTitle");
            UploadProgressMsg = ini.GetValue(SectionSave, "UploadProgressMsg");
            ShowTree = ToBool(ini.GetValue(SectionUI, "ShowTree"));
            ShowIndex = ToBool(ini.GetValue(SectionUI, "ShowIndex"));
            IsShowMenu = ToBool(ini.GetValue(SectionUI, "IsShowMenu"));
            ShowPageType = ToBool(ini.GetValue(SectionUI, "ShowPageType"));
            IsRefreshTree = ToBool(ini.GetValue(SectionUI, "IsRefreshTree"));
            IsSetDefaultValue = ToBool(ini.GetValue(SectionUI, "IsSetDefaultValue"));
            EnableSpaceKey = ToBool(ini.GetValue(SectionUI, "EnableSpaceKey"));
            EnableEnterKey = ToBool(ini.GetValue(SectionUI, "EnableEnterKey"));
            // The fallback of 300 is the default splitter position between the document tree and
            // the index panel.
            IndexTreeSplitSize = ToInt(ini.GetValue(SectionUI, "IndexTreeSplitSize"), 300);

            jpgCompressQA = ToInt(ini.GetValue(SectionScan, KeyJpgCompressQA), 80);
            // The profile object is made only once, with the same INI file. Later ReadConfig calls
            // reuse it, as they do an instance a caller assigned beforehand. Its ReadConfig runs
            // after every other setting has been read.
            if (ScanProfileDAL == null)
            {
                ScanProfileDAL = new ScanProfileDAL(iniFile);
            }
            ScanProfileDAL.ReadConfig();
        }

        /// <summary>
        /// JPEG压缩质量 (1-100)
        /// </summary>
        public int GetJpgCompressQA()
        {
            // Returns the value from the last ReadConfig, or 80 if ReadConfig has not run or the
            // key did not parse.
            return jpgCompressQA;
        }

        /// <summary>
        /// 扫描图像文件的扩展名 for ScanFileFormat, with its dot
        /// </summary>
        public string GetScanImageFormat()
        {
            // Aliases such as Tiff and Jpeg share the numbers of TIFF and JPEG, so they land on
            // the same cases. TIFF, Mutli_Tiff and FFTIFBatch all reach the default and give
            // ".tif".
            switch (ScanFileFormat)
            {
                case FileFormatEnum.JPEG:
                    return ".jpg";
                case FileFormatEnum.BmpTiff:
                    return ".bmp";
                case FileFormatEnum.PDF:
                case FileFormatEnum.SearchablePDF:
                case FileFormatEnum.PDFA:
                    return ".pdf";
                default:
                    return ".tif";
            }
        }

        /// <summary>
        /// 检查压缩率: a ratio 1:N as the AMS settings window offers it (1:20), or a whole number N,
        /// N from 1 to 100
        /// </summary>
        public bool CheckSaveCompressRate(string rate)
        {
            // Worked examples: "1:20" becomes "20", which gives true. " 1: 5 " is trimmed to "1:
            // 5", cut to " 5", then trimmed and parsed as 5, which is true. "0", "150" and "abc"
            // give false. A plain "1" has no "1:" prefix and parses as 1, which is true.
            int value;
            rate = rate.Trim();
            if (rate.StartsWith("1:"))
            {
                rate = rate.Substring(2);
            }
            // The second Trim is needed because text after the colon may start with a space.
            if (!int.TryParse(rate.Trim(), out value))
            {
                return false;
            }
            return value >= 1 && value <= 100;
        }
        #endregion

        #region 写配置
        /// <summary>
        /// Every writer writes to the file first and sets the property second. If INIWriter throws,
        /// for example on a file error, the property keeps its old value and still matches the
        /// file.
        /// </summary>
        public void WriteFolderName(string value)
        {
            WriteValue(SectionSystem, "FolderName", value);
            FolderName = value;
        }

        public void WriteLangCode(int value)
        {
            // The number is written as plain decimal text, which ToInt parses back on the next
            // ReadConfig.
            WriteValue(SectionSystem, "LangCode", value.ToString());
            DefaultLan = value;
        }

        public void WriteIsSimpleAMS(string value)
        {
            // Writers that take a string store the text exactly as given, while the property is
            // derived through ToBool. Only "1" or "true" in any case turns the setting on; "yes"
            // is saved but reads as false.
            WriteValue(SectionSystem, "IsSimpleAMS", value);
            IsSimpleAMS = ToBool(value);
        }

        public void WriteSupportBroswer(bool value)
        {
            // Writers that take a bool store "1" or "0", both of which ToBool reads back
            // correctly.
            WriteValue(SectionSystem, "SupportBroswer", value ? "1" : "0");
            SupportBroswer = value;
        }

        public void WriteLoginByURL(string value)
        {
            WriteValue(SectionLogin, "LoginByURL", value);
            LoginByURL = ToBool(value);
        }

        public void WriteLoginUrl(string value)
        {
            WriteValue(SectionLogin, "LoginUrl", value);
            LoginUrl = value;
        }

        public void WriteUploadDocumentByURL(string value)
        {
            WriteValue(SectionLogin, "UploadDocumentByURL", value);
            UploadDocumentByURL = ToBool(value);
        }

        public void WriteIsLocalSearchLorleRo(bool value)
        {
            WriteValue(SectionLogin, "IsLocalSearchLorleRo", value ? "1" : "0");
            IsLocalSearchLorleRo = value;
        }

        public void WriteIsSynsDocType(bool value)
        {
            WriteValue(SectionLogin, "IsSynsDocType", value ? "1" : "0");
            IsSynsDocType = value;
        }

        public void WriteDefUserName(string value)
        {
            WriteValue(SectionLogin, "DefUserName", value);
            DefUserName = value;
        }

        public void WriteDefPassword(string value)
        {
            WriteValue(SectionLogin, "DefPassword", value);
            DefPassword = value;
        }

        public void WriteUserName(string value)
        {
            WriteValue(SectionLogin, "UserName", value);
            UserName = value;
        }

        public void WriteLoginToken(string value)
        {
            WriteValue(SectionLogin, "LoginToken", value);
            LoginToken = value;
        }

        public void WriteScanPath(string value)
        {
            // The file keeps the value as given, which may be relative. The property gets the
            // resolved full path, and the folder is created, matching what ReadConfig does.
            WriteValue(SectionScan, "ScanPath", value);
            ScanPath = CommonPath.GetFullPath(value);
        }

        public void WriteScanFormat(FileFormatEnum value)
        {
            // The format is written by name rather than number. ToFileFormat accepts either form
            // when it reads the key back.
            WriteValue(SectionScan, "ScanFormat", FileFormatName(value));
            ScanFileFormat = value;
        }

        public void WriteInitScan(bool value)
        {
            WriteValue(SectionScan, "InitScan", value ? "1" : "0");
            InitScan = value;
        }

        public void WriteAppendScan(bool value)
        {
            WriteValue(SectionScan, "AppendScan", value ? "1" : "0");
            AppendScan = value;
        }

        public void WriteCheckScanDriver(bool value)
        {
            WriteValue(SectionScan, "CheckScanDriver", value ? "1" : "0");
            CheckScanDriver = value;
        }

        public void WriteNormalScan(string value)
        {
            WriteValue(SectionScan, "NormalScan", value);
            NormalScan = ToBool(value);
        }

        public void WriteImageEnMode(int value)
        {
            WriteValue(SectionScan, "ImageEnMode", value.ToString());
            ImageEnMode = value;
        }

        public void WriteTIFFColorCompressMothod(string value)
        {
            WriteValue(SectionScan, "TIFFColorCompressMothod", value);
            // The current value is the fallback. Writing "abc" stores "abc" in the file and leaves
            // the property unchanged, but the next ReadConfig gives 1.
            TIFFColorCompressMothod = ToInt(value, TIFFColorCompressMothod);
        }

        public void WriteCurrentDocTypeGuid(string value)
        {
            WriteValue(SectionScan, "CurrentDocTypeGuid", value);
            CurrentDocTypeGuid = value;
        }

        public void WriteCurrentTemplate(string value)
        {
            WriteValue(SectionScan, "CurrentTemplate", value);
            CurrentTemplate = value;
        }

        public void WriteNeedBarcodeSplit(string value)
        {
            WriteValue(SectionScan, "NeedBarcodeSplit", value);
            NeedBarcodeSplit = ToBool(value);
        }

        public void WriteNeedPageSplit(string value)
        {
            WriteValue(SectionScan, "NeedPageSplit", value);
            NeedPageSplit = ToBool(value);
        }

        public void WriteSplitPage(string value)
        {
            WriteValue(SectionScan, "SplitPage", value);
            // Same fallback rule: an unparsable value is written to the file, but SplitPage keeps
            // its previous value until the next ReadConfig, which then gives 0.
            SplitPage = ToInt(value, SplitPage);
        }

        public void WriteBlackPageSplit(string value)
        {
            WriteValue(SectionScan, "BlackPageSplit", value);
            BlackPageSplit = ToBool(value);
        }

        public void WriteNeedDeleteBarcode(string value)
        {
            WriteValue(SectionScan, "NeedDeleteBarcode", value);
            NeedDeleteBarcode = ToBool(value);
        }

        public void WriteEnableBatchRule(bool value)
        {
            WriteValue(SectionBatch, "EnableBatchRule", value ? "1" : "0");
            EnableBatchRule = value;
        }

        public void WriteBatchLength(int value)
        {
            WriteValue(SectionBatch, "BatchLength", value.ToString());
            BatchLength = value;
        }

        public void WriteBatchRuleFormatPre(string value)
        {
            WriteValue(SectionBatch, "BatchRuleFormatPre", value);
            BatchRuleFormatPre = value;
        }

        public void WriteEnableFieldRule(bool value)
        {
            WriteValue(SectionBatch, "EnableFieldRule", value ? "1" : "0");
            EnableFieldRule = value;
        }

        public void WriteDocNoByPageCount(string value)
        {
            WriteValue(SectionBatch, "DocNoByPageCount", value);
            DocNoByPageCount = ToBool(value);
        }

        public void WriteSavePath(string value)
        {
            WriteValue(SectionSave, "SavePath", value);
            SavePath = CommonPath.GetFullPath(value);
        }

        public void WriteSaveFormat(List<FileFormatEnum> value)
        {
            WriteValue(SectionSave, "SaveFormat", FileFormatListText(value));
            // A copy of the list is stored, so later changes to the caller's list do not change
            // the property.
            SaveFormatList = new List<FileFormatEnum>(value);
        }

        public void WriteCurrentSavePath(string value)
        {
            WriteValue(SectionSave, "CurrentSavePath", value);
            CurrentSavePath = CommonPath.GetFullPath(value);
        }

        public void WriteCurrentSaveFormat(List<FileFormatEnum> value)
        {
            WriteValue(SectionSave, "CurrentSaveFormat", FileFormatListText(value));
            CurrentSaveFormatList = new List<FileFormatEnum>(value);
        }

        public void WriteOutputXml(string value)
        {
            WriteValue(SectionSave, "OutputXml", value);
            OutputXml = ToBool(value);
        }

        public void WriteBatchSaveFailExit(string value)
        {
            WriteValue(SectionSave, "BatchSaveFailExit", value);
            BatchSaveFailExit = ToBool(value);
        }

        public void WriteShowTree(string value)
        {
            WriteValue(SectionUI, "ShowTree", value);
            ShowTree = ToBool(value);
        }

        public void WriteShowIndex(string value)
        {
            WriteValue(SectionUI, "ShowIndex", value);
            ShowIndex = ToBool(value);
        }

        public void WriteIsShowMenu(bool value)
        {
            WriteValue(SectionUI, "IsShowMenu", value ? "1" : "0");
            IsShowMenu = value;
        }

        public void WriteIsSetDefaultValue(bool value)
        {
            WriteValue(SectionUI, "IsSetDefaultValue", value ? "1" : "0");
            IsSetDefaultValue = value;
        }

        public void WriteIndexTreeSplitSize(string value)
        {
            WriteValue(SectionUI, "IndexTreeSplitSize", value);
            // An unparsable value leaves the property unchanged now, and the next ReadConfig turns
            // it into 300.
            IndexTreeSplitSize = ToInt(value, IndexTreeSplitSize);
        }
        private void WriteValue(string section, string key, string value)
        {
            // Every write reads and rewrites the whole file through INIWriter. An existing key
            // keeps its line, a new key goes at the end of its section, and a missing section is
            // appended.
            INIWriter.WriteValue(iniFile, section, key, value);
        }
        #endregion

        #region 转换
        internal static bool ToBool(string value)
        {
            // After trimming, "1", "true" and "TRUE" give true. "0", "", "false" and "yes" all
            // give false.
            value = value.Trim();
            return value == "1" || string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
        }

        internal static int ToInt(string value, int defaultValue)
        {
            int result;
            // " 42 " gives 42. "", "4.5" and numbers beyond the int range all fail to parse and
            // return defaultValue.
            if (int.TryParse(value.Trim(), out result))
            {
                return result;
            }
            return defaultValue;
        }

        private static ApplicationType ToApplicationType(string value)
        {
            ApplicationType result;
            // Names match regardless of case, so "ap" gives AP. Enum.TryParse also accepts numeric
            // text such as "2".
            if (Enum.TryParse(value.Trim(), true, out result))
            {
                return result;
            }
            return ApplicationType.LocalScan;
        }

        /// <summary>
        /// A format is stored by its name (TIFF, JPEG, BmpTiff, Mutli_Tiff, PDF, SearchablePDF,
        /// PDFA, FFTIFBatch) or by its number.
        /// </summary>
        private static FileFormatEnum ToFileFormat(string value)
        {
            FileFormatEnum result;
            // The IsDefined check rejects numbers that parse but name no format. "3" gives
            // Mutli_Tiff, while "12" parses and is then refused, giving JPEG. An alias name such
            // as TIFF_MULTI_PAGE also parses, to 3.
            if (Enum.TryParse(value.Trim(), true, out result) && Enum.IsDefined(typeof(FileFormatEnum), result))
            {
                return result;
            }
            return FileFormatEnum.JPEG;
        }

        /// <summary>
        /// A list of formats is stored as names separated by commas; an empty list reads empty.
        /// </summary>
        private static List<FileFormatEnum> ToFileFormatList(string value)
        {
            List<FileFormatEnum> list = new List<FileFormatEnum>();
            // Empty pieces are skipped, so "TIFF,,PDF" gives two formats, and an empty string
            // yields one empty piece and so an empty list.
            foreach (string item in value.Split(','))
            {
                if (item.Trim().Length > 0)
                {
                    list.Add(ToFileFormat(item));
                }
            }
            return list;
        }

        /// <summary>
        /// The order matches the enum's numbers 0 to 7, so indexing by the number gives the main
        /// name. Aliases share those numbers, so Tiff is written as "TIFF".
        /// </summary>
        private static readonly string[] FileFormatNames = { "TIFF", "JPEG", "BmpTiff", "Mutli_Tiff", "PDF", "SearchablePDF", "PDFA", "FFTIFBatch" };

        private static string FileFormatName(FileFormatEnum format)
        {
            return FileFormatNames[(int)format];
        }

        private static string FileFormatListText(List<FileFormatEnum> list)
        {
            List<string> names = new List<string>();
            foreach (FileFormatEnum format in list)
            {
                names.Add(FileFormatName(format));
            }
            // The names are joined with a bare comma. ToFileFormatList splits on commas and trims
            // each piece, and an empty list writes "", which reads back as empty.
            return string.Join(",", names.ToArray());
        }
        #endregion
    }
}

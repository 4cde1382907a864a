using System;
using System.IO;

namespace PrisaTix.ExternalIndustryLib
{
    /// <summary>
    /// 系统路径: the files and working folders of the program, all under the program's folder
    /// </summary>
    public class CommonPath
    {
        #region 常量
        private const string ConfigFolder = "Config";
        private const string CursorFolder = "Cursors";
        private const string HelpFolder = "Help";
        private const string SystemConfigIniName = "SystemConfig.ini";
        private const string DocTypeXmlName = "DocType.xml";
        private const string LanguageXmlName = "Language.xml";
        private const string DocumentInfoName = "DocumentInfo.xml";
        private const string SystemRegFileName = "SystemReg.exe";
        private const string SystemAdminFileName = "SystemAdmin.exe";
        private const string InsertPagePrefix = "INS_";
        private const string ReScanPagePrefix = "RES_";
        #endregion

        #region 程序路径
        /// <summary>
        /// 程序所在目录
        /// </summary>
        internal static string GetProgramPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// A relative path is taken as relative to the program's folder, and that folder is made
        /// when missing (the shipped settings name their working folders so).
        /// </summary>
        internal static string GetFullPath(string path)
        {
            if (string.IsNullOrEmpty(path) || Path.IsPathRooted(path))
            {
                return path;
            }
            string fullPath = Path.GetFullPath(Path.Combine(GetProgramPath(), path));
            ensurePathExist(fullPath);
            return fullPath;
        }

        /// <summary>
        /// 配置文件目录 (program folder\Config)
        /// </summary>
        internal static string GetConfigPath()
        {
            return Path.Combine(GetProgramPath(), ConfigFolder);
        }
        #endregion

        #region 配置文件
        /// <summary>
        /// 系统配置文件 (program folder\Config\SystemConfig.ini)
        /// </summary>
        public static string GetSystemConfigIni()
        {
            return Path.Combine(GetConfigPath(), SystemConfigIniName);
        }

        /// <summary>
        /// 文档类型文件 (program folder\Config\DocType.xml)
        /// </summary>
        public static string GetDocTypeXml()
        {
            return Path.Combine(GetConfigPath(), DocTypeXmlName);
        }

        /// <summary>
        /// 语言文件 (program folder\Config\Language.xml)
        /// </summary>
        public static string GetLanguageXml()
        {
            return Path.Combine(GetConfigPath(), LanguageXmlName);
        }
        #endregion

        #region 工作目录
        /// <summary>
        /// 光标文件目录 (program folder\Cursors)
        /// </summary>
        public static string GetCursorPath()
        {
            return Path.Combine(GetProgramPath(), CursorFolder);
        }

        /// <summary>
        /// 文档信息文件: DocumentInfo.xml in the document's folder
        /// </summary>
        /// <param name="docLocation">文档目录</param>
        public static string GetDocumentInfoPath(string docLocation)
        {
            return Path.Combine(docLocation, DocumentInfoName);
        }

        /// <summary>
        /// 页面图像文件: the page number padded with zeros to pageLen digits, then the extension,
        /// in the document's folder (page 5, length 4, ".tif" gives 0005.tif)
        /// </summary>
        /// <param name="docLocation">文档目录</param>
        /// <param name="pageNo">页号</param>
        /// <param name="pageLen">页号位数</param>
        /// <param name="fileExt">扩展名, with its dot</param>
        public static string GetImagePagePath(string docLocation, int pageNo, int pageLen, string fileExt)
        {
            return Path.Combine(docLocation, GetPageFileName(pageNo, pageLen, fileExt));
        }

        /// <summary>
        /// 插入扫描的页面图像文件 (INS_0005.tif)
        /// </summary>
        public static string GetImagePagePathForINS(string docLocation, int pageNo, int pageLen, string fileExt)
        {
            return Path.Combine(docLocation, InsertPagePrefix + GetPageFileName(pageNo, pageLen, fileExt));
        }

        /// <summary>
        /// 重扫的页面图像文件 (RES_0005.tif)
        /// </summary>
        public static string GetImagePagePathForRES(string docLocation, int pageNo, int pageLen, string fileExt)
        {
            return Path.Combine(docLocation, ReScanPagePrefix + GetPageFileName(pageNo, pageLen, fileExt));
        }

        private static string GetPageFileName(int pageNo, int pageLen, string fileExt)
        {
            return pageNo.ToString().PadLeft(pageLen, '0') + fileExt;
        }
        #endregion

        #region 外部程序
        /// <summary>
        /// 系统注册程序 (program folder\SystemReg.exe)
        /// </summary>
        public static string GetSystemRegFile()
        {
            return Path.Combine(GetProgramPath(), SystemRegFileName);
        }

        /// <summary>
        /// 系统管理程序 (program folder\SystemAdmin.exe)
        /// </summary>
        public static string GetSystemAdminFile()
        {
            return Path.Combine(GetProgramPath(), SystemAdminFileName);
        }

        /// <summary>
        /// 用户手册 (program folder\Help\name)
        /// </summary>
        /// <param name="userManual">手册文件名 (key UserManual)</param>
        public static string GetUserManual(string userManual)
        {
            return Path.Combine(Path.Combine(GetProgramPath(), HelpFolder), userManual);
        }
        #endregion

        /// <summary>
        /// 确保目录存在: creates the folder when it is missing
        /// </summary>
        /// <returns>false when the folder cannot be made</returns>
        public static bool ensurePathExist(string path)
        {
            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;
using PrisaTix.ExternalIndustryLib;

namespace PrisaTix.UIXMlLib
{
    /// <summary>
    /// 界面语言: the texts of the windows, read from the language file
    /// (CommonPath.GetLanguageXml(), Config\Language.xml):
    /// &lt;Language&gt;&lt;Item Key="CORE_000673"&gt;text&lt;/Item&gt;...&lt;/Language&gt;.
    /// For a language code other than 0 (key LangCode of the system config) the file
    /// Language_&lt;code&gt;.xml beside it is read when it exists.
    /// </summary>
    public class UIReadIO
    {
        #region 常量
        private const string ItemNode = "Item";
        private const string KeyAttribute = "Key";
        private const string ImageViewColorKey = "ImageViewColor";
        #endregion

        private static Dictionary<string, string> lanItems = null;
        private static string lanFile = null;

        #region 语言文件
        /// <summary>
        /// 语言文件: the file that is read, or null to follow the system config
        /// </summary>
        public static string LanguageFile
        {
            get { return lanFile; }
            set
            {
                lanFile = value;
                lanItems = null;
            }
        }

        private static string GetLanguageFile()
        {
            if (lanFile != null)
            {
                return lanFile;
            }
            IndustryConfigDAL industryConfigDAL = new IndustryConfigDAL();
            industryConfigDAL.ReadConfig();
            string file = CommonPath.GetLanguageXml();
            if (industryConfigDAL.DefaultLan != 0)
            {
                string lanCodeFile = Path.Combine(Path.GetDirectoryName(file),
                    Path.GetFileNameWithoutExtension(file) + "_" + industryConfigDAL.DefaultLan + Path.GetExtension(file));
                if (File.Exists(lanCodeFile))
                {
                    file = lanCodeFile;
                }
            }
            return file;
        }

        private static void LoadLanguage()
        {
            Dictionary<string, string> items = new Dictionary<string, string>();
            string file = GetLanguageFile();
            if (File.Exists(file))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                foreach (XmlNode node in doc.DocumentElement.SelectNodes(ItemNode))
                {
                    XmlAttribute key = node.Attributes[KeyAttribute];
                    if (key != null)
                    {
                        items[key.Value] = node.InnerText;
                    }
                }
            }
            lanItems = items;
        }
        #endregion

        /// <summary>
        /// 读取界面文字
        /// </summary>
        /// <param name="key">键, like CORE_000673 or 40001_00043</param>
        /// <returns>the text; a key the file lacks gives an empty string (callers test the length)</returns>
        public static string ReadValue(string key)
        {
            if (lanItems == null)
            {
                LoadLanguage();
            }
            string value;
            if (lanItems.TryGetValue(key, out value))
            {
                return value;
            }
            return "";
        }

        /// <summary>
        /// 切换语言: reads the texts again for the language now set in the system config
        /// </summary>
        public static void ChangOSLanCode()
        {
            LoadLanguage();
        }

        /// <summary>
        /// 图像显示区背景色 (item ImageViewColor of the language file, an HTML colour)
        /// </summary>
        public static Color ImageViewColor
        {
            get
            {
                string value = ReadValue(ImageViewColorKey);
                if (value.Length <= 0)
                {
                    return SystemColors.AppWorkspace;
                }
                return ColorTranslator.FromHtml(value);
            }
        }
    }
}

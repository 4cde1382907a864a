using System;
using System.IO;
using System.Xml;
using GdPicture9;
using PrisaTix.ExternalIndustryLib;

namespace PrisaTix.ScanProfileLib
{
    /// <summary>
    /// 扫描模板: the scan templates of every TWAIN source. Each template is the source's own
    /// configuration file ConfigFilePath\&lt;source name&gt;\&lt;template&gt;.CDD (written and read
    /// by the scanner through GdPictureImage); this class keeps the list of templates per source and
    /// which one is the default in ConfigFilePath\TwainSetting.xml.
    /// </summary>
    public class TwainSettingDAL
    {
        #region 常量
        private const string ProfileFolder = "TwainProfile";
        private const string SettingFileName = "TwainSetting.xml";
        private const string ProfileExtension = ".CDD";
        #endregion

        private TwainSources m_TwainSources;

        public TwainSettingDAL()
        {
            ConfigFilePath = Path.Combine(Path.GetDirectoryName(CommonPath.GetSystemConfigIni()), ProfileFolder);
            m_TwainSources = new TwainSources(this);
        }

        #region 属性
        /// <summary>
        /// 模板目录 (program folder\Config\TwainProfile unless set)
        /// </summary>
        public string ConfigFilePath { get; set; }

        /// <summary>
        /// 扫描仪会话: the imaging object that drives the source
        /// </summary>
        public GdPictureImaging GdPictureImage { get; set; }

        /// <summary>
        /// 扫描源列表
        /// </summary>
        public TwainSources TwainSources
        {
            get { return m_TwainSources; }
        }

        /// <summary>
        /// 当前扫描源 (null until one is chosen)
        /// </summary>
        public TwainSource TwainSource { get; set; }
        #endregion

        /// <summary>
        /// 模板文件 of a template of a source
        /// </summary>
        public string GetProfileFile(string sourceName, string templateName)
        {
            return Path.Combine(Path.Combine(ConfigFilePath, sourceName), templateName + ProfileExtension);
        }

        /// <summary>
        /// 清空: forgets the sources read and the current source
        /// </summary>
        public void Clear()
        {
            m_TwainSources.Clear();
            TwainSource = null;
        }

        /// <summary>
        /// 读取模板列表. A missing file leaves the list empty.
        /// </summary>
        public void Load()
        {
            string settingFile = Path.Combine(ConfigFilePath, SettingFileName);
            if (!File.Exists(settingFile))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(settingFile);
            foreach (XmlNode sourceNode in doc.DocumentElement.SelectNodes("TwainSource"))
            {
                TwainSource source = m_TwainSources.AddNew();
                source.Name = ReadValue(sourceNode, "Name");
                foreach (XmlNode settingNode in sourceNode.SelectNodes("TwainSettings/TwainSetting"))
                {
                    TwainSetting setting = source.AddNew();
                    setting.Name = ReadValue(settingNode, "Name");
                    setting.IsDefault = ReadValue(settingNode, "IsDefault") == "1";
                }
            }
        }

        /// <summary>
        /// 保存模板列表
        /// </summary>
        public void Save()
        {
            if (!CommonPath.ensurePathExist(ConfigFilePath))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlElement root = doc.CreateElement("TwainSources");
            doc.AppendChild(root);
            for (int i = 0; i < m_TwainSources.Count; i++)
            {
                TwainSource source = m_TwainSources.ItemByIndex(i);
                XmlElement sourceNode = doc.CreateElement("TwainSource");
                WriteValue(sourceNode, "Name", source.Name);
                XmlElement settingsNode = doc.CreateElement("TwainSettings");
                foreach (TwainSetting setting in source.TwainSettings)
                {
                    XmlElement settingNode = doc.CreateElement("TwainSetting");
                    WriteValue(settingNode, "Name", setting.Name);
                    WriteValue(settingNode, "IsDefault", setting.IsDefault ? "1" : "0");
                    settingsNode.AppendChild(settingNode);
                }
                sourceNode.AppendChild(settingsNode);
                root.AppendChild(sourceNode);
            }
            doc.Save(Path.Combine(ConfigFilePath, SettingFileName));
        }

        private static string ReadValue(XmlNode node, string name)
        {
            XmlNode valueNode = node.SelectSingleNode(name);
            return valueNode == null ? "" : valueNode.InnerText;
        }

        private static void WriteValue(XmlElement node, string name, string value)
        {
            XmlElement valueNode = node.OwnerDocument.CreateElement(name);
            valueNode.InnerText = value ?? "";
            node.AppendChild(valueNode);
        }
    }
}

/*
 * Keeps one XML settings file under the machine-wide application data folder and reads and writes
 * values in it. Creating an instance sets the file up first: it makes sure the settings folder
 * exists, gives the Everyone group Modify rights on it, and copies a template file from the
 * application folder when no settings file exists yet. Reads and updates find a node by the path
 * VSSetting/<section>/<name>, where the section text comes from the SettingType value, and they
 * only change nodes that already exist. The dongle value is kept as hex text under
 * VSSetting/Dongle/SWDongle, and a hand-written two-character hex parser turns it back into bytes.
 * Every public operation reloads the file from disk, so no document state is kept between calls.
 */
using System;
using System.IO;
using System.Xml;

namespace PrisaTix.LorleRo.Utility.XmlUtility
{
    /// <summary>
    /// Enum Content of SettingType
    /// </summary>
    public enum SettingType
    {
        /// <summary>
        /// GetSettingType maps each value to text equal to its own name, and that text must match
        /// an element name under VSSetting in the settings file.
        /// </summary>
        DBInfo = 0,
        Dongle = 1,
        FormSeparator = 2,
        Language = 3,
        ViewMode = 4,
        ScanSetting = 5,
        ImageSetting = 6,
        FormState = 7,
        SaveMode = 8
    }

    /// <summary>
    /// Xml common utility
    /// </summary>
    public class XmlUtility
    {
        /// <summary>
        /// The template source is the folder of the assembly that holds this class, which
        /// getExecutePath returns.
        /// </summary>
        public XmlUtility()
        {
            CopySettingToAppDataFolder(this.getExecutePath());
        }

        /// <summary>
        /// appPath is the folder expected to hold the template VitalScanSetting.xml. If the
        /// template is missing, no settings file is created, so later reads return "" or null and
        /// writes do nothing.
        /// </summary>
        public XmlUtility(string appPath)
        {
            CopySettingToAppDataFolder(appPath);
        }

        /// <summary>
        /// 在AppData目录下新建公司目录及创建配置文件
        /// </summary>
        /// <param name="appPath">当前文件路径</param>
        private void CopySettingToAppDataFolder(string appPath)
        {
            string strCommonApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string xmlOldPath = Path.Combine(appPath, "VitalScanSetting.xml");
            string newFolder = Path.Combine(strCommonApplicationDataFolder, "VitalScanSetting");
            string strXml = "";

            // First-run branch: the folder is new, so nothing can be overwritten here.
            if (!Directory.Exists(newFolder))
            {
                //创建公司目录            
                try
                {
                    // Failures in creating the folder, setting permissions or copying are
                    // swallowed, so a partly set-up folder is left as it is.
                    Directory.CreateDirectory(newFolder);
                    // 增加上目录权限
                    this.AccessControlFolder(newFolder);
                    // 拷贝配置文件
                    strXml = Path.Combine(Path.Combine(strCommonApplicationDataFolder, "VitalScanSetting"), "VitalScanSetting.xml");
                    // The copy happens only when the template exists. The overwrite flag has no
                    // effect because the folder was just created.
                    if (File.Exists(xmlOldPath))
                    {
                        File.Copy(xmlOldPath, strXml, true);
                    }
                }
                catch
                {
                }
            }
            else
            {
                // 增加上目录权限
                this.AccessControlFolder(newFolder);
                strXml = Path.Combine(newFolder, "VitalScanSetting.xml");
                // An existing settings file is never replaced, so values saved earlier survive
                // each new instance. Only a missing file is restored from the template.
                if (!File.Exists(strXml))
                {
                    try
                    {
                        if (File.Exists(xmlOldPath))
                        {
                            File.Copy(xmlOldPath, strXml, true);
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// The function is to add a certain right for user on the directory
        /// </summary>
        /// <param name="path"></param>
        private void AccessControlFolder(string path)
        {
            try
            {
                string everyoneAccount = "Everyone";
                System.Security.AccessControl.DirectorySecurity newDirectorySecurity = new System.Security.AccessControl.DirectorySecurity();
                // Three Allow rules grant Modify to the Everyone account, each with a different
                // inheritance flag: files, none and subfolders.
                newDirectorySecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(everyoneAccount, System.Security.AccessControl.FileSystemRights.Modify, System.Security.AccessControl.InheritanceFlags.ObjectInherit, System.Security.AccessControl.PropagationFlags.InheritOnly, System.Security.AccessControl.AccessControlType.Allow));
                newDirectorySecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(everyoneAccount, System.Security.AccessControl.FileSystemRights.Modify, System.Security.AccessControl.InheritanceFlags.None, System.Security.AccessControl.PropagationFlags.InheritOnly, System.Security.AccessControl.AccessControlType.Allow));
                newDirectorySecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(everyoneAccount, System.Security.AccessControl.FileSystemRights.Modify, System.Security.AccessControl.InheritanceFlags.ContainerInherit, System.Security.AccessControl.PropagationFlags.InheritOnly, System.Security.AccessControl.AccessControlType.Allow));
                // Any failure, such as lacking rights to change the folder's access control, is
                // swallowed, so permission setting is best-effort and never stops the constructor.
                System.IO.Directory.SetAccessControl(path, newDirectorySecurity);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取软件执行的路径
        /// </summary>
        /// <returns></returns>
        private string getExecutePath()
        {
            // Location is the file of the assembly that holds this code, so the result is that
            // assembly's folder.
            return Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        }
            
        /// <summary>
        /// WriteDongleToXML
        /// </summary>
        /// <param name="strDongleInfo">strDongleInfo</param>
        public void WriteDongleToXML(String strDongleInfo)
        {
            DongleToXml(strDongleInfo);
        }

        /// <summary>
        /// ReadDongle
        /// </summary>
        /// <returns>byte[]</returns>
        public byte[] ReadDongle()
        {
            // A missing file returns null, the same result as a missing or unreadable dongle node.
            string strXmlPath = this.XMLPath();

            if (File.Exists(strXmlPath))
            {
                return ReadDongleInfo(strXmlPath);
            }

            return null;
        }

        /// <summary>
        /// ReadSetting
        /// </summary>
        /// <param name="strName">strName</param>
        /// <param name="enumType">enumType</param>
        /// <returns>string</returns>
        public string ReadSetting(string strName, SettingType enumType)
        {
            return ReadXmlByName(strName, enumType);
        }

        /// <summary>
        /// UpdateSetting
        /// </summary>
        /// <param name="strName">strName</param>
        /// <param name="strValue">strValue</param>
        /// <param name="enumType">enumType</param>
        public void UpdateSetting(string strName, string strValue, SettingType enumType)
        {
            UpdateXml(strName, strValue, enumType);
        }

        /// <summary>
        /// XMLPath
        /// </summary>
        /// <returns>string</returns>
        private string XMLPath()
        {
            string strCommonApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // This path must stay the same as the copy target in CopySettingToAppDataFolder and
            // the path built inline in DongleToXml.
            return Path.Combine(Path.Combine(strCommonApplicationDataFolder, "VitalScanSetting"), "VitalScanSetting.xml");
        }

        /// <summary>
        /// GetSettingType
        /// </summary>
        /// <param name="enumType">enumType</param>
        /// <returns>string</returns>
        private string GetSettingType(SettingType enumType)
        {
            switch (enumType)
            {
                case SettingType.DBInfo: return "DBInfo";
                case SettingType.Dongle: return "Dongle";
                case SettingType.FormSeparator: return "FormSeparator";
                case SettingType.Language: return "Language";
                case SettingType.ViewMode: return "ViewMode";
                case SettingType.ScanSetting: return "ScanSetting";
                case SettingType.ImageSetting: return "ImageSetting";
                case SettingType.FormState: return "FormState";
                case SettingType.SaveMode: return "SaveMode";
                // An undefined enum value gives "", which makes the query VSSetting//name. Under
                // XPath rules that matches the first name element at any depth below VSSetting.
                default: return "";
            };
        }

        /// <summary>
        /// 将String转换为Byte
        /// </summary>
        /// <param name="strDongleInfo">Dongle解析信息</param>
        /// <returns>byte[]</returns>
        private byte[] ConvertHexToByte(string strDongleInfo)
        {
            byte[] Result = null;

            int I = 0;

            // Null or empty input returns null rather than an empty array.
            if (!String.IsNullOrEmpty(strDongleInfo))
            {
                // Each pair of characters becomes one byte, so the input must have an even length.
                // For example, "0AFF" gives two bytes, 10 and 255. With an odd length, the last
                // Substring(J, 2) runs past the end and throws.
                Result = new byte[strDongleInfo.Length / 2];
                for (int J = 0; J < strDongleInfo.Length; J += 2)
                {
                    Result[I] = HexStringToByte(strDongleInfo.Substring(J, 2)); I += 1;
                }
            }

            return Result;
        }

        /// <summary>
        /// 16进制转换
        /// </summary>
        /// <param name="str">16进制字符</param>
        /// <returns>byte</returns>
        private byte HexStringToByte(string str)
        {
            string valueRepresentingDigit = "";
            byte value = 0;

            // Walks from the last character to the first and weights each digit by 16 to the power
            // of its distance from the right. For example, "3F" gives F as 15 × 1 and 3 as 3 × 16,
            // so the result is 63. A to F are matched without regard to case.
            for (int index = str.Length - 1; index >= 0; index--)
            {
                valueRepresentingDigit = str.Substring(index, 1);

                if (valueRepresentingDigit.ToUpper().CompareTo("A") == 0)
                {
                    value += (byte)(10 * (int)Math.Pow(16, str.Length - 1 - index));
                }
                else if (valueRepresentingDigit.ToUpper().CompareTo("B") == 0)
                {
                    value += (byte)(11 * (int)Math.Pow(16, str.Length - 1 - index));
                }
                else if (valueRepresentingDigit.ToUpper().CompareTo("C") == 0)
                {
                    value += (byte)(12 * (int)Math.Pow(16, str.Length - 1 - index));
                }
                else if (valueRepresentingDigit.ToUpper().CompareTo("D") == 0)
                {
                    value += (byte)(13 * (int)Math.Pow(16, str.Length - 1 - index));
                }
                else if (valueRepresentingDigit.ToUpper().CompareTo("E") == 0)
                {
                    value += (byte)(14 * (int)Math.Pow(16, str.Length - 1 - index));
                }
                else if (valueRepresentingDigit.ToUpper().CompareTo("F") == 0)
                {
                    value += (byte)(15 * (int)Math.Pow(16, str.Length - 1 - index));
                }
                else
                {
                    // Any other character goes through Convert.ToInt32, so a character that is not
                    // a decimal digit throws FormatException. Two hex characters add up to at most
                    // 255, which fits in the byte.
                    value += (byte)(Convert.ToInt32(valueRepresentingDigit) * (int)Math.Pow(16, str.Length - 1 - index));
                }
            }

            return value;
        }

        /// <summary>
        /// ReadDongleInfo
        /// </summary>
        /// <param name="strXmlPath">strXmlPath</param>
        /// <returns>byte[]</returns>
        private byte[] ReadDongleInfo(string strXmlPath)
        {
            XmlNode xmlNode = null;
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external references in the file are not fetched during Load.
            xmlDoc.XmlResolver = null;

            // A missing, malformed or unreadable file is swallowed here, and the method then
            // returns null.
            try
            {
                xmlDoc.Load(strXmlPath);

                xmlNode = xmlDoc.SelectSingleNode("VSSetting/Dongle/SWDongle");
            }
            catch
            { }

            if (xmlNode != null)
            {
                string strInnerText = xmlNode.InnerText;

                // Odd-length or non-hex text makes ConvertHexToByte throw, and that exception
                // reaches ReadDongle's caller.
                xmlNode = null;
                xmlDoc = null;

                return this.ConvertHexToByte(strInnerText);
            }

            xmlDoc = null;

            return null;
        }

        /// <summary>
        /// ReadXmlByName
        /// </summary>
        /// <param name="strName">strName</param>
        /// <param name="enumType">enumType</param>
        /// <returns>string</returns>
        private string ReadXmlByName(string strName, SettingType enumType)
        {
            string strXml = this.XMLPath();

            if (File.Exists(strXml))
            {   
                XmlNode xmlNode = null;
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;

                // Load sits outside the try, so a malformed file throws to the caller, unlike in
                // ReadDongleInfo.
                xmlDoc.Load(strXml);

                // For example, a name "X" with SettingType.Language gives VSSetting/Language/X.
                // The first match's text is returned, and no match falls through to "".
                xmlNode = xmlDoc.SelectSingleNode("VSSetting/" + this.GetSettingType(enumType) + "/" + strName);

                try
                {
                    if (xmlNode != null)
                    {
                        return xmlNode.InnerText;
                    }
                }
                catch { }
                finally
                {
                    xmlNode = null;
                    xmlDoc = null;
                }
            }
            return "";
        }
        
        /// <summary>
        /// UpdateXml
        /// </summary>
        /// <param name="strName">strName</param>
        /// <param name="strValue">strValue</param>
        /// <param name="enumType">enumType</param>
        private void UpdateXml(string strName, string strValue, SettingType enumType)
        {
            string strXml = this.XMLPath();

            if (File.Exists(strXml))
            {
                XmlNode xmlNode = null;
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;

                // Load is outside the try, so a malformed file or an invalid name in the XPath
                // throws to the caller.
                xmlDoc.Load(strXml);

                xmlNode = xmlDoc.SelectSingleNode("VSSetting/" + this.GetSettingType(enumType) + "/" + strName);

                try
                {
                    // A missing node means nothing is written. No new element is created, so only
                    // keys already present in the template can be updated.
                    if (xmlNode != null)
                    {
                        xmlNode.InnerText = strValue;

                        // Save rewrites the whole file. Failures while saving are swallowed.
                        xmlDoc.Save(strXml);
                    }
                }
                catch { }
                finally
                {
                    xmlNode = null;
                    xmlDoc = null;
                }
            }
        }

        /// <summary>
        /// DongleToXml
        /// </summary>
        /// <param name="DongleString">DongleString</param>
        private void DongleToXml(string DongleString)
        {
            // This is the same path that XMLPath returns, built inline.
            string strXml = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "VitalScanSetting"), "VitalScanSetting.xml");

            if (File.Exists(strXml))
            {
                XmlNode xmlNode = null;
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;

                // No try here: load and save failures reach WriteDongleToXML's caller.
                xmlDoc.Load(strXml);

                xmlNode = xmlDoc.SelectSingleNode("VSSetting/Dongle/SWDongle");

                if (xmlNode != null)
                {
                    // The text is stored as given, without hex checks. ReadDongle later parses it
                    // and expects an even number of hex characters.
                    xmlNode.InnerText = DongleString;

                    xmlDoc.Save(strXml);

                    xmlNode = null;
                }

                xmlDoc = null;
            }
        }

        /// <summary>
        /// WriteLog
        /// </summary>
        /// <param name="strContent">strContent</param>
        private void WriteLog(String strContent)
        {
            StreamWriter SW = new StreamWriter("d:\\temp\\xml.log", true, System.Text.Encoding.Unicode);
            SW.WriteLine(strContent);
            SW.Close();
        }
    }
}

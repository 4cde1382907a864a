/*
 * Thin static wrappers around XmlUtility from another library. Each call builds a new XmlUtility,
 * makes one read or update call on it and returns the result, so no state is kept between calls.
 * Two wrappers pass the caller's SettingType, and the DB ones fix it to SettingType.DBInfo.
 */
using PrisaTix.LorleRo.Utility.XmlUtility;

namespace PrisaTix.BELRERO.Utilities
{
    public class VSXMLSettingUtility
    {
        public static string readOtherSetting(string infoName, SettingType settingType)
        {
            string infoValue = "";
            XmlUtility xmlTool = new XmlUtility();
            infoValue = xmlTool.ReadSetting(infoName, settingType);

            // Only clears the local variable; the object is unreachable once the method returns
            // either way.
            xmlTool = null;//End work

            return (infoValue);

        }

        /// <summary>
        /// Passes the caller's SettingType through, like the read above; only the update call
        /// differs.
        /// </summary>
        public static void updateOthterSetting(string infoName, string infoValue, SettingType settingType)
        {
            XmlUtility xmlTool = new XmlUtility();
            xmlTool.UpdateSetting(infoName, infoValue, settingType);

            xmlTool = null;//End work

        }

        /// <summary>
        /// Same as readOtherSetting with the type fixed to SettingType.DBInfo.
        /// </summary>
        public static string readDBInfo(string infoName)
        {
            string infoValue = "";
            XmlUtility xmlTool = new XmlUtility();
            infoValue = xmlTool.ReadSetting(infoName, SettingType.DBInfo);

            xmlTool = null;//End work

            return (infoValue);

        }

        /// <summary>
        /// Write counterpart of readDBInfo, with the type fixed to SettingType.DBInfo.
        /// </summary>
        public static void updateDBInfo(string infoName, string infoValue)
        {
            XmlUtility xmlTool = new XmlUtility();
            xmlTool.UpdateSetting(infoName, infoValue, SettingType.DBInfo);

            xmlTool = null;//End work

        }

        /// <summary>
        /// Hands the string to XmlUtility.WriteDongleToXML unchanged.
        /// </summary>
        public static void writeDongle2XML(string dongleInfo)
        {
            XmlUtility xmlTool = new XmlUtility();
            xmlTool.WriteDongleToXML(dongleInfo);

            xmlTool = null;//End work


        }

        /// <summary>
        /// Returns exactly what ReadDongle gives back, including null if it returns null.
        /// </summary>
        public static byte[] readDongleInfo()
        {
            byte[] dongleValue = null;
            XmlUtility xmlTool = new XmlUtility();
            dongleValue = xmlTool.ReadDongle();

            xmlTool = null;//End work

            return (dongleValue);

        }
    }
}

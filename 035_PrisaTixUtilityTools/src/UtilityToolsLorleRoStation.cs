/*
 * Implements a trial-and-dongle license check: LicenseManager.CheckLicense first accepts a valid
 * dongle. Otherwise it reads two encoded registry values, cross-checks them through License, and
 * rejects the trial once the stored date is more than 15 days old or an expiry marker exists.
 * License builds and parses the paired "date|count" and "count|date" strings, and it writes or
 * tests that marker in the registry and in per-user files. EncrptStr wraps each stored value in
 * fixed sentinels, DES-encrypts it and Base64-encodes it. Nearly every License, EncrptStr and
 * HardwareInfo method calls UniqueValid.ValidUT first, so callers must open that gate with
 * SeValidUT before anything else runs.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Management;
using System.Net;
using System.Security.Cryptography;
using PrisaTix.LorleRo.UtilitiesOCR;
namespace PrisaTix.UtilityTools
{
	public class License
	{
		/// <summary>
		/// Passing this value to UniqueValid.SeValidUT opens the gate, because it equals
		/// UniqueValid's own GUID constant.
		/// </summary>
		private const string UTVALIDGUID="d32832ec-f40c-459a-8634-eb7d24442e34";
		/// <summary>
		/// Any value other than the valid GUID closes the gate; this one closes it again after a
		/// license string has been built.
		/// </summary>
		private const string UTINVALIDGUID = "678d9971-73a6-4a25-bdb9-4701ad0ebfc9";
		/// <summary>
		/// Registry value name under the caller's key where the encoded expiry marker is stored.
		/// </summary>
		private const string ExpireWindowRegKey="ADAMCCD";
		/// <summary>
		/// Plain-text file created beside the registry marker in the user's AppData and Personal
		/// folders.
		/// </summary>
		private const string ExpireFileName="FPREG.DLL";
        /// <summary>
        /// Format of every stored date; LicenseManager parses it back with Convert.ToDateTime.
        /// </summary>
        public  const string Datetime_Format = "yyyy-MM-dd";

        public static string GetINITGAQIQKAQ()
        {
            return GetGAQIQKAQCURRENT();
        }

        public static string GetINITYHQTYHPA()
        {
            return GetYHQTYHPACURRENT();
        }

        /// <summary>
        /// Returns true when the two decoded strings agree field for field in crossed order, and
        /// false when they disagree; see InvalidLicense.
        /// </summary>
        public static bool InvalidGAQA(string GAQIQKAQ, string YHQTYHPA)
        {
            return InvalidLicense(GAQIQKAQ, YHQTYHPA);
        }

        public static string DecodeGAQIQKAQ(string GAQIQKAQ)
        {
            return GetREGGAQIQKAQ(GAQIQKAQ);
        }

        public static string DecodeYHQTYHPA(string YHQTYHPA)
        {
            return GetREGYHQTYHPA(YHQTYHPA);
        }

        public static int GetInvalidDays()
        {
            return GetMaxDays();
        }

        /// <summary>
        /// Length of the trial window in days, compared against whole days elapsed since the stored
        /// date.
        /// </summary>
        private static int GetMaxDays()
        {
            UniqueValid.ValidUT();
            return 15;
        }
        #region GET CURRENT

        /// <summary>
        /// Opens the gate, encodes "yyyy-MM-dd|198" built from today's date, then closes the gate.
        /// GetCurrentDate, GetMaxCount and Encode each call ValidUT, so closing must come last;
        /// afterwards every gated method throws until SeValidUT is called with the valid GUID
        /// again.
        /// </summary>
        private static string GetGAQIQKAQCURRENT()
        {
            UniqueValid.SeValidUT(UTVALIDGUID);
            UniqueValid.ValidUT();
            string enc = EncrptStr.Encode(GetCurrentDate() + "|" + GetMaxCount());
            UniqueValid.SeValidUT(UTINVALIDGUID);
            return enc;
        }

        /// <summary>
        /// Same as GetGAQIQKAQCURRENT but with the fields swapped ("198|yyyy-MM-dd"), so
        /// InvalidLicense can cross-check the pair.
        /// </summary>
        private static string GetYHQTYHPACURRENT()
        {
            UniqueValid.SeValidUT(UTVALIDGUID);
            UniqueValid.ValidUT();
            string enc = EncrptStr.Encode(GetMaxCount() + "|" + GetCurrentDate());
            UniqueValid.SeValidUT(UTINVALIDGUID);
            return enc;
        }

        private static string GetCurrentDate()
        {
            UniqueValid.ValidUT();
            return DateTime.Now.ToString(License.Datetime_Format);
        }

        private static string GetMaxCount()
        {
            UniqueValid.ValidUT();
            return "198";
        }
        #endregion

        #region GET LICENSE INFO
        private static string GetREGGAQIQKAQ(string GAQIQKAQ)
        {
            UniqueValid.ValidUT();
            return DecodeLicenseDate(GAQIQKAQ);
        }

        private static string GetREGYHQTYHPA(string YHQTYHPA)
        {
            UniqueValid.ValidUT();
            return DecodeLicenseCount(YHQTYHPA);
        }

        /// <summary>
        /// Returns the text before the first '|', which is the date for a "date|count" string; a
        /// string without '|' comes back whole.
        /// </summary>
        private static string DecodeLicenseDate(string GAQIQKAQ)
        {
            UniqueValid.ValidUT();
            string[] temp = GAQIQKAQ.Split('|');
            return temp[0].ToString();
        }      

        /// <summary>
        /// Returns the text before the first '|', which is the count for a "count|date" string.
        /// </summary>
        private static string DecodeLicenseCount(string YHQTYHPA) 
        {
            UniqueValid.ValidUT();
            string[] temp = YHQTYHPA.Split('|');
            return temp[0].ToString();
        }  
        #endregion

        /// <summary>
        /// Example: "D|198" and "198|D" give true, because field 0 of the first equals field 1 of
        /// the second and vice versa; any mismatch gives false. A string with no '|' makes the [1]
        /// index throw IndexOutOfRangeException.
        /// </summary>
        private static bool InvalidLicense(string GAQIQKAQ, string YHQTYHPA) 
        {
            UniqueValid.ValidUT();
            bool result = true;
            if ((GAQIQKAQ.Split('|')[0].ToString() != YHQTYHPA.Split('|')[1].ToString()))
            {
                result = false;
            }

            if ((GAQIQKAQ.Split('|')[1].ToString() != YHQTYHPA.Split('|')[0].ToString())) 
            {
                result = false;
            }
            return result;
        }      

        #region  

        public static void WriteTEUED(string garvetixRegPath)
        {
            UniqueValid.ValidUT();
            WriteEXPREGH(garvetixRegPath);
        }
        /// <summary>
        /// Writes the encoded marker "11111" to the HKLM value. It also creates a text file holding
        /// "11111" in AppData and another in Personal; a file that already exists is left
        /// untouched. Any one of these later makes CheckEXPREGH report expiry.
        /// </summary>
        private static void WriteEXPREGH(string garvetixRegPath)
        {
            UniqueValid.ValidUT();
            RegUtility.WriteReg(Registry.LocalMachine, garvetixRegPath, ExpireWindowRegKey, EncrptStr.Encode("11111"));
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string fullfilename = Path.Combine(folder, ExpireFileName);
            if (!File.Exists(fullfilename))
            {
                StreamWriter writer = File.CreateText(fullfilename);
                writer.WriteLine("11111");
                writer.Close();
            }

            folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            fullfilename = Path.Combine(folder, ExpireFileName);
            if (!File.Exists(fullfilename))
            {
                StreamWriter writer = File.CreateText(fullfilename);
                writer.WriteLine("11111");
                writer.Close();
            }
        }

        public static void WriteNoExpire(string garvetixRegPath)
        {
            UniqueValid.ValidUT();
            WriteNoExpireEx(garvetixRegPath);
        }
        /// <summary>
        /// Replaces the registry marker with an encoded "88888" and creates the AppData file with
        /// that text if it is absent; the Personal folder is not touched.
        /// </summary>
        private static void WriteNoExpireEx(string garvetixRegPath)
        {
            UniqueValid.ValidUT();
            RegUtility.WriteReg(Registry.LocalMachine, garvetixRegPath, ExpireWindowRegKey, EncrptStr.Encode("88888"));
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string fullfilename = Path.Combine(folder, ExpireFileName);
            if (!File.Exists(fullfilename))
            {
                StreamWriter writer = File.CreateText(fullfilename);
                writer.WriteLine("88888");
                writer.Close();
            }
        }

        public static bool CheckTEUED(string garvetixRegPath)
        {
            UniqueValid.ValidUT();
            return CheckEXPREGH(garvetixRegPath);
        }
        /// <summary>
        /// Returns false (expired) when the registry value decodes to "11111" or FPREG.DLL exists
        /// in either folder, and true otherwise. The registry check sits outside the try, so a
        /// Decode exception reaches the caller; failures in the folder checks are swallowed and
        /// fall through to true.
        /// </summary>
        private static bool CheckEXPREGH(string garvetixRegPath)
        {
            UniqueValid.ValidUT();
            string strValue = RegUtility.ReadReg(Registry.LocalMachine, garvetixRegPath, ExpireWindowRegKey);
            if (strValue != null && strValue.Length>0 && EncrptStr.Decode(strValue) == "11111")
            {
                return false;
            }
            try
            {
                string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                string fullfilename = Path.Combine(folder, ExpireFileName);

                if (File.Exists(fullfilename))
                {
                    return false;
                }
                folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                fullfilename = Path.Combine(folder, ExpireFileName);
                if (File.Exists(fullfilename))
                {
                    return false;
                }
            }
            catch
            {
            }
            return true;
        }
        #endregion
    }
    /// <summary>
    /// 唯一
    /// </summary>
	public class UniqueValid
	{
		private const string UtilityToolsGUID="d32832ec-f40c-459a-8634-eb7d24442e34";
		/// <summary>
		/// Shared static gate, false at start; every ValidUT call reads it and every SeValidUT call
		/// overwrites it.
		/// </summary>
		private static bool isValidUT=false;
		
		/// <summary>
		/// Throws a plain Exception unless the last SeValidUT call passed the valid GUID.
		/// </summary>
		internal static void ValidUT()
		{
			if(isValidUT == true)
			{
				return;
			}
			throw new Exception("UT本组件只供本程序调用(错误代码:345485234234834737)!");
		}


        public static void SeValidUT(string UTGuid)
        {
            SetValidUTEx(UTGuid);
        }

        /// <summary>
        /// Only an exact match opens the gate; any other string, including null, closes it.
        /// </summary>
        private static void SetValidUTEx(string UTGuid)
        {
            if (UTGuid == UtilityToolsGUID)
            {
                isValidUT = true;
                return;
            }
            isValidUT = false;
        }

		public UniqueValid()
		{
		}
	}
    public class LicenseManager
    {
        /// <summary>
        /// Holds Dongle.DongleInfo from the latest dongle check, whether that check passed or not.
        /// </summary>
        private static DongleInfo dongleInfo;
        /// <summary>
        /// 校验LIC
        /// </summary>
        /// <param name="garvetixRegPath"></param>
        /// <param name="isNormalVersion"></param>
        /// <param name="errorInfo"></param>
        /// <returns></returns>
        public static bool CheckLicense(string garvetixRegPath, ref bool isNormalVersion, ref string errorInfo)
        {
            return CheckLicenseEx(garvetixRegPath,ref isNormalVersion, ref errorInfo);
        }
        /// <summary>
        /// Order matters: the dongle path returns first, and the expiry marker is checked before
        /// the registry values are read, so a recorded expiry stands even if those values are
        /// rewritten. Any exception ends in false. Example: 16 days after the stored date, 16 &gt;
        /// 15 writes the marker and fails; at 15 days the check passes.
        /// </summary>
        private static bool CheckLicenseEx(string garvetixRegPath, ref bool isNormalVersion, ref string errorInfo)
        {

            string totalCount = "0";
            string encreryEn = "";
            DateTime dtOfEn = System.DateTime.Today;
            string usedInfo = "";
            try
            {
                // Reset before any work, so a thrown exception leaves it false.
                isNormalVersion = false;
                usedInfo = " if (CheckIsNormalVersion(garvetixRegPath, ref errorInfo))";
                usedInfo = "garvetixRegPath1" + garvetixRegPath;
                if (CheckIsNormalVersion(garvetixRegPath, ref usedInfo))
                {
                    // Records today's date, encoded, under ZHSYRQDE and skips every trial check.
                    RegUtilityAdapter.WriteReg(garvetixRegPath, "ZHSYRQDE", EncrptStr.Encode(GetCurrentDate()));
                    isNormalVersion = true;
                    return true;
                }

                isNormalVersion = false;
                usedInfo = "garvetixRegPath" + garvetixRegPath;
                if (License.CheckTEUED(garvetixRegPath) == false)
                {
                    usedInfo = "Your trail version is expired(2012002.2), you must registry new version!";
                    return false;
                }

                usedInfo = " totalCount = RegUtilityAdapter.ReadReg";
                totalCount = RegUtilityAdapter.ReadReg(garvetixRegPath, "YHQTYHPA");
                encreryEn = RegUtilityAdapter.ReadReg(garvetixRegPath, "GAQIQKAQ");
                totalCount = EncrptStr.Decode(totalCount);
                encreryEn = EncrptStr.Decode(encreryEn);
                // Both values must decode and cross-match before their first fields are taken as
                // date and count.
                if (!License.InvalidGAQA(encreryEn,totalCount))
                {
                    usedInfo = "Get licence information failed(2012001)!";
                    return false;
                }

                encreryEn = License.DecodeGAQIQKAQ(encreryEn);
                // A date field that does not parse throws FormatException, which the catch below
                // turns into false.
                dtOfEn = Convert.ToDateTime(encreryEn);
                totalCount = License.DecodeYHQTYHPA(totalCount);

                // TimeSpan.Days counts whole days, so a stored date of today gives 0.
                if ((System.DateTime.Today - dtOfEn).Days > License.GetInvalidDays())
                {
                    usedInfo = "Your trail version is expired(2012002), you must registry new version!";
                    License.WriteTEUED(garvetixRegPath);
                    return false;
                }
            }
            catch (Exception ee)
            {
                usedInfo = "Get licence information failed(2012003), the reason is :" + ee.Message;
                return false;
            }

            return true;
        }
        private static bool CheckTotalCount(string garvetixRegPath, ref bool isNormalVersion, ref string errorInfo, ref bool allowEvaluation)
        {
            return true;
        }

        /// <summary>
        /// Any exception from the dongle check becomes false, with its message placed in errorInfo.
        /// </summary>
        private static bool CheckIsNormalVersion(string garvetixRegPath, ref string errorInfo)
        {
            try
            {
                bool x = Dongle.ValidDongle(garvetixRegPath, 3);
                dongleInfo = Dongle.DongleInfo;
                if(x == false)
                {errorInfo = Dongle.errforInfo;}
                return x;
            }
            catch (Exception ee)
            {
                errorInfo = ee.Message;
                return false;
            }
        }


        private static string GetCurrentDate()
        {
            return DateTime.Today.ToString("yyyy-MM-dd");
        }
    }

    /// <summary>
    /// 硬件信息类
    /// </summary>
	public class HardwareInfo
	{
        /// <summary>
        /// 取得计算机名称
        /// </summary>
        /// <returns></returns>
		public  string GetHostName() 
		{
			return Dns.GetHostName();
		}

        /// <summary>
        /// 取得CPU的ID
        /// </summary>
        /// <returns></returns>
        public  string GetCpuID() 
		{
            return GetCpuIDEx();
		}
        /// <summary>
        /// Reads only the first processor instance and returns null if there is none. An exception
        /// inside the try, including a null ProcessorId, returns "". ValidUT sits outside the try,
        /// so a closed gate still throws.
        /// </summary>
        private string GetCpuIDEx()
        {
            UniqueValid.ValidUT();

			try
			{
				ManagementClass mcCpu = new ManagementClass("Win32_Processor");
				ManagementObjectCollection mocCpu = mcCpu.GetInstances();
				string strCpuID = null;
				foreach (ManagementObject ManageObj in mocCpu) 
				{
					strCpuID = ManageObj.Properties["ProcessorId"].Value.ToString();
					break;
				}
				return strCpuID;
			}
			catch
			{
				return "";
			}
        }

        /// <summary>
        /// 取得MacID
        /// </summary>
        /// <returns></returns>
        public string GetNetCardMacAddress() 
		{
            return GetNetCardMacAddressEx();
		}
        /// <summary>
        /// Loops over every adapter and keeps the MAC of the last IP-enabled one, or "" if none is
        /// enabled. There is no try, so WMI errors propagate.
        /// </summary>
        private string GetNetCardMacAddressEx()
        {
            UniqueValid.ValidUT();

            ManagementClass mc;
            mc = new ManagementClass("Win32_NetworkAdapterConfiguration");

            ManagementObjectCollection moc2 = mc.GetInstances();
            string strReturn = "";
            foreach (ManagementObject mo in moc2)
            {
                if ((bool)mo["IPEnabled"] == true)
                {
                    strReturn = mo["MacAddress"].ToString();
                }
            }
            return strReturn;
        }

        /// <summary>
        /// 取得卷标
        /// </summary>
        /// <returns></returns>
        public string GetDiskVolumeSerialNumber() 
		{
            return GetDiskVolumeSerialNumberEx();
		}
        /// <summary>
        /// Loads the C: logical disk's properties with Get and returns its volume serial; a missing
        /// C: drive makes Get throw.
        /// </summary>
        private string GetDiskVolumeSerialNumberEx()
        {
            UniqueValid.ValidUT();

            ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"c:\"");
            disk.Get();
            return disk.GetPropertyValue("VolumeSerialNumber").ToString();
        }
	}

    /// <summary>
    /// 加密字符串类
    /// </summary>
	public class EncrptStr
	{
		/// <summary>
		/// Both strings are 8 ASCII bytes, which matches the 64-bit key and block size DES needs.
		/// </summary>
		private const string KEY_64 = "damesdoc"; // 注意了，是8个字符，64位
		private const string IV_64 = "ttxeadam"; // 注意了，是8个字符，64位

        public static string Encode(string data)
        {
            return EncodeEx(data);
        }
        /// <summary>
        /// Example: "198" becomes "T5K198GH6", 9 bytes, which CBC with PKCS7 padding turns into two
        /// 8-byte blocks, so the result is 24 Base64 characters. sw.Flush must run before
        /// FlushFinalBlock so that all text reaches the cipher before the padded last block is
        /// written. GetBuffer can be longer than the data, hence the ms.Length bound.
        /// </summary>
        private static string EncodeEx(string data)
        {
            UniqueValid.ValidUT();
            string encode = "";
            data = "T5K" + data + "GH6";

            byte[] byKey = System.Text.Encoding.ASCII.GetBytes(KEY_64);
            byte[] byIV = System.Text.Encoding.ASCII.GetBytes(IV_64);

            DESCryptoServiceProvider provider = new DESCryptoServiceProvider();

            int i_provider = provider.KeySize;
            MemoryStream ms = new MemoryStream();
            CryptoStream cst = new CryptoStream(ms, provider.CreateEncryptor(byKey, byIV), CryptoStreamMode.Write);

            StreamWriter sw = new StreamWriter(cst);
            sw.Write(data);
            sw.Flush();
            cst.FlushFinalBlock();
            sw.Flush();
            encode = Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);

            return encode;
        }

        public static string Decode(string data)
        {
            return DecodeEx(data);
        }
        /// <summary>
        /// Reverses EncodeEx: "T5K198GH6" has length 9, so Substring(3, 3) returns "198". Bad
        /// Base64 or a missing sentinel throws the Exception shown. A wrong key or altered bytes
        /// usually fail the padding check with a CryptographicException, and a result shorter than
        /// 3 characters makes Substring throw.
        /// </summary>
        private static string DecodeEx(string data)
        {
            UniqueValid.ValidUT();
            string result = "";

            byte[] byKey = System.Text.Encoding.ASCII.GetBytes(KEY_64);
            byte[] byIV = System.Text.Encoding.ASCII.GetBytes(IV_64);

            byte[] byEnc;
            try
            {
                byEnc = Convert.FromBase64String(data);
            }
            catch
            {
                throw new Exception("哈哈，您是否颤改了系统信息!");
            }

            DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
            MemoryStream ms = new MemoryStream(byEnc);
            CryptoStream cst = new CryptoStream(ms, provider.CreateDecryptor(byKey, byIV), CryptoStreamMode.Read);
            StreamReader sr = new StreamReader(cst);
            result = sr.ReadToEnd();

            if(result.Substring(0,3) != "T5K" )
            {
                throw new Exception("哈哈，您是否颤改了系统信息!");
            }

            if(result.Substring(result.Length-3,3) != "GH6")
            {
                throw new Exception("哈哈，您是否颤改了系统信息!");
            }

            return result.Substring(3, result.Length - 6);
        }

		public EncrptStr()
		{
		}
	}
}

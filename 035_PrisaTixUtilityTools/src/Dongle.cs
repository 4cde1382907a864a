/*
 * Manages a machine-bound registration code stored as encoded values under HKEY_LOCAL_MACHINE.
 * GetDongleInfo() fingerprints the current machine from the system volume serial and Windows
 * registry values. The caller fills in the licence fields, EncodeDongleInfo packs ten
 * '|'-separated fields and encodes the whole string twice, and WriteDongleToReg stores the result.
 * ValidDongle reads the code back and reverses the encoding. It then compares the fingerprint with
 * the current machine and checks product type, expiry and a day counter kept in two further
 * registry values. The parsed fields stay in the static DongleInfo property, and failures set the
 * shared static errforInfo message.
 */
using System;
using System.Text;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.Management;
using System.Runtime.InteropServices;
using PrisaTix.LorleRo.UtilitiesOCR;


namespace PrisaTix.UtilityTools
{
    /// <summary>
    /// Every member is static, so the parsed licence in DongleInfo and the errforInfo message are
    /// shared by all callers in the process and overwritten by each validation.
    /// </summary>
    public class Dongle
    {
        /// <summary>
        /// Each machine value from GetPCInfo is cut to this many characters before being joined, so
        /// a 40-character ProductId contributes only its first 25.
        /// </summary>
        private const int InfoMaxLength = 25;
        /// <summary>
        /// Shared by the expiry field written in EncodeDongleInfoEx and the last-use date in
        /// CheckTodayUse; the expiry parser splits on '-' and expects year, month and day in that
        /// order.
        /// </summary>
        private const string DateFormatStr = "yyyy-MM-dd";

        /// <summary>
        /// Replaced with a fresh object at the start of every ValidDongleEx call, so after a failed
        /// check it holds only the fields parsed before the failure.
        /// </summary>
        private static DongleInfo _dongleInfo = null;

        /// <summary>
        /// Registry value names under the caller's key: the layered-encoded registration code, the
        /// encoded customer name and the encoded count of days used.
        /// </summary>
        private const string DONGLEINFO = "DONGLEINFO";
        private const string CUSTOMERNAME = "GYKKTXHF";
        private const string USEDAYS = "GKAADAHD";

        /// <summary>
        /// Last failure message; ValidDongleEx sets it only on failure and does not clear it, so an
        /// earlier message can remain after a later success.
        /// </summary>
        public static string errforInfo = "";

        /// <summary>
        /// Win32 call used only by GetVolumnSerialNo to read the serial of the system drive's
        /// volume.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation")]
        private static extern long GetVolumeInformation(
            string PathName,
            StringBuilder VolumeNameBuffer,
            UInt32 VolumeNameSize,
            ref int VolumeSerialNumber,
            ref UInt32 MaximumComponentLength,
            ref UInt32 FileSystemFlags,
            StringBuilder FileSystemNameBuffer,
            UInt32 FileSystemNameSize);

        public static DongleInfo DongleInfo
        {
            get
            {
                return _dongleInfo;
            }
            set
            {
                _dongleInfo = value;
            }
        }

        public static bool ValidDongle(string garvetixRegPath, int productType)
        {
            return ValidDongleEx(garvetixRegPath, productType);
        }

        public static bool ValidDongle(int productType)
        {
            // Same check against the application's default registry path instead of a
            // caller-supplied one.
            return ValidDongleEx(RegUtilityAdapter.AppRegPath, productType);
        }

        private static bool ValidDongleEx(string garvetixRegPath, int type)
        {
            // Field layout read here: 0 to 2 fingerprint, 3 customer name (skipped), 4 valid days,
            // 5 expiry date, 6 product type, then optional 7 evaluation flag, 8 no-expire flag and
            // 9 total count. A code with fewer than seven fields, or a non-numeric field, throws
            // from the index or Convert call, and nothing here catches it.
            _dongleInfo = new DongleInfo();
            UniqueValid.ValidUT();   
            bool ret = true;

            // 断证码注册格式：磁盘序列号|CPU序列号|网卡MAC地址|授权（保护期间：20090702|20090801 仍然：2999999）|产品类型(仍然:115)
            string dongleInfo = RegUtility.ReadReg(Registry.LocalMachine, garvetixRegPath, DONGLEINFO);
            // A missing value returns false without setting errforInfo.
            if (dongleInfo == null || string.IsNullOrEmpty(dongleInfo))
            {
                return false;
            }

            // 解密
            dongleInfo = EncrptStr.Decode(dongleInfo);
            // The two Decode passes undo the two outer Encode passes of EncodeDongleInfoEx; each
            // field is then decoded once more.
            dongleInfo = EncrptStr.Decode(dongleInfo);
            string[] dongleInfos = dongleInfo.Split('|');

            // 磁盘序列号
            string disk = EncrptStr.Decode(dongleInfos[0]);
            _dongleInfo.DiskVolumnSerialNumber = disk;

            // CPU序列号
            string cpu = EncrptStr.Decode(dongleInfos[1]);
            _dongleInfo.CpuId = cpu;

            // 网卡MAC地址
            string mac = EncrptStr.Decode(dongleInfos[2]);
            _dongleInfo.MacAddress = mac;

            // Field 0 is compared with CurrentVersion plus RegisteredOwner, field 1 with
            // RegisteredOrganization, and field 2 with volume serial plus ProductId. This is the
            // same crossed mapping GetDongleInfoEx uses when a code is created.
            string diskCurr = "", cpuCurr = "", macCurr = "";
            //获得磁盘序列号
            for (int i = 0; i < 2; i++)
            {
                diskCurr += GetPCInfo(i);
            }
            //获得CPU序列号
            for (int i = 2; i < 4; i++)
            {
                cpuCurr += GetPCInfo(i);
            }
            //获得网卡MAC
            macCurr += GetPCInfo(4);

            // 比较
            if (disk != cpuCurr || cpu != macCurr || mac != diskCurr)
            {
                // Any single mismatch rejects the code, so a change to the volume serial,
                // registered owner or organization invalidates it.
                ret = false;
                errforInfo = "You are using a trial version(4354554)!";
                return ret;
            }

            // 授权
            string validDays = EncrptStr.Decode(dongleInfos[4]);
            _dongleInfo.ValidDays = Convert.ToInt32(validDays);

            string expireTime = EncrptStr.Decode(dongleInfos[5]);
            string[] tm = expireTime.Split('-');
            // Convert.ToInt32 and the DateTime constructor throw on a malformed or out-of-range
            // date, and the exception reaches the caller.
            _dongleInfo.ExpireDate = new DateTime(Convert.ToInt32(tm[0]), Convert.ToInt32(tm[1]), Convert.ToInt32(tm[2]));

            string productsType = EncrptStr.Decode(dongleInfos[6]);

            _dongleInfo.ProductType = Convert.ToInt32(productsType);
            if (Convert.ToInt32(productsType) != type)
            {
                ret = false;
                errforInfo = "Your license key is invalid(372327)!";
                return ret;
            }

            // 检查是否是试用，试用需要判断时间和使用的天数
            string isEvaluation = "0";

            // 是否不过期
            string isNoExpireStr = "0";
            _dongleInfo.IsNoExpire = false;
            // Codes with fewer than nine fields have no no-expire flag and are treated as
            // expiring.
            if (dongleInfos.Length >= 9)
            {
                isNoExpireStr = EncrptStr.Decode(dongleInfos[8]);
                _dongleInfo.IsNoExpire = (isNoExpireStr == "1");
            }
            // Non-expiring codes skip both the date check and the day counter, so USEDAYS is not
            // advanced for them and TotalCount keeps its default of zero.
            if (!_dongleInfo.IsNoExpire)
            {
                //如果当前日期在授权日期之后
                DateTime now = DateTime.Now;
                // Compares whole days only: on the expiry day itself the difference is 0 and the
                // check passes, while on the next day it is 1 and fails.
                if ((now.Date - _dongleInfo.ExpireDate.Date).Days > 0)
                {
                    ret = false;
                    errforInfo = "ERGQ(47346345)!";
                    return ret;
                }
                // ValidValidDays advances the stored day count at most once per calendar date and
                // fails once the count exceeds this limit.
                if (!ValidValidDays(garvetixRegPath, validDays))
                {
                    ret = false;
                    errforInfo = "ERGQ(47346343)!";
                    return ret;
                }

                // 试用次数
                string totalCountStr = "5";
                // Used when field 9 is absent.
                _dongleInfo.TotalCount = 5;
                if (dongleInfos.Length >= 10)
                {
                    totalCountStr = EncrptStr.Decode(dongleInfos[9]);
                    _dongleInfo.TotalCount = Convert.ToInt32(totalCountStr);
                }
            }
            // Parsed after the expiry block, so IsEvaluation is set for both expiring and
            // non-expiring codes.
            if (dongleInfos.Length >= 8)
            {
                isEvaluation = EncrptStr.Decode(dongleInfos[7]);
                _dongleInfo.IsEvaluation = Convert.ToInt32(isEvaluation);
            }
            // Taken from its own registry value rather than from field 3 of the code.
            _dongleInfo.CustomerName = GetCustomerName(garvetixRegPath);

            return ret;
        }

        private static DongleInfo GetDongleInfo(string dongleReg)
        {
            // Parses a code as ValidDongleEx does but skips the product, expiry and day-count
            // checks. It returns null with errforInfo set when the fingerprint does not match this
            // machine, and it reads optional fields 7 to 9 whatever the no-expire flag says.
            DongleInfo dongleInfo = new DongleInfo();
            UniqueValid.ValidUT();

            // 断证码注册格式：磁盘序列号|CPU序列号|网卡MAC地址|授权（保护期间：20090702|20090801 仍然：2999999）|产品类型(仍然:115)
            // 解密
            dongleReg = EncrptStr.Decode(dongleReg);
            dongleReg = EncrptStr.Decode(dongleReg);
            string[] dongleInfos = dongleReg.Split('|');

            // 磁盘序列号
            string disk = EncrptStr.Decode(dongleInfos[0]);
            dongleInfo.DiskVolumnSerialNumber = disk;

            // CPU序列号
            string cpu = EncrptStr.Decode(dongleInfos[1]);
            dongleInfo.CpuId = cpu;

            // 网卡MAC地址
            string mac = EncrptStr.Decode(dongleInfos[2]);
            dongleInfo.MacAddress = mac;

            // Built with the same crossed mapping as GetDongleInfoEx, so the comparison below
            // lines up with how codes are created.
            DongleInfo currInfo = new DongleInfo();
            currInfo.MacAddress = "";
            currInfo.DiskVolumnSerialNumber = "";
            currInfo.CpuId = "";

            //获得磁盘序列号
            for (int i = 0; i < 2; i++)
            {
                currInfo.MacAddress += GetPCInfo(i);
            }
            //获得CPU序列号
            for (int i = 2; i < 4; i++)
            {
                currInfo.DiskVolumnSerialNumber += GetPCInfo(i);
            }
            //获得网卡MAC
            currInfo.CpuId += GetPCInfo(4);

            HardwareInfo hwareInfo = new HardwareInfo();
            // 比较
            if (disk != currInfo.DiskVolumnSerialNumber || cpu != currInfo.CpuId || mac != currInfo.MacAddress)
            {
                // WriteDongleToRegEx treats this null as the signal that a stored code no longer
                // belongs to this machine.
                dongleInfo = null;
                errforInfo = "你是否曾经使用无效的注册码注册过，哈哈(7554825)!";
                return dongleInfo;
            }
            
            // 授权
            string validDays = EncrptStr.Decode(dongleInfos[4]);
            dongleInfo.ValidDays = Convert.ToInt32(validDays);

            string expireTime = EncrptStr.Decode(dongleInfos[5]);
            string[] tm = expireTime.Split('-');
            dongleInfo.ExpireDate = new DateTime(Convert.ToInt32(tm[0]), Convert.ToInt32(tm[1]), Convert.ToInt32(tm[2]));

            string productsType = EncrptStr.Decode(dongleInfos[6]);
            dongleInfo.ProductType = Convert.ToInt32(productsType);

            // 检查是否是试用 
            string isEvaluation = "0";

            if (dongleInfos.Length >= 8)
            {
                isEvaluation = EncrptStr.Decode(dongleInfos[7]);
                dongleInfo.IsEvaluation = Convert.ToInt32(isEvaluation);
            }

            // 是否不过期
            string isNoExpireStr = "0";
            dongleInfo.IsNoExpire = false;
            if (dongleInfos.Length >= 9)
            {
                isNoExpireStr = EncrptStr.Decode(dongleInfos[8]);
                dongleInfo.IsNoExpire = (isNoExpireStr == "1");
            }

            // 试用次数
            string totalCountStr = "5";
            dongleInfo.TotalCount = 5;
            if (dongleInfos.Length >= 10)
            {
                totalCountStr = EncrptStr.Decode(dongleInfos[9]);
                dongleInfo.TotalCount = Convert.ToInt32(totalCountStr);
            }

            return dongleInfo;
        }

        // 使用天数累积（每天累积一次）
        private static bool CheckTodayUse(string garvetixRegPath)
        {
            // Returns true when today is already recorded, or when no date was recorded yet (today
            // is then written). It returns false when a different date was stored, after
            // overwriting that date with today. Any exception also returns false, which makes
            // ValidValidDays count an extra day.
            try
            {
                string currDateInfo = RegUtility.ReadReg(Registry.LocalMachine, garvetixRegPath, "ZHSYRQDE");
                if (currDateInfo == null || string.IsNullOrEmpty(currDateInfo))
                {
                    // The first run records today and reports it as already counted, so the first
                    // day adds nothing to the day count.
                    RegUtility.WriteReg(Registry.LocalMachine, garvetixRegPath, "ZHSYRQDE", EncrptStr.Encode(GetCurrentDate()));
                    return true;
                }
                currDateInfo = EncrptStr.Decode(currDateInfo);
                if (currDateInfo == GetCurrentDate())
                {
                    return true;
                }
                else
                {
                    RegUtility.WriteReg(Registry.LocalMachine, garvetixRegPath, "ZHSYRQDE", EncrptStr.Encode(GetCurrentDate()));
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        private static bool ValidValidDays(string garvetixRegPath, string ValidDays)
        {
            // Example: limit "30" and stored count 30. On a new date CheckTodayUse returns false,
            // the count becomes 31 and is written back, and 31 > 30 fails. Any exception,
            // including a non-numeric limit, returns false.
            try
            {
                // 该产品已经运行的天数
                string alreadyUsedDays = RegUtility.ReadReg(Registry.LocalMachine, garvetixRegPath, USEDAYS);
                if (alreadyUsedDays == null || string.IsNullOrEmpty(alreadyUsedDays))
                {
                    // A missing counter starts at zero and is persisted before the date check.
                    alreadyUsedDays = "0";
                    RegUtility.WriteReg(Registry.LocalMachine, garvetixRegPath, USEDAYS, EncrptStr.Encode(alreadyUsedDays));
                }
                else
                {
                    alreadyUsedDays = EncrptStr.Decode(alreadyUsedDays);
                }

                // 判断今天是否是第一次运行
                if (!CheckTodayUse(garvetixRegPath))
                {
                    // 加1
                    alreadyUsedDays = (Convert.ToInt32(alreadyUsedDays) + 1).ToString();
                    // Written before the comparison, so the count advances even on the call that
                    // then fails.
                    RegUtility.WriteReg(Registry.LocalMachine, garvetixRegPath, USEDAYS, EncrptStr.Encode(alreadyUsedDays));
                }

                if (Convert.ToInt32(alreadyUsedDays) > Convert.ToInt32(ValidDays))
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }


        public static void WriteCustomerNameToReg(string garvetixRegPath, string customerName)
        {
            WriteCustomerNameToRegEx(garvetixRegPath, customerName);
        }

        private static void WriteCustomerNameToRegEx(string garvetixRegPath, string customerName)
        {
            // The customer name is encoded once, unlike the registration code, which is encoded in
            // layers.
            RegUtility.WriteReg(Registry.LocalMachine, garvetixRegPath, CUSTOMERNAME, EncrptStr.Encode(customerName));
        }

        public static string GetCustomerName(string garvetixRegPath)
        {
            return GetCustomerNameEx(garvetixRegPath);
        }

        private static string GetCustomerNameEx(string garvetixRegPath)
        {
            return EncrptStr.Decode(RegUtility.ReadReg(Registry.LocalMachine, garvetixRegPath, CUSTOMERNAME));
        }

        public static void WriteDongleToReg(string garvetixRegPath, string dongleInfo)
        {
            WriteDongleToRegEx(garvetixRegPath, dongleInfo);
        }

        private static void WriteDongleToRegEx(string garvetixRegPath, string dongleInfo)
        {
            UniqueValid.ValidUT();
            // A null or empty code is ignored without any message.
            if (dongleInfo == null || string.IsNullOrEmpty(dongleInfo))
            {
                return;
            }

            // 保护期间(软件过期，永久注册)：断证码注册格式：硬盘序列号|CPU序列号|网卡MAC地址|授权（保护期间：20090702|20090801 仍然：2999999）|产品类型(仍然:115)
            DongleInfo info = GetDongleInfo(dongleInfo);

            // If the new code's fingerprint does not match this machine, GetDongleInfo returns
            // null and reading IsNoExpire throws, so such a code is never stored.
            if (info.IsNoExpire)
            {
                // A non-expiring code overwrites any stored code without checking it and resets
                // the value named YZSYQTYA to "0".
                RegUtility.WriteReg(Registry.LocalMachine, garvetixRegPath, DONGLEINFO, dongleInfo);
                RegUtility.WriteReg(Registry.LocalMachine, garvetixRegPath, "YZSYQTYA", "0");
                return;
            }

            // 如果站位码存在
            if (RegUtility.ReadReg(Registry.LocalMachine, garvetixRegPath, DONGLEINFO) != null)
            {
                // 来判断断证码是否有效
                string dongleInfoExist = RegUtility.ReadReg(Registry.LocalMachine, garvetixRegPath, DONGLEINFO).ToString();
                // When a code is already stored, it must still match this machine; otherwise the
                // exception carries GetDongleInfo's message and the new code is not written.
                if (dongleInfoExist != null && dongleInfoExist.Length > 0)
                {
                    // Cleared first so the thrown message comes only from this parse.
                    errforInfo = "";
                    info = GetDongleInfo(dongleInfoExist);
                    if(info == null)
                    {
                        throw new Exception(errforInfo);
                    }
                }
            }
            else
            {
                // "0" is written to YZSYQTYA only when no code was stored before; replacing an
                // existing matching code leaves that value as it was.
                RegUtility.WriteReg(Registry.LocalMachine, garvetixRegPath, "YZSYQTYA", "0");
            }
            
            // 存储加密断证码
            RegUtility.WriteReg(Registry.LocalMachine, garvetixRegPath, DONGLEINFO, dongleInfo);
        }

        public static string EncodeDongleInfo(DongleInfo dongleInfo)
        {
            return EncodeDongleInfoEx(dongleInfo);
        }

        private static string EncodeDongleInfoEx(DongleInfo dongleInfo)
        {
            UniqueValid.ValidUT();
            // Builds the ten fields in the order ValidDongleEx and GetDongleInfo read them,
            // encodes each once, then encodes the joined string twice.
            string dongle = "";

            // 断证码注册格式：磁盘序列号|CPU序列号|网卡MAC地址|授权（保护期间：20090702|20090801 仍然：2999999）|产品类型(仍然:115)
            dongle = EncrptStr.Encode(dongleInfo.DiskVolumnSerialNumber) + "|" + EncrptStr.Encode(dongleInfo.CpuId) + "|" + EncrptStr.Encode(dongleInfo.MacAddress);
            // Field 3 holds the customer name, which both readers skip.
            dongle = dongle + "|" + EncrptStr.Encode(dongleInfo.CustomerName);
            // The expiry is written as yyyy-MM-dd, so the readers' Split('-') yields year, month
            // and day.
            dongle = dongle + "|" + EncrptStr.Encode(dongleInfo.ValidDays.ToString()) + "|" + EncrptStr.Encode(dongleInfo.ExpireDate.ToString(DateFormatStr));
            dongle = dongle + "|" + EncrptStr.Encode(dongleInfo.ProductType.ToString());
            // Only exactly 1 is written as "1"; any other value, such as 2, is written as "0".
            if (dongleInfo.IsEvaluation == 1)
            {
                dongle = dongle + "|" + EncrptStr.Encode("1");
            }
            else
            {
                dongle = dongle + "|" + EncrptStr.Encode("0");
            }

            if (dongleInfo.IsNoExpire)
            {
                dongle = dongle + "|" + EncrptStr.Encode("1");
            }
            else
            {
                dongle = dongle + "|" + EncrptStr.Encode("0");
            }
            // The count is always written, so codes produced here carry all ten fields and readers
            // never fall back to the default of 5.
            dongle = dongle + "|" + EncrptStr.Encode(dongleInfo.TotalCount.ToString());

            dongle = EncrptStr.Encode(dongle);
            dongle = EncrptStr.Encode(dongle);
            return dongle;
        }

        public static DongleInfo GetDongleInfo()
        {
            return GetDongleInfoEx();
        }

        private static DongleInfo GetDongleInfoEx()
        {
            UniqueValid.ValidUT();
            // Returns only the current machine's fingerprint; callers set the licence fields
            // before passing it to EncodeDongleInfo.
            DongleInfo dongleInfo = new DongleInfo();
            dongleInfo.MacAddress = "";
            dongleInfo.DiskVolumnSerialNumber = "";
            dongleInfo.CpuId = "";

            //获得磁盘序列号
            for (int i = 0; i < 2; i++)
            {
                // MacAddress receives volume serial plus ProductId, DiskVolumnSerialNumber
                // receives CurrentVersion plus RegisteredOwner, and CpuId receives
                // RegisteredOrganization, whatever the property names suggest.
                dongleInfo.MacAddress += GetPCInfo(i);
            }
            //获得CPU序列号
            for (int i = 2; i < 4; i++)
            {
                dongleInfo.DiskVolumnSerialNumber += GetPCInfo(i);
            }
            //获得网卡MAC
            dongleInfo.CpuId += GetPCInfo(4);

            return dongleInfo;
        }

        private static string GetPCInfo(int iIndex)
        {
            // Index 0 gives the volume serial, and 1 to 4 give ProductId, CurrentVersion,
            // RegisteredOwner and RegisteredOrganization. Those values are looked up under
            // Windows\CurrentVersion first and under Windows NT\CurrentVersion when missing or
            // empty; any other index yields "".
            string result = "";

            RegistryKey hkml = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion", false);
            RegistryKey hkml2 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", false);

            switch (iIndex)
            {
                case 0:
                    result = GetVolumnSerialNo();
                    break;
                case 1:
                    result = (string)hkml.GetValue("ProductId");
                    if (result == null || result.Length <= 0)
                        result = (string)hkml2.GetValue("ProductId");
                    break;
                case 2:
                    result = (string)hkml.GetValue("CurrentVersion");
                    if (result == null || result.Length <= 0)
                        result = (string)hkml2.GetValue("CurrentVersion");
                    break;
                case 3:
                    result = (string)hkml.GetValue("RegisteredOwner");
                    if (result == null || result.Length <= 0)
                        result = (string)hkml2.GetValue("RegisteredOwner");
                    break;
                case 4:
                    result = (string)hkml.GetValue("RegisteredOrganization");
                    if (result == null || result.Length <= 0)
                        result = (string)hkml2.GetValue("RegisteredOrganization");
                    break;
            }

            // A missing registry value becomes "", so callers' concatenation still produces a
            // string.
            if (result == null)
                result = "";
            if (result.Length > InfoMaxLength)
                result = result.Substring(0, InfoMaxLength);

            return result;
        }

        //获取磁盘卷标号
        private static string GetVolumnSerialNo()
        {
            // The drive letter comes from the system folder, so a system folder on drive C queries
            // "C:\". If the call fails, serial keeps its initial 0 and "0" is returned. A serial
            // with its top bit set prints as a negative number because it is held in an int.
            int serial = 0;
            UInt32 serialNumLength = 0;
            StringBuilder volLabel = new StringBuilder(256);    // Label
            UInt32 volFlags = 0;
            StringBuilder fileSystemName = new StringBuilder(256); // File System Name
            string pattern = System.Environment.GetFolderPath(Environment.SpecialFolder.System).Substring(0, 1) + @":\";

            GetVolumeInformation(pattern, volLabel, (UInt32)volLabel.Capacity, ref serial, ref serialNumLength, ref volFlags, fileSystemName, (UInt32)fileSystemName.Capacity);

            return serial.ToString();
        }

        public static void SetCustomerName(DongleInfo dongleInfo, string customerName)
        {
            SetCustomerNameEx(dongleInfo, customerName);
        }

        private static void SetCustomerNameEx(DongleInfo dongleInfo, string customerName)
        {
            UniqueValid.ValidUT();
            // Only sets the property; the name is persisted by WriteCustomerNameToReg or carried
            // in field 3 by EncodeDongleInfo.
            dongleInfo.CustomerName = customerName;
        }

        private static string GetCurrentDate()
        {
            // Local time, so the day counter rolls over at local midnight.
            return DateTime.Now.ToString(DateFormatStr);
        }
    }

    /// <summary>
    /// Container for parsed or to-be-encoded licence fields; the three hardware properties hold the
    /// crossed values described in GetDongleInfoEx.
    /// </summary>
    public class DongleInfo
    {
        public string CustomerName { set; get; }
        public string MacAddress { set; get; }
        public string CpuId { set; get; }
        public string DiskVolumnSerialNumber { set; get; }
        public bool IsNoExpire { set; get; }
        public Int32 ValidDays { set; get; }
        public DateTime ExpireDate { set; get; }
        public Int32 ProductType { set; get; }
        public Int32 IsEvaluation { set; get; }
        public Int32 TotalCount { set; get; }
        public Int32 ImageEn { set; get; }
    }
}

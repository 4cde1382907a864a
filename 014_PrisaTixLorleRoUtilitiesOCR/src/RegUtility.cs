using System;
using Microsoft.Win32;

namespace PrisaTix.LorleRo.UtilitiesOCR
{
    public class RegUtility
    {
        /// <summary>
        /// Read value in a registry key
        /// </summary>
        /// <param name="ParentKey">1 of registry root keys</param>
        /// <param name="SubKey">Subkey of registry root key</param>
        /// <param name="ValueName">Value name</param>
        /// <returns>value of registry key if succeed, empty string otherwise</returns>
        public static string ReadReg(RegistryKey ParentKey, string SubKey, string ValueName)
        {
            try
            {
                RegistryKey regSubKey = ParentKey.OpenSubKey(SubKey, false);
                if (regSubKey == null)
                {
                    // Every failure, including a missing key, is folded into the empty string
                    // result.
                    throw new Exception("The registry key doesn't exist!");
                }
                // A missing value gives null, and a value that is not a string makes the cast
                // throw, which returns an empty string.
                return (string)regSubKey.GetValue(ValueName);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Write value to a registry key
        /// </summary>
        /// <param name="ParentKey">1 of registry root keys</param>
        /// <param name="SubKey">Subkey of registry root key</param>
        /// <param name="ValueName">Value name</param>
        /// <param name="strValue">Value of such key to write to registry</param>
        /// <returns>True if succeeds, False otherwwise</returns>
        public static bool WriteReg(RegistryKey ParentKey, string SubKey, string ValueName, string strValue)
        {
            try
            {
                // The key is opened for writing but never created, so writing fails when the
                // subkey does not exist.
                RegistryKey regSubKey = ParentKey.OpenSubKey(SubKey, true);
                if (regSubKey == null)
                {
                    throw new Exception("The registry key doesn't exist!");
                }
                regSubKey.SetValue(ValueName, strValue);
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}

/*
 * Static helpers that read or write one string value under a registry subkey, relative to a
 * RegistryKey the caller passes in. Both turn any exception into a plain result instead of letting
 * it escape: an empty string for reads, false for writes.
 */
using System;
using Microsoft;
using Microsoft.Win32;

namespace PrisaTix.BELRERO.Utilities
{
    /// <summary>
    /// 读取和写入注册表操作类
    /// </summary>
    public class RegUtility
    {
        /// <summary>
        /// 读取注册表指定键值的数据
        /// </summary>
        /// <param name="ParentKey">父级根节点</param>
        /// <param name="SubKey">子项目路径</param>
        /// <param name="ValueName">注册表节点键</param>
        /// <returns>返回获取到的注册表键值</returns>
        public static string ReadReg(RegistryKey ParentKey, string SubKey, string ValueName)
        {
            string thisValue;

            try 
            {
                // Opened read-only, because the second argument is false.
                RegistryKey regSubKey = ParentKey.OpenSubKey(SubKey, false);
                if(regSubKey == null) throw new Exception("The registry key doesn't exist!");

                // If the value name is absent, GetValue returns null and the method returns null,
                // not "". A value that is not a string fails the cast, and the catch turns that
                // into "".
                thisValue = (string)regSubKey.GetValue(ValueName);

            }
            catch
            {
                thisValue = "";
            }

            return thisValue;
        }

        /// <summary>
        /// 把数据写入到指定的注册表节点中
        /// </summary>
        /// <param name="ParentKey">父节点</param>
        /// <param name="SubKey">子节点</param>
        /// <param name="ValueName">节点键</param>
        /// <param name="strValue">要写入的数值</param>
        /// <returns>返回是否写入成功</returns>
        public static bool WriteReg(RegistryKey ParentKey, string SubKey, string ValueName, string strValue)
        {
            try
            {
                // Opened writable; without write access this throws, and the method returns false.
                RegistryKey regSubKey = ParentKey.OpenSubKey(SubKey, true);
                if (regSubKey == null) throw new Exception("The registry key doesn't exist!");

                // Passing a .NET string stores it as a registry string value, and an existing
                // value of the same name is replaced.
                regSubKey.SetValue(ValueName,strValue);

            }
            catch
            {
                return(false);
            }
            return (true);
        }
    }
}

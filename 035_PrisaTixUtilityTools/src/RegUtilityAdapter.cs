/*
 * Reads and writes string values under HKEY_LOCAL_MACHINE through RegUtility, either at the
 * program's own key path or at one the caller names. A missing value or a failed write becomes an
 * exception that carries the full key path and value name.
 */
using System;
using Microsoft.Win32;
using PrisaTix.LorleRo.UtilitiesOCR;

namespace PrisaTix.UtilityTools
{
    /// <summary>
    /// 本程序注册表配置读写(HKEY_LOCAL_MACHINE), 值不存在时抛出异常
    /// </summary>
    public class RegUtilityAdapter
    {
        /// <summary>
        /// 本程序的注册表路径
        /// </summary>
        internal const string AppRegPath = @"SOFTWARE\cylalor\LorleRoStation";

        /// <summary>
        /// 读取本程序注册表路径下的值
        /// </summary>
        public static string ReadReg(string valueName)
        {
            return ReadReg(AppRegPath, valueName);
        }

        /// <summary>
        /// 读取指定注册表路径下的值
        /// </summary>
        public static string ReadReg(string regPath, string valueName)
        {
            string strValue = RegUtility.ReadReg(Registry.LocalMachine, regPath, valueName);
            // An empty string counts as missing, so a value that exists but is empty also throws.
            if (strValue == null || strValue.Length == 0)
            {
                throw new Exception("注册表值[" + regPath + "\\" + valueName + "]不存在");
            }
            return strValue;
        }

        /// <summary>
        /// 写入本程序注册表路径下的值
        /// </summary>
        public static void WriteReg(string valueName, string strValue)
        {
            WriteReg(AppRegPath, valueName, strValue);
        }

        /// <summary>
        /// 写入指定注册表路径下的值
        /// </summary>
        public static void WriteReg(string regPath, string valueName, string strValue)
        {
            // RegUtility reports a failed write by returning false. Turning that into an exception
            // lets callers handle failed reads and failed writes the same way.
            if (!RegUtility.WriteReg(Registry.LocalMachine, regPath, valueName, strValue))
            {
                throw new Exception("写入注册表值[" + regPath + "\\" + valueName + "]失败");
            }
        }
    }
}

/*
 * Builds the full path of HistoryClient.exe by joining the program folder from CommonPath with
 * that file name.
 */
using System.IO;

namespace PrisaTix.ExternalIndustryLib
{
    public class X86X64
    {
        #region 常量
        private const string ClientApplicationName = "HistoryClient.exe";
        #endregion

        /// <summary>
        /// 历史文档查询客户端 (program folder\HistoryClient.exe)
        /// </summary>
        public static string GetClientApplicationPath()
        {
            // Path.Combine adds a directory separator only when the folder lacks one.
            return Path.Combine(CommonPath.GetProgramPath(), ClientApplicationName);
        }
    }
}

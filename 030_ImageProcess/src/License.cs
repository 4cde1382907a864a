/*
 * Holds static licence state read by ImageProcess: dongleInfo and isNormalVersion are copied onto
 * the engine, and CheckTotalCount gates conversion, merge, compression and searchable-PDF output.
 */
using System;
using UtilityTools = PrisaTix.UtilityTools;

namespace ImageProcess
{
    /// <summary>
    /// 合法性验证
    /// </summary>
    internal class License
    {
        internal static UtilityTools.DongleInfo dongleInfo; //Donger 信息
        internal static bool isNormalVersion; //是否是正式版
        /// <summary>
        /// 合法性验证
        /// </summary>
        /// <param name="SPDFGUID">SPDF合法性验证GUID</param>
        /// <param name="errorInfo">错误原因</param>
        /// <returns>true:验证成功, false:验证失败, error返回原因</returns>
        internal static bool CheckLicense(string SPDFGUID, ref string errorInfo)
        {
            // Both validations run before the try, so an exception from either reaches the caller
            // of CheckLicense instead of producing the error message below.
            KeyManager.ValidSPDFGUID(SPDFGUID);
            UtilityTools.UniqueValid.SeValidUT(Constant.UTValidGuid);

            DateTime NowDate = System.DateTime.Today;
            try
            {
                // Every call that gets this far leaves isNormalVersion false, so every engine is
                // marked as evaluation.
                isNormalVersion = false;

                return true;
            }
            catch (Exception ex)
            {
                errorInfo = "读取认证信息失败(2012003), 详细原因是:" + ex.Message;
                return false;
            }
        }

        internal static bool CheckTotalCount(ref string errorInfo, ref bool allowEvaluation)
        {
            // Returns true and leaves both ref arguments unchanged.
            return true;
        }

        /// <summary>
        /// Also refreshes the static dongleInfo from the dongle as a side effect.
        /// </summary>
        private static bool CheckIsNormalVersion()
        {
            bool isNormalVersion = UtilityTools.Dongle.ValidDongle(0);
            dongleInfo = UtilityTools.Dongle.DongleInfo;

            return isNormalVersion;
        }

        private static string GetCurrentDate()
        {
            DateTime dt = DateTime.Today; 
            return dt.ToString("yyyy-MM-dd");
        }
    }
}

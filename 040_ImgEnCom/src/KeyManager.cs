using System;
using PrisaTix.UtilityTools;

namespace ImgEnCom
{
    /// <summary>
    /// 相关version键值
    /// </summary>
    public sealed class KeyManager
    {
        /// <summary>
        /// 获取ImageEn相关version键值
        /// </summary>
        /// <param name="guid">the imaging SDK's four runtime codes, separated by commas</param>
        /// <returns>the codes encoded, last code first, each raised by the offset (8, 6, 4, 2) that
        /// the callers take off again</returns>
        public static string[] GetImageProcessX(string guid)
        {
            return GetImageProcessXEx(guid);
        }

        /// <summary>
        /// A code that is missing or not a number counts as 0 (no code), so a key that does not
        /// hold the codes unlocks nothing. Encoding needs the UtilityTools check to have passed.
        /// </summary>
        private static string[] GetImageProcessXEx(string guid)
        {
            string[] parts = (guid ?? "").Split(',');
            string[] read = new string[4];
            for (int i = 0; i < 4; i++)
            {
                int code = 0;
                if (i < parts.Length)
                {
                    int.TryParse(parts[i].Trim(), out code);
                }
                read[3 - i] = EncrptStr.Encode(Convert.ToString(code + 8 - 2 * i));
            }
            return read;
        }
    }
}

namespace ImgEnCom
{
    /// <summary>
    /// 相关version键值
    /// </summary>
    public sealed class KeyManager
    {
        /// <summary>
        /// 获取ImageEn相关version键值: the four runtime codes of the imaging SDK, encoded.
        /// </summary>
        public static string[] GetImageProcessX(string guid)
        {
            return GetImageProcessXEx(guid);
        }

        /// <summary>
        /// The SDK's runtime codes are not shipped with the code: every entry is empty.
        /// </summary>
        private static string[] GetImageProcessXEx(string guid)
        {
            return new string[4];
        }
    }
}

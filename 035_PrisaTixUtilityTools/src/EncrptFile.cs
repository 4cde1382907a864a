/*
 * Encrypts or decrypts a whole file with TripleDES using the provider's default cipher settings,
 * and turns a key string into bytes. Encrypt and Decrypt both hand off to Transform. Transform
 * does not throw: any failure comes back as ResultInfo.Fail, with the exception message in
 * errorInfo.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace PrisaTix.UtilityTools
{
    /// <summary>
    /// 文件加密解密
    /// </summary>
    public class EncrptFile
    {
        /// <summary>
        /// 加密算法
        /// </summary>
        public enum EncrptFileAlgorithm
        {
            TripleDES
        }

        /// <summary>
        /// 处理结果
        /// </summary>
        public enum ResultInfo
        {
            OK,
            Fail
        }

        /// <summary>
        /// 取得密钥(Base64字符串), 失败时errorInfo返回原因
        /// </summary>
        public static byte[] DecryptKey(string key, out string errorInfo)
        {
            errorInfo = "";
            try
            {
                return Utility.ConvertString2Byte(key);
            }
            catch (Exception ex)
            {
                errorInfo = ex.Message;
                // A null return means the conversion failed, and errorInfo then holds the reason.
                // Callers should check for it before passing the key to Encrypt or Decrypt.
                return null;
            }
        }

        /// <summary>
        /// 加密文件(源文件和目标文件可以相同)
        /// </summary>
        public static ResultInfo Encrypt(string inFile, string outFile, EncrptFileAlgorithm algorithm, ref byte[] key, ref byte[] iv, out string errorInfo)
        {
            return Transform(inFile, outFile, true, key, iv, out errorInfo);
        }

        /// <summary>
        /// 解密文件(源文件和目标文件可以相同)
        /// </summary>
        public static ResultInfo Decrypt(string inFile, string outFile, EncrptFileAlgorithm algorithm, byte[] key, byte[] iv, out string errorInfo)
        {
            return Transform(inFile, outFile, false, key, iv, out errorInfo);
        }

        private static ResultInfo Transform(string inFile, string outFile, bool encrypt, byte[] key, byte[] iv, out string errorInfo)
        {
            errorInfo = "";
            try
            {
                // The whole input is read into memory before the output is written, which is why
                // inFile and outFile may be the same path.
                byte[] data = File.ReadAllBytes(inFile);
                using (TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider())
                using (ICryptoTransform transform = encrypt ? provider.CreateEncryptor(key, iv) : provider.CreateDecryptor(key, iv))
                {
                    // TransformFinalBlock handles the entire buffer in one call, adding padding on
                    // encrypt and removing it on decrypt. A key or IV of the wrong size throws
                    // when the transform is created. A wrong key on decrypt usually fails the
                    // padding check here. Both cases end as Fail.
                    File.WriteAllBytes(outFile, transform.TransformFinalBlock(data, 0, data.Length));
                }
                return ResultInfo.OK;
            }
            catch (Exception ex)
            {
                errorInfo = ex.Message;
                return ResultInfo.Fail;
            }
        }
    }
}

/*
 * Encrypts or decrypts a licence key file in place with Triple DES through EncrptFile. The key and
 * IV are recovered from the class constants with EncrptFile.DecryptKey on every call. Each step
 * signals failure through a non-empty reason string, and the method then appends a message to
 * _errorMsg and returns false.
 */
using PrisaTix.UtilityTools;
namespace PrisaTix.UtilityTools
{
    public class EncrptFileCom
    {
        private const string UtilityToolsGUID = "d32832ec-f40c-459a-8634-eb7d24442e34";

        private const string LocalKey = "<LOCAL_KEY_PLACEHOLDER>";
        private const string LocalIv = "<LOCAL_IV_PLACEHOLDER>";
        private byte[] keyIn;
        private byte[] ivIn;

        /// <summary>
        /// Messages are appended with += and never reset, so text from earlier failed calls stays
        /// in it.
        /// </summary>
        private string _errorMsg = "";

        public bool EncrptLicenceKeyFile(string fileName)
        {
            return EncrptLicenceKeyFileEx(fileName);
        }

        private bool EncrptLicenceKeyFileEx(string fileName)
        {
            UniqueValid.ValidUT();

            // 取得默认密钥
            string decrptStr = "";
            // A non-empty out string means the key could not be recovered; the IV step reuses the
            // same variable, which DecryptKey assigns again.
            keyIn = EncrptFile.DecryptKey(LocalKey, out decrptStr);
            if (decrptStr != "")
            {
                _errorMsg += "Decrpt the file (" + fileName + ") failed， the reason is " + decrptStr;
                return false;
            }
            ivIn = EncrptFile.DecryptKey(LocalIv, out decrptStr);
            if (decrptStr != "")
            {
                _errorMsg += "Decrpt the file (" + fileName + ") failed， the reason is " + decrptStr;
                return false;
            }

            // 使用三重DES算法
            EncrptFile.ResultInfo retflag = EncrptFile.Encrypt(fileName, fileName, EncrptFile.EncrptFileAlgorithm.TripleDES, ref keyIn, ref ivIn, out decrptStr);
            // Source and destination are the same path, so the file is overwritten with its
            // encrypted form, and a second call encrypts it again.
            if (retflag != EncrptFile.ResultInfo.OK)
            {
                _errorMsg += "Encrpt the file (" + fileName + ") failed， the reason is " + decrptStr;
                return false;
            }

            return true;  
        }

        public bool DecrptLicenceKeyFile(string fileName)
        {
            return DecrptLicenceKeyFileEx(fileName);
        }

        private bool DecrptLicenceKeyFileEx(string fileName)
        {
            UniqueValid.ValidUT();

            // 取得默认密钥
            string decrptStr = "";
            keyIn = EncrptFile.DecryptKey(LocalKey, out decrptStr);
            if (decrptStr != "")
            {
                _errorMsg += "Decrpt the file (" + fileName + ") failed， the reason is " + decrptStr;
                return false;
            }
            ivIn = EncrptFile.DecryptKey(LocalIv, out decrptStr);
            if (decrptStr != "")
            {
                _errorMsg += "Decrpt the file (" + fileName + ") failed， the reason is " + decrptStr;
                return false;
            }

            // 使用三重DES算法
            EncrptFile.ResultInfo retflag = EncrptFile.Decrypt(fileName, fileName, EncrptFile.EncrptFileAlgorithm.TripleDES, keyIn, ivIn, out decrptStr);
            // Uses the same key and IV as encryption and again works in place, so a successful
            // call replaces the file with its decrypted content.
            if (retflag != EncrptFile.ResultInfo.OK)
            {
                _errorMsg += "Decrpt the file (" + fileName + ") failed， the reason is " + decrptStr;
                return false;
            }

            return true;
        }
    }
}

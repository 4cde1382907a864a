/*
 * Validates the first barcode read from a barcode-result XML file, either against a fixed text
 * layout or against the doc types the application defines, and picks the rules from the configured
 * ApplicationType. CheckFaseBarcode and CheckDocType pass CCD and SELROZA to their own variants
 * and return false for every other type. Each variant loads the file into BarcodeResultPages and
 * reads only the first barcode of page 0. A missing file, an empty result set or a caught
 * exception gives false. The currentSchema field links the two paths: a passing CCD format check
 * stores a schema taken from the barcode, and CheckDocType falls back to it when it is given no
 * schema string.
 */
using System;
using System.IO;
using BarcodeScanCore;
using System.Windows.Forms;

namespace IndustryLib
{
    /// <summary>
    /// The values are explicit, and the two dispatchers switch on this configured value to choose a
    /// validation path.
    /// </summary>
    public enum ApplicationType
    {
        //本地扫描应用
        LocalScan = 0,
        //CCD应用类型
        CCD = 1,
        //SAB业务类型
        SELROZA = 2,
        //VitalDoc业务类型
        VitalDoc = 3
    }

    public class BarcodeValid
    {
        IndustryConfigDAL industryConfig;
        BarcodeScanCore.DocTypeRequest docTypeRequest;
        /// <summary>
        /// Starts empty and lasts for the life of the instance. A passing CheckFaseBarcodeForCCD
        /// overwrites it, and so does any non-empty schemaStr passed to CheckDocType.
        /// </summary>
        string currentSchema = "";

        /// <summary>
        /// Both references are stored without checks. A null industryConfig makes the dispatcher
        /// switches throw outside any try block.
        /// </summary>
        public BarcodeValid(IndustryConfigDAL industryConfig, DocTypeRequest docTypeRequest)
        {
            this.industryConfig = industryConfig;
            this.docTypeRequest = docTypeRequest;
        }

        #region 校验条码方法
        /// <summary>
        /// 校验条码是否符合条码格式
        /// </summary>
        /// <param name="barcodeXmlFile">barcode信息的xml文件</param>
        /// <returns></returns>
        public bool CheckFaseBarcode(string barcodeXmlFile)
        {
            // Only LocalScan, CCD and SELROZA are handled here, and LocalScan returns false like
            // any other type, so VitalDoc and any unlisted value never pass the format check.
            switch (industryConfig.ApplicationType)
            {
                case ApplicationType.LocalScan:
                    return false;
                case ApplicationType.CCD:
                    return CheckFaseBarcodeForCCD(barcodeXmlFile);
                case ApplicationType.SELROZA:
                    return CheckFaseBarcodeForSAB(barcodeXmlFile);
                default:
                    return false;
            }
        }

        /// <summary>
        /// 校验条码是否符合DocType的格式要求
        /// </summary>
        /// <param name="barcodeXmlFile">barcode信息的xml文件</param>
        /// <returns></returns>
        public bool CheckDocType(string barcodeXmlFile, string schemaStr)
        {
            // A null or empty schemaStr keeps the previous currentSchema, such as the one stored
            // by the last CCD format check. A non-empty value replaces it for this call and for
            // later calls.
            if (schemaStr != null && schemaStr.Length > 0)
            {
                currentSchema = schemaStr;
            }

            switch (industryConfig.ApplicationType)
            {
                case ApplicationType.LocalScan:
                    return false;
                case ApplicationType.CCD:
                    return CheckDocTypeForCCD(barcodeXmlFile, currentSchema);
                case ApplicationType.SELROZA:
                    // The SELROZA path gets no schema argument, so currentSchema has no effect on
                    // it.
                    return CheckDocTypeForSAB(barcodeXmlFile);
                default:
                    return false;
            }

        }

        #endregion
        /// <summary>
        /// 校验条码块文件条码是否符合条码格式
        /// </summary>
        /// <param name="barcodeXmlFile">barcode信息的xml文件</param>
        /// <returns></returns>
        public bool CheckFaseBarcodeForCCD(string barcodeXmlFile)
        {
            // Starts true and is cleared on each failure, so a barcode that passes every check
            // falls through and returns true.
            bool checkFlag = true;
            try
            {
                //如果文件不存在则校验失败
                if (!File.Exists(barcodeXmlFile))
                {
                    checkFlag = false;
                }
                else
                {
                    BarcodeResultPages resultPages = new BarcodeResultPages();
                    resultPages.LoadXML(barcodeXmlFile);

                    // Only the first barcode on the first page is examined; other pages and
                    // results are ignored.
                    if (resultPages.Count > 0 && resultPages.ItemByIndex(0).BarcodeResults.Count > 0)
                    {
                        string sBarcodeString = resultPages.ItemByIndex(0).BarcodeResults.ItemByIndex(0).BarcodeString;
                        //CCD14个字符
                        if (sBarcodeString.Length != 14)
                        {
                            checkFlag = false;
                            return checkFlag;
                        }
                        //字符组成XX-XXX
                        string[] sBCT = sBarcodeString.Split('-');
                        // With a total length of 14 and parts of 10 and 3, exactly one hyphen is
                        // possible. For example, "ABCDEFGHIJ-001" splits into "ABCDEFGHIJ" and
                        // "001".
                        if (sBCT.Length < 2)
                        {
                            checkFlag = false;
                            return checkFlag;
                        }
                        //前面10位
                        if (sBCT[0].Length != 10)
                        {
                            checkFlag = false;
                            return checkFlag;
                        }
                        //后面3位页码 比如 001
                        if (sBCT[1].Length != 3)
                        {
                            checkFlag = false;
                            return checkFlag;
                        }
                        // The parsed page number is not used afterwards. A non-numeric suffix such
                        // as "0A1" throws FormatException, and the catch turns that into false.
                        int iBarcodePage = Convert.ToInt32(sBCT[1]);
                        // Stores the fourth character of the 10-character prefix as the schema for
                        // later doc-type checks. "ABCDEFGHIJ-001" gives "D". This is reached only
                        // after every length check has passed.
                        currentSchema = sBCT[0].Substring(3, 1);
                    }
                    else
                    {
                        checkFlag = false;
                    }
                }
            }
            catch
            {
                checkFlag = false;
            }

            return checkFlag;
        }

        /// <summary>
        /// 校验条码块文件条码是否DocType约定格式
        /// </summary>
        /// <param name="barcodeXmlFile"></param>
        /// <returns></returns>
        public bool CheckDocTypeForCCD(string barcodeXmlFile, string schemaStr)
        {
            try
            {
                //如果文件不存在则校验失败
                if (!File.Exists(barcodeXmlFile))
                {
                    return false;
                }
                BarcodeResultPages resultPages = new BarcodeResultPages();
                
                resultPages.LoadXML(barcodeXmlFile);
                
                if (resultPages != null && resultPages.Count > 0 && resultPages.ItemByIndex(0).BarcodeResults.Count > 0)
                {
                    string barcodeStr = resultPages.ItemByIndex(0).BarcodeResults.ItemByIndex(0).BarcodeString;

                    //根据应用程序的ApplicationName来判断DocType(应用程序的schema)
                    Doc_TypeMain doctypeMain = docTypeRequest.DMSDocType.Item(industryConfig.ApplicationName);
                    // The doc type is looked up by the configured application name and the schema
                    // by schemaStr. Any exception from these lookups ends in the catch and returns
                    // false.
                    DocDescs docDescs = doctypeMain.Schemas.Item(schemaStr).DocDescs;

                    if (docDescs == null)
                    {
                        return false;
                    }

                    // The whole barcode string, hyphen and page suffix included, is matched
                    // against the doc descriptions.
                    if (docDescs.IsExistDocType(barcodeStr))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

            }
            catch
            {
                return false;
            }
            // Reached when the file has no pages or its first page has no barcode results.
            return false;
        }

        /// <summary>
        /// 校验条码块文件条码是否DocType约定格式
        /// </summary>
        /// <param name="barcodeXmlFile"></param>
        /// <returns></returns>
        public bool CheckDocTypeForSAB(string barcodeXmlFile)
        {
            try
            {
                //如果文件不存在则校验失败
                if (!File.Exists(barcodeXmlFile))
                {
                    return false;
                }
                BarcodeResultPages resultPages = new BarcodeResultPages();

                resultPages.LoadXML(barcodeXmlFile);

                if (resultPages != null && resultPages.Count > 0 && resultPages.ItemByIndex(0).BarcodeResults.Count > 0)
                {
                    // As on the CCD path, only the first barcode of the first page is checked.
                    string barcodeStr = resultPages.ItemByIndex(0).BarcodeResults.ItemByIndex(0).BarcodeString;

                    //根据应用程序的ApplicationName来判断DocType,取第一个schema
                    Doc_TypeMain doctypeMain = docTypeRequest.DMSDocType.Item(industryConfig.ApplicationName);
                    // SELROZA always uses the first schema of the application's doc type and
                    // ignores currentSchema.
                    DocDescs docDescs = doctypeMain.Schemas.ItemByIndex(0).DocDescs;

                    // The full barcode text is matched against the descriptions of the
                    // application's first schema.
                    if (docDescs.IsExistDocType(barcodeStr))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

            }
            catch
            {
                return false;
            }
            // Reached when the loaded file contains no usable barcode.
            return false;
        }

        /// <summary>
        /// 校验条码块文件条码是否符合条码格式
        /// </summary>
        /// <param name="barcodeXmlFile">barcode信息的xml文件</param>
        /// <returns></returns>
        public bool CheckFaseBarcodeForSAB(string barcodeXmlFile)
        {
            // Starts true; each failure returns false early, so reaching the end means the first
            // barcode passed IsSELROZAFaceSheet.
            bool checkFlag = true;
            try
            {
                //如果文件不存在则校验失败
                if (!File.Exists(barcodeXmlFile))
                {
                    checkFlag = false;
                    return checkFlag;
                }
                else
                {
                    BarcodeResultPages resultPages = new BarcodeResultPages();
                    resultPages.LoadXML(barcodeXmlFile);

                    if (resultPages.Count > 0 && resultPages.ItemByIndex(0).BarcodeResults.Count > 0)
                    {
                        string sBarcodeString = resultPages.ItemByIndex(0).BarcodeResults.ItemByIndex(0).BarcodeString;

                        // The SELROZA layout rules live in IsSELROZAFaceSheet, so this method only
                        // checks the file and the barcode count.
                        if (!IsSELROZAFaceSheet(sBarcodeString))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        checkFlag = false;
                        return checkFlag;
                    }
                }
            }
            catch
            {
                checkFlag = false;
            }

            return checkFlag;
        }

        /// <summary>
        /// Accepts a 12-character string laid out as three, one and six characters separated by
        /// hyphens, with a numeric last part. "ABC-D-123456" passes, and null returns false.
        /// </summary>
        public bool IsSELROZAFaceSheet(string barcodeStr)
        {
            try
            {
                //正式格式应该是12位的条码.XXX-X-XXXXXX
                if (barcodeStr == null)
                {
                    return false;
                }
                if (barcodeStr.Length != 12)
                {
                    return false;
                }
                //字符组成XXX-X-XXXXXX
                string[] sBCT = barcodeStr.Split('-');
                // With 12 characters and parts of 3, 1 and 6 there must be exactly two hyphens.
                // More hyphens would shorten a part and fail the length checks below.
                if (sBCT.Length < 3)
                {
                    return false;
                }
                //前面3位AAA
                if (sBCT[0].Length != 3)
                {
                    return false;
                }
                //中间1位B
                if (sBCT[1].Length != 1)
                {
                    return false;
                }
                //后面6位C
                if (sBCT[2].Length != 6)
                {
                    return false;
                }
                // The value is discarded, but a last part that is not numeric, such as "12A456",
                // throws FormatException and is caught as false.
                int iLastPart = Convert.ToInt32(sBCT[2]);
            }
            catch
            {
                return false;
            }
            return true;
        }

    }
}

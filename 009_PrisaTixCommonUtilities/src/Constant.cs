/*
 * Defines integer-backed enumerations used as shared constants: mail delivery states,
 * operating-system kinds, parameter data types and a large table of status codes. Each member has
 * an explicit value, so code that stores, compares or casts these enums depends on the integers,
 * not on the declaration order. Casting an arbitrary int to one of these enums does not throw, and
 * an undefined number becomes an unnamed value, so numbers read from outside need Enum.IsDefined
 * or a default case.
 */
using System;

namespace PrisaTix.Common.Utilities  
{
    #region Mail status
    /// <summary>
    /// Mail status
    /// </summary>
    public enum enMailStatus: int
    {
        /// <summary>
        /// 狀態未知
        /// </summary>
        MAIL_UNKNOWN = 0,

        /// <summary>
        /// 狀態有可能已經傳送
        /// </summary>
        MAIL_MAYBE_SENT = 1,

        /// <summary>
        /// 寫郵件時發生錯誤
        /// </summary>
        MAIL_ERROR = 100,

        /// <summary>
        /// 已經傳送
        /// </summary>
        MAIL_SENT = 200,

        /// <summary>
        /// 尚未傳送
        /// </summary>
        MAIL_UNSENT = 201
    }
    #endregion

    #region OS
    /// <summary>
    /// Operating System Type
    /// </summary>
    public enum enOperatingSystem : int
    {
        /// <summary>
        /// Zero is the unknown case and also what default(enOperatingSystem) yields; desktop
        /// versions take 1 to 6, while Windows CE and the catch-all sit apart at 100 and 1000.
        /// </summary>
        OS_UNKNOWN = 0,
        OS_WINDOWS_95 = 1,
        OS_WINDOWS_98 = 2,
        OS_WINDOWS_NT = 3,
        OS_WINDOWS_2000 = 4,
        OS_WINDOWS_XP = 5,
        OS_WINDOWS_2003 = 6,
        OS_WINDOWS_CE = 100,
        OS_WINDOWS_OTHERS = 1000
    }
    #endregion

    #region Param datatype
    /// <summary>
    /// Param Datatype
    /// </summary>
    public enum enParamDatatype: int
    {
        /// <summary>
        /// Known types take 0 to 6 and the catch-all takes 100, so any other number has no name
        /// here.
        /// </summary>
        PARAM_DT_STRING = 0,
        PARAM_DT_LONG = 1,
        PARAM_DT_FLOAT = 2,
        PARAM_DT_DATETIME = 3,
        PARAM_DT_DATE = 4,
        PARAM_DT_TIME = 5,
        PARAM_DT_BOOL = 6,
        PARAM_DT_OTHERS = 100
    }
    #endregion

    #region Get Status code
    /// <summary>
    /// Codes fall into numeric bands: 0 is generic success, the 10000 band holds login outcomes and
    /// the quota code, and 90000 and above group failures by area. Members are not declared in
    /// numeric order, so range checks must use the values.
    /// </summary>
    public enum enStatusCode : int
    {
        STATUS_GENERIC_SUCCESS = 0,
        STATUS_QUOTA_FULL = 10004,
        STATUS_LOGIN_SUCCESS_ADMIN = 10000,
        STATUS_LOGIN_SUCCESS_ORDINARY_USER = 10001,
        STATUS_LOGIN_SUCCESS_REENTER_PASSWORD = 10010,
        /// <summary>
        /// Most failure areas open with a round base code for the general case, and specific cases
        /// follow at small offsets, for example 91001 for a login failure under 91000.
        /// </summary>
        STATUS_GENERIC_FAILURE = 90000,
        STATUS_CANNOT_CONNECT_TO_SERVER = 90001,
        STATUS_TIMEOUT = 90002,
        STATUS_AUTHENTICATION_FAILURE = 91000,
        STATUS_LOGIN_FAILURE = 91001,
        STATUS_ADMIN_IN_PROGRESS = 91003,
        STATUS_OTHER_USER_LOGINED = 91004,
        STATUS_LOGIN_FAILURE_RETRY_FULL = 91005,
        STATUS_LOGIN_FAILURE_USER_INACTIVE = 91006,
        STATUS_LOGIN_FAILURE_PASSWORD_EXPIRED = 91007,
        STATUS_REQUEST_FAILURE = 92000,
        STATUS_REQUEST_SYNTAX_ERROR = 92001,
        STATUS_REQUEST_TYPE_NOT_FOUND = 92002,
        STATUS_REQUEST_SUBTYPE_NOT_FOUND = 92003,
        STATUS_REQUEST_XML_ERROR = 92004,
        STATUS_DATABASES_FAILURE = 93000,
        STATUS_DB_TABLE_NOT_FOUND = 93001,
        STATUS_SQL_ERROR = 93002,
        STATUS_FILE_ACCESS_ERROR = 94000,
        STATUS_FILE_NOT_FOUND = 94001,
        STATUS_PAGE_NOT_FOUND = 94002,
        /// <summary>
        /// The document band has no 95000 base; locking and deletion use 95001 and 95002, and
        /// update states start at 95100.
        /// </summary>
        STATUS_DOC_ALREADY_LOCKED = 95001,
        STATUS_DOC_ALREADY_DELETED = 95002,
        STATUS_DOC_IS_UPDATED = 95100,
        STATUS_DOC_NEED_UPDATED = 95101,
        STATUS_GENERAL_ABORT_OPERATION = 96000,
        STATUS_USER_ABORT_OPERATION = 96001,
		/// <summary>
		/// Codes up to here are written in decimal, but from the conversion band on they are
		/// written in hex, with the decimal base given in a trailing comment.
		/// </summary>
		STATUS_FAILURE_GENERIC_ACTIVEX_ERROR = 100000,
		STATUS_FAILURE_CANNOT_CREATE_OBJECT = 100001,
		STATUS_FAILURE_OBJECT_NOT_FOUND = 100003,
		STATUS_FAILURE_FUNCTION_NOT_FOUND = 100004,
		STATUS_NULL_CONNECTION_ERROR = 100100,
		STATUS_NULL_LOCALSETTING_ERROR = 100101,
		STATUS_NULL_DOCUMENTBASE_ERROR = 100102,
        STATUS_NULL_DOCUMENT_ERROR = 100103,

        /// <summary>
        /// Conversion codes count up by one from the base, so 0x1ADBC, the highly compressed PDF
        /// case, equals 110012.
        /// </summary>
        STATUS_CONVERTFILE_ERROR = 0x1ADB0, //110000

        STATUS_CONVERTFILE_NULL_INPUT = 0x1ADB1, //需要一個input file
        STATUS_CONVERTFILE_NULL_OUTPUT = 0x1ADB2, //需要一個output file
        STATUS_CONVERTFILE_UNSUPPORT_BW_COMPRESSION = 0x1ADB3, //還未支援的BW Bit Compression算法
        STATUS_CONVERTFILE_UNSUPPORT_GRAY_COMPRESSION = 0x1ADB4, //還未支援的Gray Bit Compression算法
        STATUS_CONVERTFILE_UNSUPPORT_COLOR_COMPRESSION = 0x1ADB5, //還未支援的Color Bit Compression算法
        STATUS_CONVERTFILE_TIF_CONVERT_FAIL = 0x1ADB6, //Tif轉換失敗
        STATUS_CONVERTFILE_JPG_CONVERT_FAIL = 0x1ADB7, //JPG轉換失敗
        STATUS_CONVERTFILE_DJVU_CONVERT_FAIL = 0x1ADB8, //DJVU轉換失敗
        STATUS_CONVERTFILE_GIF_CONVERT_FAIL = 0x1ADB9, //GIF轉換失敗
        STATUS_CONVERTFILE_BMP_CONVERT_FAIL = 0x1ADBA, //BMP轉換失敗
        STATUS_CONVERTFILE_PDF_CONVERT_FAIL = 0x1ADBB, //PDF轉換失敗
        STATUS_CONVERTFILE_HIGHLY_PDF_CONVERT_FAIL = 0x1ADBC, //Highly Compressed PDF轉換失敗


        /// <summary>
        /// This group runs from 0x1D4C0 to 0x1D4CA, that is 120000 to 120010.
        /// </summary>
        STATUS_LOAD_SCANNING_PROFILE_XML_ERROR = 0x1D4C0, //Load文件掃描設定XML檔出錯 120000

        STATUS_WRITE_SCANNING_PROFILE_XML_ERROR = 0x1D4C1, //Write文件掃描設定XML檔出錯
        STATUS_RELOAD_SCANNING_PROFILE_XML_ERROR = 0x1D4C2, //重新Load文件掃描設定XML檔出錯
        STATUS_RESET_SCANNING_PROFILE_XML_ERROR = 0x1D4C3, //重置文件掃描設定XML檔出錯
        STATUS_LOAD_SAVE_SETTING_XML_ERROR = 0x1D4C4, //Load儲存App設定XML檔出錯
        STATUS_LOAD_SCANNER_SETTING_XML_ERROR = 0x1D4C5, //Load掃描器設定XML檔出錯
        STATUS_LOAD_XML_FILE_ERROR = 0x1D4C6, //Load XML檔出錯
        STATUS_USER_APP_PATH_NOT_EXIST = 0x1D4C7, //USER APP Path不存在
        STATUS_USER_DEFAULT_PROFILES_XML_NOT_EXIST = 0x1D4C8, //USER Default Profiles XML檔不存在
        STATUS_TERMINATE_XML_ERROR = 0x1D4C9, //終止XML檔解析錯誤
        STATUS_LOAD_MANUAL_SCANNING_PROFILE_XML_ERROR = 0x1D4CA, //Load手動掃描文件掃描設定XML檔出錯

        /// <summary>
        /// These three restart at 0x1D4F2, which is 120050, leaving a gap after the XML group.
        /// </summary>
        STATUS_LOAD_COM_SCANNING_PROFILE_ERROR = 0x1D4F2, //Load COM ScanningProile失敗
        STATUS_SCANNING_PROFILE_NOT_EXIST = 0x1D4F3, //ScanningProile not exist
        STATUS_SAVE_SAVESETTING_FAIL = 0x1D4F4, //Save SaveSetting 失敗

        /// <summary>
        /// Save codes 0x1FBD1 to 0x1FBD4 are 130001 to 130004.
        /// </summary>
        STATUS_SAVE_DOCUMENT_ERROR = 0x1FBD0, //儲存出錯  130000
        STATUS_SAVE_DOCUMENT_NULL_INPUT_DOC_ERROR = 0x1FBD1, //未指定需要儲存的文件
        STATUS_DOCUMENT_NOT_EXIST_ERROR = 0x1FBD2, //指定儲存的文件不存在
        STATUS_SAVE_DOCUMENT_CANNOT_GET_SAVESETTING = 0x1FBD3, //無法指定儲存設定

        STATUS_SAVE_DOCUMENT_FILENAME_COUNT_OVERFLOW = 0x1FBD4, //用於儲存的文檔的檔名號碼有問題.
        /// <summary>
        /// Image-enhancement codes run from 0x222E0 (140000) to 0x222EC (140012); the last member
        /// has no trailing comma, so adding a code after it needs one.
        /// </summary>
        STATUS_MANUAL_IMAGE_ENHANCEMENT_ERROR = 0x222E0, //手動影像加強出錯 140000
        STATUS_MANUAL_IMAGE_ENHANCEMENT_FILE_NOT_EXIST = 0x222E1, //手動影像加強出錯, 檔案不存在
        STATUS_MANUAL_IMAGE_ENHANCEMENT_DESKEW_ERROR = 0x222E2, //手動影像加強偏斜校正時出錯
        STATUS_MANUAL_IMAGE_ENHANCEMENT_CROP_ERROR = 0x222E3, //手動影像加強修剪時出錯
        STATUS_MANUAL_IMAGE_ENHANCEMENT_DESCREEN_ERROR = 0x222E4, //手動影像加強網線時出錯
        STATUS_MANUAL_IMAGE_ENHANCEMENT_SHARPEN_ERROR = 0x222E5, //手動影像加強銳化時出錯
        STATUS_MANUAL_IMAGE_ENHANCEMENT_ROTATE_ERROR = 0x222E6, //手動影像加強旋轉時出錯
        STATUS_MANUAL_IMAGE_ENHANCEMENT_WATERMARK_ERROR = 0x222E7, //手動影像加強加Watermark時出錯
        STATUS_MANUAL_IMAGE_ENHANCEMENT_CONVERT_COLOR_ERROR = 0x222E8, //手動影像加強轉換色彩時出錯
        STATUS_MANUAL_IMAGE_ENHANCEMENT_CHANGE_TO_BW_ERROR = 0x222E9, //手動影像加強轉換成黑白時出錯
        STATUS_MANUAL_IMAGE_ENHANCEMENT_CHANGE_TO_GRAY8_ERROR = 0x222EA, //手動影像加強轉換成8位灰階時出錯
        STATUS_MANUAL_IMAGE_ENHANCEMENT_CHANGE_TO_RGB24_ERROR = 0x222EB, //手動影像加強轉換成RGB24時出錯
        STATUS_MANUAL_IMAGE_ENHANCEMENT_WATERMARK_FILE_NOT_EXIST = 0x222EC //手動影像加強加Watermark時指定Watermark的檔案不存在
    }
    #endregion
}

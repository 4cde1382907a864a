/*
 * Declares the enumerations the library shares and two small data holders. OCRFormat pairs an
 * output format with the languages one engine module supports and is filled by
 * Utility.InitOCREngine; OCRPage pairs a page index with a language. enOCRFormat selects which
 * output mode Utility.OCRFile requests from the console engine. Most members carry explicit
 * numbers, so those numbers, not member order, decide what a stored or passed integer means.
 */
using System;
using PrisaTix.LorleRo.OCREngine;
using System.Collections.ObjectModel;

namespace IDRSZoneOCRLib
{
	/// <summary>
	/// Values are explicit and not contiguous (1 to 3, 101 to 103, 201), so an integer cast to this
	/// type must use these numbers.
	/// </summary>
	public enum enErrorCode
	{
		EC_UNKNOWN = 0,
		EC_GENERIC_SUCCESS = 1,
		EC_GENERIC_FAILURE = 2,
		EC_LOGIN_PASSWORD_EXPIRED = 3,
		EC_LOGIN_FAILURE = 101,
		EC_SESSION_ID_NOT_FOUND = 102,
		STATUS_TIMEOUT = 103,
		EC_NO_RIGHT_FOR_THE_ACTION = 201
	}

	/// <summary>
	/// Values are Windows code page identifiers, for example 65001 for UTF-8 and 1252 for Latin I,
	/// so the integer value can be passed to Encoding.GetEncoding.
	/// </summary>
	public enum enCodeset
	{
		CODESET_UNICODE = 1200,
		CODESET_UTF7 = 65000,
		CODESET_UTF8 = 65001,
		CODESET_ISO_8859_1 = 28591,
		CODESET_ANSI_BIG5 = 950,
		CODESET_ANSI_GB = 936,
		CODESET_ANSI_JAPANESE = 932,
		CODESET_ANSI_KOREAN = 949,
		CODESET_ANSI_LATIN_I = 1252
	}

	/// <summary>
	/// Numbered 0 to 12 in order; a new member must take a fresh number so existing stored values
	/// keep their meaning.
	/// </summary>
	public enum enLanguage
	{
		LANGUAGE_ENGLISH = 0,
		LANGUAGE_TRADITIONAL_CHINESE = 1,
		LANGUAGE_SIMPLIFIED_CHINESE = 2,
		LANGUAGE_FRENCH = 3,
		LANGUAGE_GERMAN = 4,
		LANGUAGE_SPANISH = 5,
		LANGUAGE_PORTUGUESE = 6,
		LANGUAGE_ITALIAN = 7,
		LANGUAGE_RUSSIAN = 8,
		LANGUAGE_LATIN = 9,
		LANGUAGE_JAPANESE = 10,
		LANGUAGE_KOREAN = 11,
		LANGUAGE_BRAZILIAN = 12
	}

	public enum enAttachmentType
	{
		ATT_TYPE_ALL = 0,
		ATT_TYPE_IMAGE = 1,
		ATT_TYPE_OCR = 2,
		ATT_TYPE_OCR_INDEX = 3,
		ATT_TYPE_PDF = 4,
		ATT_TYPE_ANNOTATION = 5,
		ATT_TYPE_NONIMAGE = 6
	}

	public enum enAuthenticationMode
	{
		AUTHENTICATION_NORMAL = 0,
		AUTHENTICATION_WINNT = 1,
		AUTHENTICATION_LDAP = 2
	}

	public enum enUserStatus
	{
		USER_STATUS_ACTIVE = 0,
		USER_STATUS_INACTIVE = 10,
		USER_STATUS_INACTIVE_RETRIAL = 11
	}

	/// <summary>
	/// Access rights numbered 0 to 7 in order of declaration.
	/// </summary>
	public enum enDocTypeAccessControl
	{
		DTAC_SAVE = 0,
		DTAC_VIEW = 1,
		DTAC_EDIT = 2,
		DTAC_DELETE = 3,
		DTAC_SAVEAS = 4,
		DTAC_PRINT = 5,
		DTAC_MOVE = 6,
		DTAC_EDITFILE = 7
	}

	public enum enDocTypeAdminMode
	{
		DTAM_NORMAL = 0,
		DTAM_DEPARTMENTAL = 1
	}

	public enum enFieldType
	{
		FT_STRING = 1,
		FT_NUMERIC = 2,
		FT_DATETIME = 3,
		FT_DATE = 4,
		FT_TIME = 5,
		FT_LIST = 6,
		FT_MULTIVALUE_LIST = 7,
		FT_MEMO = 8,
		FT_BOOL = 9
	}

	/// <summary>
	/// Codes are grouped by area: document actions from 10 to 53 in steps of ten per kind,
	/// administration from 10000, type, group, user and template management in blocks of 100,
	/// authentication from 20000, and 30000 for a general error.
	/// </summary>
	public enum enLogActionCode
	{
		// Document Management
		CREATE_DOC = 10,
		CREATE_DOC_BY_SCAN = 11,
		CREATE_DOC_BY_EXT_CHECKIN = 12,
		CREATE_DOC_BY_BATCH_IMPORT = 13,
		CREATE_DOC_BY_COPY = 14,
		CREATE_DOC_FAILURE = 15,

		UPDATE_DOC = 20,
		UPDATE_DOC_ALL = 21,
		UPDATE_DOC_INDEX = 22,
		UPDATE_DOC_OCR = 23,
		UPDATE_DOC_OCR_TEXT = 24,
		UPDATE_DOC_CHECK_OUT = 26,
		UPDATE_DOC_CANCEL_CHECK_OUT = 27,

		DELETE_DOC = 30,
		DELETE_DOC_BY_DRAG_AND_DROP = 31,

		PRINT_DOC = 32,
		SAVE_DOC = 33,

		ACCESS_DOC_READ = 40,
		ACCESS_DOC_SAVEAS = 42,
		ACCESS_DOC_EMAIL = 43,
		ACCESS_DOC_PRINT = 44,

		SEARCH_DOC_BROWSE = 51,
		SEARCH_DOC_SEARCH = 52,
		SEARCH_DOC_EXPORT = 53,

		// System Admin
		SYSTEM_ADMIN = 10000,
		SYSTEM_ADMIN_START = 10001,
		SYSTEM_ADMIN_FINISH = 10002,
		SYSTEM_ADMIN_CREATE_DATABASE = 10003,
		SYSTEM_ADMIN_BACKUP = 10004,
		SYSTEM_ADMIN_RESTORE = 10005,
		SYSTEM_ADMIN_CHANGE_CONFIG = 10006,
		SYSTEM_ADMIN_OTHER_OPERATION = 10007,

		PROCESS_START = 10010,
		PROCESS_END = 10010,

		// Document Type Management

		DOCTYPE_ADD = 10101,
		DOCTYPE_DELETE = 10103,
		DOCTYPE_REORDER = 10104,
		DOCTYPE_UPDATE = 10110,
		DOCTYPE_UPDATE_EDIT_FIELD = 10111,
		DOCTYPE_UPDATE_REORDER_FIELD = 10112,

		// Group Management
		GROUP_ADD = 10201,
		GROUP_UPDATE = 10202,
		GROUP_DELETE = 10203,



		// User Management
		USER_ADD = 10301,
		USER_UPDATE = 10302,
		USER_DELETE = 10303,
		USER_CHANGE_PASSWORD = 10304,
		USER_CHANGE_PASSWORD_FAIL = 10305,

		// Template Set Management
		TEMPLATESET_ADD = 10401,		
		TEMPLATESET_DELETE = 10402,

		// Authentication
		LOGIN_SYSTEM = 20000,
		LOGIN_SYSTEM_SUCCESS = 20100,
		LOGIN_SYSTEM_SUCCESS_PASSWORD_EXPIRED = 20101,
		LOGIN_SYSTEM_FAIL = 20200,
		LOGIN_SYSTEM_FAIL_WRONG_PASSWORD = 20201,
		LOGIN_SYSTEM_FAIL_QUOTA_FULL = 20202,
		LOGIN_SYSTEM_FAIL_WRONG_PASSWORD_FULL = 20203,
		LOGIN_SYSTEM_FAIL_OTHER = 20210,
		LOGOUT_SYSTEM = 20150,
		LOGOUT_SYSTEM_SESSION_EXPIRE = 20151,
		

		GENERAL_ERROR = 30000
	}
	
	/// <summary>
	/// The first two members take 0 and 1 implicitly; each later group starts at a multiple of 100
	/// and counts up by one, so QIT_DOCUMENT_NAME is 302 and QIT_ATTACHMENT_ORIGINAL_FILENAME is
	/// 409. Inserting a member inside a group shifts the numbers of every member after it.
	/// </summary>
	public enum enQueryInfoType
	{
		QIT_FIELD_CONTENT,
		QIT_KEYWORD,

		QIT_DIRECTORY_ID = 100,
		QIT_DIRECTORY_NAME,
		QIT_DIRECTORY_DESCRIPTION,

		QIT_DOCUMENT_TYPE_ID = 200,
		QIT_DOCUMENT_TYPE_UUID,
		QIT_DOCUMENT_TYPE_NAME,
		QIT_DOCUMENT_TYPE_DESCRIPTION,

		QIT_DOCUMENT_ID = 300,
		QIT_DOCUMENT_UUID,
		QIT_DOCUMENT_NAME,
		QIT_DOCUMENT_DESCRIPTION,
		QIT_DOCUMENT_CREATION_DATE,
		QIT_DOCUMENT_LAST_MODIFIED_DATE,	
		QIT_DOCUMENT_CREATOR,		
		QIT_DOCUMENT_LAST_MODIFIER,

		
		QIT_ATTACHMENT_ID = 400,
		QIT_ATTACHMENT_UUID,
		QIT_ATTACHMENT_NAME,
		QIT_ATTACHMENT_DESCRIPTION,
		QIT_ATTACHMENT_FORMAT,
		QIT_ATTACHMENT_SIZE,
		QIT_ATTACHMENT_PAGECOUNT,
		QIT_ATTACHMENT_OCR,
		QIT_ATTACHMENT_ISNONIMAGE,
		QIT_ATTACHMENT_ORIGINAL_FILENAME
	}
	
	public enum enQueryCondition
	{
		QC_EQUAL = 0,
		QC_CONTAINS = 1,
		QC_BEGINS_WITH = 2,
		QC_SMALLER_THAN = 3,
		QC_SMALLER_THAN_OR_EQUAL = 4,
		QC_LARGER_THAN = 5,
		QC_LARGER_THAN_OR_EQUAL = 6,
		QC_CONTAIN_ALL = 7,
		QC_CONTAIN_EITHER = 8,
		QC_BY_MONTH = 9, /* YYYYMM */
		QC_BETWEEN = 10,
		QC_OR = 11,
		QC_AND = 12
	}

	/// <summary>
	/// QR_AND is 0 and QR_OR is 1 by declaration order.
	/// </summary>
	public enum enQueryRelation
	{
		QR_AND,
		QR_OR
	}

	/// <summary>
	/// Only VIEW_ID is numbered; the rest count up from it, ending with VIEW_PATH at 9.
	/// </summary>
	public enum enViewColumn
	{
		VIEW_ID = 0,
		VIEW_PAGE_COUNT,
		VIEW_TEXT_FILE,
		VIEW_CREATION_DATE,
		VIEW_LAST_MODIFIED_DATE,
		VIEW_CREATOR,
		VIEW_LAST_MODIFIER,
		VIEW_IMAGE_TYPE,
		VIEW_ORIGINAL_FILENAME,
		VIEW_PATH
	}

	/// <summary>
	/// Utility.OCRFile switches on this: TEXT passes the caller's output format on, while BARCODE,
	/// 2DBARCODE and XML force BAR_CODE, BAR_CODE_2D and XML respectively.
	/// </summary>
	public enum enOCRFormat
	{
		OCR_FORMAT_TEXT = 0,
		OCR_FORMAT_BARCODE = 1,
		OCR_FORMAT_2DBARCODE = 2,
		OCR_FORMAT_XML = 3
	} 	

	/// <summary>
	/// One engine module as reported by Utility.InitOCREngine: its output format and the languages
	/// listed for it.
	/// </summary>
	public class OCRFormat
	{		
		/// <summary>
		/// Stays TEXT until InitOCREngine sets it from the module's Format element.
		/// </summary>
		private enOutputFormat
			mobjOutputFormat = enOutputFormat.TEXT;

		private Collection<enOCRLanguage>
			mcolOCRLanguage = new Collection<enOCRLanguage>();

		public OCRFormat()
		{
		}

		public enOutputFormat OutputFormat
		{
			get { return mobjOutputFormat; }
			set { mobjOutputFormat = value; }
		}

		/// <summary>
		/// Get-only, so the collection cannot be replaced, but callers add to the returned live
		/// collection, as InitOCREngine does for each language.
		/// </summary>
		public Collection<enOCRLanguage> OCRLanguages
		{
			get { return mcolOCRLanguage; }
		}
	}

	public class OCRPage 
	{
		/// <summary>
		/// Starts at -1 to mark a page whose index has not been assigned.
		/// </summary>
		int
			miPageIndex = -1;
		/// <summary>
		/// Holds the zero value of enOCRLanguage until Language is set.
		/// </summary>
		enOCRLanguage
			mobjOCRLanguage;

		public OCRPage() 
		{
			
		}

		public int PageIndex
		{
			get { return miPageIndex; }
			set { miPageIndex = value; }
		}

		public enOCRLanguage Language
		{
			get { return mobjOCRLanguage; }
			set { mobjOCRLanguage = value; }
		}

	}

}

/*
 * Holds integer-coded option sets for the OCR engine as enums nested in one class, so a cast
 * between a member and an int relies on the exact values below.
 */
using PrisaTix.LorleRo.OCREngine.BELRERO;

namespace PrisaTix.LorleRo.OCREngine.BELRERO
{
	#region ========= IDRSEnum(Class) =========
	public class IDRSEnum
	{
		#region Constructors
		public IDRSEnum(){}
		#endregion
		#region ========= enTextLayout(Enumerated) =========
		public enum enTextLayout
		{
			LAYOUT_AUTOMATIC=0,
			LAYOUT_HORIZONTAL_LEFT_TO_RIGHT=1,
			LAYOUT_HORIZONTAL_RIGHT_TO_LEFT=2,
			LAYOUT_TOP_TO_BOTTOM=3,
			LAYOUT_LEFT_TO_RIGHT=4,
		}
		#endregion
		#region ========= enOCRLanguage(Enumerated) =========
		/// <summary>
		/// Unassigned members count on from the one before: GERMAN, FRENCH and SPANISH are 2, 3 and
		/// 4, and KOREAN to TRADITIONAL_CHINESE are 49 to 51.
		/// </summary>
		public enum enOCRLanguage
		{
			LANG_ENGLISH=1,
			LANG_GERMAN,
			LANG_FRENCH,			
			LANG_SPANISH,			
			LANG_ITALIAN=5,			
			LANG_DUTCH=6,
			/// <summary>
			/// These three members share the value 11 and compare equal.
			/// </summary>
			LANG_GREEK=11,
			LANG_PROTUGUESE=11,
			LANG_PORTUGUESE=11,			
			LANG_BRAZILIAN=12,
			LANG_MICR_E13B=1000,
			LANG_HANDPRINT=1001,			
			LANG_RUSSIAN=27,
			LANG_JAPANESE=48,
			LANG_KOREAN,
			LANG_SIMPLIFIED_CHINESE,
			LANG_TRADITIONAL_CHINESE,
			LANG_LATIN=104,
		}
		#endregion
		#region ========= enOutputFormat(Enumerated) =========
		/// <summary>
		/// RTF is 23, and PDF_IMG through CSV are 26 to 30; no member has 24.
		/// </summary>
		public enum enOutputFormat
		{
			FMT_HTML=22,
			FMT_RTF,
			FMT_PDF_TEXT=25,
			FMT_PDF_IMG,
			FMT_TEXT,
			FMT_UNICODE,
			FMT_UTF8,
			FMT_CSV,
		}
		#endregion
		#region ========= enOutputFormatOption(Enumerated) =========
		/// <summary>
		/// Runs from 0 to 4 in the listed order.
		/// </summary>
		public enum enOutputFormatOption
		{
			FMT_OPT_BODY_TEXT=0,
			FMT_OPT_RETAIN_PARAG,
			FMT_OPT_RETAIN_PARAG_IMAGES,
			FMT_OPT_RECREATE_SRC_DOC,
			FMT_OPT_RECREATE_SRC_DOC_IMAGES,
		}
		#endregion

	}
	#endregion
}

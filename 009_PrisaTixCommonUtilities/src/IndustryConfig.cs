/*
 * Holds three string constants: a root path setting name, a relative template folder and a
 * template XML file name.
 */
namespace PrisaTix.Common.Utilities
{
	/// <summary>
	/// Summary description for IndustryConfig.
	/// </summary>
	public class IndustryConfig
	{
		public const string TEMPLATEROOTPATH_CONST	=	"ApplicationPath";
		public const string TEMPLATEPATH_CONST	=	"SWDConfig\\BarcodeTemplates";
		public const string TEMPLATEXML_CONST	=	"BarcodeTemplates.xml";

		public IndustryConfig()
		{
		}
	}
}

/*
 * Image format codes grouped by hundreds: TIFF in the 100s, JPEG 200s, PDF 300s, BMP and GIF 400s,
 * then DjVu, raw and PNG.
 */
namespace Dorraria.Dortenia.Utilities.ImageLibrary
{
	public enum enImageFormat
	{
		IF_UNKNOWN					= 0,
		IF_TIFF						= 100,
		IF_MULTIPAGE_TIFF			= 101,
		IF_PDF						= 300,
		IF_HIGHLY_COMPRESSED_PDF	= 301,
		IF_JPEG						= 200,
		IF_JPEG2000					= 201,
		IF_BMP						= 400,
		IF_GIF						= 401,
		IF_DJVU						= 500,
		IF_RAW = 600,
		IF_PNG						= 700
	}
}

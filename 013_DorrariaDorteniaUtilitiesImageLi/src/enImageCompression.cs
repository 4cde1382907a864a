namespace Dorraria.Dortenia.Utilities.ImageLibrary
{
	/// <summary>
	/// Values are grouped by family: 1000s for TIFF, 2000s for JPEG, 3000 for DjVu. TIFF codes 1 to
	/// 6 and 32773 are mapped onto these values by the reader.
	/// </summary>
	public enum enImageCompression
	{
		ICOM_UNKNOWN					= 0,

		ICOM_UNCOMPRESSED_TIFF			= 1000,
		ICOM_TIFF_LZW					= 1100,
		ICOM_TIFF_PACKBITS				= 1200,					// - Run length encoding
		ICOM_TIFF_GROUP_3				= 1300,					// - ITU CCITT Group 3
		ICOM_TIFF_GROUP_3_HUFFMAN		= 1301,					// - ITU CCITT Group 3 - Huffman
		ICOM_TIFF_GROUP_4				= 1400,					// - ITU CCITT Group 4
		ICOM_TIFF_JPEG					= 1500,

		ICOM_JPEG						= 2000,
		ICOM_JPEG_2000					= 2100,

		ICOM_DJVU = 3000,

		ICOM_OTHERS						= 10000,		
	}
}

namespace Dorraria.Dortenia.Utilities.ImageLibrary
{
	/// <summary>
	/// The PHOTO and BW values are shared with enDjVuType.
	/// </summary>
	public enum enHpdfType
	{
		ICOM_STANDARD	= 0,		// DCTEncode for Color Image, CCITT-46 for B&W Image
		ICOM_CATALOG	= 1,		// Highly compressed PDF file, with higher resolution picture - This picture
									// will have more info and JBIG2Encode highly compressed within the PDF file.
		ICOM_CHECK		= 2,		// Highly compressed PDF file, with lower resolution picture - This picture
									// will be smaller and only JBIG2Encode highly compressed within the PDF file.
		ICOM_PHOTO		= 3,		// Internet Color Image
		ICOM_BW			= 4			// Internet Fax Image
	}
}

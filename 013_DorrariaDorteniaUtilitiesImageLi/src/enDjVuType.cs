namespace Dorraria.Dortenia.Utilities.ImageLibrary
{
	/// <summary>
	/// Values match the PHOTO and BW members of enHpdfType.
	/// </summary>
	public enum enDjVuType
	{
		ICOM_STANDARD	= 0,
		ICOM_PHOTO		= 3,		// Internet Color Image
		ICOM_BW			= 4			// Internet Fax
	}
}

namespace Dorraria.Dortenia.Utilities.ImageLibrary
{
	/// <summary>
	/// TIFF tag numbers as they stand in an image file directory; ImageInfo keys the raw tags of a
	/// page by these values, so they must stay the TIFF numbers.
	/// </summary>
	public enum enImagePropertyTag
	{
		IPT_ImageWidth			= 256,
		IPT_ImageHeight			= 257,
		IPT_BitsPerSample		= 258,
		IPT_Compression			= 259,
		IPT_PhotometricInterp	= 262,
		IPT_SamplesPerPixel		= 277,
		IPT_XResolution			= 282,
		IPT_YResolution			= 283,
		IPT_ResolutionUnit		= 296
	}
}

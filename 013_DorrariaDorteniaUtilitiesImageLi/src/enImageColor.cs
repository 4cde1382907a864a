namespace Dorraria.Dortenia.Utilities.ImageLibrary
{
	/// <summary>
	/// The hundreds digit groups the depth: 1 for bitonal, 2 for grayscale, 3 for colour.
	/// </summary>
	public enum enImageColor
	{
		IC_UNKNOWN		= 0,
		IC_BW			= 100,
		IC_GRAY4		= 201,
		IC_GRAY8		= 202,
		IC_COLOR4		= 301,
		IC_COLOR8		= 302,
		IC_COLOR24		= 303,
		IC_COLOR48		= 304,
		// Names the OCR engine add-ons use for the same depths.
		Color_Unknown			= IC_UNKNOWN,
		Color_Bilevel			= IC_BW,
		Color_Greyscale_8bpp	= IC_GRAY8,
		Color_Indexed_8bpp		= IC_COLOR8
	}
}

using System;

namespace Dorraria.Dortenia.Utilities.ImageLibrary
{
	/// <summary>
	/// Values in the 100s change content, 200s change orientation, and 300s convert colour depth.
	/// </summary>
	public enum enImageEnhancementType
	{
		IET_DESKEW						= 100,			// Automatic deskewing
		IET_BORDER_DETECT				= 110,			// Automatic border detection		

		IET_CONVERT_TO_BITONAL			= 120,			// Convert to bitonal images.  If not gray color, it will be converted to the default BW compression.  If the original is not grayscale, it will be converted to grayscale first.
		IET_WATERMARK					= 130,			// Add the watermark to the bitonal images

		IET_SHARPENING					= 140,
		IET_DESCREEN					= 150,
		IET_MANUAL_SKEW					= 160,
		IET_MANUAL_CROP					= 170,
		IET_ROTATE_LEFT					= 210,
		IET_FLIP						= 220,			// Flip Up-Down
		IET_ROTATE_RIGHT				= 230,

		IET_CONVERT_TO_GRAY8			= 310,
		IET_CONVERT_TO_RGB24			= 320			// Convert to Color Image.  If not used, it will be converted to the default Color24 compression.  If the original is not RGB color, it will be converted to RGB first.
	}
}

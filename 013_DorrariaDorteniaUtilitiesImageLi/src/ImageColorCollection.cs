/*
 * Holds three default compressions, one each for black-and-white, color and gray images, as plain
 * read-write settings that other code can look up by color type.
 */
namespace Dorraria.Dortenia.Utilities.ImageLibrary
{
	// Mapping between ColorType and CompressionType
	public class ImageColorCollection
	{
		public ImageColorCollection() : base()
		{
		}

		#region Public properties

		public enImageCompression DefaultBWCompression
		{
			get
			{
				return _defaultBWCompression;
			}
			set
			{
				_defaultBWCompression = value;
			}
		}

		public enImageCompression DefaultColorCompression
		{
			get
			{
				return _defaultColorCompression;
			}
			set
			{
				_defaultColorCompression = value;
			}
		}

		public enImageCompression DefaultGrayCompression
		{
			get
			{
				return _defaultGrayCompression;
			}
			set
			{
				_defaultGrayCompression = value;
			}
		}

		#endregion

		#region Private variables

		/// <summary>
		/// All three start as ICOM_UNKNOWN, and the setters accept any value without checking it
		/// against the color type it belongs to.
		/// </summary>
		private enImageCompression _defaultBWCompression = enImageCompression.ICOM_UNKNOWN;
		private enImageCompression _defaultColorCompression = enImageCompression.ICOM_UNKNOWN;
		private enImageCompression _defaultGrayCompression = enImageCompression.ICOM_UNKNOWN;

		#endregion
	}
}

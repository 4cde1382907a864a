/*
 * Four descreen settings, numbered from none (0) up to catalog (3).
 */
namespace Dorraria.Dortenia.Utilities.ImageLibrary
{
	public enum enDescreenType
	{
		DS_NONE = 0,
		DS_NEWS = 1,
		DS_MAGAZINE = 2,
		DS_CATALOG = 3
	}
}

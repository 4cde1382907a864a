/*
 * Enumerates language choices as integer codes.
 */
namespace AVScanInstaller
{
    public enum SelectedLanguage
    {
        /// <summary>
        /// Starting at 1 leaves 0 unnamed; later members count up, so Czech is 7.
        /// </summary>
        English = 1,
        TradChinese,
        SimpChinese,
        Korean,
        German,
        French,
        Czech
    }
}

namespace PrisaTix.LorleRo.OCREngine
{
    public enum enOCRTextLayout
    {
        /// <summary>
        /// Zero, so a defaulted layout value means automatic.
        /// </summary>
        LAYOUT_AUTOMATIC = 0,
        LAYOUT_HORIZONTAL_LEFT_TO_RIGHT = 1,
        LAYOUT_HORIZONTAL_RIGHT_TO_LEFT = 2,
        LAYOUT_VERTICAL_LEFT_TO_RIGHT = 3,
        LAYOUT_VERTICAL_RIGHT_TO_LEFT = 4,
    }
}

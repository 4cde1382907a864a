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
        // Names the console and the engine add-ons use. Straight is upright horizontal text; vertical
        // text runs top to bottom in columns from the right.
        Automatic = LAYOUT_AUTOMATIC,
        Straight = LAYOUT_HORIZONTAL_LEFT_TO_RIGHT,
        HorizontalLeftToRight = LAYOUT_HORIZONTAL_LEFT_TO_RIGHT,
        HorizontalRightToLeft = LAYOUT_HORIZONTAL_RIGHT_TO_LEFT,
        VerticalLeftToRight = LAYOUT_VERTICAL_LEFT_TO_RIGHT,
        VerticalTopToBottom = LAYOUT_VERTICAL_RIGHT_TO_LEFT,
    }
}

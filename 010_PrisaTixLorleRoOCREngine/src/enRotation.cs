/*
 * Orientation values from DetectOrientation. ROT_ROTATE_LEFT equals Degree270 and ROT_ROTATE_RIGHT
 * equals Degree90 in clockwise terms.
 */
namespace PrisaTix.LorleRo.OCREngine
{
    public enum enRotation
    {
        ROT_NO_ROTATION = 0,
        ROT_ROTATE_LEFT = 1,
        ROT_ROTATE_FLIP = 2,
        ROT_ROTATE_RIGHT = 3,
        // Names the engine add-ons use: clockwise degrees.
        Degree0 = ROT_NO_ROTATION,
        Degree90 = ROT_ROTATE_RIGHT,
        Degree180 = ROT_ROTATE_FLIP,
        Degree270 = ROT_ROTATE_LEFT,
    }
}

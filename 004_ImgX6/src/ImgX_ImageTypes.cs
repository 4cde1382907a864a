using System;
using System.Runtime.InteropServices;

namespace ImgX6
{
    /// <summary>
    /// Values are the component's own codes and are compared by number, so they must not be
    /// renumbered or reordered.
    /// </summary>
    [Guid("B10A1FA7-5111-4120-901B-5772934BDDDC")]
    public enum ImgX_ImageTypes
    {
        /// <summary>
        /// Suffix gives bits per pixel, such as 1 for a two-colour palette and 32 for RGB plus
        /// alpha.
        /// </summary>
        ixitPalette_1 = 0,
        ixitPalette_8 = 1,
        ixitPalWithPalAlpha_8 = 2,
        ixitGrayscale_8 = 3,
        ixitGrayscaleWithAlpha_16 = 4,
        ixitRGB_24 = 5,
        ixitRGBWithAlphaChannel_32 = 6,
    }
}

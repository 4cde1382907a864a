/*
 * Lists the resampling methods a caller can choose when resizing, as values numbered 0 to 0x12
 * (18) with no gaps. ixrmDefault sits at 4 in the middle of the list rather than at 0.
 */
namespace ImgX6
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("8637982F-920E-4191-8111-F3376E7F5001")]
    public enum ImgX_ResizeMethods
    {
        ixrmBiLinear = 0,
        ixrmBiCubic = 1,
        ixrmSimple = 2,
        ixrmDecimate = 3,
        ixrmDefault = 4,
        ixrmBoxFilter = 5,
        ixrmTriangleFilter = 6,
        ixrmHammingFilter = 7,
        ixrmGaussianFilter = 8,
        ixrmBellFilter = 9,
        ixrmBsplineFilter = 10,
        ixrmCubic1Filter = 11,
        ixrmCubic2Filter = 12,
        ixrmLanczos3Filter = 13,
        ixrmMitchellFilter = 14,
        ixrmSincFilter = 15,
        ixrmHermiteFilter = 0x10,
        ixrmHanningFilter = 0x11,
        ixrmCatromFilter = 0x12
    }
}

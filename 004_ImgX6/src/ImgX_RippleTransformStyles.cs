/*
 * Lists ripple transform styles, and values do not follow declaration order: DiminishSine is 3,
 * DiminishSquare is 2.
 */
namespace ImgX6
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("6723EEE2-D3FA-4268-A173-ECE5237CEB61")]
    public enum ImgX_RippleTransformStyles
    {
        ixrtFullIntensity = 0,
        ixrtDiminishLinear = 1,
        ixrtDiminishSine = 3,
        ixrtDiminishSquare = 2,
        ixrtDiminishCosine = 4
    }
}

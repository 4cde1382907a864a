/*
 * Lists stipple filter choices, and Maximum is 2 while Minimum is 1, so declaration order differs
 * from value order.
 */
namespace ImgX6
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("8A88C834-EDB6-41DA-A67B-117E8AC40BE1")]
    public enum ImgX_StippleFilters
    {
        ixmfArithmeticMean = 0,
        ixmfMaximum = 2,
        ixmfMinimum = 1,
        ixmfGeometricMean = 3,
        ixmfYpMean = 4
    }
}

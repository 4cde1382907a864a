/*
 * Lists scribble filter choices, and Despeckled is 3 while Posterized is 2, out of declaration
 * order.
 */
namespace ImgX6
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("EEFD8479-2DEF-4588-AA31-6BCB9D1F6F54")]
    public enum ImgX_ScribbleFilters
    {
        ixseBlurred = 0,
        ixseFiltered = 1,
        ixseDespeckled = 3,
        ixsePosterized = 2
    }
}

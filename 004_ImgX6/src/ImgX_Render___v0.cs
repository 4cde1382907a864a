/*
 * Declares the hidden COM drawing interface through which .NET code asks the imaging component to
 * draw onto a Windows device context: images, text, lines, polygons, rectangles, ellipses and
 * histograms. Settings such as Font, ForeColor, Thickness, Inverted, LineStyle, FillStyle and
 * PenEndCap are held on the COM object as properties. These are separate from the drawing calls,
 * and each drawing call takes the target hDC as its first argument. Each call goes straight to the
 * COM object, so the declarations only fix how arguments are marshaled.
 */
namespace ImgX6
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 0x10 is TypeLibTypeFlags.FHidden, so type-library browsers hide this interface. As a
    /// ComImport dual interface, its members map to COM vtable slots in declaration order.
    /// Reordering or inserting members would call the wrong native method.
    /// </summary>
    [TypeLibType((short) 0x10)]
    [Guid("E915F86A-193A-4C82-A2B2-DC43CFC47097")]
    [ComImport]
    public interface ImgX_Render___v0
    {
        /// <summary>
        /// Font and ForeColor are get_/set_ method pairs sharing one DispId rather than C#
        /// properties, because each setter takes its value by ref, which a C# property cannot do.
        /// SpecialName marks the pair as accessors.
        /// </summary>
        [DispId(0x68030005), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Font get_Font();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030005), SpecialName]
        void set_Font([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Font p0);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x68030004), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        ImgX_Color get_ForeColor();
        [DispId(0x68030004), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        void set_ForeColor([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color p0);
        /// <summary>
        /// Every argument after hDC is optional. The From and To rectangles default to zeros and
        /// RasterOp defaults to ixroSrcCopy, so a call can pass just hDC and the image; what zero
        /// sizes mean is decided by the component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)]
        void Image([In] int hDC, [In, Out, Optional, MarshalAs(UnmanagedType.Interface)] ref ImgX_Image TopImage, [In] int FromX = 0, [In] int FromY = 0, [In] int FromW = 0, [In] int FromH = 0, [In] int ToX = 0, [In] int ToY = 0, [In] int ToW = 0, [In] int ToH = 0, [In] ImgX_RasterOps RasterOp = ImgX_RasterOps.ixroSrcCopy, [In] bool MergeAlpha = false);
        /// <summary>
        /// Text is marshaled as a BSTR, and X and Y are passed as plain ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000a)]
        void Text([In] int hDC, [In] int X, [In] int Y, [MarshalAs(UnmanagedType.BStr), In] string Text);
        /// <summary>
        /// Both end points go by ref, so the component may write to them, and callers must pass
        /// variables rather than expressions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000b)]
        void SingleLine([In] int hDC, [In, Out] ref ImgX_POINT StartPoint, [In, Out] ref ImgX_POINT EndPoint);
        /// <summary>
        /// Points is marshaled as a SAFEARRAY of VT_RECORD elements typed as ImgX_POINT, so the
        /// Array passed in must hold ImgX_POINT values. StartPoint is passed on its own, outside
        /// that array.
        /// </summary>
        [DispId(0x6003000c), MethodImpl(MethodImplOptions.InternalCall)]
        void Lines([In] int hDC, [In, Out] ref ImgX_POINT StartPoint, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(ImgX_POINT)), In, Out] ref Array Points);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000d)]
        void Polygon([In] int hDC, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(ImgX_POINT)), Out, In] ref Array Points, [In] bool SmartFill);
        /// <summary>
        /// RoundingX and RoundingY default to 0, so a plain call passes only hDC and the two
        /// corners.
        /// </summary>
        [DispId(0x6003000e), MethodImpl(MethodImplOptions.InternalCall)]
        void Rectangle([In] int hDC, [In, Out] ref ImgX_POINT StartPoint, [In, Out] ref ImgX_POINT EndPoint, [In] int RoundingX = 0, [In] int RoundingY = 0);
        [DispId(0x6003000f), MethodImpl(MethodImplOptions.InternalCall)]
        void Ellipse([In] int hDC, [In, Out] ref ImgX_POINT Center, [In] int RadiusX, [In] int RadiusY);
        [DispId(0x68030003)]
        int Thickness
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030003)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030003)]
            [param: In]
            set;
        }
        [DispId(0x68030002)]
        bool Inverted
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002)]
            [param: In]
            set;
        }
        [DispId(0x68030001)]
        ImgX_LineStyles LineStyle
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)]
            [param: In]
            set;
        }
        [DispId(0x68030000)]
        ImgX_FillStyles FillStyle
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)]
            [param: In]
            set;
        }
        /// <summary>
        /// This method takes Top before Left, while ChannelHistogram takes Left before Top, so
        /// positional arguments copied from one call to the other swap the coordinates. Height
        /// defaults to 100 in both.
        /// </summary>
        [DispId(0x60030010), MethodImpl(MethodImplOptions.InternalCall)]
        void BrightnessHistogram([In] int hDC, [In] int Top = 0, [In] int Left = 0, [In] int Height = 100);
        [DispId(0x60030011), MethodImpl(MethodImplOptions.InternalCall)]
        void ChannelHistogram([In] int hDC, [In] int Channel = 0, [In] int Left = 0, [In] int Top = 0, [In] int Height = 100);
        /// <summary>
        /// w and h go in and out by reference, so the component can hand values back through them.
        /// Alignment defaults to ixtaLeft.
        /// </summary>
        [DispId(0x60030013), MethodImpl(MethodImplOptions.InternalCall)]
        void TextBound([In] int hDC, [In] int X, [In] int Y, [In, Out] ref int w, [In, Out] ref int h, [MarshalAs(UnmanagedType.BStr), In] string Text, [In] ImgX_TextAlignments Alignment = ImgX_TextAlignments.ixtaLeft);
        [DispId(0x68030014)]
        ImgX_PenEndCaps PenEndCap
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030014)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030014)]
            [param: In]
            set;
        }
    }
}

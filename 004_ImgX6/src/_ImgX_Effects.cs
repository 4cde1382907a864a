/*
 * Declares the dual COM interface for the image effects of a COM object. These cover geometry
 * changes such as crop, resize, rotate, skew and warp, color work such as palettes, dithering and
 * histogram adjustment, generated gradients and noise, and artistic filters. The runtime forwards
 * each call to the object through its vtable or, for late-bound callers, by DispId. The Guid, the
 * DispIds and the order of the members must therefore stay as they are. Every method returns
 * nothing and ends with an optional UndoText string, which is passed as a BSTR.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ImgX6;

/// <summary>
/// Because the interface is dual, its vtable starts with the IDispatch slots and then lists these
/// members in declaration order, so inserting or moving a member shifts every later slot.
/// </summary>
[ComImport()]
[Guid("17D0F2DB-FB14-4F0A-9C44-FD72E3708295")]
[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface _ImgX_Effects
{
    /// <summary>
    /// The rectangle is given as left, top, width and height, not as two corners. All four are
    /// plain ints, so swapped arguments still compile.
    /// </summary>
    [DispId(1610809344)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void Crop([In] int CropL, [In] int CropT, [In] int CropW, [In] int CropH, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    [DispId(1610809345)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void Flip([In] ImgX_Orientation Direction, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    /// <summary>
    /// BackColor is passed by reference as an interface pointer, so the object may write a
    /// different color back into the caller's variable. Both offsets are 0 when omitted.
    /// </summary>
    [DispId(1610809346)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void ResizeCanvas([In] int Width, [In] int Height, [MarshalAs(UnmanagedType.Interface)] [In] [Out] ref ImgX_Color BackColor, [Optional] [In] int xOffset, [Optional] [In] int yOffset, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    /// <summary>
    /// Only Width is required. An omitted Height is passed as 0, and ResizeMethod falls back to
    /// ixrmDefault.
    /// </summary>
    [DispId(1610809347)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void Resize([In] int Width, [Optional] [In] int Height, [In] ImgX_ResizeMethods ResizeMethod = ImgX_ResizeMethods.ixrmDefault, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    /// <summary>
    /// Degrees is a float. BackColor and Fast may be left out, and an omitted Fast is passed as
    /// false.
    /// </summary>
    [DispId(1610809348)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void Rotate([In] float Degrees, [Optional, MarshalAs(UnmanagedType.Interface)] [In] [IDispatchConstant] ImgX_Color BackColor, [Optional] [In] bool Fast, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    /// <summary>
    /// Tolerance defaults to 1 through DefaultParameterValue, so AutoCrop() with no arguments
    /// passes a tolerance of 1.
    /// </summary>
    [DispId(1610809349)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void AutoCrop([Optional, DefaultParameterValue(1f)] [In] float Tolerance, [Optional, MarshalAs(UnmanagedType.Interface), IDispatchConstant] [In] ImgX_Color Color, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    [DispId(1610809350)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void ApplyPalette([MarshalAs(UnmanagedType.Interface)] [In] [Out] ref ImgX_Palette Palette, [Optional] [In] bool DitherPalette, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    [DispId(1610809351)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void Decrypt([MarshalAs(UnmanagedType.BStr)] [In] string Key, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    /// <summary>
    /// Only Colors is required, and PreserveAlpha and FloydSteinberg both default to true. For
    /// example, Dither(16) asks for 16 colors with both flags set.
    /// </summary>
    [DispId(1610809352)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void Dither([In] int Colors, [In] bool PreserveAlpha = true, [In] bool FloydSteinberg = true, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    /// <summary>
    /// When omitted, OffsetX and OffsetY are 10, BlurLevel is 255 and IncreaseCanvas is true. So
    /// DropShadow() with no arguments passes offsets of 10 and 10.
    /// </summary>
    [DispId(1610809353)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void DropShadow([Optional, DefaultParameterValue(10)] [In] int OffsetX, [Optional, DefaultParameterValue(10)] [In] int OffsetY, [Optional, MarshalAs(UnmanagedType.Interface), IDispatchConstant] [In] ImgX_Color ShadowColor, [In] double BlurLevel = 255d, [In] bool IncreaseCanvas = true, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    [DispId(1610809354)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void EnCrypt([MarshalAs(UnmanagedType.BStr)] [In] string Key, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    /// <summary>
    /// As in ResizeCanvas, BackColor is an in/out interface reference that the object may replace.
    /// Fast is false when omitted.
    /// </summary>
    [DispId(1610809355)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void Skew([In] ImgX_Orientation Direction, [In] int Offset, [MarshalAs(UnmanagedType.Interface)] [In] [Out] ref ImgX_Color BackColor, [Optional] [In] bool Fast, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    /// <summary>
    /// Both colors travel by reference in both directions. Tolerance defaults to 100 and
    /// UseAlphaInTolerance to false.
    /// </summary>
    [DispId(1610809356)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void ReplaceColor([MarshalAs(UnmanagedType.Interface)] [In] [Out] ref ImgX_Color OldColor, [MarshalAs(UnmanagedType.Interface)] [In] [Out] ref ImgX_Color NewColor, [In] double Tolerance = 100d, [In] bool UseAlphaInTolerance = false, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    /// <summary>
    /// With no arguments the thresholds span 0 to 255 on every channel. LowThreshold is optional
    /// and so is passed as 0, HighThreshold defaults to 255 and ChannelMask defaults to ixcAll.
    /// </summary>
    [DispId(1610809357)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void HistogramEqualize([Optional] [In] int LowThreshold, [In] int HighThreshold = 255, [In] ImgX_ColorChannels ChannelMask = ImgX_ColorChannels.ixcAll, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    /// <summary>
    /// The defaults match HistogramEqualize: LowLimit 0, HighLimit 255 and all channels.
    /// </summary>
    [DispId(1610809358)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void HistogramStretch([Optional] [In] int LowLimit, [In] int HighLimit = 255, [In] ImgX_ColorChannels ChannelMask = ImgX_ColorChannels.ixcAll, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    /// <summary>
    /// All eight points are ImgX_POINT values passed by reference. The corner order (bottom-left,
    /// top-left, top-right, bottom-right, first for the source and then for the destination) is
    /// kept only by argument position. The object may also write changed points back. Interpolation
    /// defaults to 1.
    /// </summary>
    [DispId(1610809360)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void PolygonWarp([In] [Out] ref ImgX_POINT SourceBotLeft, [In] [Out] ref ImgX_POINT SourceTopLeft, [In] [Out] ref ImgX_POINT SourceTopRight, [In] [Out] ref ImgX_POINT SourceBotRight, [In] [Out] ref ImgX_POINT DestBottomleft, [In] [Out] ref ImgX_POINT DestTopLeft, [In] [Out] ref ImgX_POINT DestTopRight, [In] [Out] ref ImgX_POINT DestBottomRight, [In] int Interpolation = 1, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    /// <summary>
    /// Uses the same corner order as PolygonWarp, but with a single set of four points.
    /// </summary>
    [DispId(1610809361)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void Perspective([In] [Out] ref ImgX_POINT Bottomleft, [In] [Out] ref ImgX_POINT TopLeft, [In] [Out] ref ImgX_POINT TopRight, [In] [Out] ref ImgX_POINT BottomRight, [In] int Interpolation = 1, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    [DispId(1610809362)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void ResizeTiled([In] int Width, [In] int Height, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    [DispId(1610809363)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void Warp([In] int FromX, [In] int FromY, [In] int ToX, [In] int ToY, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    [DispId(1610809364)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void Crackle([In] int Depth, [In] int Mode, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    [DispId(1610809365)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void Gauze([In] int Blur, [In] int Sharpen, [In] int Clarity, [In] ImgX_GauzeModes Mode, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    [DispId(1610809366)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void Stipple([In] int SIZE, [In] ImgX_StippleFilters Filter, [In] bool FilterFirst = true, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    [DispId(1610809367)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void Scribble([In] int LineDarkness, [In] ImgX_ScribbleFilters Filter, [In] bool FilterFirst = true, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    /// <summary>
    /// Width, Height and ImageType come first, followed by the start point, end point and gradient
    /// colors, all passed by reference. Power defaults to 1 and SingleSide to false.
    /// </summary>
    [DispId(1610809368)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void GradientLinear([In] int Width, [In] int Height, [In] ImgX_ImageTypes ImageType, [In] [Out] ref ImgX_POINT StartPoint, [In] [Out] ref ImgX_POINT EndPoint, [MarshalAs(UnmanagedType.Interface)] [In] [Out] ref ImgX_GradientColors Colors, [In] double Power = 1d, [In] bool SingleSide = false, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    /// <summary>
    /// Takes the same leading size and type arguments as GradientLinear, but the shape is given as
    /// a Center point and a Radius.
    /// </summary>
    [DispId(1610809369)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void GradientRadial([In] int Width, [In] int Height, [In] ImgX_ImageTypes ImageType, [In] [Out] ref ImgX_POINT Center, [In] double Radius, [MarshalAs(UnmanagedType.Interface)] [In] [Out] ref ImgX_GradientColors Colors, [In] double Power = 1d, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    [DispId(1610809370)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void HugoNoise([In] int Width, [In] int Height, [In] int Octaves, [In] int Smoothness, [In] int SIZE, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    [DispId(1610809371)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void PerlinNoise([In] int Width, [In] int Height, [In] int SIZE, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    [DispId(1610809372)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void MotionBlur([In] double Distance, [In] int Steps, [In] double Angle, [In] ImgX_MotionBlurStyle Style, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    /// <summary>
    /// There are four separate brightness percentages, one per edge, in left, top, right, bottom
    /// order. Smoothness is optional and is passed as 0 when omitted.
    /// </summary>
    [DispId(1610809373)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void BevelEdge([In] int SIZE, [In] int LeftBrightPerc, [In] int TopBrightPerc, [In] int RightBrightPerc, [In] int BottomBrightPerc, [Optional] [In] double Smoothness, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

    [DispId(1610809375)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void EmbossShape([In] int Depth, [In] int Angle, [In] int Softness, [MarshalAs(UnmanagedType.Interface)] [In] [Out] ref ImgX_Color ShadowColor, [MarshalAs(UnmanagedType.Interface)] [In] [Out] ref ImgX_Color HighlightColor, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");
}

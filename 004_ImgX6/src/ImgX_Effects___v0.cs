/*
 * Declares a COM dispatch interface of image operations, covering geometry, color, palette, noise,
 * gradient and effect calls, that .NET code invokes on an existing native object. None of the
 * logic runs in managed code. Each call is routed to the native implementation by its DispId.
 * Every method ends with an optional UndoText string. Parameters declared ref with both In and Out
 * are marshaled in both directions, so the native side may change the caller's color, palette,
 * point or gradient variables.
 */
namespace ImgX6
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport means the runtime supplies no implementation: casting the native object to this
    /// interface sends each call through COM under this Guid. FHidden only hides the interface in
    /// type library browsers; it stays usable.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("B9923687-D46A-4722-A20D-EAD4F68A6016")]
    [ComImport]
    public interface ImgX_Effects___v0
    {
        /// <summary>
        /// The native member is chosen by DispId, not by method name or declaration order, so
        /// reordering these declarations is harmless but changing a DispId calls a different native
        /// member.
        /// </summary>
        [DispId(0x60040000)]
        void Crop([In] int CropL, [In] int CropT, [In] int CropW, [In] int CropH, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [DispId(0x60040001)]
        void Flip([In] ImgX_Orientation Direction, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// BackColor is an in/out interface reference, so callers must pass a variable, and it may
        /// refer to a different object after the call. Omitted xOffset and yOffset become 0.
        /// </summary>
        [DispId(0x60040002)]
        void ResizeCanvas([In] int Width, [In] int Height, [In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color BackColor, [In] int xOffset = 0, [In] int yOffset = 0, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Height defaults to 0 and ResizeMethod to ixrmDefault, so a call that gives only Width
        /// depends on how the native side treats a zero Height.
        /// </summary>
        [DispId(0x60040003)]
        void Resize([In] int Width, [In] int Height = 0, [In] ImgX_ResizeMethods ResizeMethod = ImgX_ResizeMethods.ixrmDefault, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// BackColor is Optional with IDispatchConstant, so callers may omit it, unlike the ref
        /// BackColor that ResizeCanvas and Skew require.
        /// </summary>
        [DispId(0x60040004)]
        void Rotate([In] float Degrees, [In, Optional, MarshalAs(UnmanagedType.Interface), IDispatchConstant] ImgX_Color BackColor, [In] bool Fast = false, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// An omitted Tolerance becomes 1.0 through DefaultParameterValue. Color can be omitted in
        /// the same way as Rotate's BackColor.
        /// </summary>
        [DispId(0x60040005)]
        void AutoCrop([In, Optional, DefaultParameterValue(1f)] float Tolerance, [In, Optional, MarshalAs(UnmanagedType.Interface), IDispatchConstant] ImgX_Color Color, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [DispId(0x60040006)]
        void ApplyPalette([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Palette Palette, [In] bool DitherPalette = false, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [DispId(0x60040007)]
        void Decrypt([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Colors has no default and must always be given. PreserveAlpha and FloydSteinberg both
        /// default to true.
        /// </summary>
        [DispId(0x60040008)]
        void Dither([In] int Colors, [In] bool PreserveAlpha = true, [In] bool FloydSteinberg = true, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Omitted OffsetX and OffsetY become 10 each, BlurLevel becomes 255.0 and IncreaseCanvas
        /// becomes true.
        /// </summary>
        [DispId(0x60040009)]
        void DropShadow([In, Optional, DefaultParameterValue(10)] int OffsetX, [In, Optional, DefaultParameterValue(10)] int OffsetY, [In, Optional, MarshalAs(UnmanagedType.Interface), IDispatchConstant] ImgX_Color ShadowColor, [In] double BlurLevel = 255.0, [In] bool IncreaseCanvas = true, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [DispId(0x6004000a)]
        void EnCrypt([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [DispId(0x6004000b)]
        void Skew([In] ImgX_Orientation Direction, [In] int Offset, [In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color BackColor, [In] bool Fast = false, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Both colors are passed by ref as interfaces, so either variable may refer to another
        /// object after the call. Tolerance defaults to 100.0.
        /// </summary>
        [DispId(0x6004000c)]
        void ReplaceColor([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color OldColor, [In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color NewColor, [In] double Tolerance = 100.0, [In] bool UseAlphaInTolerance = false, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// The thresholds default to 0 and 0xff, the full 0 to 255 range of an 8-bit channel, and
        /// ChannelMask defaults to ixcAll. HistogramStretch uses the same defaults for its limits.
        /// </summary>
        [DispId(0x6004000d)]
        void HistogramEqualize([In] int LowThreshold = 0, [In] int HighThreshold = 0xff, [In] ImgX_ColorChannels ChannelMask = ImgX_ColorChannels.ixcAll, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [DispId(0x6004000e)]
        void HistogramStretch([In] int LowLimit = 0, [In] int HighLimit = 0xff, [In] ImgX_ColorChannels ChannelMask = ImgX_ColorChannels.ixcAll, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Takes eight ImgX_POINT values by ref: four source corners, then four destination
        /// corners, each group ordered bottom-left, top-left, top-right, bottom-right. Any of them
        /// may be written back. Interpolation defaults to 1.
        /// </summary>
        [DispId(0x60040010)]
        void PolygonWarp([In, Out] ref ImgX_POINT SourceBotLeft, [In, Out] ref ImgX_POINT SourceTopLeft, [In, Out] ref ImgX_POINT SourceTopRight, [In, Out] ref ImgX_POINT SourceBotRight, [In, Out] ref ImgX_POINT DestBottomleft, [In, Out] ref ImgX_POINT DestTopLeft, [In, Out] ref ImgX_POINT DestTopRight, [In, Out] ref ImgX_POINT DestBottomRight, [In] int Interpolation = 1, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// The four corners follow the same bottom-left, top-left, top-right, bottom-right order as
        /// PolygonWarp.
        /// </summary>
        [DispId(0x60040011)]
        void Perspective([In, Out] ref ImgX_POINT Bottomleft, [In, Out] ref ImgX_POINT TopLeft, [In, Out] ref ImgX_POINT TopRight, [In, Out] ref ImgX_POINT BottomRight, [In] int Interpolation = 1, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [DispId(0x60040012)]
        void ResizeTiled([In] int Width, [In] int Height, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [DispId(0x60040013)]
        void Warp([In] int FromX, [In] int FromY, [In] int ToX, [In] int ToY, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [DispId(0x60040014)]
        void Crackle([In] int Depth, [In] int Mode, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [DispId(0x60040015)]
        void Gauze([In] int Blur, [In] int Sharpen, [In] int Clarity, [In] ImgX_GauzeModes Mode, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [DispId(0x60040016)]
        void Stipple([In] int SIZE, [In] ImgX_StippleFilters Filter, [In] bool FilterFirst = true, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [DispId(0x60040017)]
        void Scribble([In] int LineDarkness, [In] ImgX_ScribbleFilters Filter, [In] bool FilterFirst = true, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// StartPoint, EndPoint and Colors are passed by ref and may be written back. Power
        /// defaults to 1.0 and SingleSide to false.
        /// </summary>
        [DispId(0x60040018)]
        void GradientLinear([In] int Width, [In] int Height, [In] ImgX_ImageTypes ImageType, [In, Out] ref ImgX_POINT StartPoint, [In, Out] ref ImgX_POINT EndPoint, [In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_GradientColors Colors, [In] double Power = 1.0, [In] bool SingleSide = false, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [DispId(0x60040019)]
        void GradientRadial([In] int Width, [In] int Height, [In] ImgX_ImageTypes ImageType, [In, Out] ref ImgX_POINT Center, [In] double Radius, [In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_GradientColors Colors, [In] double Power = 1.0, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [DispId(0x6004001a)]
        void HugoNoise([In] int Width, [In] int Height, [In] int Octaves, [In] int Smoothness, [In] int SIZE, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [DispId(0x6004001b)]
        void PerlinNoise([In] int Width, [In] int Height, [In] int SIZE, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [DispId(0x6004001c)]
        void MotionBlur([In] double Distance, [In] int Steps, [In] double Angle, [In] ImgX_MotionBlurStyle Style, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Smoothness is Optional with no DefaultParameterValue, so when it is omitted the C#
        /// compiler passes default(double), which is 0.0.
        /// </summary>
        [DispId(0x6004001d)]
        void BevelEdge([In] int SIZE, [In] int LeftBrightPerc, [In] int TopBrightPerc, [In] int RightBrightPerc, [In] int BottomBrightPerc, [In, Optional] double Smoothness, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// ShadowColor and HighlightColor are both in/out interface references, so callers must
        /// pass variables, not expressions.
        /// </summary>
        [DispId(0x6004001f)]
        void EmbossShape([In] int Depth, [In] int Angle, [In] int Softness, [In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color ShadowColor, [In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color HighlightColor, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
    }
}

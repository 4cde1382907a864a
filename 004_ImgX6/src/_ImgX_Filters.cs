/*
 * Declares the dual COM interface that managed code uses to run image filters on a COM object. The
 * interface has no managed body, so the runtime forwards each call to the COM implementation
 * behind it. Every method returns void and ends with an UndoText string marshaled as a BSTR. Most
 * tuning values are optional parameters, and C# copies their defaults into the calling code at
 * compile time, so changing a default here reaches only callers that are recompiled. Late-bound
 * callers find each method by its DispId, while early-bound callers depend on declaration order.
 */
namespace ImgX6
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FDual makes the object reachable through both IDispatch and its vtable. Because the
    /// interface is ComImport, the declaration order of the methods below defines their vtable
    /// slots, so inserting, removing or reordering a member would send early-bound calls to the
    /// wrong native method. FNonExtensible declares that the dispatch interface exposes only these
    /// members at run time.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("39BC22E8-EB26-4EA3-BADD-D78FB3EA97D1")]
    public interface _ImgX_Filters
    {
        /// <summary>
        /// Color is passed by reference in both directions, so after the call the caller's variable
        /// may refer to a different color object. It carries Optional but no default constant.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)]
        void Negative([In, Out, Optional, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color Color, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Percent has no default and must be given. IgnoreAlpha defaults to false here, but to
        /// true in Sharpen, MedianCut and the mean filters, so callers relying on defaults get
        /// different alpha handling across filters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)]
        void Blur([In] int Percent, [In] int FilterSize = 3, [In] bool IgnoreAlpha = false, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)]
        void BlurGaussian([In] int Intensity, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        void Soften([In] int Percent = 50, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Filter is an untyped Array passed by reference, so this declaration puts no limit on its
        /// element type or rank, and the callee can hand back a different array in the caller's
        /// variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)]
        void CustomFilter([In, Out] ref Array Filter, [In] double k = 1, [In] bool Traditional = false, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Like CustomFilter, the matrix goes by reference. Channels defaults to
        /// ImgX_ColorChannels.ixcAll, and ZeroOtherChannels and Feedback stay false unless passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020006)]
        void CustomMatrix([In, Out] ref Array Matrix, [In] double k = 1, [In] ImgX_ColorChannels Channels = ImgX_ColorChannels.ixcAll, [In] bool ZeroOtherChannels = false, [In] bool Feedback = false, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Brightness and Contrast take the same two integers in swapped order under different
        /// DispIds. Brightness(10) sends Contrast 0, and Contrast(10) sends Brightness 0, so named
        /// arguments avoid mix-ups when switching between them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020009)]
        void Brightness([In] int Brightness, [In] int Contrast = 0, [In] bool IgnoreAlpha = true, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000a)]
        void Contrast([In] int Contrast, [In] int Brightness = 0, [In] bool IgnoreAlpha = true, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000b)]
        void Colorize([In, MarshalAs(UnmanagedType.Interface)] ImgX_Color Color, [In] bool ApplyHue = true, [In] bool ApplySaturation = false, [In] bool ApplyLuminance = false, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000c)]
        void Intensify([In] int Intensity = 100, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// The default Percent 0x4b is 75.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000d)]
        void Vibration([In] int Percent = 0x4b, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000e)]
        void EdgeDetection([In] int Percent = 50, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000f)]
        void Mosaic([In] int BlockSizeX, [In] int BlockSizeY, [In] ImgX_ColorChannels Channels = ImgX_ColorChannels.ixcAll, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Angle and Elevation both default to 0x2d, which is 45, and Offset defaults to 10.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020010)]
        void Emboss([In] int Angle = 0x2d, [In] int Elevation = 0x2d, [In] int Offset = 10, [In] bool Texture = false, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020011)]
        void Sharpen([In] int Percent = 50, [In] int FilterSize = 3, [In] bool IgnoreAlpha = true, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// The thresholds are bytes, so their type limits them to 0 through 255. The defaults 8 and
        /// 0xf8 (248) each sit 8 from one end of that range. Named arguments must use the spelling
        /// EvenDistibution exactly as declared.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020012)]
        void AutoBrightness([In] byte LowThreshold = 8, [In] byte HighThreshold = 0xf8, [In] bool EvenDistibution = false, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020013)]
        void Despeckle([In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020014)]
        void MedianCut([In] int FilterSize = 3, [In] bool IgnoreAlpha = true, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020015)]
        void Gamma([In] double NewGamma, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// The four corner coordinates are required and come before the two defaulted levels, each
        /// 50.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020016)]
        void RedEyeReduction([In] int X1, [In] int Y1, [In] int X2, [In] int Y2, [In] int SaturationLevel = 50, [In] int ColorRange = 50, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020017)]
        void UnsharpMask([In] int Threshold, [In] double Amount, [In] double Sigma, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020018)]
        void Morphological([In, Out] ref Array Matrix, [In] ImgX_MorphologicalFilterTypes MorphoType, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// OtherImage is an interface reference passed in both directions, so the caller's variable
        /// may change. MinLimit and MaxLimit default to 0.0 and 1.0, and Threshold defaults to 0.0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020019)]
        void NormalizedDifference([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Image OtherImage, [In] double MinLimit = 0.0, [In] double MaxLimit = 1.0, [In] double Threshold = 0.0, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// ArithmeticMean through Minimum share one shape, with FilterSize 3 and IgnoreAlpha true,
        /// and differ by DispId. YpMean differs only by adding RemovePositiveOutliers between those
        /// two parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002001a)]
        void ArithmeticMean([In] int FilterSize = 3, [In] bool IgnoreAlpha = true, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002001b)]
        void GeometricMean([In] int FilterSize = 3, [In] bool IgnoreAlpha = true, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002001c)]
        void HarmonicMean([In] int FilterSize = 3, [In] bool IgnoreAlpha = true, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002001d)]
        void YpMean([In] int FilterSize = 3, [In] bool RemovePositiveOutliers = false, [In] bool IgnoreAlpha = true, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002001e)]
        void Midpoint([In] int FilterSize = 3, [In] bool IgnoreAlpha = true, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002001f)]
        void Maximum([In] int FilterSize = 3, [In] bool IgnoreAlpha = true, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020020)]
        void Minimum([In] int FilterSize = 3, [In] bool IgnoreAlpha = true, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020021)]
        void Noise([In] ImgX_NoiseFilterTypes NoiseType, [In] int Variance, [In] bool Monochromatic = false, [In] bool IgnoreAlpha = true, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// The defaults are 30 and 0xe1 (225). Unlike AutoBrightness, these are ints, so the type
        /// does not stop values outside 0 through 255.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020022)]
        void Threshold([In] int LowThreshold = 30, [In] int HighThreshold = 0xe1, [In] bool IgnoreAlpha = true, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020023)]
        void CannyEdgeDetection([In] int Intensity, [In] int Low = 40, [In] int High = 60, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Unlike Negative, this Color is not marked Optional and has no default, so it must always
        /// be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020024)]
        void Duotone([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color Color, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020025)]
        void Posterize([In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020026)]
        void HALFTONE([In] int MaxDotSize, [In] bool SmoothDots = false, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020027)]
        void Solarize([In] bool IgnoreAlpha = false, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020028)]
        void Tint([In] int Tint, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002002c)]
        void Saturation([In] double Level, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020030)]
        void HighPass([In] double Radius, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
    }
}

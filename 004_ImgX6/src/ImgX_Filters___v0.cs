/*
 * Declares a managed binding to a COM dual interface, so the work is done by whichever COM object
 * implements it. The CLR forwards each call through COM interop, turning strings into BSTRs,
 * object parameters into interface pointers and bools into the COM boolean type. Every method ends
 * with an optional UndoText string that defaults to empty. No state is kept on the managed side;
 * callers get an instance through COM and invoke its methods directly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ImgX6
{
	/// <summary>
	/// ComImport ties this type to the COM interface by the Guid, so the Guid must stay unchanged.
	/// FDual lets the same members be reached through the vtable or by DispId through IDispatch.
	/// For vtable calls, the declaration order fixes each method's slot, so members must not be
	/// reordered, inserted or removed.
	/// </summary>
	[Guid("C786248B-0C6F-4627-B6F4-B77B3B0A844D")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual)]
	public interface ImgX_Filters___v0
	{
		/// <summary>
		/// InternalCall with the Runtime code type leaves the body to the runtime's COM call stub.
		/// Color is passed in and out by reference, so the callee may replace the object the
		/// caller's variable points to; [Optional] lets callers leave it out.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809344)]
		void Negative([In][Out][Optional][MarshalAs(UnmanagedType.Interface)] ref ImgX_Color Color, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		/// <summary>
		/// Late-bound callers find members by these DispIds, here one above Negative's, so they
		/// must match the COM side. Percent is required. Omitted FilterSize and IgnoreAlpha become
		/// 3 and false, and the C# compiler copies those defaults into each caller, so changing
		/// them only affects callers that are rebuilt.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809345)]
		void Blur([In] int Percent, [In] int FilterSize = 3, [In] bool IgnoreAlpha = false, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809346)]
		void BlurGaussian([In] int Intensity, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809347)]
		void Soften([In] int Percent = 50, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		/// <summary>
		/// Filter is a ref Array passed both ways, so the callee can hand back a different array
		/// than the one passed in.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809348)]
		void CustomFilter([In][Out] ref Array Filter, [In] double k = 1.0, [In] bool Traditional = false, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		/// <summary>
		/// Channels defaults to the ixcAll member and crosses the call as its numeric value.
		/// ZeroOtherChannels and Feedback both default to false.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809350)]
		void CustomMatrix([In][Out] ref Array Matrix, [In] double k = 1.0, [In] ImgX_ColorChannels Channels = ImgX_ColorChannels.ixcAll, [In] bool ZeroOtherChannels = false, [In] bool Feedback = false, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		/// <summary>
		/// Brightness and Contrast take the same two integers in opposite order. Brightness(10, 20)
		/// sets brightness 10 and contrast 20, while Contrast(10, 20) sets contrast 10 and
		/// brightness 20. IgnoreAlpha defaults to true here, unlike Blur's false.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809353)]
		void Brightness([In] int Brightness, [In] int Contrast = 0, [In] bool IgnoreAlpha = true, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809354)]
		void Contrast([In] int Contrast, [In] int Brightness = 0, [In] bool IgnoreAlpha = true, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		/// <summary>
		/// Color is passed by value as an interface pointer, so unlike Negative and Duotone the
		/// callee cannot replace the caller's reference. Of the three flags, only ApplyHue is on by
		/// default.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809355)]
		void Colorize([In][MarshalAs(UnmanagedType.Interface)] ImgX_Color Color, [In] bool ApplyHue = true, [In] bool ApplySaturation = false, [In] bool ApplyLuminance = false, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809356)]
		void Intensify([In] int Intensity = 100, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809357)]
		void Vibration([In] int Percent = 75, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809358)]
		void EdgeDetection([In] int Percent = 50, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		/// <summary>
		/// Both block sizes are required; only Channels and UndoText may be omitted.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809359)]
		void Mosaic([In] int BlockSizeX, [In] int BlockSizeY, [In] ImgX_ColorChannels Channels = ImgX_ColorChannels.ixcAll, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		/// <summary>
		/// All four settings have defaults, so Emboss() alone is a valid call that passes 45, 45,
		/// 10 and false.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809360)]
		void Emboss([In] int Angle = 45, [In] int Elevation = 45, [In] int Offset = 10, [In] bool Texture = false, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809361)]
		void Sharpen([In] int Percent = 50, [In] int FilterSize = 3, [In] bool IgnoreAlpha = true, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		/// <summary>
		/// The thresholds are bytes, so only 0 to 255 fit. The defaults of 8 and 248 each sit 8 in
		/// from the ends of that range.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809362)]
		void AutoBrightness([In] byte LowThreshold = 8, [In] byte HighThreshold = 248, [In] bool EvenDistibution = false, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809363)]
		void Despeckle([In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809364)]
		void MedianCut([In] int FilterSize = 3, [In] bool IgnoreAlpha = true, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809365)]
		void Gamma([In] double NewGamma, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		/// <summary>
		/// The four leading integers are required and come before two settings that each default to
		/// 50.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809366)]
		void RedEyeReduction([In] int X1, [In] int Y1, [In] int X2, [In] int Y2, [In] int SaturationLevel = 50, [In] int ColorRange = 50, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809367)]
		void UnsharpMask([In] int Threshold, [In] double Amount, [In] double Sigma, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809368)]
		void Morphological([In][Out] ref Array Matrix, [In] ImgX_MorphologicalFilterTypes MorphoType, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		/// <summary>
		/// OtherImage is an interface passed in and out by reference, so the caller's variable may
		/// point to a different object afterwards. The limits default to 0.0 and 1.0, and the
		/// threshold to 0.0.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809369)]
		void NormalizedDifference([In][Out][MarshalAs(UnmanagedType.Interface)] ref ImgX_Image OtherImage, [In] double MinLimit = 0.0, [In] double MaxLimit = 1.0, [In] double Threshold = 0.0, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809370)]
		void ArithmeticMean([In] int FilterSize = 3, [In] bool IgnoreAlpha = true, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809371)]
		void GeometricMean([In] int FilterSize = 3, [In] bool IgnoreAlpha = true, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809372)]
		void HarmonicMean([In] int FilterSize = 3, [In] bool IgnoreAlpha = true, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		/// <summary>
		/// An extra bool sits before IgnoreAlpha, so the positional call YpMean(5, true) sets
		/// RemovePositiveOutliers rather than IgnoreAlpha.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809373)]
		void YpMean([In] int FilterSize = 3, [In] bool RemovePositiveOutliers = false, [In] bool IgnoreAlpha = true, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809374)]
		void Midpoint([In] int FilterSize = 3, [In] bool IgnoreAlpha = true, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809375)]
		void Maximum([In] int FilterSize = 3, [In] bool IgnoreAlpha = true, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809376)]
		void Minimum([In] int FilterSize = 3, [In] bool IgnoreAlpha = true, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		/// <summary>
		/// NoiseType and Variance are required; Monochromatic defaults to false and IgnoreAlpha to
		/// true.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809377)]
		void Noise([In] ImgX_NoiseFilterTypes NoiseType, [In] int Variance, [In] bool Monochromatic = false, [In] bool IgnoreAlpha = true, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809378)]
		void Threshold([In] int LowThreshold = 30, [In] int HighThreshold = 225, [In] bool IgnoreAlpha = true, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		/// <summary>
		/// Intensity is required, while Low and High default to 40 and 60.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809379)]
		void CannyEdgeDetection([In] int Intensity, [In] int Low = 40, [In] int High = 60, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		/// <summary>
		/// The signature matches Negative but has no [Optional], so callers must supply Color.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809380)]
		void Duotone([In][Out][MarshalAs(UnmanagedType.Interface)] ref ImgX_Color Color, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809381)]
		void Posterize([In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809382)]
		void HALFTONE([In] int MaxDotSize, [In] bool SmoothDots = false, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809383)]
		void Solarize([In] bool IgnoreAlpha = false, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809384)]
		void Tint([In] int Tint, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		/// <summary>
		/// Level is a required double; these DispIds skip ahead of Tint's, and late-bound callers
		/// rely on the exact values.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809388)]
		void Saturation([In] double Level, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		/// <summary>
		/// Radius is a required double with no default, so every call must pass it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809392)]
		void HighPass([In] double Radius, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");
	}
}

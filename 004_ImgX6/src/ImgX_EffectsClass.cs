/*
 * Exposes a COM image-effects component to .NET as a runtime callable wrapper: the class holds no
 * logic or state of its own, and every method is an extern stub whose body the runtime supplies by
 * forwarding the call to the COM object. Creating an instance with new uses the CLSID in the Guid
 * attribute, so the component must be registered on the machine. Each method takes its operation
 * arguments and ends with an optional UndoText string that defaults to empty and is marshalled as
 * a BSTR. Arguments passed by ref with In and Out are copied back after the call, so any change
 * the component makes to a colour, palette, gradient colour set or point reaches the caller's
 * variable.
 */
namespace ImgX6
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// ClassInterfaceType.None stops a class interface from being generated, so COM clients see
	/// these members only through _ImgX_Effects and ImgX_Effects. ComSourceInterfaces names
	/// __ImgX_Effects as the event source, in the null-separated list format that attribute
	/// expects, which lets .NET handlers attach to the component's events.
	/// </summary>
	[ComImport]
	[Guid("C734A3C2-FF22-44C1-8953-516BE10A1F7C")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("ImgX6.__ImgX_Effects\x0\x0")]
	public class ImgX_EffectsClass : _ImgX_Effects, ImgX_Effects, __ImgX_Effects_Event
	{

		/// <summary>
		/// Each DispId must match the component's type library, because late-bound callers going
		/// through IDispatch find the method by that id rather than by name.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x60030000)]
		public virtual extern void Crop([In] int CropL, [In] int CropT, [In] int CropW, [In] int CropH, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x60030001)]
		public virtual extern void Flip([In] ImgX_Orientation Direction, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		/// <summary>
		/// BackColor is a required ref argument here, unlike Rotate's optional colour, so a caller
		/// must pass a variable; the offsets default to 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x60030002)]
		public virtual extern void ResizeCanvas([In] int Width, [In] int Height, [MarshalAs(UnmanagedType.Interface), In, Out] ref ImgX_Color BackColor, [In] int xOffset = 0, [In] int yOffset = 0, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		/// <summary>
		/// A caller may pass only Width; Height then arrives as 0 and ResizeMethod as ixrmDefault.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x60030003)]
		public virtual extern void Resize([In] int Width, [In] int Height = 0, [In] ImgX_ResizeMethods ResizeMethod = ImgX_ResizeMethods.ixrmDefault, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		/// <summary>
		/// BackColor is Optional with IDispatchConstant, so C# callers may leave it out; Fast
		/// defaults to false.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x60030004)]
		public virtual extern void Rotate([In] float Degrees, [MarshalAs(UnmanagedType.Interface), In, Optional, IDispatchConstant] ImgX_Color BackColor, [In] bool Fast = false, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		/// <summary>
		/// DefaultParameterValue supplies 1.0 for an omitted Tolerance, and Color is also optional,
		/// so AutoCrop() with no arguments compiles and sends 1.0, no colour and an empty UndoText.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x60030005)]
		public virtual extern void AutoCrop([In, Optional, DefaultParameterValue(1f)] float Tolerance, [MarshalAs(UnmanagedType.Interface), In, Optional, IDispatchConstant] ImgX_Color Color, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		/// <summary>
		/// Palette is passed by ref with In and Out, so the caller's variable may refer to a
		/// different object after the call; dithering is off unless requested.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x60030006)]
		public virtual extern void ApplyPalette([MarshalAs(UnmanagedType.Interface), In, Out] ref ImgX_Palette Palette, [In] bool DitherPalette = false, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		/// <summary>
		/// A null Key is marshalled as a null BSTR, while an empty Key is sent as an empty BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x60030007)]
		public virtual extern void Decrypt([MarshalAs(UnmanagedType.BStr), In] string Key, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x60030008)]
		public virtual extern void Dither([In] int Colors, [In] bool PreserveAlpha = true, [In] bool FloydSteinberg = true, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		/// <summary>
		/// Called with no arguments this sends offsets of 10 and 10, no shadow colour, a BlurLevel
		/// of 255.0 and IncreaseCanvas true.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x60030009)]
		public virtual extern void DropShadow([In, Optional, DefaultParameterValue((int) 10)] int OffsetX, [In, Optional, DefaultParameterValue((int) 10)] int OffsetY, [MarshalAs(UnmanagedType.Interface), In, Optional, IDispatchConstant] ImgX_Color ShadowColor, [In] double BlurLevel = 255d, [In] bool IncreaseCanvas = true, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x6003000A)]
		public virtual extern void EnCrypt([MarshalAs(UnmanagedType.BStr), In] string Key, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		/// <summary>
		/// Direction reuses the ImgX_Orientation type taken by Flip; BackColor is a required ref,
		/// so it cannot be omitted as in Rotate.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x6003000B)]
		public virtual extern void Skew([In] ImgX_Orientation Direction, [In] int Offset, [MarshalAs(UnmanagedType.Interface), In, Out] ref ImgX_Color BackColor, [In] bool Fast = false, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		/// <summary>
		/// Both colours are required refs and may be written back by the component; Tolerance
		/// defaults to 100.0, and alpha is left out of the tolerance test unless
		/// UseAlphaInTolerance is true.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x6003000C)]
		public virtual extern void ReplaceColor([MarshalAs(UnmanagedType.Interface), In, Out] ref ImgX_Color OldColor, [MarshalAs(UnmanagedType.Interface), In, Out] ref ImgX_Color NewColor, [In] double Tolerance = 100d, [In] bool UseAlphaInTolerance = false, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		/// <summary>
		/// The default thresholds run from 0 to 255 with ChannelMask ixcAll, the same defaults
		/// HistogramStretch uses for its limits.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x6003000D)]
		public virtual extern void HistogramEqualize([In] int LowThreshold = 0, [In] int HighThreshold = 255, [In] ImgX_ColorChannels ChannelMask = ImgX_ColorChannels.ixcAll, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x6003000E)]
		public virtual extern void HistogramStretch([In] int LowLimit = 0, [In] int HighLimit = 255, [In] ImgX_ColorChannels ChannelMask = ImgX_ColorChannels.ixcAll, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		/// <summary>
		/// All eight corners share one type, so passing them out of order still compiles; the order
		/// is the four source corners and then the four destination corners, each group running
		/// bottom-left, top-left, top-right, bottom-right. Interpolation defaults to 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x60030010)]
		public virtual extern void PolygonWarp([In, Out] ref ImgX_POINT SourceBotLeft, [In, Out] ref ImgX_POINT SourceTopLeft, [In, Out] ref ImgX_POINT SourceTopRight, [In, Out] ref ImgX_POINT SourceBotRight, [In, Out] ref ImgX_POINT DestBottomleft, [In, Out] ref ImgX_POINT DestTopLeft, [In, Out] ref ImgX_POINT DestTopRight, [In, Out] ref ImgX_POINT DestBottomRight, [In] int Interpolation = 1, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		/// <summary>
		/// The four corners follow the same bottom-left, top-left, top-right, bottom-right order as
		/// the destination group of PolygonWarp.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x60030011)]
		public virtual extern void Perspective([In, Out] ref ImgX_POINT Bottomleft, [In, Out] ref ImgX_POINT TopLeft, [In, Out] ref ImgX_POINT TopRight, [In, Out] ref ImgX_POINT BottomRight, [In] int Interpolation = 1, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x60030012)]
		public virtual extern void ResizeTiled([In] int Width, [In] int Height, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x60030013)]
		public virtual extern void Warp([In] int FromX, [In] int FromY, [In] int ToX, [In] int ToY, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x60030014)]
		public virtual extern void Crackle([In] int Depth, [In] int Mode, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x60030015)]
		public virtual extern void Gauze([In] int Blur, [In] int Sharpen, [In] int Clarity, [In] ImgX_GauzeModes Mode, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x60030016)]
		public virtual extern void Stipple([In] int SIZE, [In] ImgX_StippleFilters Filter, [In] bool FilterFirst = true, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x60030017)]
		public virtual extern void Scribble([In] int LineDarkness, [In] ImgX_ScribbleFilters Filter, [In] bool FilterFirst = true, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		/// <summary>
		/// Width, Height and ImageType come before the geometry; StartPoint, EndPoint and Colors
		/// are required refs, Power defaults to 1.0 and SingleSide to false.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x60030018)]
		public virtual extern void GradientLinear([In] int Width, [In] int Height, [In] ImgX_ImageTypes ImageType, [In, Out] ref ImgX_POINT StartPoint, [In, Out] ref ImgX_POINT EndPoint, [MarshalAs(UnmanagedType.Interface), In, Out] ref ImgX_GradientColors Colors, [In] double Power = 1d, [In] bool SingleSide = false, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		/// <summary>
		/// Takes a single Center point and a Radius instead of start and end points; Power again
		/// defaults to 1.0.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x60030019)]
		public virtual extern void GradientRadial([In] int Width, [In] int Height, [In] ImgX_ImageTypes ImageType, [In, Out] ref ImgX_POINT Center, [In] double Radius, [MarshalAs(UnmanagedType.Interface), In, Out] ref ImgX_GradientColors Colors, [In] double Power = 1d, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x6003001A)]
		public virtual extern void HugoNoise([In] int Width, [In] int Height, [In] int Octaves, [In] int Smoothness, [In] int SIZE, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x6003001B)]
		public virtual extern void PerlinNoise([In] int Width, [In] int Height, [In] int SIZE, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x6003001C)]
		public virtual extern void MotionBlur([In] double Distance, [In] int Steps, [In] double Angle, [In] ImgX_MotionBlurStyle Style, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		/// <summary>
		/// Smoothness is Optional with no DefaultParameterValue, so a C# caller that omits it sends
		/// default(double), which is 0.0.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x6003001D)]
		public virtual extern void BevelEdge([In] int SIZE, [In] int LeftBrightPerc, [In] int TopBrightPerc, [In] int RightBrightPerc, [In] int BottomBrightPerc, [In, Optional] double Smoothness, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");

		/// <summary>
		/// ShadowColor and HighlightColor are both required refs, so the caller must supply a
		/// variable for each even when only one matters to it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x6003001F)]
		public virtual extern void EmbossShape([In] int Depth, [In] int Angle, [In] int Softness, [MarshalAs(UnmanagedType.Interface), In, Out] ref ImgX_Color ShadowColor, [MarshalAs(UnmanagedType.Interface), In, Out] ref ImgX_Color HighlightColor, [MarshalAs(UnmanagedType.BStr)] [In] string UndoText = "");
	}
}

/*
 * Exposes a COM image-distortion object whose members are all extern, so each call runs in the COM
 * object and this class only describes the marshaling. The background color is a COM property read
 * and written through get_BackgroundColor and set_BackgroundColor. Each effect method takes its
 * own numeric inputs plus an optional UndoText. ComSourceInterfaces names one event source in its
 * null-separated list, and implementing __ImgX_Transforms_Event lets .NET handlers attach to those
 * events.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ImgX6
{
	/// <summary>
	///
	///    Performs complex distortions on images.
	///
	/// </summary>
	[Guid("CA8A6BE4-6305-4A54-8A56-893C24B188E5"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("ImgX6.__ImgX_Transforms\0\0")]
	[ComImport]
	public class ImgX_TransformsClass : _ImgX_Transforms, ImgX_Transforms, __ImgX_Transforms_Event
	{
		/// <summary>
		/// Shares its DispId with set_BackgroundColor, so COM sees the two as the get and put of
		/// one property.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027073)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ImgX_Color get_BackgroundColor();

		/// <summary>
		/// The color is passed by reference in both directions, so the COM side can replace the
		/// caller's reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027073)]
		public virtual extern void set_BackgroundColor([MarshalAs(UnmanagedType.Interface), In, Out] ref ImgX_Color p0);

		/// <summary>
		/// UndoText is optional here and in every effect method below, and omitting it passes an
		/// empty BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809347)]
		public virtual extern void Process([In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		/// <summary>
		/// OffsetX and OffsetY are optional and default to 0, as they also do in SpinWave, Lens,
		/// Pinch, Ripple and Offset.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809348)]
		public virtual extern void Spin([In] double MaxRadius, [In] double MaxAngleOffset, [In] int OffsetX = 0, [In] int OffsetY = 0, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809349)]
		public virtual extern void SpinWave([In] double MaxRadius, [In] double MaxAngleOffset, [In] double Periods, [In] int OffsetX = 0, [In] int OffsetY = 0, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809350)]
		public virtual extern void Lens([In] double MaxRadius, [In] int OffsetX = 0, [In] int OffsetY = 0, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809351)]
		public virtual extern void Pinch([In] double MaxRadius, [In] double Amount, [In] int OffsetX = 0, [In] int OffsetY = 0, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809352)]
		public virtual extern void Random([In] double Amount, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809353)]
		public virtual extern void LineSlice([In] ImgX_TransformDirection Style, [In] int Offset1, [In] int Offset2, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809354)]
		public virtual extern void ZigZag([In] ImgX_TransformDirection Style, [In] int MaxOffset, [In] double Periods, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809355)]
		public virtual extern void Wave([In] ImgX_WaveTransformStyles Style, [In] double MaxOffset, [In] double Periods, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		/// <summary>
		/// Unlike Spin or Lens, MaxRadius is an int here, and DampenStyle takes an
		/// ImgX_RippleTransformStyles value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809356)]
		public virtual extern void Ripple([In] ImgX_RippleTransformStyles DampenStyle, [In] int MaxRadius, [In] int Amount, [In] double Periods, [In] int OffsetX = 0, [In] int OffsetY = 0, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		/// <summary>
		/// Both offsets are optional, so a call that passes only the style sends OffsetX and
		/// OffsetY as 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809357)]
		public virtual extern void Offset([In] ImgX_OffsetTransformStyles Style, [In] int OffsetX = 0, [In] int OffsetY = 0, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		/// <summary>
		/// Style is a plain int rather than an enum, so the C# side accepts any value and only the
		/// COM object decides which values are valid.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809358)]
		public virtual extern void Wow([In] int Style, [In] int MaxRadius, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		/// <summary>
		/// SizeX and SizeY default to 3.0, as in Perlin, so Marble(0.5) sends an Amount of 0.5 with
		/// sizes of 3.0 and 3.0.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809359)]
		public virtual extern void Marble([In] double Amount, [In] double SizeX = 3.0, [In] double SizeY = 3.0, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809360)]
		public virtual extern void Perlin([In] double Amount, [In] double SizeX = 3.0, [In] double SizeY = 3.0, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		/// <summary>
		/// BumpMapImage is passed by reference in both directions, so after the call the variable
		/// may hold an ImgX_Image set by the COM object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809361)]
		public virtual extern void BumpMap([In] double Amount, [MarshalAs(UnmanagedType.Interface), In, Out] ref ImgX_Image BumpMapImage, [In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809362)]
		public virtual extern void Custom([In][MarshalAs(UnmanagedType.BStr)] string UndoText = "");
	}
}

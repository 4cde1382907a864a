/*
 * Declares managed COM interop views of an imaging and OCR engine, so .NET code can call its image
 * tools, enumerate image sources, set JPEG parameters and read language descriptions. Every member
 * is an InternalCall stub with no managed body, so the runtime forwards each call to the COM
 * object behind the reference. Strings cross the boundary as BSTRs, and object arguments and
 * results as COM interface pointers. These interfaces pass one another as arguments and results:
 * an IImage from one tool call can be the input of the next, and a language object feeds
 * orientation detection.
 */
#pragma warning disable 0108
#pragma warning disable 1591


namespace FCEngine
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	using System.Runtime.CompilerServices;
	
	/// <summary>
	/// TypeLibType 4288 combines the Dispatchable, Dual and NonExtensible flags, so callers may
	/// bind through IDispatch by the DispId numbers or early-bind through the vtable. Early binding
	/// follows the declaration order, so members must not be reordered.
	/// </summary>
	[TypeLibType((short) 4288)]
	[Guid("A0002070-0000-48FF-9197-57B7554849BA")]
	[ComImport]
	public interface IImageProcessingTools
	{
		
		/// <summary>
		/// The path is marshaled as a BSTR, and the opened file comes back as an IImageFile
		/// interface pointer rather than as pixel data.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		IImageFile OpenImageFile([In] [MarshalAs(UnmanagedType.BStr)] string Path);
		
		/// <summary>
		/// Has the same result as OpenImageFile, but the engine reads the bytes through the
		/// caller's IReadStream instead of opening a path itself.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		IImageFile OpenImageFileFromStream([In] [MarshalAs(UnmanagedType.Interface)] IReadStream Stream);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		IImage FilterColor([In] [MarshalAs(UnmanagedType.Interface)] IImage Image, [In] [MarshalAs(UnmanagedType.Interface)] IRegion Region, [In] ColorToFilterEnum Color, [In] FilterColorModeEnum Mode);
		
		/// <summary>
		/// Feeding the result to RotateImageByRotationType applies the detected turn, because both
		/// methods share RotationTypeEnum.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		RotationTypeEnum DetectOrientationByText([In] [MarshalAs(UnmanagedType.Interface)] IImage Image, [In] [MarshalAs(UnmanagedType.Interface)] ILanguage Language);
		
		/// <summary>
		/// The bitmap handle and the returned handle in ImageToBitmap are plain 32-bit ints, so
		/// these two methods form the handle-based bridge between IImage and bitmap handles.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		IImage BitmapToImage([In] int HBitmap, [In] int Resolution);
		
		/// <summary>
		/// Returns the bitmap as an int handle that the caller can pass back into BitmapToImage.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		int ImageToBitmap([In] [MarshalAs(UnmanagedType.Interface)] IImage Image);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		IDenoiseFilterParams CreateDenoiseFilterParamsByImage([In] [MarshalAs(UnmanagedType.Interface)] IImage Image, [In] NoiseModelTypeEnum NoiseType, [In] int AverageCharSize);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		IImage RemoveNoise([In] [MarshalAs(UnmanagedType.Interface)] IImage Image, [In] [MarshalAs(UnmanagedType.Interface)] IDenoiseFilterParams Params);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		IFrequencyTransformParams CreateFrequencyTransformParams();
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		IFrequencyTransformParams CreateFrequencyTransformParamsByCharSize([In] int AverageCharSize);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		IImage ApplyFrequencyTransform([In] [MarshalAs(UnmanagedType.Interface)] IImage Image, [In] [MarshalAs(UnmanagedType.Interface)] IFrequencyTransformParams Params);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		IImage PreprocessCameraImage([In] [MarshalAs(UnmanagedType.Interface)] IImage Image, [In] PreprocessCameraImagePresetEnum Preset);
		
		/// <summary>
		/// Threshold is an optional C# parameter. When a caller omits it, the compiler writes 0
		/// into that caller's own call, so changing the default here only affects code that is
		/// recompiled.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		IImage Binarize([In] [MarshalAs(UnmanagedType.Interface)] IImage Image, [In] BinarizationModeEnum Mode, [In] bool IsPhoto, [In] bool SmoothTexture, [In] int Threshold = 0);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		IImage SuppressSecurityPaperBackground([In] [MarshalAs(UnmanagedType.Interface)] IImage Image);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(15)]
		IImage SuppressColorObjects([In] [MarshalAs(UnmanagedType.Interface)] IImage Image, [In] int HslHew, [In] int SaturationBoundary);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(16)]
		IImage RemoveMotionBlur([In] [MarshalAs(UnmanagedType.Interface)] IImage Image);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(17)]
		IImage EqualizeBrightness([In] [MarshalAs(UnmanagedType.Interface)] IImage Image);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(18)]
		IImage CorrectImageGeometry([In] [MarshalAs(UnmanagedType.Interface)] IImage Image, [In] bool IsPhoto);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		IImage ConvertToGray([In] [MarshalAs(UnmanagedType.Interface)] IImage Image);
		
		/// <summary>
		/// When GarbageSize is omitted, the caller's compiled call passes 0, in the same way as
		/// Threshold in Binarize.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(20)]
		IImage RemoveGarbage([In] [MarshalAs(UnmanagedType.Interface)] IImage Image, [In] int GarbageSize = 0);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(21)]
		IImage SmoothImageBySquareAverage([In] [MarshalAs(UnmanagedType.Interface)] IImage Image, [In] int SquareSize);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(22)]
		IImage SmoothImageByGaussianKernel([In] [MarshalAs(UnmanagedType.Interface)] IImage Image, [In] double Sigma);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(23)]
		IImage SmoothTexture([In] [MarshalAs(UnmanagedType.Interface)] IImage Image);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(30)]
		IImage StretchImage([In] [MarshalAs(UnmanagedType.Interface)] IImage Image, [In] int Width, [In] int Height, [In] int NewResolution);
		
		/// <summary>
		/// The corners come as four X,Y pairs in the order top-left, top-right, bottom-left,
		/// bottom-right, which is not clockwise, so swapping the bottom pairs would mirror the
		/// result. When ResultWidth and ResultHeight are omitted, the caller passes -1 for each.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(31)]
		IImage StretchTrapezoidToRectangle([In] [MarshalAs(UnmanagedType.Interface)] IImage Image, [In] int TopLeftX, [In] int TopLeftY, [In] int TopRightX, [In] int TopRightY, [In] int BottomLeftX, [In] int BottomLeftY, [In] int BottomRightX, [In] int BottomRightY, [In] int ResultWidth = -1, [In] int ResultHeight = -1);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(32)]
		IImage RotateImageByRotationType([In] [MarshalAs(UnmanagedType.Interface)] IImage Image, [In] RotationTypeEnum Rotation);
		
		/// <summary>
		/// The angle is given as a fraction of two integers, so a non-integer angle needs no
		/// floating-point argument. For example, 15 and 2 describe the value 7.5.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(33)]
		IImage RotateImage([In] [MarshalAs(UnmanagedType.Interface)] IImage Image, [In] int AngleNumerator, [In] int AngleDenominator);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(34)]
		IImage MirrorImage([In] [MarshalAs(UnmanagedType.Interface)] IImage Image, [In] MirrorTypeEnum MirrorType);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(35)]
		IImage CropImage([In] [MarshalAs(UnmanagedType.Interface)] IImage Image, [In] int Left, [In] int Top, [In] int Right, [In] int Bottom);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(36)]
		IImage FillRegionWithColor([In] [MarshalAs(UnmanagedType.Interface)] IImage Image, [In] [MarshalAs(UnmanagedType.Interface)] IRegion Region, [In] int Color);
		
		/// <summary>
		/// Region is optional. When a caller omits it, a null interface pointer is passed to the
		/// engine.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(39)]
		IImage InvertRegion([In] [MarshalAs(UnmanagedType.Interface)] IImage Image, [In] [MarshalAs(UnmanagedType.Interface)] IRegion Region = null);
		
		/// <summary>
		/// TypeLibFunc 64 is the Hidden flag, so type-library browsers hide this method, as they do
		/// the ISBN denoise methods below. It can still be called through the interface.
		/// </summary>
		[TypeLibFunc((short) 64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(40)]
		RotationTypeEnum DetectOrientationByBarcode([In] [MarshalAs(UnmanagedType.Interface)] IImage Image);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(41)]
		bool DetectEmpty([In] [MarshalAs(UnmanagedType.Interface)] IImage Image);
		
		[TypeLibFunc((short) 64)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(50)]
		IImage DenoiseISBN1([In] [MarshalAs(UnmanagedType.Interface)] IImage Image);
		
		[TypeLibFunc((short) 64)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(51)]
		IImage DenoiseISBN2([In] [MarshalAs(UnmanagedType.Interface)] IImage Image);
	}
	
	/// <summary>
	/// InterfaceType 1 makes this an IUnknown-only interface with no IDispatch, so it has no
	/// DispIds. Calls are bound purely by position, and the three methods must keep this order.
	/// </summary>
	[TypeLibType((short) 384)]
	[Guid("A000205B-0000-48FF-9197-57B7554849BA")]
	[ComImport]
	[InterfaceType((short) 1)]
	public interface IImageSource
	{
		
		/// <summary>
		/// Like the other methods here, it uses the default HRESULT signature rewriting, so a
		/// failed HRESULT from the engine is raised as a managed exception.
		/// </summary>
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string GetName();
		
		/// <summary>
		/// There are two pull methods, one returning a decoded IImage and one returning an
		/// IFileAdapter. The shown code does not show how the end of the source is reported.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IImage GetNextImage();
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IFileAdapter GetNextImageFile();
	}
	
	/// <summary>
	/// This is a dual, dispatchable interface like IImageProcessingTools. Its settings can be
	/// copied from another instance, written to or read from a file, or saved to and loaded from a
	/// memory handle returned as an int.
	/// </summary>
	[TypeLibType((short) 4288)]
	[Guid("A0002088-0000-48FF-9197-57B7554849BA")]
	[ComImport]
	public interface IJpegExtendedParams
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void CopyFrom([In] [MarshalAs(UnmanagedType.Interface)] IJpegExtendedParams From);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void SaveToFile([In] [MarshalAs(UnmanagedType.BStr)] string Path);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void LoadFromFile([In] [MarshalAs(UnmanagedType.BStr)] string Path);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		int SaveToMemory();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void LoadFromMemory([In] int HGlobal);
		
		/// <summary>
		/// The getter and the setter share DispId 8, and IDispatch tells them apart by property-get
		/// versus property-put invocation rather than by number.
		/// </summary>
		[DispId(8)]
		int Quality
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(8)]
			get;
			// The set accessor takes the new quality as an in-parameter with no return value.
			// Assigning Quality from C# becomes a single put call on the COM object.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(8)]
			[param: In]
			set;
		}
	}
	
	/// <summary>
	/// Describes one recognition language, with read-only metadata plus an ExternalName that
	/// callers may rename. The same object can be viewed as a simple or a group language through
	/// the As methods.
	/// </summary>
	[TypeLibType((short) 4288)]
	[Guid("A0002035-0000-48FF-9197-57B7554849BA")]
	[ComImport]
	public interface ILanguage
	{
		[DispId(1)]
		string InternalName
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			get;
		}
		
		[DispId(2)]
		string ExternalName
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			get;
			// ExternalName is the only writable member of ILanguage shown here. The value goes to
			// the engine as a BSTR, while InternalName and LetterSet stay read-only.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		
		[DispId(3)]
		string LetterSet
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			get;
		}
		
		[DispId(4)]
		LanguageCategoryEnum LanguageCategory
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			get;
		}
		
		[DispId(5)]
		DatatypeCategoryEnum DatatypeCategory
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			get;
		}
		
		[DispId(6)]
		LanguageTypeEnum Type
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			get;
		}
		
		/// <summary>
		/// AsSimpleLanguage and AsGroupLanguage return differently typed views of this language.
		/// The Type property, read through LanguageTypeEnum, is what callers can check before
		/// choosing one.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		ISimpleLanguage AsSimpleLanguage();
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		IGroupLanguage AsGroupLanguage();
		
		/// <summary>
		/// CopyFrom is placed at DispId 50, apart from the 1 to 8 range, and takes another
		/// ILanguage whose state the engine copies into this one.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(50)]
		void CopyFrom([In] [MarshalAs(UnmanagedType.Interface)] ILanguage From);
	}
}

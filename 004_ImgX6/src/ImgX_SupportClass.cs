/*
 * Declares a creatable COM class of helper routines: it builds points and colors, converts between
 * RGB and HSL, and reads image file information and TIFF tags. It also runs lossless JPEG
 * transforms and crops, fills histograms, builds color-matched masks, and unwraps arrays or images
 * held in VARIANTs. Constructing it with new creates the COM object registered under the class
 * Guid, and each extern member forwards to that object by its DispId. Optional parameters carry
 * DefaultParameterValue, so C# callers can leave them out and get the values shown.
 */
namespace ImgX6
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// ClassInterface None means the runtime generates no class interface, so calls go through the
    /// implemented interfaces. ComSourceInterfaces names __ImgX_Support as the event source,
    /// written as a list ending in two null characters as that attribute's string form requires.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("015664B1-0F6E-46EC-9565-E23272B4EB09")]
    [ComSourceInterfaces("ImgX6.__ImgX_Support\0\0")]
    public class ImgX_SupportClass : _ImgX_Support, ImgX_Support, __ImgX_Support_Event
    {
        /// <summary>
        /// Builds an ImgX_POINT from two ints, the form the by-ref point arguments of the drawing
        /// and mask methods expect.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)]
        public virtual extern ImgX_POINT Point([In] int X, [In] int Y);
        /// <summary>
        /// Takes input and output paths as BSTRs. GrayOutput and ProgressiveOutput default to false
        /// and TrimExtraMCUBlocks defaults to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030005)]
        public virtual extern void ApplyLosslessTransformToJPG([In, MarshalAs(UnmanagedType.BStr)] string FileIn, [MarshalAs(UnmanagedType.BStr), In] string FileOut, [In] ImgX_JPGTransforms Transform, [In, Optional, DefaultParameterValue(false)] bool GrayOutput, [In, Optional, DefaultParameterValue(false)] bool ProgressiveOutput, [In, Optional, DefaultParameterValue(true)] bool TrimExtraMCUBlocks);
        /// <summary>
        /// Uses the same file and flag arguments as the transform call, with CropL, CropT, CropW
        /// and CropH in between, so positional calls must keep the crop box before the flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
        public virtual extern void ApplyLosslessCropToJPG([In, MarshalAs(UnmanagedType.BStr)] string FileIn, [MarshalAs(UnmanagedType.BStr), In] string FileOut, [In] int CropL, [In] int CropT, [In] int CropW, [In] int CropH, [Optional, DefaultParameterValue(false), In] bool GrayOutput, [DefaultParameterValue(false), Optional, In] bool ProgressiveOutput, [DefaultParameterValue(true), Optional, In] bool TrimExtraMCUBlocks);
        /// <summary>
        /// Returns a VARIANT, so the result arrives as object and the caller must check or cast its
        /// type. Verbose defaults to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030007)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object FormatMemoryUse([In] int MemoryUse, [Optional, DefaultParameterValue(false), In] bool Verbose);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)]
        public virtual extern int TranslateColor([In] int Color, [In, Optional, DefaultParameterValue(0)] int Palette);
        /// <summary>
        /// Returns the file type and passes w, h, BitDepth and Pages by ref so values can come back
        /// through them. All four are optional; C# lets callers of COM-imported members omit them
        /// or drop the ref, and then any value written lands in a temporary. PageIndex defaults to
        /// 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030009)]
        public virtual extern ImgX_FileOpenTypes GetImageInfo([MarshalAs(UnmanagedType.BStr), In] string FileName, [In, Out, Optional, DefaultParameterValue(0)] ref int w, [In, Out, Optional, DefaultParameterValue(0)] ref int h, [In, Out, Optional, DefaultParameterValue(0)] ref int BitDepth, [In, Out, Optional, DefaultParameterValue(0)] ref int Pages, [In, Optional, DefaultParameterValue(0)] int PageIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000c)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string CreateGUID();
        /// <summary>
        /// r, G and b are optional by-ref outputs; pass variables to receive the channels.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000d)]
        public virtual extern void ExtractRGB([In] int Color, [In, Out, Optional] ref byte r, [In, Out, Optional] ref byte G, [In, Out, Optional] ref byte b);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000e)]
        public virtual extern void ExtractHSL([In] int Color, [In, Out, Optional] ref byte h, [In, Out, Optional] ref byte s, [In, Out, Optional] ref byte l);
        /// <summary>
        /// HSLtoRGB and RGBtoHSL take three byte inputs and write three byte outputs by ref, and
        /// every argument is required. Each channel is a byte, so it spans 0 to 255.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000f)]
        public virtual extern void HSLtoRGB([In] byte h, [In] byte s, [In] byte l, [In, Out] ref byte r, [In, Out] ref byte G, [In, Out] ref byte b);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)]
        public virtual extern void RGBtoHSL([In] byte r, [In] byte G, [In] byte b, [In, Out] ref byte h, [In, Out] ref byte s, [In, Out] ref byte l);
        /// <summary>
        /// Histogram is a plain Array marshaled as a SAFEARRAY. Passing it by ref lets the
        /// component replace the array the caller holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030011)]
        public virtual extern void GetBrightnessHistogram([Out, In, MarshalAs(UnmanagedType.Interface)] ref ImgX_Image Image, [Out, In] ref Array Histogram);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030012)]
        public virtual extern void GetChannelHistogram([Out, In, MarshalAs(UnmanagedType.Interface)] ref ImgX_Image Image, [Out, In] ref Array Histogram, [In] int Channel);
        /// <summary>
        /// The tag value comes back as a VARIANT, surfaced as object. PageNumber defaults to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030013)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetTIFFTag([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] int TIFFTagID, [In, DefaultParameterValue(0), Optional] int PageNumber);
        /// <summary>
        /// Color takes a single int ColorValue while ColorRGB takes separate bytes. Both default
        /// Alpha to 0xff (255).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030014)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImgX_Color Color([In] int ColorValue, [In, Optional, DefaultParameterValue((byte) 0xff)] byte Alpha);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030015)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImgX_Color ColorRGB([In] byte Red, [In] byte Green, [In] byte Blue, [Optional, DefaultParameterValue((byte) 0xff), In] byte Alpha);
        /// <summary>
        /// Each of the three array helpers takes a VARIANT by ref plus a dimension count and
        /// returns an Array; numDimensions is passed through to the component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001a)]
        public virtual extern Array GetByteArrayFromVariant([In, Out, MarshalAs(UnmanagedType.Struct)] ref object varBytes, [In] int numDimensions);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001b)]
        public virtual extern Array GetDoubleArrayFromVariant([MarshalAs(UnmanagedType.Struct), In, Out] ref object varDoubles, [In] int numDimensions);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001c)]
        public virtual extern Array GetLongArrayFromVariant([MarshalAs(UnmanagedType.Struct), Out, In] ref object varLongs, [In] int numDimensions);
        /// <summary>
        /// The VARIANT goes by ref, and the result comes back as an ImgX_Image interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImgX_Image GetImageFromVariant([Out, MarshalAs(UnmanagedType.Struct), In] ref object Image);
        /// <summary>
        /// StartPoint goes by ref. Tolerance defaults to 0 and Return1BitMask to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001e)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImgX_Image GetColormatchedMask([Out, In] ref ImgX_POINT StartPoint, [DefaultParameterValue(0d), Optional, In] double Tolerance, [Optional, In, DefaultParameterValue(false)] bool Return1BitMask);
        /// <summary>
        /// The Ex form inserts SurfaceFill, defaulting to true, before Return1BitMask, so a third
        /// positional argument means different things in the two mask methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030023)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImgX_Image GetColormatchedMaskEx([In, Out] ref ImgX_POINT StartPoint, [Optional, DefaultParameterValue(0d), In] double Tolerance, [Optional, DefaultParameterValue(true), In] bool SurfaceFill, [Optional, DefaultParameterValue(false), In] bool Return1BitMask);
    }
}

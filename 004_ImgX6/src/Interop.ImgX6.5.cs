namespace ImgX6
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Both support interfaces declare the same members with the same DispIds under different
    /// GUIDs. A ComImport interface without an InterfaceType attribute is treated as dual, so the
    /// declaration order here fixes the vtable slots. Reordering, inserting or removing a member
    /// makes early-bound calls land on the wrong method.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10), Guid("8F50B953-4199-4CE9-911C-6253CDFA3A50")]
    public interface ImgX_Support___v0
    {
        [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ImgX_POINT Point([In] int X, [In] int Y);
        [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ApplyLosslessTransformToJPG([In, MarshalAs(UnmanagedType.BStr)] string FileIn, [In, MarshalAs(UnmanagedType.BStr)] string FileOut, [In] ImgX_JPGTransforms Transform, [In] bool GrayOutput = false, [In] bool ProgressiveOutput = false, [In] bool TrimExtraMCUBlocks = true);
        [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ApplyLosslessCropToJPG([In, MarshalAs(UnmanagedType.BStr)] string FileIn, [In, MarshalAs(UnmanagedType.BStr)] string FileOut, [In] int CropL, [In] int CropT, [In] int CropW, [In] int CropH, [In] bool GrayOutput = false, [In] bool ProgressiveOutput = false, [In] bool TrimExtraMCUBlocks = true);
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030007)]
        object FormatMemoryUse([In] int MemoryUse, [In] bool Verbose = false);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030008)]
        int TranslateColor([In] int Color, [In] int Palette = 0);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030009)]
        ImgX_FileOpenTypes GetImageInfo([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, Out, Optional, DefaultParameterValue(0)] ref int w, [In, Out, Optional, DefaultParameterValue(0)] ref int h, [In, Out, Optional, DefaultParameterValue(0)] ref int BitDepth, [In, Out, Optional, DefaultParameterValue(0)] ref int Pages, [In] int PageIndex = 0);
        [DispId(0x68030003)]
        int ScreenDC { [DispId(0x68030003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x6003000c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string CreateGUID();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000d)]
        void ExtractRGB([In] int Color, [In, Optional, Out] ref byte r, [In, Optional, Out] ref byte G, [In, Optional, Out] ref byte b);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000e)]
        void ExtractHSL([In] int Color, [In, Optional, Out] ref byte h, [In, Optional, Out] ref byte s, [In, Optional, Out] ref byte l);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000f)]
        void HSLtoRGB([In] byte h, [In] byte s, [In] byte l, [In, Out] ref byte r, [In, Out] ref byte G, [In, Out] ref byte b);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030010)]
        void RGBtoHSL([In] byte r, [In] byte G, [In] byte b, [In, Out] ref byte h, [In, Out] ref byte s, [In, Out] ref byte l);
        [DispId(0x68030002)]
        string ImgSourceVersion { [DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030001)]
        string ImgXVersion { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x68030000)]
        string ISEffectsVersion { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030011)]
        void GetBrightnessHistogram([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Image Image, [In, Out] ref Array Histogram);
        [DispId(0x60030012), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetChannelHistogram([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Image Image, [In, Out] ref Array Histogram, [In] int Channel);
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030013)]
        object GetTIFFTag([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] int TIFFTagID, [In] int PageNumber = 0);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030014)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Color Color([In] int ColorValue, [In] byte Alpha = 255);
        [DispId(0x60030015), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Color ColorRGB([In] byte Red, [In] byte Green, [In] byte Blue, [In] byte Alpha = 255);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003001a)]
        Array GetByteArrayFromVariant([In, Out, MarshalAs(UnmanagedType.Struct)] ref object varBytes, [In] int numDimensions);
        [DispId(0x6003001b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Array GetDoubleArrayFromVariant([In, Out, MarshalAs(UnmanagedType.Struct)] ref object varDoubles, [In] int numDimensions);
        [DispId(0x6003001c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Array GetLongArrayFromVariant([In, Out, MarshalAs(UnmanagedType.Struct)] ref object varLongs, [In] int numDimensions);
        [DispId(0x6003001d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Image GetImageFromVariant([In, Out, MarshalAs(UnmanagedType.Struct)] ref object Image);
        [DispId(0x6003001e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Image GetColormatchedMask([In, Out] ref ImgX_POINT StartPoint, [In] double Tolerance = 0d, [In] bool Return1BitMask = false);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030023), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ImgX_Image GetColormatchedMaskEx([In, Out] ref ImgX_POINT StartPoint, [In] double Tolerance = 0d, [In] bool SurfaceFill = true, [In] bool Return1BitMask = false);
    }

    /// <summary>
    /// This interface mirrors ImgX_Support___v0 member for member. Any change to order, signature
    /// or DispId has to be made in both, or one of them will call the wrong slot.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10), Guid("6AC8438B-12EB-4375-B66E-C5D91A4833D1")]
    public interface ImgX_Support___v1
    {
        [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ImgX_POINT Point([In] int X, [In] int Y);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030005)]
        void ApplyLosslessTransformToJPG([In, MarshalAs(UnmanagedType.BStr)] string FileIn, [In, MarshalAs(UnmanagedType.BStr)] string FileOut, [In] ImgX_JPGTransforms Transform, [In] bool GrayOutput = false, [In] bool ProgressiveOutput = false, [In] bool TrimExtraMCUBlocks = true);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030006)]
        void ApplyLosslessCropToJPG([In, MarshalAs(UnmanagedType.BStr)] string FileIn, [In, MarshalAs(UnmanagedType.BStr)] string FileOut, [In] int CropL, [In] int CropT, [In] int CropW, [In] int CropH, [In] bool GrayOutput = false, [In] bool ProgressiveOutput = false, [In] bool TrimExtraMCUBlocks = true);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030007)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object FormatMemoryUse([In] int MemoryUse, [In] bool Verbose = false);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030008)]
        int TranslateColor([In] int Color, [In] int Palette = 0);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030009)]
        ImgX_FileOpenTypes GetImageInfo([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, Optional, DefaultParameterValue(0), Out] ref int w, [In, Optional, DefaultParameterValue(0), Out] ref int h, [In, Optional, DefaultParameterValue(0), Out] ref int BitDepth, [In, Optional, DefaultParameterValue(0), Out] ref int Pages, [In] int PageIndex = 0);
        [DispId(0x68030003)]
        int ScreenDC { [DispId(0x68030003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000c)]
        string CreateGUID();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000d)]
        void ExtractRGB([In] int Color, [In, Optional, Out] ref byte r, [In, Optional, Out] ref byte G, [Optional, Out, In] ref byte b);
        [DispId(0x6003000e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ExtractHSL([In] int Color, [Optional, Out, In] ref byte h, [Optional, Out, In] ref byte s, [In, Out, Optional] ref byte l);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000f)]
        void HSLtoRGB([In] byte h, [In] byte s, [In] byte l, [In, Out] ref byte r, [In, Out] ref byte G, [In, Out] ref byte b);
        [DispId(0x60030010), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RGBtoHSL([In] byte r, [In] byte G, [In] byte b, [In, Out] ref byte h, [In, Out] ref byte s, [Out, In] ref byte l);
        [DispId(0x68030002)]
        string ImgSourceVersion { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x68030001)]
        string ImgXVersion { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x68030000)]
        string ISEffectsVersion { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030011)]
        void GetBrightnessHistogram([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Image Image, [In, Out] ref Array Histogram);
        [DispId(0x60030012), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetChannelHistogram([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Image Image, [In, Out] ref Array Histogram, [In] int Channel);
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030013)]
        object GetTIFFTag([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] int TIFFTagID, [In] int PageNumber = 0);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030014)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Color Color([In] int ColorValue, [In] byte Alpha = 255);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030015)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Color ColorRGB([In] byte Red, [In] byte Green, [In] byte Blue, [In] byte Alpha = 255);
        [DispId(0x6003001a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Array GetByteArrayFromVariant([In, Out, MarshalAs(UnmanagedType.Struct)] ref object varBytes, [In] int numDimensions);
        [DispId(0x6003001b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Array GetDoubleArrayFromVariant([In, MarshalAs(UnmanagedType.Struct), Out] ref object varDoubles, [In] int numDimensions);
        [DispId(0x6003001c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Array GetLongArrayFromVariant([In, Out, MarshalAs(UnmanagedType.Struct)] ref object varLongs, [In] int numDimensions);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003001d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Image GetImageFromVariant([In, Out, MarshalAs(UnmanagedType.Struct)] ref object Image);
        [DispId(0x6003001e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Image GetColormatchedMask([In, Out] ref ImgX_POINT StartPoint, [In] double Tolerance = 0d, [In] bool Return1BitMask = false);
        [DispId(0x60030023), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Image GetColormatchedMaskEx([In, Out] ref ImgX_POINT StartPoint, [In] double Tolerance = 0d, [In] bool SurfaceFill = true, [In] bool Return1BitMask = false);
    }

    /// <summary>TIFF Compression Type.</summary>
    [Guid("46644320-3729-4728-8121-A9C0857839E4")]
    public enum ImgX_TIFCompressionTypes
    {
        /// <summary>
        /// These are this toolkit's own codes, not the numbers defined for the TIFF Compression
        /// tag. Under the TIFF standard 1 means uncompressed and 5 means LZW, but here 0 and 6 do.
        /// Never compare them directly with a value read through GetTIFFTag.
        /// </summary>
        ixtcGroup3FAXEncoding = 1,
        ixtcGroup4FAXEncoding = 2,
        ixtcJPEGCompression = 3,
        ixtcMacintoshPackbits = 4,
        ixtcDeflate = 5,
        ixtcLZW = 6,
        ixtcModifiedHuffman = 7,
        /// <summary>
        /// Zero is the uncompressed case, so a default-initialised field of this enum type means no
        /// compression.
        /// </summary>
        ixtcNoCompression = 0
    }

    /// <summary>TIFF tags.</summary>
    [Guid("CA4EFBF7-4C1E-4091-AEC6-FA91E5D4BDFF")]
    public enum ImgX_TIFFTags
    {
        /// <summary>
        /// Most of these values are the tag numbers from the TIFF standard, for example ImageWidth
        /// 0x100 = 256 and Compression 0x103 = 259. The list is in alphabetical order, so order
        /// carries no meaning, and members must keep these exact numbers.
        /// </summary>
        ixttArtist = 0x13b,
        ixttBitsPerSample = 0x102,
        ixttCompression = 0x103,
        ixttDateTime = 0x132,
        ixttDocumentName = 0x10d,
        ixttHostComputer = 0x13c,
        /// <summary>
        /// This one is written in decimal: 270 equals 0x10E, which sits between DocumentName 0x10D
        /// and Make 0x10F.
        /// </summary>
        ixttImageDescription = 270,
        ixttImageLength = 0x101,
        ixttImageOrientation = 0xf7,
        ixttImageWidth = 0x100,
        ixttInkNames = 0x14d,
        ixttInkSet = 0x14c,
        ixttMake = 0x10f,
        ixttModel = 0x110,
        ixttNumberOfInks = 0x14e,
        ixttPageName = 0x11d,
        ixttPhotomeric = 0x106,
        ixttResolutionUnit = 0x128,
        ixttSoftware = 0x131,
        ixttTargetPrinter = 0x151,
        ixttTileLength = 0x143,
        ixttTileWidth = 0x142,
        ixttXResolution = 0x11a,
        ixttYResolution = 0x11b
    }
}

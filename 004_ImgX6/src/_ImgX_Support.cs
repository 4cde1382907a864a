/*
 * Declares an imported COM interface of utility calls that an unmanaged object carries out. It
 * covers lossless JPEG transform and crop from one file path to another, reading image and TIFF
 * information from files, building colours and points, converting colours between RGB and HSL byte
 * triples, histograms, unpacking VARIANTs into arrays or images, and colour-matched masks. No
 * method has a managed body: each is InternalCall, so the runtime routes the call through COM
 * interop. Along the way strings go as BSTRs, object parameters and results go as VARIANTs, and
 * ImgX_Image and ImgX_Color go as interface pointers. The ImgX_POINT that Point returns is the
 * type both mask methods take by reference.
 */
namespace ImgX6 {
    /// <summary>
    /// ComImport with this Guid binds the interface to the identity the unmanaged object answers
    /// to, and a wrong Guid makes the cast from the COM object fail. There is no InterfaceType
    /// attribute, so the runtime treats the interface as dual and binds calls to vtable slots in
    /// declaration order. For that reason members must not be reordered, and none may be inserted
    /// or removed between existing ones.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("FDB6E41B-453E-4046-A469-1E052275B223")]
    [System.Runtime.InteropServices.TypeLibType((short)4304)]
    public interface _ImgX_Support {
        /// <summary>
        /// Builds an ImgX_POINT from two ints. This is the usual way to get the StartPoint argument
        /// for GetColormatchedMask and GetColormatchedMaskEx.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809348)]
        ImgX6.ImgX_POINT Point([System.Runtime.InteropServices.InAttribute()] int X, [System.Runtime.InteropServices.InAttribute()] int Y);
        
        /// <summary>
        /// Works from file to file rather than on a loaded image: FileIn and FileOut are paths
        /// marshalled as BSTRs. The three trailing flags are optional, so a call that gives only
        /// the paths and Transform sends GrayOutput false, ProgressiveOutput false and
        /// TrimExtraMCUBlocks true. C# bakes these defaults into each caller when it compiles, so
        /// changing them here takes effect only after callers are recompiled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809349)]
        void ApplyLosslessTransformToJPG([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileIn, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileOut, [System.Runtime.InteropServices.InAttribute()] ImgX6.ImgX_JPGTransforms Transform, [System.Runtime.InteropServices.InAttribute()] bool GrayOutput = false, [System.Runtime.InteropServices.InAttribute()] bool ProgressiveOutput = false, [System.Runtime.InteropServices.InAttribute()] bool TrimExtraMCUBlocks = true);
        
        /// <summary>
        /// Has the same file-to-file shape and the same three trailing defaults as
        /// ApplyLosslessTransformToJPG, but takes four int crop values where that method takes a
        /// transform. The four ints are required; only the flags may be left out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809350)]
        void ApplyLosslessCropToJPG([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileIn, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileOut, [System.Runtime.InteropServices.InAttribute()] int CropL, [System.Runtime.InteropServices.InAttribute()] int CropT, [System.Runtime.InteropServices.InAttribute()] int CropW, [System.Runtime.InteropServices.InAttribute()] int CropH, [System.Runtime.InteropServices.InAttribute()] bool GrayOutput = false, [System.Runtime.InteropServices.InAttribute()] bool ProgressiveOutput = false, [System.Runtime.InteropServices.InAttribute()] bool TrimExtraMCUBlocks = true);
        
        /// <summary>
        /// The return is declared as a VARIANT, so the C# caller gets object and must check its
        /// runtime type before using it. Verbose defaults to false when omitted.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809351)]
        object FormatMemoryUse([System.Runtime.InteropServices.InAttribute()] int MemoryUse, [System.Runtime.InteropServices.InAttribute()] bool Verbose = false);
        
        /// <summary>
        /// Takes and returns colours as plain ints. Palette defaults to 0 when omitted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809352)]
        int TranslateColor([System.Runtime.InteropServices.InAttribute()] int Color, [System.Runtime.InteropServices.InAttribute()] int Palette = 0);
        
        /// <summary>
        /// Returns an ImgX_FileOpenTypes value, and hands back the width, height, bit depth and
        /// page count through ref ints that are In and Out. Whatever the callee writes lands in the
        /// caller's variables, so read them only after the call. Optional and
        /// DefaultParameterValue(0) mark those four as optional with 0 in the type information.
        /// PageIndex is an ordinary optional int and defaults to 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809353)]
        ImgX6.ImgX_FileOpenTypes GetImageInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref int w, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref int h, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref int BitDepth, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref int Pages, [System.Runtime.InteropServices.InAttribute()] int PageIndex = 0);
        
        /// <summary>
        /// Returns its result as a BSTR string and takes no arguments.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809356)]
        string CreateGUID();
        
        /// <summary>
        /// Splits one int colour into three bytes written back through optional In/Out refs. Since
        /// each part is a byte, every value that comes back lies in the range 0 to 255.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809357)]
        void ExtractRGB([System.Runtime.InteropServices.InAttribute()] int Color, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte r, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte G, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte b);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809358)]
        void ExtractHSL([System.Runtime.InteropServices.InAttribute()] int Color, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte h, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte s, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte l);
        
        /// <summary>
        /// All six components are bytes, so every input and every output is limited to 0 to 255.
        /// The three inputs are passed by value and the three outputs come back through In/Out
        /// refs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809359)]
        void HSLtoRGB([System.Runtime.InteropServices.InAttribute()] byte h, [System.Runtime.InteropServices.InAttribute()] byte s, [System.Runtime.InteropServices.InAttribute()] byte l, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte r, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte G, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte b);
        
        /// <summary>
        /// Is the mirror of HSLtoRGB: the RGB bytes go in by value and the HSL bytes come back
        /// through refs. It has the same 0 to 255 limit on every component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809360)]
        void RGBtoHSL([System.Runtime.InteropServices.InAttribute()] byte r, [System.Runtime.InteropServices.InAttribute()] byte G, [System.Runtime.InteropServices.InAttribute()] byte b, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte h, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte s, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte l);
        
        /// <summary>
        /// Both parameters are In/Out refs. The image interface pointer and the Histogram array
        /// reference the caller holds may therefore be replaced when the call returns, so read
        /// Histogram from the variable after the call rather than from a reference saved
        /// beforehand. System.Array marshals as a SAFEARRAY by default.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809361)]
        void GetBrightnessHistogram([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref ImgX6.ImgX_Image Image, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.Array Histogram);
        
        /// <summary>
        /// Has the same ref behaviour as GetBrightnessHistogram for Image and Histogram, plus a
        /// required int Channel passed by value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809362)]
        void GetChannelHistogram([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref ImgX6.ImgX_Image Image, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.Array Histogram, [System.Runtime.InteropServices.InAttribute()] int Channel);
        
        /// <summary>
        /// The result is a VARIANT, so the managed value's type depends on what the callee puts in
        /// it and must be checked before it is cast. PageNumber defaults to 0 when omitted.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809363)]
        object GetTIFFTag([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.InAttribute()] int TIFFTagID, [System.Runtime.InteropServices.InAttribute()] int PageNumber = 0);
        
        /// <summary>
        /// Wraps an int colour in an ImgX_Color interface. When Alpha is omitted it is 255, the
        /// byte maximum, so Color(x) sends exactly the same arguments as Color(x, 255).
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809364)]
        ImgX6.ImgX_Color Color([System.Runtime.InteropServices.InAttribute()] int ColorValue, [System.Runtime.InteropServices.InAttribute()] byte Alpha = 255);
        
        /// <summary>
        /// Builds the same ImgX_Color interface from three separate byte channels, and Alpha again
        /// defaults to 255.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809365)]
        ImgX6.ImgX_Color ColorRGB([System.Runtime.InteropServices.InAttribute()] byte Red, [System.Runtime.InteropServices.InAttribute()] byte Green, [System.Runtime.InteropServices.InAttribute()] byte Blue, [System.Runtime.InteropServices.InAttribute()] byte Alpha = 255);
        
        /// <summary>
        /// Takes a VARIANT by ref and returns a System.Array, which arrives as a SAFEARRAY.
        /// numDimensions is required and has no default. The Double and Long variants below follow
        /// the same pattern. Because varBytes is In and Out, the object the caller passed may be
        /// replaced after the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809370)]
        System.Array GetByteArrayFromVariant([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varBytes, [System.Runtime.InteropServices.InAttribute()] int numDimensions);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809371)]
        System.Array GetDoubleArrayFromVariant([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varDoubles, [System.Runtime.InteropServices.InAttribute()] int numDimensions);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809372)]
        System.Array GetLongArrayFromVariant([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object varLongs, [System.Runtime.InteropServices.InAttribute()] int numDimensions);
        
        /// <summary>
        /// Turns a VARIANT passed by In/Out ref into an ImgX_Image interface. The Image variable
        /// may therefore hold a different object after the call.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809373)]
        ImgX6.ImgX_Image GetImageFromVariant([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Image);
        
        /// <summary>
        /// StartPoint is taken by ref as In and Out, so the caller's ImgX_POINT may be changed by
        /// the call. Tolerance defaults to 0 and Return1BitMask to false when omitted. The result
        /// comes back as an ImgX_Image interface.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809374)]
        ImgX6.ImgX_Image GetColormatchedMask([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref ImgX6.ImgX_POINT StartPoint, [System.Runtime.InteropServices.InAttribute()] double Tolerance = 0, [System.Runtime.InteropServices.InAttribute()] bool Return1BitMask = false);
        
        /// <summary>
        /// Adds a SurfaceFill flag, which defaults to true, between Tolerance and Return1BitMask.
        /// Because C# optional arguments are positional, a caller who wants only Return1BitMask set
        /// must name it or also pass SurfaceFill.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809379)]
        ImgX6.ImgX_Image GetColormatchedMaskEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref ImgX6.ImgX_POINT StartPoint, [System.Runtime.InteropServices.InAttribute()] double Tolerance = 0, [System.Runtime.InteropServices.InAttribute()] bool SurfaceFill = true, [System.Runtime.InteropServices.InAttribute()] bool Return1BitMask = false);
    }
}

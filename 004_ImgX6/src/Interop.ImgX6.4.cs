namespace ImgX6
{
    /// <summary>
    /// Import interface for the component. For a ComImport interface the declaration order of
    /// members fixes their slots, so new members go at the end and existing ones are never
    /// reordered. The DispIds must match the component's type library.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("0D7DA050-A858-436F-935E-A059B96D3D84")]
    [global::System.Runtime.InteropServices.TypeLibType((short)0x10)]
    public interface ImgX_Import___v0
    {
        /// <summary>
        /// Buffer is In/Out by ref, so the component may replace or alter the caller's array. The
        /// default ImageType is the enum's zero value, which no named ImgX_MemoryFileTypes member
        /// uses.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809346)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromMemoryFile([System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref global::System.Array Buffer, [System.Runtime.InteropServices.In] global::ImgX6.ImgX_MemoryFileTypes ImageType = default(global::ImgX6.ImgX_MemoryFileTypes), [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        [global::System.Runtime.InteropServices.DispId(1610809347)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromFile([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ImagePath, [System.Runtime.InteropServices.In] int Page = 0, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        [global::System.Runtime.InteropServices.DispId(1610809348)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromJPGScaled([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ImagePath, [System.Runtime.InteropServices.In] global::ImgX6.ImgX_JPGScaleFactors ScaleFactor, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText);
        [global::System.Runtime.InteropServices.DispId(1610809349)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromPicture([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] global::stdole.IPicture NewPicture, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        [global::System.Runtime.InteropServices.DispId(1610809350)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromClipBoard([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// l, t, w and h give the source rectangle, read from the device context passed as a 32-bit
        /// handle.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809352)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromDeviceContext([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In] int l, [System.Runtime.InteropServices.In] int t, [System.Runtime.InteropServices.In] int w, [System.Runtime.InteropServices.In] int h, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// CopyDIB defaults to true. Passing false hands over the DIB at pDIB without a copy, so
        /// the memory has to stay valid for as long as the component uses it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809353)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromDIB([System.Runtime.InteropServices.In] int pDIB, [System.Runtime.InteropServices.In] bool CopyDIB = true, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// The three pointers describe one bitmap: pixel data, header and palette. They must refer
        /// to matching parts of the same image.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809354)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromDIBParts([System.Runtime.InteropServices.In] int pDIBData, [System.Runtime.InteropServices.In] int pBitmapInfoHeader, [System.Runtime.InteropServices.In] int pPalette, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// The pointer, size and format describe one locked bitmap buffer. Width and Height have to
        /// match that buffer, or the component reads past it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809355)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromDotNet([System.Runtime.InteropServices.In] int BitmapPointer, [System.Runtime.InteropServices.In] int Width, [System.Runtime.InteropServices.In] int Height, [System.Runtime.InteropServices.In] int PixelFormat, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        [global::System.Runtime.InteropServices.DispId(1610809356)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromImgX([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] global::ImgX6.ImgX OtherImgX, [System.Runtime.InteropServices.In] bool Multipage = false, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// BackColor is Optional and passed by ref. When it is omitted, the component chooses the
        /// fill. ImageType defaults to 24-bit RGB.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809357)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromNew([System.Runtime.InteropServices.In] int Width, [System.Runtime.InteropServices.In] int Height, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::ImgX6.ImgX_Color BackColor, [System.Runtime.InteropServices.In] global::ImgX6.ImgX_ImageTypes ImageType = global::ImgX6.ImgX_ImageTypes.ixitRGB_24, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        [global::System.Runtime.InteropServices.DispId(1610809358)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromScreen([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Bytes is a VARIANT passed In/Out, so the component may replace the caller's object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809359)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromVariantArray([System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Bytes, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Bytes is In/Out by ref, the same as the Buffer of FromMemoryFile.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809360)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromByteArray([System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref global::System.Array Bytes, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        [global::System.Runtime.InteropServices.DispId(1610809361)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromURL([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string URL, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
    }

    [global::System.Runtime.InteropServices.Guid("E1F71E75-F631-47C8-BB4E-E535C55B749E")]
    public enum ImgX_InternetOptionFlags
    {
        ixifPragmaNoCache = 256,
        ixifDontCache = 67108864,
        ixifCacheIfNetFail = 65536,
        ixifIgnoreCertCnInvalid = 4096,
        ixifIgnoreCertDateInvalid = 8192,
        ixifKeepConnection = 4194304,
        ixifNoAuthentication = 262144,
        ixifNoAutoRedirect = 2097152,
        ixifNoCookies = 524288,
        /// <summary>
        /// This is int.MinValue, the sign bit. Any flag set that includes it becomes negative when
        /// combined with |, for example ixifReload | ixifPragmaNoCache == -2147483392. The values
        /// are distinct single bits meant to be OR-ed together, so they must not be renumbered.
        /// </summary>
        ixifReload = -2147483648
    }

    [global::System.Runtime.InteropServices.Guid("F77F83B2-5B94-4516-8FB5-70B38D11B735")]
    public enum ImgX_JPGDCT
    {
        ixdcDefault,
        ixdcSlow,
        ixdcFast,
        ixdcFloat
    }

    [global::System.Runtime.InteropServices.Guid("0CF4FF39-FC55-4505-A3D4-76BC1459B376")]
    public enum ImgX_JPGMarkerTypes
    {
        ixjmJPG_APP1 = 1,
        ixjmJPG_APP2 = 2,
        ixjmJPG_APP3 = 4,
        ixjmJPG_APP4 = 8,
        ixjmJPG_APP5 = 16,
        ixjmJPG_APP6 = 32,
        ixjmJPG_APP7 = 64,
        ixjmJPG_APP8 = 128,
        ixjmJPG_APP9 = 256,
        ixjmJPG_APP10 = 512,
        ixjmJPG_APP11 = 1024,
        ixjmJPG_APP12 = 2048,
        ixjmJPG_APP13 = 4096,
        ixjmJPG_APP14 = 8192,
        /// <summary>
        /// This equals 2^14 - 1: the OR of all fourteen single-bit marker values above, 1 through
        /// 8192. Adding a marker means raising this value to keep it a full mask.
        /// </summary>
        ixjmAllMarkers = 16383
    }

    [global::System.Runtime.InteropServices.Guid("653EA255-421A-4BC0-9F63-9868F21FE6E8")]
    public enum ImgX_JPGScaleFactors
    {
        /// <summary>
        /// Each value equals the denominator of its named fraction: 2 for half, 4 for quarter and 8
        /// for eighth.
        /// </summary>
        ixjsHalf = 2,
        ixjsQuarter = 4,
        ixjsEighth = 8
    }

    [global::System.Runtime.InteropServices.Guid("A1A0E027-562B-4289-9444-E09F30D06C3A")]
    public enum ImgX_JPGTransforms
    {
        ixjtNoTransform,
        ixjtFlipHorizontal,
        ixjtFlipVertical,
        ixjtTransverse,
        ixjtTranspose,
        ixjtRotate90,
        ixjtRotate180,
        ixjtRotate270
    }

    [global::System.Runtime.InteropServices.Guid("04F0C4E8-F730-425B-8B1E-4FEB6DD20192")]
    public enum ImgX_LineStyles
    {
        ixlsSolid,
        ixlsDash,
        ixlsDot,
        ixlsDashDot,
        ixlsDashDotDot
    }

    [global::System.Runtime.InteropServices.Guid("FFD4C168-BD9C-44FB-8E08-F21A46FA0471")]
    public enum ImgX_MemoryFileTypes
    {
        ixmfJPG = 1,
        ixmfPNG = 2,
        ixmfTIF = 3,
        ixmfPCX = 4,
        ixmfTGA = 5,
        ixmfBMP = 6,
        ixmfPSD = 9,
        ixmfWBMP = 10,
        ixmfGIF = 11,
        ixmfTLA = 12
    }

    [global::System.Runtime.InteropServices.Guid("BC481018-98E3-43E8-B386-29BA665C906F")]
    public enum ImgX_MorphologicalFilterTypes
    {
        ixfmDilation,
        ixfmErosion,
        ixfmOpen,
        ixfmClose,
        ixfmTopHat
    }

    [global::System.Runtime.InteropServices.Guid("67CE23BA-A3AE-4079-9DEA-776CBFBAE49F")]
    public enum ImgX_MotionBlurStyle
    {
        ixmbLinear,
        ixmbRadial,
        ixmbZoom
    }

    [global::System.Runtime.InteropServices.Guid("C9603C8E-ECA1-4D5E-BD41-456E6140E6DB")]
    public enum ImgX_NoiseFilterTypes
    {
        ixnfGaussian,
        ixnfNegativeExponential,
        ixnfRayleigh,
        ixnfUniform
    }

    [global::System.Runtime.InteropServices.Guid("CFC01613-F7EA-468E-8F6F-3F7B357C97EB")]
    public enum ImgX_OffsetTransformStyles
    {
        ixotNoWrap,
        ixotWrapXY,
        ixotWrapX,
        ixotWarpY
    }

    [global::System.Runtime.InteropServices.Guid("FB9E8EF8-7C4C-44AA-8B0C-5B9BC194FDD3")]
    public enum ImgX_Orientation
    {
        ixoHorizontal,
        ixoVertical
    }

    [global::System.Runtime.InteropServices.Guid("0C515878-57A0-4555-B0EC-228C03363524")]
    public enum ImgX_OverlayMergeType
    {
        ixotFastBlend,
        ixotAccurateBlend,
        ixotLogicalAND,
        ixotLogicalOR,
        ixotLogicalXOR,
        ixotMax,
        ixotMin,
        ixotSum,
        ixotDifference,
        ixotGreaterThenFactor,
        ixotLessThenFactor,
        ixotAbsoluteValueOfDifference,
        ixotMultiply,
        ixotMultiplyWithFactor,
        ixotScreen
    }

    [global::System.Runtime.InteropServices.Guid("226A8A5C-444D-45E2-A0AC-DCDE54DE5A47")]
    public enum ImgX_PCDResolution
    {
        ixprBaseQuarter,
        ixprBaseHalf,
        ixprBase,
        ixprBaseX2,
        ixprBaseX4,
        ixprBaseX8
    }

    /// <summary>
    /// The layout is sequential with Pack 4: two 32-bit ints, 8 bytes in all. The SafeArray
    /// VT_RECORD marshalling in Lines and Polygon depends on this exact layout, so no fields may be
    /// added or reordered.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
    [global::System.Runtime.InteropServices.Guid("5D878682-7098-4BDD-AEEB-26A5D505CF2A")]
    public struct ImgX_POINT
    {
        public int X;
        public int Y;
    }

    /// <summary>
    /// Creatable coclass for a palette. With ClassInterfaceType.None, callers reach it only through
    /// its declared interfaces.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("E0540341-C35C-49FB-9832-F09D4C9D87C1")]
    [global::System.Runtime.InteropServices.TypeLibType((short)2)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ImgX_PaletteClass : global::ImgX6._ImgX_Palette, global::ImgX6.ImgX_Palette
    {
        /// <summary>
        /// The index is a byte, so it can only address entries 0 through 255.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809348)]
        [return: global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::ImgX6.ImgX_Color GetEntry([System.Runtime.InteropServices.In] byte Index);

        [global::System.Runtime.InteropServices.DispId(1610809349)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetEntry([System.Runtime.InteropServices.In] byte Index, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::ImgX6.ImgX_Color NewColor);

        [global::System.Runtime.InteropServices.DispId(1610809353)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetPalette([System.Runtime.InteropServices.In] global::ImgX6.ImgX_PaletteTypes PaletteType);

        /// <summary>
        /// The result is a byte palette index. Exact is optional and In/Out and reports whether the
        /// match was exact. With AddIfSpace set to true, the palette itself may change.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809354)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern byte ClosestPaletteIndex([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] global::ImgX6.ImgX_Color Color, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.Optional] ref bool Exact, [System.Runtime.InteropServices.In] bool AddIfSpace = false);

        [global::System.Runtime.InteropServices.DispId(1610809357)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsGray();
    }

    [global::System.Runtime.InteropServices.Guid("47B95A22-7BF0-4528-B2F2-A8942D8A2A21")]
    public enum ImgX_PaletteTypes
    {
        ixptGrayScalePalette,
        ixptSystemPalette,
        ixptWebPalette,
        ixpt16ColorPalette,
        ixptBlackAndWhitePalette
    }

    [global::System.Runtime.InteropServices.Guid("94E001F3-5DC7-4651-94B5-C87BA8C125EB")]
    public enum ImgX_PenEndCaps
    {
        ixpcRound,
        ixpcSquare,
        ixpcFlat
    }

    [global::System.Runtime.InteropServices.Guid("2ADE2AFD-5D3B-4D4B-B0CF-E252408CAAAD")]
    public enum ImgX_RasterOps
    {
        /// <summary>
        /// The values are passed unchanged across the COM boundary as the component's
        /// raster-operation codes. They are not sequential, and each must stay exactly as defined,
        /// or a different operation is performed.
        /// </summary>
        ixroBlackness = 66,
        ixroDstInvert = 5570569,
        ixroMergeCopy = 12583114,
        ixroMergePaint = 12255782,
        ixroNotSrcCopy = 3342344,
        ixroNotSrcErase = 1114278,
        ixroPatCopy = 15728673,
        ixroPatInvert = 5898313,
        ixroPatPaint = 16452105,
        ixroSrcAnd = 8913094,
        ixroSrcCopy = 13369376,
        ixroSrcErase = 4457256,
        ixroSrcInvert = 6684742,
        ixroSrcPaint = 15597702,
        ixroWhiteness = 16711778
    }

    /// <summary>
    /// Render coclass. ComSourceInterfaces names the event interface as a double-NUL-terminated
    /// list, as that attribute expects, so the trailing \0\0 must stay.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("46C78621-5EDF-45DA-A4D9-B8EF30B3BF43")]
    [global::System.Runtime.InteropServices.ComSourceInterfaces("ImgX6.__ImgX_Render\0\0")]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ImgX_RenderClass : global::ImgX6._ImgX_Render, global::ImgX6.ImgX_Render, global::ImgX6.__ImgX_Render_Event
    {
        /// <summary>
        /// The getter and setter share one DispId because together they form a single COM property.
        /// Give any new accessor pair a shared id in the same way.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027077)]
        [return: global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern global::ImgX6.ImgX_Font get_Font();

        /// <summary>
        /// The value is passed by ref with In/Out marshalling. The component may write back through
        /// it, so the caller's reference can change after the call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027077)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_Font([System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::ImgX6.ImgX_Font p0);

        [global::System.Runtime.InteropServices.DispId(1745027076)]
        [return: global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern global::ImgX6.ImgX_Color get_ForeColor();

        [global::System.Runtime.InteropServices.DispId(1745027076)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_ForeColor([System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::ImgX6.ImgX_Color p0);

        /// <summary>
        /// Every source and destination coordinate defaults to 0, and RasterOp defaults to a plain
        /// source copy. TopImage is Optional and passed by ref.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809352)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Image([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::ImgX6.ImgX_Image TopImage, [System.Runtime.InteropServices.In] int FromX = 0, [System.Runtime.InteropServices.In] int FromY = 0, [System.Runtime.InteropServices.In] int FromW = 0, [System.Runtime.InteropServices.In] int FromH = 0, [System.Runtime.InteropServices.In] int ToX = 0, [System.Runtime.InteropServices.In] int ToY = 0, [System.Runtime.InteropServices.In] int ToW = 0, [System.Runtime.InteropServices.In] int ToH = 0, [System.Runtime.InteropServices.In] global::ImgX6.ImgX_RasterOps RasterOp = global::ImgX6.ImgX_RasterOps.ixroSrcCopy, [System.Runtime.InteropServices.In] bool MergeAlpha = false);

        [global::System.Runtime.InteropServices.DispId(1610809354)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Text([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In] int X, [System.Runtime.InteropServices.In] int Y, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);

        [global::System.Runtime.InteropServices.DispId(1610809355)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SingleLine([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref global::ImgX6.ImgX_POINT StartPoint, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref global::ImgX6.ImgX_POINT EndPoint);

        /// <summary>
        /// The points travel as a SafeArray of ImgX_POINT records, so the managed array must hold
        /// ImgX_POINT elements. StartPoint is passed separately.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809356)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Lines([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref global::ImgX6.ImgX_POINT StartPoint, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(global::ImgX6.ImgX_POINT))] ref global::System.Array Points);

        /// <summary>
        /// Points is a SafeArray of ImgX_POINT records, marshalled the same way as in Lines.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809357)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Polygon([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(global::ImgX6.ImgX_POINT))] ref global::System.Array Points, [System.Runtime.InteropServices.In] bool SmartFill);

        /// <summary>
        /// RoundingX and RoundingY default to 0.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809358)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Rectangle([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref global::ImgX6.ImgX_POINT StartPoint, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref global::ImgX6.ImgX_POINT EndPoint, [System.Runtime.InteropServices.In] int RoundingX = 0, [System.Runtime.InteropServices.In] int RoundingY = 0);

        /// <summary>
        /// Center is passed by ref with In/Out marshalling, so the component may write a new value
        /// back to it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809359)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Ellipse([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref global::ImgX6.ImgX_POINT Center, [System.Runtime.InteropServices.In] int RadiusX, [System.Runtime.InteropServices.In] int RadiusY);

        /// <summary>
        /// The parameters here run Top, then Left, which is the reverse of ChannelHistogram. Pass
        /// them by name, because positional calls copied from the other method swap the
        /// coordinates. Height defaults to 100.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809360)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void BrightnessHistogram([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In] int Top = 0, [System.Runtime.InteropServices.In] int Left = 0, [System.Runtime.InteropServices.In] int Height = 100);

        /// <summary>
        /// Channel defaults to 0, and Left and Top default to the origin.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809361)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ChannelHistogram([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In] int Channel = 0, [System.Runtime.InteropServices.In] int Left = 0, [System.Runtime.InteropServices.In] int Top = 0, [System.Runtime.InteropServices.In] int Height = 100);

        /// <summary>
        /// w and h are In/Out and return the measured text size. Alignment defaults to left.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809363)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void TextBound([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In] int X, [System.Runtime.InteropServices.In] int Y, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref int w, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref int h, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text, [System.Runtime.InteropServices.In] global::ImgX6.ImgX_TextAlignments Alignment = global::ImgX6.ImgX_TextAlignments.ixtaLeft);
    }
}

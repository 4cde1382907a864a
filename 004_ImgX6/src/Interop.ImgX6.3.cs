namespace ImgX6
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Export surface of the COM image object. Members are bound by DispId and vtable order, so
    /// reordering, inserting or removing members here breaks calls into the component.
    /// </summary>
    [ComImport()]
    [Guid("3C757E94-4992-4250-A00D-A60C8C822105")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ImgX_Export___v0
    {
        
        /// <summary>
        /// The DispIds follow a consecutive sequence with gaps (…349, …352, then …355, …356, …359).
        /// The gaps must stay, since each number must match the one the type library assigns.
        /// </summary>
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ToClipboard();

        /// <summary>
        /// The handle comes back as a 32-bit int, so it cannot hold a full pointer value in a
        /// 64-bit process.
        /// </summary>
        [DispId(1610809345)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int ToDIB();

        [DispId(1610809346)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        stdole.IPicture ToPicture();

        /// <summary>
        /// BitmapPointer is also a 32-bit int, with the same width limit as ToDIB. PixelFormat is
        /// passed by reference and may be rewritten by the component. When omitted it starts at 0.
        /// </summary>
        [DispId(1610809347)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ToDotNet(
            [In()] int BitmapPointer, 
            [In()] [Out()] [Optional()] [DefaultParameterValue(0)] [MarshalAs(UnmanagedType.I4)] ref int PixelFormat);

        /// <summary>
        /// The result is marshalled as a VARIANT, so callers receive a boxed object and must cast
        /// it to the array type they expect.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1610809348)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object ToVariantArray();

        /// <summary>
        /// Buffer is passed in and out as a SAFEARRAY reference, so the component may replace the
        /// caller's array with a new one rather than fill the old one.
        /// </summary>
        [DispId(1610809349)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ToByteArray([In()] [Out()] ref Array Buffer);

        /// <summary>
        /// BitsPerPixel defaults to 0 and Multipage to true. Callers omitting them get whatever the
        /// component does with those defaults. Multipage is marshalled as VARIANT_BOOL (-1/0), not
        /// a 4-byte BOOL.
        /// </summary>
        [DispId(1610809350)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ToFile(
            [In()] [MarshalAs(UnmanagedType.BStr)] string ImagePath, 
            [In()] ImgX_FileSaveTypes ImageType, 
            [In()] [MarshalAs(UnmanagedType.I4)] int BitsPerPixel = 0, 
            [In()] [MarshalAs(UnmanagedType.VariantBool)] bool Multipage = true);

        /// <summary>
        /// This returns the encoded file as a VARIANT instead of filling a caller buffer as
        /// ToMemoryFile does. The parameter defaults match ToMemoryFile.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1610809351)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object ToMemoryFileVariant(
            [In()] ImgX_MemoryFileTypes ImageType, 
            [In()] [MarshalAs(UnmanagedType.I4)] int BitsPerPixel = 0, 
            [In()] [MarshalAs(UnmanagedType.VariantBool)] bool Multipage = true);

        /// <summary>
        /// This is the same encoding as ToMemoryFileVariant, but Buffer is in/out, so the array
        /// reference held by the caller may change after the call.
        /// </summary>
        [DispId(1610809352)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ToMemoryFile(
            [In()] [Out()] ref Array Buffer, 
            [In()] ImgX_MemoryFileTypes ImageType, 
            [In()] [MarshalAs(UnmanagedType.I4)] int BitsPerPixel = 0, 
            [In()] [MarshalAs(UnmanagedType.VariantBool)] bool Multipage = true);

        /// <summary>
        /// Width and Height default to 0. GrayScale is a VARIANT_BOOL.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809355)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        stdole.IPicture ToIcon(
            [In()] [MarshalAs(UnmanagedType.I4)] int Width = 0, 
            [In()] [MarshalAs(UnmanagedType.I4)] int Height = 0, 
            [In()] [MarshalAs(UnmanagedType.VariantBool)] bool GrayScale = false);

        /// <summary>
        /// HotSpotX and HotSpotY default to 0, which is the top-left corner. The other defaults
        /// mirror ToIcon.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809356)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        stdole.IPicture ToCursor(
            [In()] [MarshalAs(UnmanagedType.I4)] int Width = 0, 
            [In()] [MarshalAs(UnmanagedType.I4)] int Height = 0, 
            [In()] [MarshalAs(UnmanagedType.I4)] int HotSpotX = 0, 
            [In()] [MarshalAs(UnmanagedType.I4)] int HotSpotY = 0, 
            [In()] [MarshalAs(UnmanagedType.VariantBool)] bool GrayScale = false);

        /// <summary>
        /// The image is added to the file at FileName rather than replacing it.
        /// </summary>
        [DispId(1610809359)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AppendTIFF([In()] [MarshalAs(UnmanagedType.BStr)] string FileName);
    }
    
    /// <summary>
    /// Values run implicitly from ixfoUnknown = 0 through ixfoTLA = 12. ixfoPCD is pinned to 13, so
    /// adding a member before it would shift the implicit values but not PCD's.
    /// </summary>
    [Guid("B877B914-7143-4219-B385-7A640819E2FE")]
    public enum ImgX_FileOpenTypes
    {
        
        ixfoUnknown,
        
        ixfoJPG,
        
        ixfoPNG,
        
        ixfoTIF,
        
        ixfoPCX,
        
        ixfoTGA,
        
        ixfoBMP,
        
        ixfoWMF,
        
        ixfoEMF,
        
        ixfoPSD,
        
        ixfoWBMP,
        
        ixfoGIF,
        
        ixfoTLA,
        
        /// <summary>
        /// This value is explicit and continues the sequence. Any new member inserted above must
        /// keep the implicit ones aligned with the component.
        /// </summary>
        ixfoPCD = 13,
    }
    
    /// <summary>
    /// Save types start at 1 and mirror the open types minus ixfoUnknown, so numeric values line up
    /// with ImgX_FileOpenTypes for the same format. PCD has no save entry.
    /// </summary>
    [Guid("A96D1707-6A34-4A0E-BCD2-7F5A820A0724")]
    public enum ImgX_FileSaveTypes
    {
        
        ixfsJPG = 1,
        
        ixfsPNG = 2,
        
        ixfsTIF = 3,
        
        ixfsPCX = 4,
        
        ixfsTGA = 5,
        
        ixfsBMP = 6,
        
        ixfsWMF = 7,
        
        ixfsEMF = 8,
        
        ixfsPSD = 9,
        
        ixfsWBMP = 10,
        
        ixfsGIF = 11,
        
        ixfsTLA = 12,
    }
    
    /// <summary>
    /// ixfsNone is -1, so the remaining members count up from 0 and ixfsSolid is 6. The member
    /// names overlap the ixfs prefix of ImgX_FileSaveTypes, so qualify them with the enum name.
    /// </summary>
    [Guid("FC697F6F-3A2E-432D-8D0C-3F78B1A255B5")]
    public enum ImgX_FillStyles
    {
        
        ixfsNone = -1,
        
        ixfsHorizontal,
        
        ixfsVertical,
        
        ixfsForwardDiagonal,
        
        ixfsBackwardDiagonal,
        
        ixfsCross,
        
        ixfsDiagonalCross,
        
        ixfsSolid,
    }
    
    /// <summary>
    /// This is the COM-creatable coclass. The doubled-null string lists the event source interface.
    /// Every method is extern, and the runtime dispatches it through the COM interface, so no
    /// managed body can be added.
    /// </summary>
    [ComImport()]
    [Guid("3923748A-3384-4A18-89A0-E5C2A11C2E09")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("ImgX6.__ImgX_Filters\0\0")]
    public class ImgX_FiltersClass : _ImgX_Filters, ImgX_Filters, __ImgX_Filters_Event
    {
        
        /// <summary>
        /// Color is an optional in/out interface reference, so the component may replace the
        /// caller's color object. Every filter takes UndoText last, defaulting to an empty string.
        /// </summary>
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Negative(
            [In()] [Out()] [Optional()] [MarshalAs(UnmanagedType.Interface)] ref ImgX_Color Color, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Plain bool parameters here have no VariantBool marshalling, unlike the bool parameters
        /// elsewhere in this file. Changing either form alters the wire type the component
        /// receives.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809345)]
        public virtual extern void Blur(
            [In()] int Percent, 
            [In()] int FilterSize = 3, 
            [In()] bool IgnoreAlpha = false, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809346)]
        public virtual extern void BlurGaussian(
            [In()] int Intensity, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809347)]
        public virtual extern void Soften(
            [In()] int Percent = 50, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Filter is passed by reference as a SAFEARRAY. k defaults to 1.0, so the kernel weights
        /// are used unscaled unless told otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809348)]
        public virtual extern void CustomFilter(
            [In()] [Out()] ref Array Filter, 
            [In()] [MarshalAs(UnmanagedType.R8)] double k = 1d, 
            [In()] [MarshalAs(UnmanagedType.VariantBool)] bool Traditional = false, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// DispId jumps from …348 to …350, and later to …353. These numbers must match the type
        /// library, not a contiguous count. Channels travels as a 32-bit integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809350)]
        public virtual extern void CustomMatrix(
            [In()] [Out()] ref Array Matrix, 
            [In()] [MarshalAs(UnmanagedType.R8)] double k = 1d, 
            [In()] [MarshalAs(UnmanagedType.I4)] ImgX_ColorChannels Channels = ImgX_ColorChannels.ixcAll, 
            [In()] [MarshalAs(UnmanagedType.VariantBool)] bool ZeroOtherChannels = false, 
            [In()] [MarshalAs(UnmanagedType.VariantBool)] bool Feedback = false, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Brightness and Contrast take the same three numeric parameters in swapped order. With
        /// named arguments this is harmless, but positional calls must follow each signature.
        /// </summary>
        [DispId(1610809353)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Brightness(
            [In()] int Brightness, 
            [In()] int Contrast = 0, 
            [In()] bool IgnoreAlpha = true, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809354)]
        public virtual extern void Contrast(
            [In()] int Contrast, 
            [In()] int Brightness = 0, 
            [In()] bool IgnoreAlpha = true, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809355)]
        public virtual extern void Colorize(
            [In()] [MarshalAs(UnmanagedType.Interface)] ImgX_Color Color, 
            [In()] bool ApplyHue = true, 
            [In()] bool ApplySaturation = false, 
            [In()] bool ApplyLuminance = false, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(1610809356)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Intensify(
            [In()] int Intensity = 100, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809357)]
        public virtual extern void Vibration(
            [In()] int Percent = 75, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809358)]
        public virtual extern void EdgeDetection(
            [In()] int Percent = 50, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809359)]
        public virtual extern void Mosaic(
            [In()] int BlockSizeX, 
            [In()] int BlockSizeY, 
            [In()] ImgX_ColorChannels Channels = ImgX_ColorChannels.ixcAll, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809360)]
        public virtual extern void Emboss(
            [In()] int Angle = 45, 
            [In()] int Elevation = 45, 
            [In()] int Offset = 10, 
            [In()] bool Texture = false, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809361)]
        public virtual extern void Sharpen(
            [In()] int Percent = 50, 
            [In()] int FilterSize = 3, 
            [In()] bool IgnoreAlpha = true, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// The thresholds are single bytes (0–255), with defaults of 8 and 248. Values outside that
        /// range cannot be passed.
        /// </summary>
        [DispId(1610809362)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AutoBrightness(
            [In()] [MarshalAs(UnmanagedType.U1)] byte LowThreshold = 8, 
            [In()] [MarshalAs(UnmanagedType.U1)] byte HighThreshold = 248, 
            [In()] bool EvenDistibution = false, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(1610809363)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Despeckle(
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(1610809364)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void MedianCut(
            [In()] int FilterSize = 3, 
            [In()] bool IgnoreAlpha = true, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809365)]
        public virtual extern void Gamma(
            [In()] double NewGamma, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// The rectangle corners X1, Y1, X2, Y2 have no defaults and must always be supplied.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809366)]
        public virtual extern void RedEyeReduction(
            [In()] int X1, 
            [In()] int Y1, 
            [In()] int X2, 
            [In()] int Y2, 
            [In()] int SaturationLevel = 50, 
            [In()] int ColorRange = 50, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(1610809367)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void UnsharpMask(
            [In()] int Threshold, 
            [In()] double Amount, 
            [In()] double Sigma, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809368)]
        public virtual extern void Morphological(
            [In()] [Out()] ref Array Matrix, 
            [In()] [MarshalAs(UnmanagedType.I4)] ImgX_MorphologicalFilterTypes MorphoType, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// OtherImage is in/out, so the caller's reference may be replaced. MinLimit and MaxLimit
        /// default to 0 and 1.
        /// </summary>
        [DispId(1610809369)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void NormalizedDifference(
            [In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref ImgX_Image OtherImage, 
            [In()] [MarshalAs(UnmanagedType.R8)] double MinLimit = 0d, 
            [In()] [MarshalAs(UnmanagedType.R8)] double MaxLimit = 1d, 
            [In()] [MarshalAs(UnmanagedType.R8)] double Threshold = 0d, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809370)]
        public virtual extern void ArithmeticMean(
            [In()] int FilterSize = 3, 
            [In()] bool IgnoreAlpha = true, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809371)]
        public virtual extern void GeometricMean(
            [In()] int FilterSize = 3, 
            [In()] bool IgnoreAlpha = true, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809372)]
        public virtual extern void HarmonicMean(
            [In()] int FilterSize = 3, 
            [In()] bool IgnoreAlpha = true, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(1610809373)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void YpMean(
            [In()] int FilterSize = 3, 
            [In()] bool RemovePositiveOutliers = false, 
            [In()] bool IgnoreAlpha = true, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809374)]
        public virtual extern void Midpoint(
            [In()] int FilterSize = 3, 
            [In()] bool IgnoreAlpha = true, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809375)]
        public virtual extern void Maximum(
            [In()] int FilterSize = 3, 
            [In()] bool IgnoreAlpha = true, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809376)]
        public virtual extern void Minimum(
            [In()] int FilterSize = 3, 
            [In()] bool IgnoreAlpha = true, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// NoiseType and Variance are both sent as I4. Variance has no default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809377)]
        public virtual extern void Noise(
            [In()] [MarshalAs(UnmanagedType.I4)] ImgX_NoiseFilterTypes NoiseType, 
            [In()] [MarshalAs(UnmanagedType.I4)] int Variance, 
            [In()] bool Monochromatic = false, 
            [In()] bool IgnoreAlpha = true, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Both thresholds are plain ints here. AutoBrightness, by contrast, takes byte thresholds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809378)]
        public virtual extern void Threshold(
            [In()] int LowThreshold = 30, 
            [In()] int HighThreshold = 225, 
            [In()] bool IgnoreAlpha = true, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809379)]
        public virtual extern void CannyEdgeDetection(
            [In()] int Intensity, 
            [In()] int Low = 40, 
            [In()] int High = 60, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Unlike Negative, Color here is required rather than optional, though it is still passed
        /// by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809380)]
        public virtual extern void Duotone(
            [In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref ImgX_Color Color, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(1610809381)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Posterize(
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809382)]
        public virtual extern void HALFTONE(
            [In()] int MaxDotSize, 
            [In()] bool SmoothDots = false, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(1610809383)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Solarize(
            [In()] bool IgnoreAlpha = false, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809384)]
        public virtual extern void Tint(
            [In()] int Tint, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// DispIds skip from …384 to …388 and then …392. Keep the gaps when editing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809388)]
        public virtual extern void Saturation(
            [In()] [MarshalAs(UnmanagedType.R8)] double Level, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809392)]
        public virtual extern void HighPass(
            [In()] double Radius, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");
    }
}

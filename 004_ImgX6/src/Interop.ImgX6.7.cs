using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ImgX6
{
    /// <summary>
    /// Default interface type is dual, so calls may go through the vtable by declaration order.
    /// Adding, removing or reordering members in this or any interface here can send a call to the
    /// wrong slot.
    /// </summary>
    [Guid("F264A21B-92D8-4D6A-BAF9-366860D9672E")]
    [ComImport()]
    [TypeLibType((short)0x10D0)]
    public interface _ImgX_Color
    {
        /// <summary>
        /// Each channel value is a byte, so callers must clamp to 0-255 first. A wider value will
        /// not convert to byte implicitly.
        /// </summary>
        [DispId(0x6003000B)]
        void SetHSLColor([In] byte Hue, [In] byte Sat, [In] byte Lum);

        [DispId(0x6003000C)]
        void SetRGBColor([In] byte Red, [In] byte Green, [In] byte Blue);

        [DispId(0x6003000D)]
        void SetRGBAColor([In] byte Red, [In] byte Green, [In] byte Blue, [In] byte Alpha);

        /// <summary>
        /// The result is a separate color object, so changing it does not alter this one.
        /// </summary>
        [DispId(0x6003000E)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Color Clone();
    }

    [Guid("CF9FEE8C-DEC0-4559-9051-224C66B0005E")]
    [TypeLibType((short)0x10D0)]
    [ComImport()]
    public interface _ImgX_Channels
    {
        /// <summary>
        /// The arrays are passed by ref as SAFEARRAYs and may come back changed. Callers should
        /// read the variables again after the call rather than keep the old references.
        /// </summary>
        [DispId(0x60030000)]
        void ReplaceRGB([In, Out] ref Array Red, [In, Out] ref Array Green, [In, Out] ref Array Blue, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x60030001)]
        void ReplaceRGBA([In, Out] ref Array Red, [In, Out] ref Array Green, [In, Out] ref Array Blue, [In, Out] ref Array Alpha, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x60030002)]
        void ReplaceAlpha([In, Out] ref Array Alpha, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x60030003)]
        void AdjustPercent([In] float Red = 0f, [In] float Green = 0f, [In] float Blue = 0f, [In] float Alpha = 0f, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x60030004)]
        void AdjustLiteral([In] int Red = 0, [In] int Green = 0, [In] int Blue = 0, [In] int Alpha = 0, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// These parameters are Optional but have no default value. An omitted argument reaches the
        /// component as a missing argument, not as zero.
        /// </summary>
        [DispId(0x60030006)]
        void AdjustHSLLiteral([In, Optional] int Hue, [In, Optional] int Saturation, [In, Optional] int Luminance, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x60030007)]
        void AdjustHSLPercent([In, Optional] float Hue, [In, Optional] float Saturation, [In, Optional] float Luminance, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x60030009)]
        void ClearAlpha([In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Shift takes separate X and Y offsets for the selected channels only.
        /// </summary>
        [DispId(0x60030010)]
        void Shift([In] ImgX_ColorChannels Channels, [In] int OffsetX, [In] int OffsetY, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x60030011)]
        void AntialiasAlpha([In] double AntialiasLevel = 1.0, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// The defaults 0, 1, 2, 3 map each channel to itself, so a call with no arguments leaves
        /// the image unchanged.
        /// </summary>
        [DispId(0x60030012)]
        void Swap([In] byte ChannelOrder1 = 0, [In] byte ChannelOrder2 = 1, [In] byte ChannelOrder3 = 2, [In] byte ChannelOrder4 = 3, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x60030013)]
        void SetAlphaFromMask([In, MarshalAs(UnmanagedType.Interface)] ImgX_Image Mask, [In] bool SizeToFit = true, [In] double Antialias = 0.0, [In] ImgX_AlphaMergeTypes MergeType = ImgX_AlphaMergeTypes.ixmtUseMostTransparent, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x60030014)]
        void SetConstantAlpha([In] byte Opacity, [In] ImgX_AlphaMergeTypes MergeType = ImgX_AlphaMergeTypes.ixmtUseMostTransparent, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// The color is passed by ref, so a caller using a field or property must copy it to a
        /// local first.
        /// </summary>
        [DispId(0x60030015)]
        void SetAlphaByColor([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color Color, [In] float Tolerance = 1f, [In] byte MatchAlpha = 0, [In] byte NonMatchAlpha = 0xff, [In] double Antialias = 0.0, [In] ImgX_AlphaMergeTypes MergeType = ImgX_AlphaMergeTypes.ixmtUseMostTransparent, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// IDispatchConstant lets an omitted color be sent as a dispatch default instead of null.
        /// </summary>
        [DispId(0x60030018)]
        void FlattenAlpha([Optional, In, Out, MarshalAs(UnmanagedType.Interface), IDispatchConstant] ref ImgX_Color BackColor, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x60030019)]
        void Combine([In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x6003001a)]
        void Split([In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x6003001b)]
        void ReplaceIndexed([In, Out] ref Array LUT, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
    }

    [ComImport()]
    [TypeLibType((short)0x10D0)]
    [Guid("C0A5D763-9567-49B3-A47F-53B869CC8AC1")]
    public interface _ImgX
    {
        [DispId(0x60030031)]
        void ConserveMemory();

        /// <summary>
        /// UndoText is required here, unlike the optional UndoText on the edit methods.
        /// </summary>
        [DispId(0x60030032)]
        void UndoAddLevel([In, MarshalAs(UnmanagedType.BStr)] string UndoText);

        /// <summary>
        /// RedoItem defaults to 0.
        /// </summary>
        [DispId(0x68030028)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_RedoText([In] int RedoItem = 0);

        [DispId(0x60030038)]
        void Undo();

        [DispId(0x60030039)]
        void Redo();

        /// <summary>
        /// The unlock code is passed as a BSTR exactly as given.
        /// </summary>
        [DispId(0x6003003e)]
        void RegisterLZW([In, MarshalAs(UnmanagedType.BStr)] string LZW_Unlock_Code);

        /// <summary>
        /// The result is a bool, so a caller can check it instead of relying on an exception.
        /// </summary>
        [DispId(0x6003003f)]
        bool Register([In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, MarshalAs(UnmanagedType.BStr)] string RegCode);

        /// <summary>
        /// The getter and setter share one DispId because they are the two halves of one COM
        /// property. Both must keep it when either one is edited.
        /// </summary>
        [DispId(0x68030022)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Image get_Image();

        /// <summary>
        /// The setter takes the image by ref. The caller needs a variable, and the reference it
        /// holds may be replaced after the call.
        /// </summary>
        [DispId(0x68030022)]
        void set_Image([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Image p0);

        [DispId(0x68030018)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Color get_BackgroundColor();

        [DispId(0x68030018)]
        void set_BackgroundColor([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color p0);
    }

    [TypeLibType((short)0x10D0)]
    [ComImport()]
    [Guid("35C9B4F4-D6C3-4539-BDA6-7A61450C7EBF")]
    public interface _ImgX_Draw
    {
        [DispId(0x68030008)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Font get_Font();

        [DispId(0x68030008)]
        void set_Font([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Font p0);

        [DispId(0x68030005)]
        void set_Texture([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Image p0);

        [DispId(0x68030005)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Image get_Texture();

        /// <summary>
        /// Parameter is passed with the chosen MergeOption.
        /// </summary>
        [DispId(0x6003000a)]
        void ImageWithMergeOptions([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Image TopImage, [In] int X = 0, [In] int Y = 0, [In] ImgX_OverlayMergeType MergeOption = ImgX_OverlayMergeType.ixotFastBlend, [In] double Parameter = 0.0, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// TransparentColor follows parameters with defaults and is itself Optional by ref. Named
        /// arguments are the practical way to set it alone.
        /// </summary>
        [DispId(0x6003000b)]
        void Image([In, MarshalAs(UnmanagedType.Interface)] ImgX_Image TopImage, [In, Optional, DefaultParameterValue(0)] int X, [In, Optional, DefaultParameterValue(0)] int Y, [Optional, In, Out, MarshalAs(UnmanagedType.Interface), IDispatchConstant] ref ImgX_Color TransparentColor, [In] float Tolerance = 1f, [In] bool Colormatch8bit = true, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x6003000c)]
        void ImageWithAlpha([In, MarshalAs(UnmanagedType.Interface)] ImgX_Image TopImage, [In] int X = 0, [In] int Y = 0, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x60030013)]
        void SingleLine([In, Out] ref ImgX_POINT StartPoint, [In, Out] ref ImgX_POINT EndPoint, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Points must be a SAFEARRAY of ImgX_POINT records. An array of any other element type
        /// fails when marshalled.
        /// </summary>
        [DispId(0x60030015)]
        void Lines([In, Out] ref ImgX_POINT StartPoint, [In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(ImgX_POINT))] ref Array Points, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Points uses the same ImgX_POINT record array rule as Lines.
        /// </summary>
        [DispId(0x60030016)]
        void Polygon([In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(ImgX_POINT))] ref Array Points, [In] bool SmartFill, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Rounding of 0 on both axes gives square corners.
        /// </summary>
        [DispId(0x60030018)]
        void Rectangle([In, Out] ref ImgX_POINT StartPoint, [In, Out] ref ImgX_POINT EndPoint, [In] int RoundingX = 0, [In] int RoundingY = 0, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x60030019)]
        void Ellipse([In, Out] ref ImgX_POINT Center, [In] int RadiusX, [In] int RadiusY, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x68030002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Color get_ForeColor();

        [DispId(0x68030002)]
        void set_ForeColor([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color p0);

        [DispId(0x6003001b)]
        void FloodFill([In, Out] ref ImgX_POINT StartPoint, [In] float Tolerance = 1f, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x6003001c)]
        void Text([In] int X, [In] int Y, [In, MarshalAs(UnmanagedType.BStr)] string Text, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// w and h are passed in and may be rewritten by the call. Read them afterwards instead of
        /// reusing the values passed in.
        /// </summary>
        [DispId(0x6003001d)]
        void TextBound([In] int X, [In] int Y, [In, Out] ref int w, [In, Out] ref int h, [In, MarshalAs(UnmanagedType.BStr)] string Text, [In] ImgX_TextAlignments Alignment = ImgX_TextAlignments.ixtaLeft, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// The size comes back through w and h. Nothing is drawn, and no undo text is taken.
        /// </summary>
        [DispId(0x6003001e)]
        void CalcTextSize([In, MarshalAs(UnmanagedType.BStr)] string Text, [In, Out] ref int w, [In, Out] ref int h);

        /// <summary>
        /// Unlike FloodFill, this takes a SurfaceFill flag, which defaults to true.
        /// </summary>
        [DispId(0x6003002a)]
        void FloodFillEx([In, Out] ref ImgX_POINT StartPoint, [In] float Tolerance = 1f, [In] bool SurfaceFill = true, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
    }
}

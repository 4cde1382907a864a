namespace ImgX6
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("ImgX6.__ImgX_Draw\0\0"), Guid("100D9B2B-4823-49D2-863C-43FFFFDD8215")]
    public class ImgX_DrawClass : _ImgX_Draw, ImgX_Draw, __ImgX_Draw_Event
    {
        /// <summary>
        /// The getter and setter carry the same DispId because COM exposes them as one property;
        /// changing either id alone breaks the pairing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030008), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImgX_Font get_Font();
        /// <summary>
        /// The setter takes the font by ref as the type library declares it, so callers must pass a
        /// variable rather than a property or expression.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030008), SpecialName]
        public virtual extern void set_Font([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Font p0);
        /// <summary>
        /// Texture shares DispId 0x68030005 with its getter below, the same property-pair rule as
        /// Font.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030005), SpecialName]
        public virtual extern void set_Texture([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Image p0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030005), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImgX_Image get_Texture();
        /// <summary>
        /// TransparentColor is marked IDispatchConstant, so when it is omitted the marshaller
        /// supplies a missing dispatch value rather than a null colour. Tolerance defaults to 1 and
        /// UndoText to an empty string.
        /// </summary>
        [DispId(0x6003000b), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Image([In, MarshalAs(UnmanagedType.Interface)] ImgX_Image TopImage, [Optional, DefaultParameterValue(0), In] int X, [Optional, DefaultParameterValue(0), In] int Y, [Optional, In, Out, MarshalAs(UnmanagedType.Interface), IDispatchConstant] ref ImgX_Color TransparentColor, [Optional, DefaultParameterValue(1f), In] float Tolerance, [Optional, DefaultParameterValue(true), In] bool Colormatch8bit, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string UndoText);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000c)]
        public virtual extern void ImageWithAlpha([In, MarshalAs(UnmanagedType.Interface)] ImgX_Image TopImage, [In, Optional, DefaultParameterValue(0)] int X, [In, Optional, DefaultParameterValue(0)] int Y, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string UndoText);
        /// <summary>
        /// Unlike Image and ImageWithAlpha, TopImage is passed by ref here, so the callee may
        /// replace the caller's reference. The meaning of Parameter depends on MergeOption.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000a)]
        public virtual extern void ImageWithMergeOptions([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Image TopImage, [Optional, DefaultParameterValue(0), In] int X, [Optional, DefaultParameterValue(0), In] int Y, [Optional, DefaultParameterValue(ImgX_OverlayMergeType.ixotFastBlend), In] ImgX_OverlayMergeType MergeOption, [Optional, DefaultParameterValue(0.0), In] double Parameter, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string UndoText);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030013)]
        public virtual extern void SingleLine([In, Out] ref ImgX_POINT StartPoint, [In, Out] ref ImgX_POINT EndPoint, [MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue(""), In] string UndoText);
        /// <summary>
        /// Points must be a one-dimensional SAFEARRAY of ImgX_POINT records; an array of any other
        /// element type fails at marshalling, before the call reaches the component.
        /// </summary>
        [DispId(0x60030015), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Lines([In, Out] ref ImgX_POINT StartPoint, [In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(ImgX_POINT))] ref Array Points, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string UndoText);
        /// <summary>
        /// Polygon uses the same SAFEARRAY-of-ImgX_POINT rule as Lines. SmartFill has no default,
        /// so it must always be passed.
        /// </summary>
        [DispId(0x60030016), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Polygon([In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(ImgX_POINT))] ref Array Points, [In] bool SmartFill, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string UndoText);
        /// <summary>
        /// RoundingX and RoundingY default to 0.
        /// </summary>
        [DispId(0x60030018), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Rectangle([In, Out] ref ImgX_POINT StartPoint, [In, Out] ref ImgX_POINT EndPoint, [In, Optional, DefaultParameterValue(0)] int RoundingX, [Optional, DefaultParameterValue(0), In] int RoundingY, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string UndoText);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030019)]
        public virtual extern void Ellipse([In, Out] ref ImgX_POINT Center, [In] int RadiusX, [In] int RadiusY, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string UndoText);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImgX_Color get_ForeColor();
        /// <summary>
        /// The setter shares DispId 0x68030002 with get_ForeColor because the two form one COM
        /// property, and it takes the colour by ref.
        /// </summary>
        [DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_ForeColor([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color p0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001b)]
        public virtual extern void FloodFill([In, Out] ref ImgX_POINT StartPoint, [Optional, DefaultParameterValue(1f), In] float Tolerance, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string UndoText);
        [DispId(0x6003001c), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Text([In] int X, [In] int Y, [In, MarshalAs(UnmanagedType.BStr)] string Text, [MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue(""), In] string UndoText);
        /// <summary>
        /// w and h are passed by ref, so the component can write back through them; pass variables,
        /// not constants.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001d)]
        public virtual extern void TextBound([In] int X, [In] int Y, [In, Out] ref int w, [In, Out] ref int h, [In, MarshalAs(UnmanagedType.BStr)] string Text, [Optional, DefaultParameterValue(ImgX_TextAlignments.ixtaLeft), In] ImgX_TextAlignments Alignment, [MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue(""), In] string UndoText);
        /// <summary>
        /// w and h are in/out, so the caller's variables hold whatever values the component writes
        /// back after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001e)]
        public virtual extern void CalcTextSize([In, MarshalAs(UnmanagedType.BStr)] string Text, [In, Out] ref int w, [In, Out] ref int h);
        /// <summary>
        /// FloodFillEx adds SurfaceFill to FloodFill, defaulting to true; the other parameters keep
        /// FloodFill's defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002a)]
        public virtual extern void FloodFillEx([In, Out] ref ImgX_POINT StartPoint, [Optional, DefaultParameterValue(1f), In] float Tolerance, [Optional, DefaultParameterValue(true), In] bool SurfaceFill, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string UndoText);
    }

    [Guid("1072BEEE-E41C-45EE-9FE4-0042791ACE0C")]
    public enum ImgX_ColorChannels
    {
        /// <summary>
        /// Channel values act as bit flags: red 1, green 2, blue 4, so the other members are their
        /// sums (yellow 3 = red + green, magenta 5 = red + blue, cyan 6 = green + blue).
        /// </summary>
        ixcBlack = 0,
        ixcRED = 1,
        ixcGREEN = 2,
        ixcYellow = 3,
        ixcBLUE = 4,
        ixcMagenta = 5,
        ixcCyan = 6,
        ixcAll = 7,
        /// <summary>
        /// ixcWhite and ixcAll share the value 7, so Enum.ToString or switch labels cannot tell
        /// them apart and only one of them may appear as a case label.
        /// </summary>
        ixcWhite = 7
    }

    /// <summary>
    /// TypeLibType 2 marks this coclass as creatable, so it can be constructed directly with new.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("E4EFC9C6-4DF7-4F1D-BE79-42FDC36731FE"), TypeLibType((short) 2)]
    public class ImgX_ColorClass : _ImgX_Color, ImgX_Color
    {
        /// <summary>
        /// Every component is a byte, so each is limited to 0–255; hue is therefore on a 0–255
        /// scale, not degrees.
        /// </summary>
        [DispId(0x6003000b), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetHSLColor([In] byte Hue, [In] byte Sat, [In] byte Lum);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000c)]
        public virtual extern void SetRGBColor([In] byte Red, [In] byte Green, [In] byte Blue);
        [DispId(0x6003000d), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetRGBAColor([In] byte Red, [In] byte Green, [In] byte Blue, [In] byte Alpha);
        [DispId(0x6003000e), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImgX_Color Clone();
    }

    /// <summary>
    /// TypeLibType 0x10 marks the interface as hidden. The DispIds are not contiguous (0x60030005,
    /// 0x60030008 and 0x6003000a to 0x6003000f are absent), so each id must stay bound to its own
    /// method.
    /// </summary>
    [Guid("B46B1AA5-091E-4D4D-BF33-D4021C9BB456"), ComImport, TypeLibType((short) 0x10)]
    public interface ImgX_Channels___v0
    {
        /// <summary>
        /// Each channel array goes by ref as a SAFEARRAY; the arrays presumably need matching
        /// lengths, but nothing here checks that.
        /// </summary>
        [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)]
        void ReplaceRGB([In, Out] ref Array Red, [In, Out] ref Array Green, [In, Out] ref Array Blue, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string UndoText);
        [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall)]
        void ReplaceRGBA([In, Out] ref Array Red, [In, Out] ref Array Green, [In, Out] ref Array Blue, [In, Out] ref Array Alpha, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string UndoText);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        void ReplaceAlpha([In, Out] ref Array Alpha, [MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue(""), In] string UndoText);
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)]
        void AdjustPercent([Optional, DefaultParameterValue(0f), In] float Red, [Optional, DefaultParameterValue(0f), In] float Green, [Optional, DefaultParameterValue(0f), In] float Blue, [Optional, DefaultParameterValue(0f), In] float Alpha, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string UndoText);
        [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)]
        void AdjustLiteral([Optional, DefaultParameterValue(0), In] int Red, [Optional, DefaultParameterValue(0), In] int Green, [Optional, DefaultParameterValue(0), In] int Blue, [Optional, DefaultParameterValue(0), In] int Alpha, [MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue(""), In] string UndoText);
        /// <summary>
        /// These parameters are Optional with no DefaultParameterValue, so omitted values reach COM
        /// as missing arguments rather than zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
        void AdjustHSLLiteral([Optional, In] int Hue, [Optional, In] int Saturation, [Optional, In] int Luminance, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string UndoText);
        /// <summary>
        /// Same missing-argument rule as AdjustHSLLiteral.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030007)]
        void AdjustHSLPercent([Optional, In] float Hue, [Optional, In] float Saturation, [Optional, In] float Luminance, [MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue(""), In] string UndoText);
        [DispId(0x60030009), MethodImpl(MethodImplOptions.InternalCall)]
        void ClearAlpha([Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string UndoText);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)]
        void Shift([In] ImgX_ColorChannels Channels, [In] int OffsetX, [In] int OffsetY, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string UndoText);
        [DispId(0x60030011), MethodImpl(MethodImplOptions.InternalCall)]
        void AntialiasAlpha([Optional, DefaultParameterValue(1.0), In] double AntialiasLevel, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string UndoText);
        /// <summary>
        /// The defaults 0, 1, 2, 3 give the identity order, so calling Swap with no arguments
        /// leaves the channel order unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030012)]
        void Swap([In, Optional, DefaultParameterValue((byte) 0)] byte ChannelOrder1, [In, Optional, DefaultParameterValue((byte) 1)] byte ChannelOrder2, [In, Optional, DefaultParameterValue((byte) 2)] byte ChannelOrder3, [Optional, DefaultParameterValue((byte) 3), In] byte ChannelOrder4, [MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue(""), In] string UndoText);
        /// <summary>
        /// SizeToFit defaults to true and MergeType to ixmtUseMostTransparent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030013)]
        void SetAlphaFromMask([In, MarshalAs(UnmanagedType.Interface)] ImgX_Image Mask, [Optional, DefaultParameterValue(true), In] bool SizeToFit, [Optional, DefaultParameterValue(0.0), In] double Antialias, [Optional, DefaultParameterValue(ImgX_AlphaMergeTypes.ixmtUseMostTransparent), In] ImgX_AlphaMergeTypes MergeType, [MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue(""), In] string UndoText);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030014)]
        void SetConstantAlpha([In] byte Opacity, [Optional, DefaultParameterValue(ImgX_AlphaMergeTypes.ixmtUseMostTransparent), In] ImgX_AlphaMergeTypes MergeType, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string UndoText);
        /// <summary>
        /// By default, matching pixels get alpha 0 and the rest get 0xff (255), with the result
        /// merged using ixmtUseMostTransparent.
        /// </summary>
        [DispId(0x60030015), MethodImpl(MethodImplOptions.InternalCall)]
        void SetAlphaByColor([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color Color, [Optional, DefaultParameterValue(1f), In] float Tolerance, [Optional, DefaultParameterValue((byte) 0), In] byte MatchAlpha, [Optional, DefaultParameterValue((byte) 0xff), In] byte NonMatchAlpha, [Optional, DefaultParameterValue(0.0), In] double Antialias, [Optional, DefaultParameterValue(ImgX_AlphaMergeTypes.ixmtUseMostTransparent), In] ImgX_AlphaMergeTypes MergeType, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string UndoText);
        /// <summary>
        /// BackColor is IDispatchConstant, so when it is omitted a missing dispatch value is sent
        /// rather than null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030018)]
        void FlattenAlpha([In, Out, Optional, IDispatchConstant, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color BackColor, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string UndoText);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030019)]
        void Combine([MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue(""), In] string UndoText);
        [DispId(0x6003001a), MethodImpl(MethodImplOptions.InternalCall)]
        void Split([In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string UndoText);
        /// <summary>
        /// LUT is passed as a ref SAFEARRAY with no element type given, so the component decides
        /// which element types it accepts.
        /// </summary>
        [DispId(0x6003001b), MethodImpl(MethodImplOptions.InternalCall)]
        void ReplaceIndexed([In, Out] ref Array LUT, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string UndoText);
    }
}

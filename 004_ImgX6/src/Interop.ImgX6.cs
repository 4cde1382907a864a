/*
 * Declares the managed side of a COM imaging component: creatable wrapper classes for drawing,
 * color, EXIF, filters, palette and rendering, whose extern members forward each call to the
 * component. Interfaces fix the vtable order and dispatch IDs that callers bind to, and the enums
 * and the ImgX_POINT struct supply argument values. No pixel work happens in managed code. A
 * caller creates a wrapper, or reads a child object such as Draw or Filters from the root
 * ImgX___v0 interface, then passes points, colors, SafeArrays and BSTRs that the interop layer
 * marshals across. In and Out parameters are copied back after the call, and failed calls raise
 * exceptions built from the returned HRESULT, since no member uses PreserveSig.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ImgX6
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Constructing this class with new creates the COM object whose CLSID is the Guid attribute;
    /// creation fails with an exception if that class is not registered. ClassInterface None means
    /// the runtime generates no class interface, so callers see only the listed interfaces. The
    /// ComSourceInterfaces string names the event interface and ends in two null characters, the
    /// terminator that attribute expects for its list of names.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("ImgX6.__ImgX_Draw\0\0"), Guid("100D9B2B-4823-49D2-863C-43FFFFDD8215")]
    public class ImgX_DrawClass : _ImgX_Draw, ImgX_Draw, __ImgX_Draw_Event
    {
        /// <summary>
        /// The getter and setter carry the same DispId, so a late-bound caller sees them as one
        /// Font property. They are declared as a method pair because a C# property setter cannot
        /// take its value by ref, which set_Font needs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030008), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImgX_Font get_Font();
        /// <summary>
        /// The Font reference is passed by ref with In and Out, so the argument must be a variable,
        /// and whatever reference the component leaves in it is copied back to the caller after the
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030008), SpecialName]
        public virtual extern void set_Font([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Font p0);
        /// <summary>
        /// The setter and getter below share DispId 0x68030005, which makes them one Texture
        /// property for late binding. The texture image is passed as an interface reference and may
        /// be replaced on return because the parameter is In and Out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030005), SpecialName]
        public virtual extern void set_Texture([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Image p0);
        /// <summary>
        /// The return is marshalled as a COM interface, so the caller gets a runtime-callable
        /// wrapper around whatever image the component holds, or null when the component hands back
        /// a null pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030005), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImgX_Image get_Texture();
        /// <summary>
        /// Overlays TopImage on the current image at X and Y. When the optional arguments are left
        /// out, the call sends X = 0, Y = 0, Tolerance = 1, Colormatch8bit = true and the declared
        /// UndoText default. IDispatchConstant on TransparentColor makes an omitted color reach the
        /// component as a null IDispatch pointer rather than as a missing argument.
        /// </summary>
        [DispId(0x6003000b), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Image([In, MarshalAs(UnmanagedType.Interface)] ImgX_Image TopImage, [Optional, DefaultParameterValue(0), In] int X, [Optional, DefaultParameterValue(0), In] int Y, [Optional, In, Out, MarshalAs(UnmanagedType.Interface), IDispatchConstant] ref ImgX_Color TransparentColor, [Optional, DefaultParameterValue(1f), In] float Tolerance, [Optional, DefaultParameterValue(true), In] bool Colormatch8bit, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string UndoText);
        /// <summary>
        /// The narrowest overlay call: only the image, its position and the undo label cross over.
        /// TopImage goes in by value here, while ImageWithMergeOptions takes it by ref, so the two
        /// calls cannot share a read-only image expression the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000c)]
        public virtual extern void ImageWithAlpha([In, MarshalAs(UnmanagedType.Interface)] ImgX_Image TopImage, [In, Optional, DefaultParameterValue(0)] int X, [In, Optional, DefaultParameterValue(0)] int Y, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string UndoText);
        /// <summary>
        /// MergeOption defaults to ixotFastBlend, the zero member of ImgX_OverlayMergeType, and
        /// Parameter defaults to 0.0. Parameter travels beside MergeOption on each call; whether a
        /// given merge type reads it is decided by the component. TopImage must be a variable
        /// because it is passed by ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000a)]
        public virtual extern void ImageWithMergeOptions([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Image TopImage, [Optional, DefaultParameterValue(0), In] int X, [Optional, DefaultParameterValue(0), In] int Y, [Optional, DefaultParameterValue(ImgX_OverlayMergeType.ixotFastBlend), In] ImgX_OverlayMergeType MergeOption, [Optional, DefaultParameterValue(0.0), In] double Parameter, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string UndoText);
        /// <summary>
        /// Both endpoints are In and Out refs, so the caller must pass variables and should expect
        /// that the component may write back into either point.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030013)]
        public virtual extern void SingleLine([In, Out] ref ImgX_POINT StartPoint, [In, Out] ref ImgX_POINT EndPoint, [MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue(""), In] string UndoText);
        /// <summary>
        /// Points is marshalled as a SAFEARRAY of VT_RECORD elements described by ImgX_POINT, so
        /// the managed array passed in must hold ImgX_POINT values, for example an ImgX_POINT[]
        /// typed as Array. StartPoint travels separately from that array.
        /// </summary>
        [DispId(0x60030015), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Lines([In, Out] ref ImgX_POINT StartPoint, [In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(ImgX_POINT))] ref Array Points, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string UndoText);
        /// <summary>
        /// Unlike Lines, there is no separate start point: every vertex comes from the Points
        /// SafeArray. SmartFill has no default and must be supplied on each call.
        /// </summary>
        [DispId(0x60030016), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Polygon([In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(ImgX_POINT))] ref Array Points, [In] bool SmartFill, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string UndoText);
        /// <summary>
        /// RoundingX and RoundingY both default to 0, so a call with only the two corner points
        /// sends zero rounding on both axes.
        /// </summary>
        [DispId(0x60030018), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Rectangle([In, Out] ref ImgX_POINT StartPoint, [In, Out] ref ImgX_POINT EndPoint, [In, Optional, DefaultParameterValue(0)] int RoundingX, [Optional, DefaultParameterValue(0), In] int RoundingY, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string UndoText);
        /// <summary>
        /// The center point is passed by ref while both radii go by value and have no defaults, so
        /// every call must name RadiusX and RadiusY.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030019)]
        public virtual extern void Ellipse([In, Out] ref ImgX_POINT Center, [In] int RadiusX, [In] int RadiusY, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string UndoText);
        /// <summary>
        /// Getter half of the ForeColor pair; set_ForeColor below uses the same DispId 0x68030002,
        /// so late-bound callers see a single ForeColor property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImgX_Color get_ForeColor();
        /// <summary>
        /// The color is passed as an In and Out interface ref, so the variable handed in may hold a
        /// different color reference after the call.
        /// </summary>
        [DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_ForeColor([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color p0);
        /// <summary>
        /// Tolerance defaults to 1 as a float. The start point is an In and Out ref, so it must be
        /// a variable rather than a value built inline in a call that binds early.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001b)]
        public virtual extern void FloodFill([In, Out] ref ImgX_POINT StartPoint, [Optional, DefaultParameterValue(1f), In] float Tolerance, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string UndoText);
        /// <summary>
        /// Text has no default and is marshalled as a BSTR; X and Y are plain ints passed by value,
        /// unlike the drawing calls that take ImgX_POINT refs.
        /// </summary>
        [DispId(0x6003001c), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Text([In] int X, [In] int Y, [In, MarshalAs(UnmanagedType.BStr)] string Text, [MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue(""), In] string UndoText);
        /// <summary>
        /// w and h travel in both directions: the values the caller puts in are sent, and whatever
        /// the component writes is copied back. Alignment defaults to ixtaLeft; Text sits between
        /// the sizes and the alignment, so positional calls must keep this order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001d)]
        public virtual extern void TextBound([In] int X, [In] int Y, [In, Out] ref int w, [In, Out] ref int h, [In, MarshalAs(UnmanagedType.BStr)] string Text, [Optional, DefaultParameterValue(ImgX_TextAlignments.ixtaLeft), In] ImgX_TextAlignments Alignment, [MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue(""), In] string UndoText);
        /// <summary>
        /// The method returns nothing, so any size the component produces can only come back
        /// through the w and h refs; callers declare two ints, pass them, and read them after the
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001e)]
        public virtual extern void CalcTextSize([In, MarshalAs(UnmanagedType.BStr)] string Text, [In, Out] ref int w, [In, Out] ref int h);
        /// <summary>
        /// Same trailing shape as FloodFill with SurfaceFill inserted before UndoText. SurfaceFill
        /// defaults to true, so a call that passes Tolerance and UndoText positionally must now
        /// account for the extra argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002a)]
        public virtual extern void FloodFillEx([In, Out] ref ImgX_POINT StartPoint, [Optional, DefaultParameterValue(1f), In] float Tolerance, [Optional, DefaultParameterValue(true), In] bool SurfaceFill, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string UndoText);
    }

    /// <summary>
    /// Members combine the red, green and blue bits 1, 2 and 4: each mixed color is the sum of its
    /// primaries. There is no Flags attribute, so ToString prints a combined value as a member name
    /// only where one exists.
    /// </summary>
    [Guid("1072BEEE-E41C-45EE-9FE4-0042791ACE0C")]
    public enum ImgX_ColorChannels
    {
        /// <summary>
        /// Zero means no channel bit is set.
        /// </summary>
        ixcBlack = 0,
        ixcRED = 1,
        ixcGREEN = 2,
        /// <summary>
        /// Yellow is 3, which is Red (1) plus Green (2).
        /// </summary>
        ixcYellow = 3,
        ixcBLUE = 4,
        /// <summary>
        /// Magenta is 5, which is Red (1) plus Blue (4).
        /// </summary>
        ixcMagenta = 5,
        /// <summary>
        /// Cyan is 6, which is Green (2) plus Blue (4).
        /// </summary>
        ixcCyan = 6,
        /// <summary>
        /// ixcAll and ixcWhite are both 7, the sum 1 + 2 + 4. Two members with one value compare
        /// equal, cannot both appear as case labels in a switch, and Enum.GetName for 7 may return
        /// either name.
        /// </summary>
        ixcAll = 7,
        ixcWhite = 7
    }

    /// <summary>
    /// TypeLibType 2 is TypeLibTypeFlags.FCanCreate, so the component marks this color class as
    /// creatable; new ImgX_ColorClass() creates the object through the Guid as CLSID.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("E4EFC9C6-4DF7-4F1D-BE79-42FDC36731FE"), TypeLibType((short) 2)]
    public class ImgX_ColorClass : _ImgX_Color, ImgX_Color
    {
        /// <summary>
        /// Each component is a byte, so the type itself limits Hue, Sat and Lum to 0 through 255;
        /// larger values need an explicit cast that wraps them modulo 256.
        /// </summary>
        [DispId(0x6003000b), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetHSLColor([In] byte Hue, [In] byte Sat, [In] byte Lum);
        /// <summary>
        /// Only three bytes cross over, so this call carries no alpha value; SetRGBAColor below is
        /// the variant that sends one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000c)]
        public virtual extern void SetRGBColor([In] byte Red, [In] byte Green, [In] byte Blue);
        /// <summary>
        /// The fourth byte supplies alpha, again limited to 0 through 255 by its type.
        /// </summary>
        [DispId(0x6003000d), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetRGBAColor([In] byte Red, [In] byte Green, [In] byte Blue, [In] byte Alpha);
        /// <summary>
        /// Returns a separate color interface reference, so later Set calls on the original do not
        /// go through the returned wrapper.
        /// </summary>
        [DispId(0x6003000e), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImgX_Color Clone();
    }

    /// <summary>
    /// TypeLibType 0x10 is TypeLibTypeFlags.FHidden, the same flag other interfaces here write by
    /// name. With no InterfaceType attribute the interface is treated as dual, so the CLR assigns
    /// vtable slots by declaration order; members must not be reordered, inserted or removed. The
    /// DispIds skip values such as 0x60030005, so they cannot be inferred from position.
    /// </summary>
    [Guid("B46B1AA5-091E-4D4D-BF33-D4021C9BB456"), ComImport, TypeLibType((short) 0x10)]
    public interface ImgX_Channels___v0
    {
        /// <summary>
        /// Each channel is passed as a ref Array, so the interop layer marshals them as SAFEARRAYs
        /// and copies back whatever arrays the component leaves in the variables. The compiler does
        /// not check element type or size; the component decides what it accepts.
        /// </summary>
        [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)]
        void ReplaceRGB([In, Out] ref Array Red, [In, Out] ref Array Green, [In, Out] ref Array Blue, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string UndoText);
        /// <summary>
        /// Same pattern as ReplaceRGB with a fourth Alpha array inserted before UndoText.
        /// </summary>
        [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall)]
        void ReplaceRGBA([In, Out] ref Array Red, [In, Out] ref Array Green, [In, Out] ref Array Blue, [In, Out] ref Array Alpha, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string UndoText);
        /// <summary>
        /// Only the alpha plane crosses over; the other channels are not passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        void ReplaceAlpha([In, Out] ref Array Alpha, [MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue(""), In] string UndoText);
        /// <summary>
        /// Every numeric argument defaults to 0f, so a call with no arguments sends zero for all
        /// four channels plus the default undo label.
        /// </summary>
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)]
        void AdjustPercent([Optional, DefaultParameterValue(0f), In] float Red, [Optional, DefaultParameterValue(0f), In] float Green, [Optional, DefaultParameterValue(0f), In] float Blue, [Optional, DefaultParameterValue(0f), In] float Alpha, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string UndoText);
        /// <summary>
        /// Integer counterpart of AdjustPercent; the defaults are likewise 0 for each channel.
        /// </summary>
        [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)]
        void AdjustLiteral([Optional, DefaultParameterValue(0), In] int Red, [Optional, DefaultParameterValue(0), In] int Green, [Optional, DefaultParameterValue(0), In] int Blue, [Optional, DefaultParameterValue(0), In] int Alpha, [MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue(""), In] string UndoText);
        /// <summary>
        /// Hue, Saturation and Luminance carry Optional with no DefaultParameterValue, unlike
        /// AdjustLiteral, so no default value is recorded for them in metadata.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
        void AdjustHSLLiteral([Optional, In] int Hue, [Optional, In] int Saturation, [Optional, In] int Luminance, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string UndoText);
        /// <summary>
        /// Float counterpart of AdjustHSLLiteral, with the same Optional-without-default
        /// parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030007)]
        void AdjustHSLPercent([Optional, In] float Hue, [Optional, In] float Saturation, [Optional, In] float Luminance, [MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue(""), In] string UndoText);
        [DispId(0x60030009), MethodImpl(MethodImplOptions.InternalCall)]
        void ClearAlpha([Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string UndoText);
        /// <summary>
        /// Channels accepts any ImgX_ColorChannels value, including combined ones such as ixcYellow
        /// (3). The two offsets have no defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)]
        void Shift([In] ImgX_ColorChannels Channels, [In] int OffsetX, [In] int OffsetY, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string UndoText);
        /// <summary>
        /// AntialiasLevel defaults to 1.0 when omitted.
        /// </summary>
        [DispId(0x60030011), MethodImpl(MethodImplOptions.InternalCall)]
        void AntialiasAlpha([Optional, DefaultParameterValue(1.0), In] double AntialiasLevel, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string UndoText);
        /// <summary>
        /// The four order bytes default to 0, 1, 2 and 3, so an omitted argument names its own slot
        /// index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030012)]
        void Swap([In, Optional, DefaultParameterValue((byte) 0)] byte ChannelOrder1, [In, Optional, DefaultParameterValue((byte) 1)] byte ChannelOrder2, [In, Optional, DefaultParameterValue((byte) 2)] byte ChannelOrder3, [Optional, DefaultParameterValue((byte) 3), In] byte ChannelOrder4, [MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue(""), In] string UndoText);
        /// <summary>
        /// Defaults: SizeToFit true, Antialias 0.0, MergeType ixmtUseMostTransparent. The mask
        /// image goes in by value, so the caller's reference is not replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030013)]
        void SetAlphaFromMask([In, MarshalAs(UnmanagedType.Interface)] ImgX_Image Mask, [Optional, DefaultParameterValue(true), In] bool SizeToFit, [Optional, DefaultParameterValue(0.0), In] double Antialias, [Optional, DefaultParameterValue(ImgX_AlphaMergeTypes.ixmtUseMostTransparent), In] ImgX_AlphaMergeTypes MergeType, [MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue(""), In] string UndoText);
        /// <summary>
        /// Opacity is a byte with no default, so every call must pass a value from 0 to 255.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030014)]
        void SetConstantAlpha([In] byte Opacity, [Optional, DefaultParameterValue(ImgX_AlphaMergeTypes.ixmtUseMostTransparent), In] ImgX_AlphaMergeTypes MergeType, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string UndoText);
        /// <summary>
        /// MatchAlpha defaults to 0 and NonMatchAlpha to 0xff (255), Tolerance to 1, Antialias to
        /// 0.0. The color is passed by In and Out ref and may be swapped for another reference on
        /// return.
        /// </summary>
        [DispId(0x60030015), MethodImpl(MethodImplOptions.InternalCall)]
        void SetAlphaByColor([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color Color, [Optional, DefaultParameterValue(1f), In] float Tolerance, [Optional, DefaultParameterValue((byte) 0), In] byte MatchAlpha, [Optional, DefaultParameterValue((byte) 0xff), In] byte NonMatchAlpha, [Optional, DefaultParameterValue(0.0), In] double Antialias, [Optional, DefaultParameterValue(ImgX_AlphaMergeTypes.ixmtUseMostTransparent), In] ImgX_AlphaMergeTypes MergeType, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string UndoText);
        /// <summary>
        /// BackColor is optional with IDispatchConstant, so leaving it out sends a null IDispatch
        /// pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030018)]
        void FlattenAlpha([In, Out, Optional, IDispatchConstant, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color BackColor, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string UndoText);
        /// <summary>
        /// Takes nothing but the undo label; no channel data crosses the boundary.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030019)]
        void Combine([MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue(""), In] string UndoText);
        /// <summary>
        /// Same shape as Combine: only the undo label is passed.
        /// </summary>
        [DispId(0x6003001a), MethodImpl(MethodImplOptions.InternalCall)]
        void Split([In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string UndoText);
        /// <summary>
        /// The lookup table is a ref Array marshalled as a SAFEARRAY; its expected size and element
        /// type are set by the component, not checked here.
        /// </summary>
        [DispId(0x6003001b), MethodImpl(MethodImplOptions.InternalCall)]
        void ReplaceIndexed([In, Out] ref Array LUT, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string UndoText);
    }
}

namespace ImgX6
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Hidden dual interface whose DispIds are written in decimal; 1745027080 equals 0x68030008,
    /// the Font DispId used in hexadecimal by _ImgX_Draw. Beyond the drawing calls it carries
    /// AlphaMergeType, TextureStyle, Thickness, Antialias, LineStyle, FillStyle and PenEndCap as
    /// real properties. Its declaration order is its own vtable layout and must be kept as written.
    /// </summary>
    [Guid("5846194C-DD40-417C-874F-5F600E9518FB")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ImgX_Draw___v1
    {

        /// <summary>
        /// 1745027080 is 0x68030008, the same Font DispId as in ImgX_DrawClass, so late binding
        /// reaches the same member.
        /// </summary>
        [DispId(1745027080)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Font get_Font();

        /// <summary>
        /// Shares the getter's DispId; the font reference is passed In and Out by ref, so the
        /// caller's variable may change.
        /// </summary>
        [DispId(1745027080)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Font([In, MarshalAs(UnmanagedType.Interface)] [Out] ref ImgX_Font p0);

        /// <summary>
        /// A value property rather than a method pair because its setter takes the enum by value;
        /// the getter and setter both use 1745027079 (0x68030007).
        /// </summary>
        [DispId(1745027079)]
        ImgX_AlphaMergeTypes AlphaMergeType
        {
            [DispId(1745027079)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027079)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Enum property using 1745027078 (0x68030006) for both accessors; assignment in C# works
        /// directly because nothing is passed by ref.
        /// </summary>
        [DispId(1745027078)]
        ImgX_TextureStyles TextureStyle
        {
            [DispId(1745027078)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027078)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// set_Texture comes before get_Texture in this interface, and that order fixes their
        /// vtable slots; swapping the two lines would route calls to the wrong function.
        /// </summary>
        [DispId(1745027077)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Texture([In, MarshalAs(UnmanagedType.Interface)] [Out] ref ImgX_Image p0);

        /// <summary>
        /// Shares 1745027077 (0x68030005) with the setter above, matching the Texture DispId of
        /// _ImgX_Draw.
        /// </summary>
        [DispId(1745027077)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Image get_Texture();

        /// <summary>
        /// 1610809354 is 0x6003000A, the same DispId as ImageWithMergeOptions in _ImgX_Draw;
        /// defaults are written with explicit casts such as (double)0 but carry the same values.
        /// </summary>
        [DispId(1610809354)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ImageWithMergeOptions([In, MarshalAs(UnmanagedType.Interface)] [Out] ref ImgX_Image TopImage, [In] [Optional, DefaultParameterValue(0)] int X, [In] [Optional, DefaultParameterValue(0)] int Y, [In] [Optional, DefaultParameterValue(ImgX_OverlayMergeType.ixotFastBlend)] ImgX_OverlayMergeType MergeOption, [In] [Optional, DefaultParameterValue((double)0)] double Parameter, [In] [MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// 1610809355 (0x6003000B); TransparentColor again uses IDispatchConstant so an omitted
        /// color arrives as a null IDispatch pointer.
        /// </summary>
        [DispId(1610809355)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Image([In, MarshalAs(UnmanagedType.Interface)] ImgX_Image TopImage, [In] [Optional, DefaultParameterValue(0)] int X, [In] [Optional, DefaultParameterValue(0)] int Y, [In] [Out] [Optional, MarshalAs(UnmanagedType.Interface)] [IDispatchConstant] ref ImgX_Color TransparentColor, [In] [Optional, DefaultParameterValue((float)1)] float Tolerance, [In] [Optional, DefaultParameterValue(true)] bool Colormatch8bit, [In] [MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// 1610809356 (0x6003000C); only image, position and undo label are passed.
        /// </summary>
        [DispId(1610809356)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ImageWithAlpha([In, MarshalAs(UnmanagedType.Interface)] ImgX_Image TopImage, [In] [Optional, DefaultParameterValue(0)] int X, [In] [Optional, DefaultParameterValue(0)] int Y, [In] [MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// 1610809363 is 0x60030013, matching SingleLine elsewhere; both points are In and Out
        /// refs.
        /// </summary>
        [DispId(1610809363)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SingleLine([In] [Out] ref ImgX_POINT StartPoint, [In] [Out] ref ImgX_POINT EndPoint, [In] [MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// Points is a VT_RECORD SAFEARRAY of ImgX_POINT; the start point is passed on its own.
        /// </summary>
        [DispId(1610809365)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Lines([In] [Out] ref ImgX_POINT StartPoint, [In] [Out][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(ImgX_POINT))] ref Array Points, [In] [MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// SmartFill is required here as in the other Polygon declarations.
        /// </summary>
        [DispId(1610809366)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Polygon([In] [Out][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(ImgX_POINT))] ref Array Points, [In] bool SmartFill, [In] [MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// Rounding values default to 0 on both axes.
        /// </summary>
        [DispId(1610809368)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Rectangle([In] [Out] ref ImgX_POINT StartPoint, [In] [Out] ref ImgX_POINT EndPoint, [In] [Optional, DefaultParameterValue(0)] int RoundingX, [In] [Optional, DefaultParameterValue(0)] int RoundingY, [In] [MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// Radii are required; only the center is passed by ref.
        /// </summary>
        [DispId(1610809369)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Ellipse([In] [Out] ref ImgX_POINT Center, [In] int RadiusX, [In] int RadiusY, [In] [MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// Integer property on 1745027076 (0x68030004); unlike _ImgX_Draw, this interface exposes
        /// it, so code holding only _ImgX_Draw cannot set it.
        /// </summary>
        [DispId(1745027076)]
        int Thickness
        {
            [DispId(1745027076)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027076)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Double-valued property on 1745027075 (0x68030003), readable and writable through plain
        /// C# property syntax.
        /// </summary>
        [DispId(1745027075)]
        double Antialias
        {
            [DispId(1745027075)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027075)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// 1745027074 is 0x68030002, the ForeColor DispId used by the other draw declarations.
        /// </summary>
        [DispId(1745027074)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Color get_ForeColor();

        /// <summary>
        /// The ref setter is why ForeColor stays a method pair even in an interface that uses real
        /// properties elsewhere.
        /// </summary>
        [DispId(1745027074)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_ForeColor([In, MarshalAs(UnmanagedType.Interface)] [Out] ref ImgX_Color p0);

        /// <summary>
        /// Takes an ImgX_LineStyles value, 0 (ixlsSolid) through 4 (ixlsDashDotDot).
        /// </summary>
        [DispId(1745027073)]
        ImgX_LineStyles LineStyle
        {
            [DispId(1745027073)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027073)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Takes an ImgX_FillStyles value, from -1 (ixfsNone) through 6 (ixfsSolid).
        /// </summary>
        [DispId(1745027072)]
        ImgX_FillStyles FillStyle
        {
            [DispId(1745027072)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027072)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// 1610809371 (0x6003001B); Tolerance defaults to 1.
        /// </summary>
        [DispId(1610809371)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FloodFill([In] [Out] ref ImgX_POINT StartPoint, [In] [Optional, DefaultParameterValue((float)1)] float Tolerance, [In] [MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// 1610809372 (0x6003001C); the text itself has no default.
        /// </summary>
        [DispId(1610809372)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Text([In] int X, [In] int Y, [In] [MarshalAs(UnmanagedType.BStr)] string Text, [In] [MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// 1610809373 (0x6003001D); w and h are passed both ways and Alignment defaults to
        /// ixtaLeft.
        /// </summary>
        [DispId(1610809373)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void TextBound([In] int X, [In] int Y, [In] [Out] ref int w, [In] [Out] ref int h, [In] [MarshalAs(UnmanagedType.BStr)] string Text, [In] [Optional, DefaultParameterValue(ImgX_TextAlignments.ixtaLeft)] ImgX_TextAlignments Alignment, [In] [MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// 1610809374 (0x6003001E); results can only come back through the w and h refs.
        /// </summary>
        [DispId(1610809374)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CalcTextSize([In] [MarshalAs(UnmanagedType.BStr)] string Text, [In] [Out] ref int w, [In] [Out] ref int h);

        /// <summary>
        /// 1745027103 is 0x6803001F, well above the other property DispIds here, which shows
        /// DispIds do not follow declaration order; only the vtable does. Values come from
        /// ImgX_PenEndCaps: 0 round, 1 square, 2 flat.
        /// </summary>
        [DispId(1745027103)]
        ImgX_PenEndCaps PenEndCap
        {
            [DispId(1745027103)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027103)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// 1610809386 is 0x6003002A, matching FloodFillEx in _ImgX_Draw; SurfaceFill defaults to
        /// true.
        /// </summary>
        [DispId(1610809386)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FloodFillEx([In] [Out] ref ImgX_POINT StartPoint, [In] [Optional, DefaultParameterValue((float)1)] float Tolerance, [In] [Optional, DefaultParameterValue(true)] bool SurfaceFill, [In] [MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string UndoText);
    }

    /// <summary>
    /// Besides creation by CLSID, the class implements IEnumerable, so foreach over an instance
    /// calls GetEnumerator below. In the event-interface string, \x0 is a one-digit hex escape for
    /// the null character, so it ends in two nulls like the other ComSourceInterfaces strings.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("AEE6B9B8-DF16-4458-BE93-B02E733F20CD")]
    [ComSourceInterfaces("ImgX6.__ImgX_EXIF\x0\0")]
    [ComImport()]
    public class ImgX_EXIFClass : _ImgX_EXIF, ImgX_EXIF, __ImgX_EXIF_Event, System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard dispatch ID for a collection's enumerator. The custom
        /// marshaler wraps the component's IEnumVARIANT in a managed IEnumerator, so each element
        /// arrives as object and must be cast by the caller.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Returns a bool marshalled from the component's result; no argument is needed.
        /// </summary>
        [DispId(1610809351)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ContainsEXIF();

        /// <summary>
        /// A tag is identified by both ID and IFD: several ImgX_EXIFTagIDs members share values,
        /// such as ixetGPSLatitudeRef and ixetInteroperabilityIndex, both 1, so the IFD is what
        /// keeps them apart. The bool result reports the component's outcome and Description is
        /// optional.
        /// </summary>
        [DispId(1610809352)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Add([In] ImgX_EXIFTagIDs ID, [In] ImgX_EXIFIFDs IFD, [In] [MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string Description);

        /// <summary>
        /// The tag is passed by In and Out ref, so the caller's variable may hold a different
        /// reference after the call.
        /// </summary>
        [DispId(1610809353)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Remove([In] [Out][MarshalAs(UnmanagedType.Interface)] ref ImgX_EXIFTag Tag);

        [DispId(1610809354)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();

        /// <summary>
        /// RemoveUnusedTags defaults to false when omitted.
        /// </summary>
        [DispId(1610809358)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PopulateStandardTags([In] [Optional, DefaultParameterValue(false)] bool RemoveUnusedTags);

        /// <summary>
        /// The result is an ImgX_EXIFTagIDs, but a C# enum holds any int, so a value with no named
        /// member can still come back; check with Enum.IsDefined before relying on a name.
        /// </summary>
        [DispId(1610809363)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ImgX_EXIFTagIDs ConvertDescriptionToID([In] [MarshalAs(UnmanagedType.BStr)] string Tag);
    }

    /// <summary>
    /// Values are distinct single bits: 1, 2, 4 and 0x10, with 8 unused.
    /// </summary>
    [Guid("D5F3DDF9-3DE0-4DA1-9EEE-BD5D61434BA2")]
    public enum ImgX_EXIFIFDs
    {
        ixeiMain = 1,
        ixeiEXIF = 2,
        ixeiInteropability = 4,
        ixeiGPS = 0x10,
    }

    /// <summary>
    /// Values follow the TIFF and EXIF tag numbering, for example 0x100 for image width. The list
    /// mixes hex and decimal literals and has repeated values, since GPS and interoperability tags
    /// restart from small numbers, so the numeric value alone does not identify one member.
    /// </summary>
    [Guid("970BB7BF-75B7-4070-AA3D-5481C0A1F533")]
    public enum ImgX_EXIFTagIDs
    {
        ixetImageWidth = 0x100,
        ixetImageLength = 0x101,
        ixetBitsPerSample = 0x102,
        ixetPhotometricInterpretation = 0x106,
        /// <summary>
        /// 270 is 0x10E, the value between ixetBitsPerSample's neighbors 0x106 and ixetMake at
        /// 0x10F.
        /// </summary>
        ixetImageDescription = 270,
        ixetMake = 0x10f,
        ixetModel = 0x110,
        ixetStripOffsets = 0x111,
        ixetOrientation = 0x112,
        ixetSamplesPerPixel = 0x115,
        ixetRowsPerStrip = 0x116,
        ixetStripByteCounts = 0x117,
        ixetXResolution = 0x11a,
        ixetYResolution = 0x11b,
        ixetPlanarConfiguration = 0x11c,
        ixetResolutionUnit = 0x128,
        ixetTransferFunction = 0x12d,
        ixetSoftware = 0x131,
        ixetDateTime = 0x132,
        ixetArtist = 0x13b,
        ixetWhitePoint = 0x13e,
        ixetPrimaryChromaticities = 0x13f,
        ixetJPEGInterchangeFormat = 0x201,
        ixetJPEGInterchangeFormatLength = 0x202,
        ixetYCbCrCoefficients = 0x211,
        /// <summary>
        /// 530 is 0x212, between ixetYCbCrCoefficients (0x211) and ixetYCbCrPositioning (0x213).
        /// </summary>
        ixetYCbCrSubSampling = 530,
        ixetYCbCrPositioning = 0x213,
        ixetReferenceBlackWhite = 0x214,
        ixetCopyright = 0x8298,
        ixetEXIFIFDPointer = 0x8769,
        ixetGPSInfoIFDPointer = 0x8825,
        ixetExposureTime = 0x829a,
        ixetFNumber = 0x829d,
        ixetExposureProgram = 0x8822,
        ixetSpectralSensitivity = 0x8824,
        ixetISOSpeedRatings = 0x8827,
        ixetOECF = 0x8828,
        ixetEXIFVersion = 0x9000,
        ixetDateTimeOriginal = 0x9003,
        ixetDateTimeDigitized = 0x9004,
        ixetComponentsConfiguration = 0x9101,
        ixetCompressedBitsPerPixel = 0x9102,
        ixetShutterSpeedValue = 0x9201,
        ixetApertureValue = 0x9202,
        ixetBrightnessValue = 0x9203,
        ixetExposureBiasValue = 0x9204,
        ixetMaxApertureValue = 0x9205,
        ixetSubjectDistance = 0x9206,
        ixetMeteringMode = 0x9207,
        ixetLightSource = 0x9208,
        ixetFlash = 0x9209,
        ixetFocalLength = 0x920a,
        ixetMakerNote = 0x927c,
        ixetUserComment = 0x9286,
        ixetSubsecTime = 0x9290,
        ixetSubsecTimeOriginal = 0x9291,
        ixetSubsecTimeDigitized = 0x9292,
        ixetFlashPixVersion = 0xa000,
        ixetColorSpace = 0xa001,
        ixetPixelXDimension = 0xa002,
        ixetPixelYDimension = 0xa003,
        ixetRelatedSoundFile = 0xa004,
        ixetInteroperabilityIFDPointer = 0xa005,
        ixetFlashEnergy = 0xa20b,
        ixetSpatialFrequencyResponse = 0xa20c,
        ixetFocalPlaneXResolution = 0xa20e,
        ixetFocalPlaneYResolution = 0xa20f,
        ixetFocalPlaneResolutionUnit = 0xa210,
        ixetSubjectLocation = 0xa214,
        ixetExposureIndex = 0xa215,
        ixetSensingMethod = 0xa217,
        ixetFileSource = 0xa300,
        ixetSceneType = 0xa301,
        ixetCFAPattern = 0xa302,
        /// <summary>
        /// GPS tags restart at 0 and run to 0x1A, overlapping none of the main-image values above
        /// but overlapping the interoperability tags below.
        /// </summary>
        ixetGPSVersionID = 0,
        ixetGPSLatitudeRef = 1,
        ixetGPSLatitude = 2,
        ixetGPSLongitudeRef = 3,
        ixetGPSLongitude = 4,
        ixetGPSAltitudeRef = 5,
        ixetGPSAltitude = 6,
        ixetGPSTimeStamp = 7,
        ixetGPSSatellites = 8,
        ixetGPSStatus = 9,
        ixetGPSMeasureMode = 10,
        ixetGPSDOP = 11,
        ixetGPSSpeedRef = 12,
        ixetGPSSpeed = 13,
        ixetGPSTrackRef = 14,
        ixetGPSTrack = 15,
        ixetGPSImgDirectionRef = 0x10,
        ixetGPSImgDirection = 0x11,
        ixetGPSMapDatum = 0x12,
        ixetGPSDestLatitudeRef = 0x13,
        /// <summary>
        /// 20 is 0x14, written in decimal among hex neighbors 0x13 and 0x15.
        /// </summary>
        ixetGPSDestLatitude = 20,
        ixetGPSDestLongitudeRef = 0x15,
        ixetGPSDestLongitude = 0x16,
        ixetGPSDestBearingRef = 0x17,
        ixetGPSDestBearing = 0x18,
        ixetGPSDestDistanceRef = 0x19,
        ixetGPSDestDistance = 0x1a,
        /// <summary>
        /// Same value as ixetGPSLatitudeRef (1); a switch over this enum cannot list both as case
        /// labels, and ToString on 1 may print either name.
        /// </summary>
        ixetInteroperabilityIndex = 1,
        /// <summary>
        /// Same value as ixetGPSLatitude (2), with the same switch and naming consequences as the
        /// line above.
        /// </summary>
        ixetInteroperabilityVersion = 2,
        /// <summary>
        /// These three run 0x1000 to 0x1002 and do not collide with any other member.
        /// </summary>
        ixetRelatedImageFileFormat = 0x1000,
        ixetRelatedImageWidth = 0x1001,
        ixetRelatedImageLength = 0x1002,
    }
}

namespace ImgX6
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Hidden dual interface for writing the image out. Defaults are written in C# form, such as =
    /// 0, rather than with DefaultParameterValue, and either form lets C# callers omit the
    /// argument. MethodCodeType.Runtime on each member, together with InternalCall, leaves the body
    /// to the runtime's COM call path.
    /// </summary>
    [ComImport()]
    [Guid("3C757E94-4992-4250-A00D-A60C8C822105")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ImgX_Export___v0
    {
        
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ToClipboard();

        /// <summary>
        /// The result is declared as a 32-bit int and is handed back exactly as the component
        /// returns it.
        /// </summary>
        [DispId(1610809345)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int ToDIB();

        /// <summary>
        /// Returns a stdole.IPicture interface, so the caller gets an OLE picture wrapper rather
        /// than a managed bitmap.
        /// </summary>
        [DispId(1610809346)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        stdole.IPicture ToPicture();

        /// <summary>
        /// BitmapPointer is a plain int and PixelFormat an In and Out ref marshalled as a 4-byte
        /// integer; PixelFormat is optional with default 0 and may be rewritten by the component.
        /// </summary>
        [DispId(1610809347)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ToDotNet(
            [In()] int BitmapPointer, 
            [In()] [Out()] [Optional()] [DefaultParameterValue(0)] [MarshalAs(UnmanagedType.I4)] ref int PixelFormat);

        /// <summary>
        /// MarshalAs Struct on an object return means a VARIANT, converted to whichever managed
        /// type matches its variant type, such as a managed array for a SAFEARRAY.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1610809348)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object ToVariantArray();

        /// <summary>
        /// The buffer is a ref Array, so the component can replace it and the new array is copied
        /// back into the caller's variable.
        /// </summary>
        [DispId(1610809349)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ToByteArray([In()] [Out()] ref Array Buffer);

        /// <summary>
        /// BitsPerPixel defaults to 0 and Multipage to true. VariantBool marshals the bool as a
        /// VARIANT_BOOL, which is -1 for true and 0 for false.
        /// </summary>
        [DispId(1610809350)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ToFile(
            [In()] [MarshalAs(UnmanagedType.BStr)] string ImagePath, 
            [In()] ImgX_FileSaveTypes ImageType, 
            [In()] [MarshalAs(UnmanagedType.I4)] int BitsPerPixel = 0, 
            [In()] [MarshalAs(UnmanagedType.VariantBool)] bool Multipage = true);

        /// <summary>
        /// Same save options as ToFile but the encoded result comes back as a VARIANT object;
        /// ImageType uses ImgX_MemoryFileTypes, which has no WMF or EMF members.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1610809351)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object ToMemoryFileVariant(
            [In()] ImgX_MemoryFileTypes ImageType, 
            [In()] [MarshalAs(UnmanagedType.I4)] int BitsPerPixel = 0, 
            [In()] [MarshalAs(UnmanagedType.VariantBool)] bool Multipage = true);

        /// <summary>
        /// Buffer-filling counterpart of ToMemoryFileVariant: the encoded bytes come back through
        /// the ref Array instead of a return value.
        /// </summary>
        [DispId(1610809352)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ToMemoryFile(
            [In()] [Out()] ref Array Buffer, 
            [In()] ImgX_MemoryFileTypes ImageType, 
            [In()] [MarshalAs(UnmanagedType.I4)] int BitsPerPixel = 0, 
            [In()] [MarshalAs(UnmanagedType.VariantBool)] bool Multipage = true);

        /// <summary>
        /// Width and Height default to 0 and GrayScale to false; the result is an IPicture.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809355)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        stdole.IPicture ToIcon(
            [In()] [MarshalAs(UnmanagedType.I4)] int Width = 0, 
            [In()] [MarshalAs(UnmanagedType.I4)] int Height = 0, 
            [In()] [MarshalAs(UnmanagedType.VariantBool)] bool GrayScale = false);

        /// <summary>
        /// Adds HotSpotX and HotSpotY after the size, all defaulting to 0, before GrayScale.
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
        /// Takes only a file name as a BSTR.
        /// </summary>
        [DispId(1610809359)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AppendTIFF([In()] [MarshalAs(UnmanagedType.BStr)] string FileName);
    }
    
    /// <summary>
    /// Members without explicit values number from 0, so ixfoUnknown is 0, ixfoJPG 1 and so on up
    /// to ixfoTLA at 12; ixfoPCD = 13 states the value the sequence would have given anyway.
    /// </summary>
    [Guid("B877B914-7143-4219-B385-7A640819E2FE")]
    public enum ImgX_FileOpenTypes
    {
        
        /// <summary>
        /// Zero, so default(ImgX_FileOpenTypes) and an unset field of this type both read as
        /// ixfoUnknown.
        /// </summary>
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
        
        ixfoPCD = 13,
    }
    
    /// <summary>
    /// Values 1 through 12 match ImgX_FileOpenTypes member for member, so a cast between the two
    /// enums keeps the format name. This enum shares the ixfs prefix with ImgX_FillStyles, so the
    /// enum type must be named to tell ixfsJPG from ixfsNone.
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
    /// ixfsNone is explicitly -1; the members after it count up from 0 because an implicit value is
    /// the previous one plus one.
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
        
        /// <summary>
        /// Counting from ixfsHorizontal at 0 gives Vertical 1, ForwardDiagonal 2, BackwardDiagonal
        /// 3, Cross 4, DiagonalCross 5 and Solid 6.
        /// </summary>
        ixfsSolid,
    }
    
    /// <summary>
    /// Creatable filter wrapper; new ImgX_FiltersClass() creates the component by CLSID, and each
    /// extern member forwards one filter call with its arguments and undo label.
    /// </summary>
    [ComImport()]
    [Guid("3923748A-3384-4A18-89A0-E5C2A11C2E09")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("ImgX6.__ImgX_Filters\0\0")]
    public class ImgX_FiltersClass : _ImgX_Filters, ImgX_Filters, __ImgX_Filters_Event
    {
        
        /// <summary>
        /// Color is an optional In and Out ref with no default value attribute; when supplied, the
        /// variable may come back holding a different reference.
        /// </summary>
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Negative(
            [In()] [Out()] [Optional()] [MarshalAs(UnmanagedType.Interface)] ref ImgX_Color Color, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Percent is required; FilterSize defaults to 3 and IgnoreAlpha to false. Most other
        /// filters here default IgnoreAlpha to true, so an omitted IgnoreAlpha means something
        /// different on this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809345)]
        public virtual extern void Blur(
            [In()] int Percent, 
            [In()] int FilterSize = 3, 
            [In()] bool IgnoreAlpha = false, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Intensity is required and is the only filter setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809346)]
        public virtual extern void BlurGaussian(
            [In()] int Intensity, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Percent defaults to 50.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809347)]
        public virtual extern void Soften(
            [In()] int Percent = 50, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Filter is a ref Array marshalled as a SAFEARRAY; k defaults to 1.0 as a double and
        /// Traditional to false as a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809348)]
        public virtual extern void CustomFilter(
            [In()] [Out()] ref Array Filter, 
            [In()] [MarshalAs(UnmanagedType.R8)] double k = 1d, 
            [In()] [MarshalAs(UnmanagedType.VariantBool)] bool Traditional = false, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Channels is marshalled as a 4-byte integer and defaults to ixcAll, value 7, all three
        /// color bits; ZeroOtherChannels and Feedback default to false.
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
        /// Contrast defaults to 0 and IgnoreAlpha to true. The Contrast method below takes the same
        /// two values in the opposite order, so positional arguments must follow each signature
        /// separately.
        /// </summary>
        [DispId(1610809353)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Brightness(
            [In()] int Brightness, 
            [In()] int Contrast = 0, 
            [In()] bool IgnoreAlpha = true, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// First argument is Contrast and second Brightness: Brightness(20, 10) sends brightness 20
        /// with contrast 10, while Contrast(20, 10) sends contrast 20 with brightness 10.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809354)]
        public virtual extern void Contrast(
            [In()] int Contrast, 
            [In()] int Brightness = 0, 
            [In()] bool IgnoreAlpha = true, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// The color goes in by value, not by ref. ApplyHue defaults to true while ApplySaturation
        /// and ApplyLuminance default to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809355)]
        public virtual extern void Colorize(
            [In()] [MarshalAs(UnmanagedType.Interface)] ImgX_Color Color, 
            [In()] bool ApplyHue = true, 
            [In()] bool ApplySaturation = false, 
            [In()] bool ApplyLuminance = false, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Intensity defaults to 100.
        /// </summary>
        [DispId(1610809356)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Intensify(
            [In()] int Intensity = 100, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Percent defaults to 75.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809357)]
        public virtual extern void Vibration(
            [In()] int Percent = 75, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Percent defaults to 50.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809358)]
        public virtual extern void EdgeDetection(
            [In()] int Percent = 50, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Both block sizes are required; Channels defaults to ixcAll (7).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809359)]
        public virtual extern void Mosaic(
            [In()] int BlockSizeX, 
            [In()] int BlockSizeY, 
            [In()] ImgX_ColorChannels Channels = ImgX_ColorChannels.ixcAll, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Angle and Elevation default to 45, Offset to 10 and Texture to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809360)]
        public virtual extern void Emboss(
            [In()] int Angle = 45, 
            [In()] int Elevation = 45, 
            [In()] int Offset = 10, 
            [In()] bool Texture = false, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Same parameter shape as Blur, but IgnoreAlpha defaults to true here and false there.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809361)]
        public virtual extern void Sharpen(
            [In()] int Percent = 50, 
            [In()] int FilterSize = 3, 
            [In()] bool IgnoreAlpha = true, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Thresholds are single bytes marshalled as U1, so each lies in 0 to 255; the defaults are
        /// 8 and 248. EvenDistibution defaults to false.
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

        /// <summary>
        /// FilterSize defaults to 3 and IgnoreAlpha to true.
        /// </summary>
        [DispId(1610809364)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void MedianCut(
            [In()] int FilterSize = 3, 
            [In()] bool IgnoreAlpha = true, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// NewGamma is a required double.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809365)]
        public virtual extern void Gamma(
            [In()] double NewGamma, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// The four corner coordinates are required; SaturationLevel and ColorRange each default to
        /// 50.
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

        /// <summary>
        /// Threshold, Amount and Sigma have no defaults, so only UndoText may be left out.
        /// </summary>
        [DispId(1610809367)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void UnsharpMask(
            [In()] int Threshold, 
            [In()] double Amount, 
            [In()] double Sigma, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Matrix is a ref SAFEARRAY and MorphoType is sent as a 4-byte integer from
        /// ImgX_MorphologicalFilterTypes, 0 (dilation) through 4 (top hat).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809368)]
        public virtual extern void Morphological(
            [In()] [Out()] ref Array Matrix, 
            [In()] [MarshalAs(UnmanagedType.I4)] ImgX_MorphologicalFilterTypes MorphoType, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// OtherImage is an In and Out ref; MinLimit defaults to 0, MaxLimit to 1 and Threshold to
        /// 0, all as doubles.
        /// </summary>
        [DispId(1610809369)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void NormalizedDifference(
            [In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref ImgX_Image OtherImage, 
            [In()] [MarshalAs(UnmanagedType.R8)] double MinLimit = 0d, 
            [In()] [MarshalAs(UnmanagedType.R8)] double MaxLimit = 1d, 
            [In()] [MarshalAs(UnmanagedType.R8)] double Threshold = 0d, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// First of a run of neighborhood filters with the same FilterSize = 3 and IgnoreAlpha =
        /// true defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809370)]
        public virtual extern void ArithmeticMean(
            [In()] int FilterSize = 3, 
            [In()] bool IgnoreAlpha = true, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Same defaults as ArithmeticMean.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809371)]
        public virtual extern void GeometricMean(
            [In()] int FilterSize = 3, 
            [In()] bool IgnoreAlpha = true, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Same defaults as ArithmeticMean.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809372)]
        public virtual extern void HarmonicMean(
            [In()] int FilterSize = 3, 
            [In()] bool IgnoreAlpha = true, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// RemovePositiveOutliers sits between FilterSize and IgnoreAlpha, so a positional call
        /// copied from the other mean filters would send its second argument to
        /// RemovePositiveOutliers instead of IgnoreAlpha.
        /// </summary>
        [DispId(1610809373)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void YpMean(
            [In()] int FilterSize = 3, 
            [In()] bool RemovePositiveOutliers = false, 
            [In()] bool IgnoreAlpha = true, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Same FilterSize and IgnoreAlpha defaults as the mean filters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809374)]
        public virtual extern void Midpoint(
            [In()] int FilterSize = 3, 
            [In()] bool IgnoreAlpha = true, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Same defaults as the mean filters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809375)]
        public virtual extern void Maximum(
            [In()] int FilterSize = 3, 
            [In()] bool IgnoreAlpha = true, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Same defaults as the mean filters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809376)]
        public virtual extern void Minimum(
            [In()] int FilterSize = 3, 
            [In()] bool IgnoreAlpha = true, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// NoiseType and Variance are required and sent as 4-byte integers; Monochromatic defaults
        /// to false and IgnoreAlpha to true.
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
        /// LowThreshold defaults to 30 and HighThreshold to 225, passed as ints rather than bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809378)]
        public virtual extern void Threshold(
            [In()] int LowThreshold = 30, 
            [In()] int HighThreshold = 225, 
            [In()] bool IgnoreAlpha = true, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Intensity is required; Low and High default to 40 and 60.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809379)]
        public virtual extern void CannyEdgeDetection(
            [In()] int Intensity, 
            [In()] int Low = 40, 
            [In()] int High = 60, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Color is a required In and Out ref, so the caller must pass a variable.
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

        /// <summary>
        /// MaxDotSize is required; SmoothDots defaults to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809382)]
        public virtual extern void HALFTONE(
            [In()] int MaxDotSize, 
            [In()] bool SmoothDots = false, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// IgnoreAlpha defaults to false here.
        /// </summary>
        [DispId(1610809383)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Solarize(
            [In()] bool IgnoreAlpha = false, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Tint is a required int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809384)]
        public virtual extern void Tint(
            [In()] int Tint, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Level is a required double marshalled as R8.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809388)]
        public virtual extern void Saturation(
            [In()] [MarshalAs(UnmanagedType.R8)] double Level, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Radius is a required double.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809392)]
        public virtual extern void HighPass(
            [In()] double Radius, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string UndoText = "");
    }
}

namespace ImgX6
{
    /// <summary>
    /// Every type is written with global:: qualification, so no using directives are needed inside
    /// this namespace block. TypeLibType 0x10 is FHidden, and the declaration order sets the vtable
    /// slots.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("0D7DA050-A858-436F-935E-A059B96D3D84")]
    [global::System.Runtime.InteropServices.TypeLibType((short)0x10)]
    public interface ImgX_Import___v0
    {
        /// <summary>
        /// Buffer is a ref SAFEARRAY. ImageType defaults to default(ImgX_MemoryFileTypes), which is
        /// 0 and has no named member in that enum, whose members start at 1.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809346)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromMemoryFile([System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref global::System.Array Buffer, [System.Runtime.InteropServices.In] global::ImgX6.ImgX_MemoryFileTypes ImageType = default(global::ImgX6.ImgX_MemoryFileTypes), [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Page defaults to 0.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809347)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromFile([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ImagePath, [System.Runtime.InteropServices.In] int Page = 0, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// UndoText here is Optional with no default value, unlike the other import methods, which
        /// default it in C# syntax. ScaleFactor is required and takes ImgX_JPGScaleFactors values
        /// 2, 4 or 8.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809348)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromJPGScaled([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ImagePath, [System.Runtime.InteropServices.In] global::ImgX6.ImgX_JPGScaleFactors ScaleFactor, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText);
        /// <summary>
        /// Takes a stdole.IPicture by value, the type ToPicture on the export side returns.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809349)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromPicture([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] global::stdole.IPicture NewPicture, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        [global::System.Runtime.InteropServices.DispId(1610809350)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromClipBoard([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// The device context handle and the l, t, w, h rectangle are all plain 32-bit ints with no
        /// defaults.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809352)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromDeviceContext([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In] int l, [System.Runtime.InteropServices.In] int t, [System.Runtime.InteropServices.In] int w, [System.Runtime.InteropServices.In] int h, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// pDIB is an int; CopyDIB defaults to true.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809353)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromDIB([System.Runtime.InteropServices.In] int pDIB, [System.Runtime.InteropServices.In] bool CopyDIB = true, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// The pixel data, header and palette locations are each passed as separate ints.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809354)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromDIBParts([System.Runtime.InteropServices.In] int pDIBData, [System.Runtime.InteropServices.In] int pBitmapInfoHeader, [System.Runtime.InteropServices.In] int pPalette, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        [global::System.Runtime.InteropServices.DispId(1610809355)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromDotNet([System.Runtime.InteropServices.In] int BitmapPointer, [System.Runtime.InteropServices.In] int Width, [System.Runtime.InteropServices.In] int Height, [System.Runtime.InteropServices.In] int PixelFormat, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Multipage defaults to false.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809356)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromImgX([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] global::ImgX6.ImgX OtherImgX, [System.Runtime.InteropServices.In] bool Multipage = false, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// BackColor is an optional In and Out ref with no default value attribute; ImageType
        /// defaults to ixitRGB_24.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809357)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromNew([System.Runtime.InteropServices.In] int Width, [System.Runtime.InteropServices.In] int Height, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::ImgX6.ImgX_Color BackColor, [System.Runtime.InteropServices.In] global::ImgX6.ImgX_ImageTypes ImageType = global::ImgX6.ImgX_ImageTypes.ixitRGB_24, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        [global::System.Runtime.InteropServices.DispId(1610809358)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromScreen([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Bytes is an In and Out VARIANT, the shape ToVariantArray on the export side returns as
        /// object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809359)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromVariantArray([System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Bytes, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Bytes is a ref SAFEARRAY, the array form that ToByteArray on the export side fills.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809360)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromByteArray([System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref global::System.Array Bytes, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// ImgX___v0 carries InternetOptionFlags and InternetHideErrorDialog, whose own comments
        /// tie them to opening remote images; this method takes only the URL and undo label.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809361)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromURL([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string URL, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
    }

    /// <summary>
    /// Each member is a single bit, so values can be combined with | without overlap: 256 is bit 8,
    /// 4096 and 8192 bits 12 and 13, 65536 bit 16, 262144 bit 18, 524288 bit 19, 2097152 bit 21,
    /// 4194304 bit 22 and 67108864 bit 26.
    /// </summary>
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
        /// This is int.MinValue, bit 31, the only member with the sign bit set; any combination
        /// containing it is negative, so tests should use &amp; rather than comparisons with zero.
        /// </summary>
        ixifReload = -2147483648
    }

    /// <summary>
    /// Numbered 0 through 3 from ixdcDefault.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("F77F83B2-5B94-4516-8FB5-70B38D11B735")]
    public enum ImgX_JPGDCT
    {
        ixdcDefault,
        ixdcSlow,
        ixdcFast,
        ixdcFloat
    }

    /// <summary>
    /// One bit per marker: APP1 is 1 and each following marker doubles, up to APP14 at 8192.
    /// </summary>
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
        /// 16383 is 0x3FFF, the sum 1 + 2 + 4 + ... + 8192 of all fourteen marker bits.
        /// </summary>
        ixjmAllMarkers = 16383
    }

    /// <summary>
    /// Each value is the divisor of the named fraction: 2 for half, 4 for quarter, 8 for eighth.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("653EA255-421A-4BC0-9F63-9868F21FE6E8")]
    public enum ImgX_JPGScaleFactors
    {
        ixjsHalf = 2,
        ixjsQuarter = 4,
        ixjsEighth = 8
    }

    /// <summary>
    /// Numbered 0 (no transform) through 7 (rotate 270), the values ApplyLosslessTransformToJPG
    /// takes.
    /// </summary>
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

    /// <summary>
    /// Numbered 0 through 4; the draw interfaces read and write this through their LineStyle
    /// property.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("04F0C4E8-F730-425B-8B1E-4FEB6DD20192")]
    public enum ImgX_LineStyles
    {
        ixlsSolid,
        ixlsDash,
        ixlsDot,
        ixlsDashDot,
        ixlsDashDotDot
    }

    /// <summary>
    /// Values match ImgX_FileSaveTypes except that 7 and 8 (WMF and EMF) have no member here.
    /// </summary>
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

    /// <summary>
    /// Numbered 0 through 4 and sent as a 4-byte integer by Morphological.
    /// </summary>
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

    /// <summary>
    /// Numbered 0 through 3 and sent as a 4-byte integer by Noise.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("C9603C8E-ECA1-4D5E-BD41-456E6140E6DB")]
    public enum ImgX_NoiseFilterTypes
    {
        ixnfGaussian,
        ixnfNegativeExponential,
        ixnfRayleigh,
        ixnfUniform
    }

    /// <summary>
    /// Uses the ixot prefix also used by ImgX_OverlayMergeType, and both enums start at 0, so
    /// ixotNoWrap and ixotFastBlend share the value 0 but belong to different types.
    /// </summary>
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

    /// <summary>
    /// Numbered 0 through 14; ixotFastBlend at 0 is the default MergeOption of
    /// ImageWithMergeOptions.
    /// </summary>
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
    /// Sequential layout with Pack 4 and two 4-byte ints gives an 8-byte record with X at offset 0
    /// and Y at offset 4, the layout passed by ref and inside VT_RECORD SafeArrays. Reordering or
    /// adding fields changes what the component reads.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
    [global::System.Runtime.InteropServices.Guid("5D878682-7098-4BDD-AEEB-26A5D505CF2A")]
    public struct ImgX_POINT
    {
        public int X;
        public int Y;
    }

    /// <summary>
    /// TypeLibType 2 is FCanCreate, and new ImgX_PaletteClass() creates the component by CLSID.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("E0540341-C35C-49FB-9832-F09D4C9D87C1")]
    [global::System.Runtime.InteropServices.TypeLibType((short)2)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ImgX_PaletteClass : global::ImgX6._ImgX_Palette, global::ImgX6.ImgX_Palette
    {
        /// <summary>
        /// Index is a byte, so requests are limited to 0 through 255.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809348)]
        [return: global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::ImgX6.ImgX_Color GetEntry([System.Runtime.InteropServices.In] byte Index);

        /// <summary>
        /// NewColor is an In and Out ref and may come back holding a different reference.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809349)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetEntry([System.Runtime.InteropServices.In] byte Index, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::ImgX6.ImgX_Color NewColor);

        [global::System.Runtime.InteropServices.DispId(1610809353)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetPalette([System.Runtime.InteropServices.In] global::ImgX6.ImgX_PaletteTypes PaletteType);

        /// <summary>
        /// Exact is an optional In and Out bool ref through which a second result can come back;
        /// AddIfSpace defaults to false. The return is a byte index.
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

    /// <summary>
    /// Values are the standard Windows GDI raster-operation codes, for example ixroSrcCopy 13369376
    /// = 0x00CC0020 and ixroBlackness 66 = 0x42, so they pass straight through to device-context
    /// drawing.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("2ADE2AFD-5D3B-4D4B-B0CF-E252408CAAAD")]
    public enum ImgX_RasterOps
    {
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
        /// <summary>
        /// The default RasterOp of ImgX_RenderClass.Image.
        /// </summary>
        ixroSrcCopy = 13369376,
        ixroSrcErase = 4457256,
        ixroSrcInvert = 6684742,
        ixroSrcPaint = 15597702,
        ixroWhiteness = 16711778
    }

    /// <summary>
    /// Creatable render wrapper whose methods take a device context handle as an int. None of its
    /// methods takes an UndoText argument.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("46C78621-5EDF-45DA-A4D9-B8EF30B3BF43")]
    [global::System.Runtime.InteropServices.ComSourceInterfaces("ImgX6.__ImgX_Render\0\0")]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ImgX_RenderClass : global::ImgX6._ImgX_Render, global::ImgX6.ImgX_Render, global::ImgX6.__ImgX_Render_Event
    {
        /// <summary>
        /// DispIds are per interface: Font here is 1745027077 (0x68030005), while on the draw
        /// interfaces Font is 0x68030008.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027077)]
        [return: global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern global::ImgX6.ImgX_Font get_Font();

        /// <summary>
        /// Same DispId as the getter; the font is passed In and Out by ref.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027077)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_Font([System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::ImgX6.ImgX_Font p0);

        /// <summary>
        /// 1745027076 (0x68030004) on this interface, again different from ForeColor's DispId on
        /// the draw interfaces.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027076)]
        [return: global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern global::ImgX6.ImgX_Color get_ForeColor();

        /// <summary>
        /// The color is an In and Out ref, so the caller passes a variable.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027076)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_ForeColor([System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::ImgX6.ImgX_Color p0);

        /// <summary>
        /// TopImage is an optional In and Out ref. The From and To rectangles default to zero on
        /// every edge, RasterOp to ixroSrcCopy and MergeAlpha to false.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809352)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Image([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::ImgX6.ImgX_Image TopImage, [System.Runtime.InteropServices.In] int FromX = 0, [System.Runtime.InteropServices.In] int FromY = 0, [System.Runtime.InteropServices.In] int FromW = 0, [System.Runtime.InteropServices.In] int FromH = 0, [System.Runtime.InteropServices.In] int ToX = 0, [System.Runtime.InteropServices.In] int ToY = 0, [System.Runtime.InteropServices.In] int ToW = 0, [System.Runtime.InteropServices.In] int ToH = 0, [System.Runtime.InteropServices.In] global::ImgX6.ImgX_RasterOps RasterOp = global::ImgX6.ImgX_RasterOps.ixroSrcCopy, [System.Runtime.InteropServices.In] bool MergeAlpha = false);

        [global::System.Runtime.InteropServices.DispId(1610809354)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Text([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In] int X, [System.Runtime.InteropServices.In] int Y, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);

        /// <summary>
        /// Both points are In and Out refs.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809355)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SingleLine([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref global::ImgX6.ImgX_POINT StartPoint, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref global::ImgX6.ImgX_POINT EndPoint);

        /// <summary>
        /// Points must be an array of ImgX_POINT, marshalled as a VT_RECORD SafeArray.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809356)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Lines([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref global::ImgX6.ImgX_POINT StartPoint, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(global::ImgX6.ImgX_POINT))] ref global::System.Array Points);

        /// <summary>
        /// SmartFill is required, as in the draw version.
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

        [global::System.Runtime.InteropServices.DispId(1610809359)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Ellipse([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref global::ImgX6.ImgX_POINT Center, [System.Runtime.InteropServices.In] int RadiusX, [System.Runtime.InteropServices.In] int RadiusY);

        /// <summary>
        /// After the device context come Top then Left, then Height with default 100.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809360)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void BrightnessHistogram([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In] int Top = 0, [System.Runtime.InteropServices.In] int Left = 0, [System.Runtime.InteropServices.In] int Height = 100);

        /// <summary>
        /// After Channel comes Left then Top, the reverse of BrightnessHistogram's Top then Left,
        /// so positional calls must follow each signature.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809361)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ChannelHistogram([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In] int Channel = 0, [System.Runtime.InteropServices.In] int Left = 0, [System.Runtime.InteropServices.In] int Top = 0, [System.Runtime.InteropServices.In] int Height = 100);

        /// <summary>
        /// w and h are In and Out refs; Alignment defaults to ixtaLeft.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809363)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void TextBound([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In] int X, [System.Runtime.InteropServices.In] int Y, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref int w, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref int h, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text, [System.Runtime.InteropServices.In] global::ImgX6.ImgX_TextAlignments Alignment = global::ImgX6.ImgX_TextAlignments.ixtaLeft);
    }
}

namespace ImgX6
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Helper interface of conversions, JPG file operations and version strings. Checked member by
    /// member, it lists the same members in the same order with the same DispIds as
    /// ImgX_Support___v1 and differs only in Guid and attribute order, so both give the same vtable
    /// layout.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10), Guid("8F50B953-4199-4CE9-911C-6253CDFA3A50")]
    public interface ImgX_Support___v0
    {
        /// <summary>
        /// Returns an ImgX_POINT struct by value, so each call yields a separate copy.
        /// </summary>
        [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ImgX_POINT Point([In] int X, [In] int Y);
        /// <summary>
        /// Reads FileIn and writes FileOut; GrayOutput and ProgressiveOutput default to false,
        /// TrimExtraMCUBlocks to true.
        /// </summary>
        [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ApplyLosslessTransformToJPG([In, MarshalAs(UnmanagedType.BStr)] string FileIn, [In, MarshalAs(UnmanagedType.BStr)] string FileOut, [In] ImgX_JPGTransforms Transform, [In] bool GrayOutput = false, [In] bool ProgressiveOutput = false, [In] bool TrimExtraMCUBlocks = true);
        /// <summary>
        /// The crop rectangle CropL, CropT, CropW and CropH is required; the three flags default as
        /// in the transform call.
        /// </summary>
        [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ApplyLosslessCropToJPG([In, MarshalAs(UnmanagedType.BStr)] string FileIn, [In, MarshalAs(UnmanagedType.BStr)] string FileOut, [In] int CropL, [In] int CropT, [In] int CropW, [In] int CropH, [In] bool GrayOutput = false, [In] bool ProgressiveOutput = false, [In] bool TrimExtraMCUBlocks = true);
        /// <summary>
        /// MemoryUse is an int, the type ImgX___v0.MemoryUse returns; the result comes back as a
        /// VARIANT object, and Verbose defaults to false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030007)]
        object FormatMemoryUse([In] int MemoryUse, [In] bool Verbose = false);
        /// <summary>
        /// Palette defaults to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030008)]
        int TranslateColor([In] int Color, [In] int Palette = 0);
        /// <summary>
        /// Returns the detected ImgX_FileOpenTypes, with width, height, bit depth and page count
        /// passed back through optional In and Out refs that default to 0. PageIndex defaults to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030009)]
        ImgX_FileOpenTypes GetImageInfo([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, Out, Optional, DefaultParameterValue(0)] ref int w, [In, Out, Optional, DefaultParameterValue(0)] ref int h, [In, Out, Optional, DefaultParameterValue(0)] ref int BitDepth, [In, Out, Optional, DefaultParameterValue(0)] ref int Pages, [In] int PageIndex = 0);
        /// <summary>
        /// Read-only: only a getter is declared.
        /// </summary>
        [DispId(0x68030003)]
        int ScreenDC { [DispId(0x68030003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// The result is a BSTR converted to a managed string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x6003000c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string CreateGUID();
        /// <summary>
        /// The three component refs are optional In and Out bytes, so a caller can pass only the
        /// channels it needs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000d)]
        void ExtractRGB([In] int Color, [In, Optional, Out] ref byte r, [In, Optional, Out] ref byte G, [In, Optional, Out] ref byte b);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000e)]
        void ExtractHSL([In] int Color, [In, Optional, Out] ref byte h, [In, Optional, Out] ref byte s, [In, Optional, Out] ref byte l);
        /// <summary>
        /// The output refs here carry no Optional, so all three must be supplied.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000f)]
        void HSLtoRGB([In] byte h, [In] byte s, [In] byte l, [In, Out] ref byte r, [In, Out] ref byte G, [In, Out] ref byte b);
        /// <summary>
        /// All three HSL output refs are required, as in HSLtoRGB.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030010)]
        void RGBtoHSL([In] byte r, [In] byte G, [In] byte b, [In, Out] ref byte h, [In, Out] ref byte s, [In, Out] ref byte l);
        /// <summary>
        /// Read-only version string, returned as a BSTR.
        /// </summary>
        [DispId(0x68030002)]
        string ImgSourceVersion { [DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030001)]
        string ImgXVersion { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x68030000)]
        string ISEffectsVersion { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Image is an In and Out ref and Histogram a ref SAFEARRAY that the component fills or
        /// replaces.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030011)]
        void GetBrightnessHistogram([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Image Image, [In, Out] ref Array Histogram);
        /// <summary>
        /// Channel is a plain int, not ImgX_ColorChannels, so enum values need a cast.
        /// </summary>
        [DispId(0x60030012), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetChannelHistogram([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Image Image, [In, Out] ref Array Histogram, [In] int Channel);
        /// <summary>
        /// TIFFTagID is an int, so ImgX_TIFFTags values need an explicit cast; PageNumber defaults
        /// to 0 and the result is a VARIANT object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030013)]
        object GetTIFFTag([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] int TIFFTagID, [In] int PageNumber = 0);
        /// <summary>
        /// Alpha defaults to 255, so Color(value) sends full-range alpha.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030014)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Color Color([In] int ColorValue, [In] byte Alpha = 255);
        /// <summary>
        /// Alpha again defaults to 255.
        /// </summary>
        [DispId(0x60030015), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Color ColorRGB([In] byte Red, [In] byte Green, [In] byte Blue, [In] byte Alpha = 255);
        /// <summary>
        /// numDimensions is required; the VARIANT goes both ways and the result is a managed Array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003001a)]
        Array GetByteArrayFromVariant([In, Out, MarshalAs(UnmanagedType.Struct)] ref object varBytes, [In] int numDimensions);
        [DispId(0x6003001b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Array GetDoubleArrayFromVariant([In, Out, MarshalAs(UnmanagedType.Struct)] ref object varDoubles, [In] int numDimensions);
        [DispId(0x6003001c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Array GetLongArrayFromVariant([In, Out, MarshalAs(UnmanagedType.Struct)] ref object varLongs, [In] int numDimensions);
        /// <summary>
        /// The VARIANT is In and Out, and the result is marshalled as an image interface.
        /// </summary>
        [DispId(0x6003001d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Image GetImageFromVariant([In, Out, MarshalAs(UnmanagedType.Struct)] ref object Image);
        /// <summary>
        /// Tolerance defaults to 0.0 and Return1BitMask to false.
        /// </summary>
        [DispId(0x6003001e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Image GetColormatchedMask([In, Out] ref ImgX_POINT StartPoint, [In] double Tolerance = 0d, [In] bool Return1BitMask = false);
        /// <summary>
        /// SurfaceFill (default true) sits before Return1BitMask, so a positional third argument
        /// means SurfaceFill here but Return1BitMask in GetColormatchedMask.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030023), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ImgX_Image GetColormatchedMaskEx([In, Out] ref ImgX_POINT StartPoint, [In] double Tolerance = 0d, [In] bool SurfaceFill = true, [In] bool Return1BitMask = false);
    }

    /// <summary>
    /// Same member list, order and DispIds as ImgX_Support___v0 under another Guid; code that
    /// queries for one of the two interfaces will not obtain the other through a cast.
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
        /// <summary>
        /// Same outputs as in ImgX_Support___v0: width, height, bit depth and pages come back
        /// through optional refs that default to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030009)]
        ImgX_FileOpenTypes GetImageInfo([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, Optional, DefaultParameterValue(0), Out] ref int w, [In, Optional, DefaultParameterValue(0), Out] ref int h, [In, Optional, DefaultParameterValue(0), Out] ref int BitDepth, [In, Optional, DefaultParameterValue(0), Out] ref int Pages, [In] int PageIndex = 0);
        [DispId(0x68030003)]
        int ScreenDC { [DispId(0x68030003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000c)]
        string CreateGUID();
        /// <summary>
        /// All three component refs are optional here, the same as the other Support declaration.
        /// </summary>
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
        /// ixtcNoCompression is 0 though listed last, so default(ImgX_TIFCompressionTypes) is
        /// ixtcNoCompression.
        /// </summary>
        ixtcGroup3FAXEncoding = 1,
        ixtcGroup4FAXEncoding = 2,
        ixtcJPEGCompression = 3,
        ixtcMacintoshPackbits = 4,
        ixtcDeflate = 5,
        ixtcLZW = 6,
        ixtcModifiedHuffman = 7,
        ixtcNoCompression = 0
    }

    /// <summary>TIFF tags.</summary>
    [Guid("CA4EFBF7-4C1E-4091-AEC6-FA91E5D4BDFF")]
    public enum ImgX_TIFFTags
    {
        /// <summary>
        /// Values are TIFF tag numbers, several equal to ImgX_EXIFTagIDs members, such as 0x100 for
        /// image width; the two enums are separate types, so a cast is needed to move between them.
        /// </summary>
        ixttArtist = 0x13b,
        ixttBitsPerSample = 0x102,
        ixttCompression = 0x103,
        ixttDateTime = 0x132,
        ixttDocumentName = 0x10d,
        ixttHostComputer = 0x13c,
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

namespace ImgX6
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security;
    
    
    /// <summary>
    /// Root interface. Properties such as Draw, Filters, Export and Import hand out the child
    /// objects that operate on the loaded image, and the remaining properties hold settings. Its
    /// DispIds are decimal and do not follow declaration order, while the vtable does, so members
    /// must stay in place.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("6898C45C-2E05-45D7-9F76-1F88CE7D2E05")]
    [ComImport()]
    public interface ImgX___v0
    {
        /// <summary>
        /// Calling this method will purge all unnecessary allocations and preset pointers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809393)]
        void ConserveMemory();
        /// <summary>
        /// Returns True/False indicating whether ImgX has been reset or not.
        /// </summary>
        [DispId(1745027119)]
        bool IsEmpty
        {
            // Getter only; FNonBrowsable hides it from property browsers but not from code.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027119)]
            [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
            get;
        }
        /// <summary>
        /// Returns the total number of Kbytes that ImgX is utilizing for preset memory pointers and internal processing. 
        /// </summary>
        [DispId(1745027118)]
        int MemoryUse
        {
            // The int result fits the MemoryUse parameter of FormatMemoryUse on the Support
            // interface.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027118)]
            [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
            get;
        }
        /// <summary>
        /// Save the current ImgX picture/image as a single level in the entire Undo/Redo stack.
        /// </summary>
        /// <param name="UndoText">Text indicating what is to be stored for retrieval when Undo() or Redo() are called.</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809394)]
        void UndoAddLevel([In] [MarshalAs(UnmanagedType.BStr)] string UndoText);
        /// <summary>
        /// Returns/sets whether picture currently loaded in memory has been modified since loaded.
        /// </summary>
        [DispId(1745027117)]
        bool IsChanged
        {
            // Getter of a read-write pair; both accessors share DispId 1745027117.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027117)]
            [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
            get;
            // The new value goes in by value, so plain C# assignment works.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027117)]
            [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
            [param: In]
            set;
        }
        /// <summary>
        /// Information is read-only. Returns the version and developer information.
        /// </summary>
        [DispId(0)]
        string Info
        {
            // DispId 0 is the standard dispatch ID for an object's default value, so a late-bound
            // reference to the object without a member name reads this property.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Indicates the current Undo number that is active.
        /// </summary>
        [DispId(1745027116)]
        int Undos
        {
            // Read-only; paired with Redos below.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027116)]
            [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
            get;
        }
        /// <summary>
        /// Indicates the current Redo number that is active.
        /// </summary>
        [DispId(1745027115)]
        int Redos
        {
            // Unlike Undos, this getter carries no FNonBrowsable flag.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027115)]
            get;
        }
        /// <summary>
        /// Gets or sets the number of Undos that needs to be saved to be retrieved at a later time.
        /// </summary>
        [DispId(1745027114)]
        int UndoLevels
        {
            // Read-write int; the setter below shares DispId 1745027114.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027114)]
            [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
            get;
            // The value goes in by value, so plain C# assignment works.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027114)]
            [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
            [param: In]
            set;
        }
        /// <summary>
        /// Returns Undo text associated with item UndoItem where UndoItem is the Undo number to retrieve text for.
        /// </summary>
        [IndexerName("UndoText")]
        [DispId(1745027113)]
        string this[[In()] int UndoItem = 0]
        {
            // IndexerName makes C# callers write obj[i] while the metadata property is named
            // UndoText, and the index defaults to 0. RedoText below is a plain get_RedoText method
            // with SpecialName, so C# calls it as a method.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027113)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Returns Redo text associated with item RedoItem where RedoItem is the Redo number to retrieve text for.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(1745027112)]
        string get_RedoText([In()] int RedoItem = 0);
        /// <summary>
        /// Takes no arguments; the undo level it acts on is kept by the component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809400)]
        void Undo();
        /// <summary>
        /// Counterpart of Undo, also argument-free.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809401)]
        void Redo();
        /// <summary>
        /// The unlock code is passed as a BSTR and nothing is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809406)]
        void RegisterLZW([In()] [MarshalAs(UnmanagedType.BStr)] string LZW_Unlock_Code);
        /// <summary>
        /// Registers ImgX for the given session if valid.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809407)]
        bool Register([In()] [MarshalAs(UnmanagedType.BStr)] string UserName, [In()] [MarshalAs(UnmanagedType.BStr)] string RegCode);
        /// <summary>
        /// Channels is a child object of the ImgX Control and is used to manipulate, inquire, 
        /// or modify a picture or image's color or grayscale channels.
        /// </summary>
        [DispId(1745027110)]
        ImgX_Channels Channels
        {
            // Returns the channels child object as a COM interface wrapper.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027110)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// The Draw object is useful for annotating a picture, enclosing specific areas, marking, or altering the image that is loaded.
        /// </summary>
        [DispId(1745027109)]
        ImgX_Draw Draw
        {
            // Returns the drawing child object.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027109)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Getter-only property exposing the effects child object as an interface.
        /// </summary>
        [DispId(1745027108)]
        ImgX_Effects Effects
        {
            // Marshalled as an interface, so the caller gets a wrapper each time it reads the
            // property.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027108)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// The Export object saves the image to a disk file.
        /// </summary>
        [DispId(1745027107)]
        ImgX_Export Export
        {
            // Returns the export child object.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027107)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// The Image object can be used to retrieve or access the properties and data of an image/picture.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(1745027106)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Image get_Image();
        /// <summary>
        /// The image is an In and Out ref, so a C# caller uses set_Image(ref img) rather than
        /// property assignment.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(1745027106)]
        void set_Image([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref ImgX_Image p0);
        /// <summary>
        /// The Import object is used for importing images into memory.
        /// </summary>
        [DispId(1745027105)]
        ImgX_Import Import
        {
            // Returns the import child object.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027105)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Draws the target picture/image or external bitmap on the current screen when requested.
        /// </summary>
        [DispId(1745027104)]
        ImgX_Render Render
        {
            // Returns the render child object.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027104)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// This property is a child class of the ImgX Control and provides access to support methods related to miscellaneous operations.
        /// </summary>
        [DispId(1745027103)]
        ImgX_Support Support
        {
            // Returns the support child object.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027103)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// The Images object is useful for applications that utilize multiple images/pictures as opposed to only one Image object.
        /// </summary>
        [DispId(1745027102)]
        ImgX_Images Images
        {
            // Returns the images collection object.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027102)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// The Filter object is useful for changing the focus, colors, or more parameters of an image or picture.
        /// </summary>
        [DispId(1745027101)]
        ImgX_Filters Filters
        {
            // Returns the filters child object.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027101)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// The Transform object is useful for altering the actual image or picture by rotating, flipping, resizing, or 
        /// straightening the picture/image.
        /// </summary>
        [DispId(1745027100)]
        ImgX_Transforms Transforms
        {
            // Returns the transforms child object.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027100)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Gets or sets whether to flatten any images/pictures with an Alpha Channel when saving to formats that do not support Alpha Channels.
        /// </summary>
        [DispId(1745027099)]
        bool AlphaAutoFlattenOnSave
        {
            // Getter of a read-write bool sharing DispId 1745027099 with its setter.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027099)]
            get;
            // Plain by-value setter, so ordinary assignment works.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027099)]
            [param: In]
            set;
        }
        /// <summary>
        /// Returns/sets whether to use the Back Color when flattening alpha blending (removing the alpha channel).
        /// </summary>
        [DispId(1745027098)]
        bool AlphaUseBackColor
        {
            // Getter of a read-write bool sharing DispId 1745027098.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027098)]
            get;
            // Plain by-value setter.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027098)]
            [param: In]
            set;
        }
        /// <summary>
        /// Returns/sets another image to serve as the background for this image.
        /// </summary>
        [DispId(1745027097)]
        ImgX_Image BackgroundImage
        {
            // A true property, unlike BackgroundColor below, because its setter takes the image by
            // value.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027097)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // The value is marshalled as an interface, so assigning null sends a null pointer.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027097)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        /// <summary>
        /// Getter of a method pair sharing DispId 1745027096.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(1745027096)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Color get_BackgroundColor();
        /// <summary>
        /// Takes the color by In and Out ref, so C# callers write set_BackgroundColor(ref color)
        /// instead of assigning.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(1745027096)]
        void set_BackgroundColor([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref ImgX_Color p0);
        /// <summary>
        /// Returns/sets whether BMPs are saved in RLE compression (8 and 24 bit only).
        /// </summary>
        [DispId(1745027095)]
        bool BMPUseRLECompression
        {
            // Read-write bool on DispId 1745027095.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027095)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027095)]
            [param: In]
            set;
        }
        /// <summary>
        /// Returns/sets the maximum error propagated to neighboring pixels during a Dither operation.
        /// </summary>
        [DispId(1745027094)]
        int DitherErrorMax
        {
            // Read-write int on DispId 1745027094.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027094)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027094)]
            [param: In]
            set;
        }
        /// <summary>
        /// Returns/sets which HBITMAP method to use when converting images to a bitmap.
        /// </summary>
        [DispId(1745027093)]
        ImgX_HBITMAPTypes HBITMAPType
        {
            // Read-write enum on DispId 1745027093.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027093)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027093)]
            [param: In()]
            set;
        }
        /// <summary>
        /// Returns/sets whether to save PNG images in interlaced format.
        /// </summary>
        [DispId(1745027092)]
        bool PNGInterlaced
        {
            // Read-write bool on DispId 1745027092.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027092)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027092)]
            [param: In]
            set;
        }
        /// <summary>
        /// Read-write bool on DispId 1745027091.
        /// </summary>
        [DispId(1745027091)]
        bool JPGConcatKey
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027091)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027091)]
            [param: In]
            set;
        }
        /// <summary>
        /// Returns/sets the type of Discrete Cosine Transform (DCT) to use when loading and saving JPG files.
        /// </summary>
        [DispId(1745027090)]
        ImgX_JPGDCT JPGDCT
        {
            // Takes ImgX_JPGDCT values 0 through 3.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027090)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027090)]
            [param: In]
            set;
        }
        /// <summary>
        /// Returns/Sets whether JPG data is to be saved in progressive scan order (True) or baseline scan order (False).
        /// </summary>
        [DispId(1745027089)]
        bool JPGProgressive
        {
            // Read-write bool on DispId 1745027089.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027089)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027089)]
            [param: In]
            set;
        }
        /// <summary>
        /// Returns/Sets JPG compression Quality.
        /// </summary>
        [DispId(1745027088)]
        int JPGQuality
        {
            // Read-write int; nothing here limits its range.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027088)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027088)]
            [param: In]
            set;
        }
        /// <summary>
        /// Returns/sets the amount of JPG decompression edge smoothing.
        /// </summary>
        [DispId(1745027087)]
        int JPGSmoothing
        {
            // Read-write int on DispId 1745027087.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027087)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027087)]
            [param: In]
            set;
        }
        /// <summary>
        /// Returns/sets the read gamma for display of PNG Images.
        /// </summary>
        [DispId(1745027086)]
        double PNGGammaRead
        {
            // Read-write double on DispId 1745027086.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027086)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027086)]
            [param: In]
            set;
        }
        /// <summary>
        /// Returns/sets the gamma saved with PNG Images.
        /// </summary>
        [DispId(1745027085)]
        double PNGGammaWrite
        {
            // Read-write double on DispId 1745027085.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027085)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027085)]
            [param: In]
            set;
        }
        /// <summary>
        /// Returns/sets the Compression Type to use when TIF files are loaded and saved from a disk.
        /// </summary>
        [DispId(1745027084)]
        ImgX_TIFCompressionTypes TIFCompression
        {
            // Takes ImgX_TIFCompressionTypes values 0 through 7.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027084)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027084)]
            [param: In()]
            set;
        }
        /// <summary>
        /// Returns/sets the password to use when saving and reading TLA Files.
        /// </summary>
        [DispId(1745027083)]
        string TLAPassword
        {
            // Returned as a BSTR converted to a managed string.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027083)]
            get;
            // The setter marshals the string as a BSTR.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027083)]
            set;
        }
        /// <summary>
        /// Sets the default Width of Windows Meta File (WMF) Images if the save images are placeable WMF Files.
        /// </summary>
        [DispId(1745027082)]
        int WMFDefaultWidth
        {
            // Read-write int on DispId 1745027082.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027082)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027082)]
            [param: In]
            set;
        }
        /// <summary>
        /// Sets the default Height of Windows Meta File (WMF) Images if the save images are placeable WMF Files.
        /// </summary>
        [DispId(1745027081)]
        int WMFDefaultHeight
        {
            // Read-write int on DispId 1745027081.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027081)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027081)]
            [param: In]
            set;
        }
        /// <summary>
        /// Sets whether to force WMF save to use default dimensions.
        /// </summary>
        [DispId(1745027080)]
        bool WMFForceDefaultDims
        {
            // Read-write bool on DispId 1745027080.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027080)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027080)]
            [param: In]
            set;
        }
        /// <summary>
        /// Get/Set whether the WMF save will be placeable.
        /// </summary>
        [DispId(1745027079)]
        bool WMFPlaceable
        {
            // Read-write bool on DispId 1745027079.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027079)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027079)]
            [param: In]
            set;
        }
        /// <summary>
        /// Enables/disables saving of embedded string information in jpegs.
        /// </summary>
        [DispId(1745027078)]
        bool JPGFormatTags
        {
            // Read-write bool on DispId 1745027078.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027078)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027078)]
            [param: In]
            set;
        }
        /// <summary>
        /// Read-write bool on DispId 1745027077.
        /// </summary>
        [DispId(1745027077)]
        bool UpdateOnFileSave
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027077)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027077)]
            [param: In]
            set;
        }
        /// <summary>
        /// Indicate the JPG file marker(s) to save to the JPG file.
        /// </summary>
        [DispId(1745027076)]
        ImgX_JPGMarkerTypes JPGMarkersToSave
        {
            // Takes ImgX_JPGMarkerTypes bits, so several markers are combined with |, and
            // ixjmAllMarkers (16383) selects all fourteen.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027076)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027076)]
            [param: In]
            set;
        }
        /// <summary>
        /// When true will fire ImgXProgress event during each progressive scan.
        /// </summary>
        [DispId(1745027075)]
        bool FireProgressEvent
        {
            // Read-write bool on DispId 1745027075.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027075)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027075)]
            [param: In]
            set;
        }
        /// <summary>
        /// When true will fire ImgXChanged() event during load operations.
        /// </summary>
        [DispId(1745027074)]
        bool FireChangedEvent
        {
            // Read-write bool on DispId 1745027074.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027074)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027074)]
            [param: In]
            set;
        }
        /// <summary>
        /// Turn on or Turn off Antialiasing during Rendering to the forms DC.
        /// </summary>
        [DispId(1745027073)]
        bool AntialiasDisplay
        {
            // Read-write bool on DispId 1745027073.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027073)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027073)]
            [param: In]
            set;
        }
        /// <summary>
        /// Returns/sets which resolution/size is to load for Kodak Photo CD files.
        /// </summary>
        [DispId(1745027072)]
        ImgX_PCDResolution PCDResolution
        {
            // Takes ImgX_PCDResolution values 0 (quarter base) through 5 (base times eight).
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027072)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027072)]
            [param: In]
            set;
        }
        /// <summary>
        /// Get or set the InternetOptionFlags property to indicate which settings to apply during open of remote images.
        /// </summary>
        [DispId(1745027137)]
        ImgX_InternetOptionFlags InternetOptionFlags
        {
            // 1745027137 is 0x68030041, far above the neighboring property DispIds, yet the member
            // sits here in the vtable by declaration order. Values from ImgX_InternetOptionFlags
            // combine with |.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027137)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027137)]
            [param: In]
            set;
        }
        /// <summary>
        /// Get or set whether error dialogs are hidden during open of remote images.
        /// </summary>
        [DispId(1745027136)]
        bool InternetHideErrorDialog
        {
            // Read-write bool on DispId 1745027136, 0x68030040.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027136)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027136)]
            [param: In]
            set;
        }
    }
}

namespace ImgX6
{
    /// <summary>
    /// TypeLibType 0x10D0 is FDispatchable (0x1000), FNonExtensible (0x80), FDual (0x40) and
    /// FHidden (0x10) together. As a ComImport interface its members need no MethodImpl attributes;
    /// declaration order fixes the vtable.
    /// </summary>
    [Guid("F264A21B-92D8-4D6A-BAF9-366860D9672E")]
    [ComImport()]
    [TypeLibType((short)0x10D0)]
    public interface _ImgX_Color
    {
        [DispId(0x6003000B)]
        void SetHSLColor([In] byte Hue, [In] byte Sat, [In] byte Lum);

        [DispId(0x6003000C)]
        void SetRGBColor([In] byte Red, [In] byte Green, [In] byte Blue);

        [DispId(0x6003000D)]
        void SetRGBAColor([In] byte Red, [In] byte Green, [In] byte Blue, [In] byte Alpha);

        [DispId(0x6003000E)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Color Clone();
    }

    /// <summary>
    /// Same members and DispIds as ImgX_Channels___v0, with defaults written in C# = syntax instead
    /// of DefaultParameterValue attributes.
    /// </summary>
    [Guid("CF9FEE8C-DEC0-4559-9051-224C66B0005E")]
    [TypeLibType((short)0x10D0)]
    [ComImport()]
    public interface _ImgX_Channels
    {
        /// <summary>
        /// Red, green and blue arrays are each passed by ref as SAFEARRAYs.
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
        /// Optional without a default for the three HSL values, as in the other channels
        /// declaration.
        /// </summary>
        [DispId(0x60030006)]
        void AdjustHSLLiteral([In, Optional] int Hue, [In, Optional] int Saturation, [In, Optional] int Luminance, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x60030007)]
        void AdjustHSLPercent([In, Optional] float Hue, [In, Optional] float Saturation, [In, Optional] float Luminance, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x60030009)]
        void ClearAlpha([In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x60030010)]
        void Shift([In] ImgX_ColorChannels Channels, [In] int OffsetX, [In] int OffsetY, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x60030011)]
        void AntialiasAlpha([In] double AntialiasLevel = 1.0, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Defaults 0, 1, 2 and 3 match the attribute form in ImgX_Channels___v0.
        /// </summary>
        [DispId(0x60030012)]
        void Swap([In] byte ChannelOrder1 = 0, [In] byte ChannelOrder2 = 1, [In] byte ChannelOrder3 = 2, [In] byte ChannelOrder4 = 3, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x60030013)]
        void SetAlphaFromMask([In, MarshalAs(UnmanagedType.Interface)] ImgX_Image Mask, [In] bool SizeToFit = true, [In] double Antialias = 0.0, [In] ImgX_AlphaMergeTypes MergeType = ImgX_AlphaMergeTypes.ixmtUseMostTransparent, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x60030014)]
        void SetConstantAlpha([In] byte Opacity, [In] ImgX_AlphaMergeTypes MergeType = ImgX_AlphaMergeTypes.ixmtUseMostTransparent, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// MatchAlpha defaults to 0 and NonMatchAlpha to 0xff, as in the other declaration.
        /// </summary>
        [DispId(0x60030015)]
        void SetAlphaByColor([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color Color, [In] float Tolerance = 1f, [In] byte MatchAlpha = 0, [In] byte NonMatchAlpha = 0xff, [In] double Antialias = 0.0, [In] ImgX_AlphaMergeTypes MergeType = ImgX_AlphaMergeTypes.ixmtUseMostTransparent, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x60030018)]
        void FlattenAlpha([Optional, In, Out, MarshalAs(UnmanagedType.Interface), IDispatchConstant] ref ImgX_Color BackColor, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x60030019)]
        void Combine([In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x6003001a)]
        void Split([In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x6003001b)]
        void ReplaceIndexed([In, Out] ref Array LUT, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
    }

    /// <summary>
    /// Declares the members of the root object that take or return values by ref, by index or as
    /// plain methods. Its hex DispIds equal the decimal ones in ImgX___v0; for example 0x60030031
    /// is 1610809393, ConserveMemory's DispId there.
    /// </summary>
    [ComImport()]
    [TypeLibType((short)0x10D0)]
    [Guid("C0A5D763-9567-49B3-A47F-53B869CC8AC1")]
    public interface _ImgX
    {
        [DispId(0x60030031)]
        void ConserveMemory();

        /// <summary>
        /// 0x60030032 is 1610809394, the UndoAddLevel DispId in ImgX___v0.
        /// </summary>
        [DispId(0x60030032)]
        void UndoAddLevel([In, MarshalAs(UnmanagedType.BStr)] string UndoText);

        /// <summary>
        /// 0x68030028 is 1745027112, the same DispId as get_RedoText in ImgX___v0; RedoItem
        /// defaults to 0.
        /// </summary>
        [DispId(0x68030028)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_RedoText([In] int RedoItem = 0);

        /// <summary>
        /// 0x60030038 is 1610809400, matching Undo in ImgX___v0.
        /// </summary>
        [DispId(0x60030038)]
        void Undo();

        [DispId(0x60030039)]
        void Redo();

        [DispId(0x6003003e)]
        void RegisterLZW([In, MarshalAs(UnmanagedType.BStr)] string LZW_Unlock_Code);

        [DispId(0x6003003f)]
        bool Register([In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, MarshalAs(UnmanagedType.BStr)] string RegCode);

        /// <summary>
        /// 0x68030022 is 1745027106, the Image DispId in ImgX___v0.
        /// </summary>
        [DispId(0x68030022)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Image get_Image();

        [DispId(0x68030022)]
        void set_Image([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Image p0);

        [DispId(0x68030018)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Color get_BackgroundColor();

        /// <summary>
        /// 0x68030018 is 1745027096, the BackgroundColor DispId in ImgX___v0; the color is passed
        /// by In and Out ref.
        /// </summary>
        [DispId(0x68030018)]
        void set_BackgroundColor([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color p0);
    }

    /// <summary>
    /// Same DispIds as ImgX_DrawClass in hexadecimal; its own order, with ImageWithMergeOptions
    /// before Image, is what fixes the vtable slots for callers binding through this interface.
    /// </summary>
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
        /// TopImage is passed by ref here, so callers must hand in a variable.
        /// </summary>
        [DispId(0x6003000a)]
        void ImageWithMergeOptions([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Image TopImage, [In] int X = 0, [In] int Y = 0, [In] ImgX_OverlayMergeType MergeOption = ImgX_OverlayMergeType.ixotFastBlend, [In] double Parameter = 0.0, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// X and Y keep the attribute form of their defaults while later parameters use C# =
        /// syntax; both forms let callers omit them.
        /// </summary>
        [DispId(0x6003000b)]
        void Image([In, MarshalAs(UnmanagedType.Interface)] ImgX_Image TopImage, [In, Optional, DefaultParameterValue(0)] int X, [In, Optional, DefaultParameterValue(0)] int Y, [Optional, In, Out, MarshalAs(UnmanagedType.Interface), IDispatchConstant] ref ImgX_Color TransparentColor, [In] float Tolerance = 1f, [In] bool Colormatch8bit = true, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x6003000c)]
        void ImageWithAlpha([In, MarshalAs(UnmanagedType.Interface)] ImgX_Image TopImage, [In] int X = 0, [In] int Y = 0, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x60030013)]
        void SingleLine([In, Out] ref ImgX_POINT StartPoint, [In, Out] ref ImgX_POINT EndPoint, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x60030015)]
        void Lines([In, Out] ref ImgX_POINT StartPoint, [In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(ImgX_POINT))] ref Array Points, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x60030016)]
        void Polygon([In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(ImgX_POINT))] ref Array Points, [In] bool SmartFill, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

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

        [DispId(0x6003001d)]
        void TextBound([In] int X, [In] int Y, [In, Out] ref int w, [In, Out] ref int h, [In, MarshalAs(UnmanagedType.BStr)] string Text, [In] ImgX_TextAlignments Alignment = ImgX_TextAlignments.ixtaLeft, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [DispId(0x6003001e)]
        void CalcTextSize([In, MarshalAs(UnmanagedType.BStr)] string Text, [In, Out] ref int w, [In, Out] ref int h);

        /// <summary>
        /// SurfaceFill defaults to true, as in the class and in ImgX_Draw___v1.
        /// </summary>
        [DispId(0x6003002a)]
        void FloodFillEx([In, Out] ref ImgX_POINT StartPoint, [In] float Tolerance = 1f, [In] bool SurfaceFill = true, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
    }
}

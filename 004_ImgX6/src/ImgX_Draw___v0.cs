/*
 * Exposes a native COM drawing object to managed code. The runtime binds this interface by the
 * GUID below and forwards every call to the native object, so no member has a managed body. Font,
 * ForeColor, Texture, TextureStyle, AlphaMergeType, Thickness, Antialias, LineStyle, FillStyle and
 * PenEndCap are state kept on the native object between calls. The methods draw lines, shapes,
 * fills, images and text, and each one takes an optional UndoText string that is passed as a BSTR.
 */
namespace ImgX6
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID must match the native interface ID. No InterfaceType attribute is given, so the
    /// interface defaults to dual, and the declaration order fixes the vtable slots. Reordering,
    /// inserting or removing a member makes calls land on the wrong native method.
    /// </summary>
    [Guid("E92A2862-FCA1-44FA-824F-001541885450"), TypeLibType(TypeLibTypeFlags.FHidden), 
     ComImport]
    public interface ImgX_Draw___v0
    {
        /// <summary>
        /// Font is split into SpecialName get_/set_ methods that share one DispId, because its
        /// setter takes the value by ref and a C# property setter cannot do that.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x68010008), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ImgX_Font get_Font();
        /// <summary>
        /// The In/Out ref lets the native side replace the caller's variable, so pass a local
        /// variable that may be overwritten.
        /// </summary>
        [DispId(0x68010008), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Font([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Font p0);
        /// <summary>
        /// Unlike Font, this is a plain property: its setter takes the enum by value.
        /// </summary>
        [DispId(0x68010007)]
        ImgX_AlphaMergeTypes AlphaMergeType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68010007)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68010007)] [param: In] set; }
        [DispId(0x68010006)]
        ImgX_TextureStyles TextureStyle { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68010006)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68010006)] [param: In] set; }
        /// <summary>
        /// The setter is declared before the getter here, the reverse of Font and ForeColor. Keep
        /// that order, because each declaration position is a vtable slot.
        /// </summary>
        [DispId(0x68010005), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Texture([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Image p0);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x68010005), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ImgX_Image get_Texture();
        /// <summary>
        /// This is the only image method that takes TopImage by ref. If the caller omits the
        /// optional arguments, X and Y are 0, MergeOption is ixotFastBlend and Parameter is 0.0.
        /// </summary>
        [DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ImageWithMergeOptions([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Image TopImage, [In, Optional, DefaultParameterValue(0)] int X, [In, Optional, DefaultParameterValue(0)] int Y, [In, Optional, DefaultParameterValue(ImgX_OverlayMergeType.ixotFastBlend)] ImgX_OverlayMergeType MergeOption, [In, Optional, DefaultParameterValue(0.0)] double Parameter, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string UndoText);
        /// <summary>
        /// If TransparentColor is omitted, the marshaller supplies the IDispatch default named by
        /// IDispatchConstant, not a C# constant. Tolerance defaults to 1 and Colormatch8bit to
        /// true.
        /// </summary>
        [DispId(0x6003000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Image([In, MarshalAs(UnmanagedType.Interface)] ImgX_Image TopImage, [In, Optional, DefaultParameterValue(0)] int X, [In, Optional, DefaultParameterValue(0)] int Y, [In, Out, MarshalAs(UnmanagedType.Interface), Optional, IDispatchConstant] ref ImgX_Color TransparentColor, [In, Optional, DefaultParameterValue((float) 1f)] float Tolerance, [In, Optional, DefaultParameterValue(true)] bool Colormatch8bit, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string UndoText);
        [DispId(0x6003000c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ImageWithAlpha([In, MarshalAs(UnmanagedType.Interface)] ImgX_Image TopImage, [In, Optional, DefaultParameterValue(0)] int X, [In, Optional, DefaultParameterValue(0)] int Y, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string UndoText);
        /// <summary>
        /// Both endpoints are ImgX_POINT structs passed In/Out by ref, so the native call may write
        /// back into the caller's points.
        /// </summary>
        [DispId(0x60030013), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SingleLine([In, Out] ref ImgX_POINT StartPoint, [In, Out] ref ImgX_POINT EndPoint, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string UndoText);
        /// <summary>
        /// Points is marshalled as a SAFEARRAY of VT_RECORD ImgX_POINT, so its elements must be
        /// ImgX_POINT. The native side may replace the array through the ref. StartPoint is passed
        /// separately from the array.
        /// </summary>
        [DispId(0x60030015), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Lines([In, Out] ref ImgX_POINT StartPoint, [In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(ImgX_POINT))] ref Array Points, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string UndoText);
        /// <summary>
        /// Points uses the same SAFEARRAY of ImgX_POINT marshalling as Lines. SmartFill has no
        /// default, so every caller must supply it.
        /// </summary>
        [DispId(0x60030016), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Polygon([In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(ImgX_POINT))] ref Array Points, [In] bool SmartFill, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string UndoText);
        /// <summary>
        /// Omitting RoundingX and RoundingY passes 0 for both.
        /// </summary>
        [DispId(0x60030018), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Rectangle([In, Out] ref ImgX_POINT StartPoint, [In, Out] ref ImgX_POINT EndPoint, [In, Optional, DefaultParameterValue(0)] int RoundingX, [In, Optional, DefaultParameterValue(0)] int RoundingY, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string UndoText);
        /// <summary>
        /// RadiusX and RadiusY are required and are passed by value, unlike Center.
        /// </summary>
        [DispId(0x60030019), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Ellipse([In, Out] ref ImgX_POINT Center, [In] int RadiusX, [In] int RadiusY, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string UndoText);
        /// <summary>
        /// Thickness is a plain int property stored on the native object.
        /// </summary>
        [DispId(0x68010004)]
        int Thickness { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68010004)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68010004)] [param: In] set; }
        [DispId(0x68010003)]
        double Antialias { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68010003)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68010003)] [param: In] set; }
        /// <summary>
        /// ForeColor uses the same get_/set_ split as Font because its setter takes the color by
        /// ref.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x68010002), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ImgX_Color get_ForeColor();
        [DispId(0x68010002), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_ForeColor([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color p0);
        [DispId(0x68010001)]
        ImgX_LineStyles LineStyle { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68010001)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68010001)] [param: In] set; }
        [DispId(0x68010000)]
        ImgX_FillStyles FillStyle { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68010000)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68010000)] [param: In] set; }
        /// <summary>
        /// Omitting Tolerance passes 1.
        /// </summary>
        [DispId(0x6003001b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void FloodFill([In, Out] ref ImgX_POINT StartPoint, [In, Optional, DefaultParameterValue((float) 1f)] float Tolerance, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string UndoText);
        [DispId(0x6003001c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Text([In] int X, [In] int Y, [In, MarshalAs(UnmanagedType.BStr)] string Text, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string UndoText);
        /// <summary>
        /// w and h are In/Out refs, so the native call can change both. Callers should read them
        /// again after the call.
        /// </summary>
        [DispId(0x6003001d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TextBound([In] int X, [In] int Y, [In, Out] ref int w, [In, Out] ref int h, [In, MarshalAs(UnmanagedType.BStr)] string Text, [In, Optional, DefaultParameterValue(ImgX_TextAlignments.ixtaLeft)] ImgX_TextAlignments Alignment, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string UndoText);
        /// <summary>
        /// The method returns void, so the size can only come back through w and h. C# requires
        /// both to be assigned before they are passed by ref.
        /// </summary>
        [DispId(0x6003001e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CalcTextSize([In, MarshalAs(UnmanagedType.BStr)] string Text, [In, Out] ref int w, [In, Out] ref int h);
        [DispId(0x6801001f)]
        ImgX_PenEndCaps PenEndCap { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6801001f)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6801001f)] [param: In] set; }
        /// <summary>
        /// This takes the same arguments as FloodFill plus SurfaceFill, which defaults to true. It
        /// is declared last, so it occupies the final vtable slot.
        /// </summary>
        [DispId(0x6003002a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void FloodFillEx([In, Out] ref ImgX_POINT StartPoint, [In, Optional, DefaultParameterValue((float) 1f)] float Tolerance, [In, Optional, DefaultParameterValue(true)] bool SurfaceFill, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string UndoText);
    }
}

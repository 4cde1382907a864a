/*
 * Declares the COM interop types through which managed code drives an unmanaged imaging library:
 * one filter interface, three coclass wrappers and four enums. Each member is an extern marked
 * InternalCall, so the runtime forwards each call to the COM object identified by the Guid. The
 * DispIds identify members for late-bound IDispatch calls. Parameters are marshalled explicitly:
 * strings as BSTR, objects as COM interfaces, and Array as SAFEARRAY by default, with ref
 * parameters marshalled in both directions. Enum values are the integers exchanged with the
 * library, so they must keep their numbers.
 */
namespace ImgX6
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// TypeLibType 16 is TypeLibTypeFlags.FHidden. With no InterfaceType attribute, the interface
    /// is treated as dual, so the declaration order fixes the vtable slots alongside the DispIds.
    /// Adding, removing or reordering methods would misroute early-bound calls, even though the
    /// DispIds themselves skip values such as 0x60030005.
    /// </summary>
    [ComImport, Guid("329EEE40-9E51-4114-A0D8-20632F652ADB"), TypeLibType((short) 16)]
    public interface ImgX_Filters___v1
    {
        /// <summary>
        /// Color is optional and passed by ref in both directions, so the COM side may read it and
        /// write a replacement object back into the caller's variable. As in every method here,
        /// UndoText is the last parameter, a BSTR with a default, so callers may leave it off.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)]
        void Negative([Optional, In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color Color, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall)]
        void Blur([In] int Percent, [In] int FilterSize = 3, [In] bool IgnoreAlpha = false, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall)]
        void BlurGaussian([In] int Intensity, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)]
        void Soften([In] int Percent = 50, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        /// <summary>
        /// Filter crosses as a SAFEARRAY by ref, so its contents may come back changed. k defaults
        /// to 1.0 and Traditional to false when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)]
        void CustomFilter([In, Out] ref Array Filter, [In] double k = 1.0, [In] bool Traditional = false, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        /// <summary>
        /// CustomMatrix adds a channel selector that defaults to ixcAll, plus ZeroOtherChannels and
        /// Feedback flags that both default to false. Only Matrix is required.
        /// </summary>
        [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall)]
        void CustomMatrix([In, Out] ref Array Matrix, [In] double k = 1.0, [In] ImgX_ColorChannels Channels = ImgX_ColorChannels.ixcAll, [In] bool ZeroOtherChannels = false, [In] bool Feedback = false, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        /// <summary>
        /// Brightness and Contrast each take the other adjustment as an optional second argument
        /// defaulting to 0. So Brightness(20) and Contrast(0, 20) pass the same pair of values.
        /// Both default IgnoreAlpha to true, whereas Blur and Solarize default it to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030009)]
        void Brightness([In] int Brightness, [In] int Contrast = 0, [In] bool IgnoreAlpha = true, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        [DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall)]
        void Contrast([In] int Contrast, [In] int Brightness = 0, [In] bool IgnoreAlpha = true, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [DispId(0x6003000b), MethodImpl(MethodImplOptions.InternalCall)]
        void Colorize([MarshalAs(UnmanagedType.Interface), In] ImgX_Color Color, [In] bool ApplyHue = true, [In] bool ApplySaturation = false, [In] bool ApplyLuminance = false, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        [DispId(0x6003000c), MethodImpl(MethodImplOptions.InternalCall)]
        void Intensify([In] int Intensity = 100, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        /// <summary>
        /// 0x4b is 75, the Percent used when the argument is omitted.
        /// </summary>
        [DispId(0x6003000d), MethodImpl(MethodImplOptions.InternalCall)]
        void Vibration([In] int Percent = 0x4b, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [DispId(0x6003000e), MethodImpl(MethodImplOptions.InternalCall)]
        void EdgeDetection([In] int Percent = 50, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [DispId(0x6003000f), MethodImpl(MethodImplOptions.InternalCall)]
        void Mosaic([In] int BlockSizeX, [In] int BlockSizeY, [In] ImgX_ColorChannels Channels = ImgX_ColorChannels.ixcAll, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Angle and Elevation both default to 0x2d, which is 45, and Offset defaults to 10.
        /// </summary>
        [DispId(0x60030010), MethodImpl(MethodImplOptions.InternalCall)]
        void Emboss([In] int Angle = 0x2d, [In] int Elevation = 0x2d, [In] int Offset = 10, [In] bool Texture = false, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030011)]
        void Sharpen([In] int Percent = 50, [In] int FilterSize = 3, [In] bool IgnoreAlpha = true, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        /// <summary>
        /// The byte thresholds default to 8 and 0xf8 (248), inside the 0 to 255 range a byte
        /// allows. The parameter is spelled EvenDistibution, and named arguments must use that
        /// spelling exactly.
        /// </summary>
        [DispId(0x60030012), MethodImpl(MethodImplOptions.InternalCall)]
        void AutoBrightness([In] byte LowThreshold = 8, [In] byte HighThreshold = 0xf8, [In] bool EvenDistibution = false, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030013)]
        void Despeckle([MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030014)]
        void MedianCut([In] int FilterSize = 3, [In] bool IgnoreAlpha = true, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        [DispId(0x60030015), MethodImpl(MethodImplOptions.InternalCall)]
        void Gamma([In] double NewGamma, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        /// <summary>
        /// The four coordinates have no defaults and must be supplied. SaturationLevel and
        /// ColorRange both default to 50.
        /// </summary>
        [DispId(0x60030016), MethodImpl(MethodImplOptions.InternalCall)]
        void RedEyeReduction([In] int X1, [In] int Y1, [In] int X2, [In] int Y2, [In] int SaturationLevel = 50, [In] int ColorRange = 50, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        [DispId(0x60030017), MethodImpl(MethodImplOptions.InternalCall)]
        void UnsharpMask([In] int Threshold, [In] double Amount, [In] double Sigma, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        /// <summary>
        /// Matrix is passed by ref as a SAFEARRAY. MorphoType has no default, so callers must
        /// always choose a value of ImgX_MorphologicalFilterTypes.
        /// </summary>
        [DispId(0x60030018), MethodImpl(MethodImplOptions.InternalCall)]
        void Morphological([In, Out] ref Array Matrix, [In] ImgX_MorphologicalFilterTypes MorphoType, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        /// <summary>
        /// OtherImage is an interface reference passed by ref in both directions. MinLimit and
        /// MaxLimit default to 0.0 and 1.0, and Threshold defaults to 0.0.
        /// </summary>
        [DispId(0x60030019), MethodImpl(MethodImplOptions.InternalCall)]
        void NormalizedDifference([In, MarshalAs(UnmanagedType.Interface), Out] ref ImgX_Image OtherImage, [In] double MinLimit = 0.0, [In] double MaxLimit = 1.0, [In] double Threshold = 0.0, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001a)]
        void ArithmeticMean([In] int FilterSize = 3, [In] bool IgnoreAlpha = true, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        [DispId(0x6003001b), MethodImpl(MethodImplOptions.InternalCall)]
        void GeometricMean([In] int FilterSize = 3, [In] bool IgnoreAlpha = true, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001c)]
        void HarmonicMean([In] int FilterSize = 3, [In] bool IgnoreAlpha = true, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001d)]
        void YpMean([In] int FilterSize = 3, [In] bool RemovePositiveOutliers = false, [In] bool IgnoreAlpha = true, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001e)]
        void Midpoint([In] int FilterSize = 3, [In] bool IgnoreAlpha = true, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        [DispId(0x6003001f), MethodImpl(MethodImplOptions.InternalCall)]
        void Maximum([In] int FilterSize = 3, [In] bool IgnoreAlpha = true, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [DispId(0x60030020), MethodImpl(MethodImplOptions.InternalCall)]
        void Minimum([In] int FilterSize = 3, [In] bool IgnoreAlpha = true, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030021)]
        void Noise([In] ImgX_NoiseFilterTypes NoiseType, [In] int Variance, [In] bool Monochromatic = false, [In] bool IgnoreAlpha = true, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        /// <summary>
        /// The defaults 30 and 0xe1 (225) each sit 30 in from an end of the 0 to 255 range, since
        /// 255 minus 225 is 30.
        /// </summary>
        [DispId(0x60030022), MethodImpl(MethodImplOptions.InternalCall)]
        void Threshold([In] int LowThreshold = 30, [In] int HighThreshold = 0xe1, [In] bool IgnoreAlpha = true, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        [DispId(0x60030023), MethodImpl(MethodImplOptions.InternalCall)]
        void CannyEdgeDetection([In] int Intensity, [In] int Low = 40, [In] int High = 60, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        [DispId(0x60030024), MethodImpl(MethodImplOptions.InternalCall)]
        void Duotone([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color Color, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030025)]
        void Posterize([MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        [DispId(0x60030026), MethodImpl(MethodImplOptions.InternalCall)]
        void HALFTONE([In] int MaxDotSize, [In] bool SmoothDots = false, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        [DispId(0x60030027), MethodImpl(MethodImplOptions.InternalCall)]
        void Solarize([In] bool IgnoreAlpha = false, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030028)]
        void Tint([In] int Tint, [MarshalAs(UnmanagedType.BStr), In] string UndoText = "");
        [DispId(0x6003002c), MethodImpl(MethodImplOptions.InternalCall)]
        void Saturation([In] double Level, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [DispId(0x60030030), MethodImpl(MethodImplOptions.InternalCall)]
        void HighPass([In] double Radius, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
    }

    /// <summary>
    /// ClassInterface 0 is ClassInterfaceType.None, so no class interface is generated and members
    /// are reached through the implemented interfaces. TypeLibType 2 is FCanCreate. Constructing
    /// the class with new creates the COM object registered under this Guid.
    /// </summary>
    [ClassInterface((short) 0), Guid("23741BEB-6EB2-4634-AE5C-CA52FABBDE82"), ComImport, TypeLibType((short) 2)]
    public class ImgX_FontClass : _ImgX_Font, ImgX_Font
    {
        /// <summary>
        /// get_BackColor and set_BackColor share DispId 0x6803000a and carry SpecialName. This
        /// marks them as the getter and setter of one BackColor property rather than two unrelated
        /// methods.
        /// </summary>
        [DispId(0x6803000a), MethodImpl(MethodImplOptions.InternalCall), SpecialName][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImgX_Color get_BackColor();
        /// <summary>
        /// The setter takes the color by ref in both directions, so the callee may place a
        /// different object into the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000a), SpecialName]
        public virtual extern void set_BackColor([MarshalAs(UnmanagedType.Interface), Out, In] ref ImgX_Color p0);
    }

    /// <summary>
    /// Members are listed alphabetically, not by value. The weights run from ixfwThin = 1 through
    /// ixfwHeavy = 9, and ixfwDontCare is 0, so read the numbers rather than the order.
    /// </summary>
    [Guid("288072C7-9E65-4643-AC78-6CD90B52C473")]
    public enum ImgX_FontWeights
    {
        ixfwBold = 7,
        ixfwDontCare = 0,
        ixfwExtraBold = 8,
        ixfwExtraLight = 2,
        ixfwHeavy = 9,
        ixfwLight = 3,
        ixfwMedium = 5,
        ixfwNormal = 4,
        ixfwSemiBold = 6,
        ixfwThin = 1
    }

    /// <summary>
    /// ixgmMax and ixgmMin are ordinary members with values 3 and 4, not bounds of the other
    /// values. ixgmHighContrastForeground is 1 even though it is listed after ixgmFullColor = 2.
    /// </summary>
    [Guid("078F8671-01DC-43E1-AD76-E597B1152AAD")]
    public enum ImgX_GauzeModes
    {
        ixgmDesaturated = 0,
        ixgmFullColor = 2,
        ixgmHighContrastForeground = 1,
        ixgmMax = 3,
        ixgmMin = 4
    }

    /// <summary>
    /// Colors are addressed by an int index through get_Color and set_Color, which share one DispId
    /// and form an indexed Color property. Add takes a color with a double Percent, Remove takes an
    /// index, Simple takes two colors by ref, and Rainbow takes no arguments.
    /// </summary>
    [ComImport, Guid("C0DDC4D7-5D52-471D-8CFF-A2349A8DF614"), TypeLibType((short) 2), ClassInterface((short) 0)]
    public class ImgX_GradientColorsClass : _ImgX_GradientColors, ImgX_GradientColors
    {
        [DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall), SpecialName][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImgX_Color get_Color([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002), SpecialName]
        public virtual extern void set_Color([In] int Index, [In, MarshalAs(UnmanagedType.Interface), Out] ref ImgX_Color p1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)]
        public virtual extern void Add([MarshalAs(UnmanagedType.Interface), In, Out] ref ImgX_Color Color, [In] double Percent);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)]
        public virtual extern void Remove([In] int Index);
        [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Simple([MarshalAs(UnmanagedType.Interface), In, Out] ref ImgX_Color Color1, [In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color Color2);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
        public virtual extern void Rainbow();
    }

    [Guid("0CBBC664-2A9E-4034-8BB9-569A8621836B")]
    public enum ImgX_HBITMAPTypes
    {
        ixhbCreateDIBBitmap = 0,
        ixhbCreateDIBSection = 1
    }

    /// <summary>
    /// ComSourceInterfaces names __ImgX_IPTC as the event source interface. Its string lists
    /// interface names separated by null characters and ends with a double null, so the trailing
    /// \0\0 must stay. Implementing IEnumerable lets foreach iterate an instance through
    /// GetEnumerator.
    /// </summary>
    [ClassInterface((short) 0), ComImport, Guid("CC09C356-E25A-4D4A-9B43-4D701EE84C2E"), ComSourceInterfaces("ImgX6.__ImgX_IPTC\0\0")]
    public class ImgX_IPTCClass : _ImgX_IPTC, ImgX_IPTC, __ImgX_IPTC_Event, IEnumerable
    {
        [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ContainsIPTC();
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the IEnumVARIANT returned by the
        /// COM object in a managed IEnumerator, and the assembly named in MarshalType must load for
        /// this call to work.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PopulateStandardTags([In] bool RemoveUnusedTags = false);
        [DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ImgX_IPTCTagIDs ConvertDescriptionToID([In, MarshalAs(UnmanagedType.BStr)] string Tag);
        /// <summary>
        /// Only ID is required; Index defaults to 0, Section to 2 and Description to an empty
        /// string. Add returns a bool from the COM side.
        /// </summary>
        [DispId(0x6003000f), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Add([In] ImgX_IPTCTagIDs ID, [In] int Index = 0, [In] int Section = 2, [MarshalAs(UnmanagedType.BStr), In] string Description = "");
        /// <summary>
        /// Remove takes the tag by ref in both directions, so the caller's variable may be changed,
        /// and it also returns a bool.
        /// </summary>
        [DispId(0x60030010), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Remove([MarshalAs(UnmanagedType.Interface), Out, In] ref ImgX_IPTCTag Tag);
        [DispId(0x60030011), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
    }

    /// <summary>
    /// Values are the tag numbers exchanged with the library, written in a mix of decimal and hex.
    /// For example, ixitCaptionHeadline 0x69 is 105 and ixitCopyright 0x74 is 116. ixetBylineTitle
    /// uses a different prefix from the others but is an ordinary member whose value 0x55 is 85.
    /// </summary>
    [Guid("FFEFBAAF-FE38-4AF3-92E6-CCE8D18DCA81")]
    public enum ImgX_IPTCTagIDs
    {
        ixitByline = 80,
        ixitCaption = 120,
        ixitCaptionHeadline = 0x69,
        ixitCaptionWriter = 0x7a,
        ixitCategory = 20,
        ixitCity = 90,
        ixitCopyright = 0x74,
        ixitCountry = 0x65,
        ixitCredit = 110,
        ixitDateString = 0x37,
        ixitKeyword = 0x19,
        ixitOriginalTransmissionReference = 0x67,
        ixitOriginObjectName = 5,
        ixitSource = 0x73,
        ixitSpecialInstructions = 40,
        ixitStateProvince = 0x5f,
        ixetBylineTitle = 0x55
    }
}

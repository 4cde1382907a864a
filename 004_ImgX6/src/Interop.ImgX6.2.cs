namespace ImgX6
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Member order in this imported interface has to match the type library's vtable order; moving
    /// or inserting a declaration makes calls land on the wrong native method.
    /// </summary>
    [Guid("5846194C-DD40-417C-874F-5F600E9518FB")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ImgX_Draw___v1
    {

        /// <summary>
        /// The getter and setter share one DispId because they are the get and put halves of a
        /// single COM property. They are declared as methods only because the setter takes its
        /// value by reference.
        /// </summary>
        [DispId(1745027080)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Font get_Font();

        [DispId(1745027080)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Font([In, MarshalAs(UnmanagedType.Interface)] [Out] ref ImgX_Font p0);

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
        /// Same DispId as get_Texture. The pair must stay together as one property even though the
        /// setter comes first here.
        /// </summary>
        [DispId(1745027077)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Texture([In, MarshalAs(UnmanagedType.Interface)] [Out] ref ImgX_Image p0);

        [DispId(1745027077)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Image get_Texture();

        /// <summary>
        /// DispIds belong to one interface. ImgX_EXIFClass.Clear reuses 1610809354 without
        /// conflict.
        /// </summary>
        [DispId(1610809354)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ImageWithMergeOptions([In, MarshalAs(UnmanagedType.Interface)] [Out] ref ImgX_Image TopImage, [In] [Optional, DefaultParameterValue(0)] int X, [In] [Optional, DefaultParameterValue(0)] int Y, [In] [Optional, DefaultParameterValue(ImgX_OverlayMergeType.ixotFastBlend)] ImgX_OverlayMergeType MergeOption, [In] [Optional, DefaultParameterValue((double)0)] double Parameter, [In] [MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string UndoText);

        [DispId(1610809355)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Image([In, MarshalAs(UnmanagedType.Interface)] ImgX_Image TopImage, [In] [Optional, DefaultParameterValue(0)] int X, [In] [Optional, DefaultParameterValue(0)] int Y, [In] [Out] [Optional, MarshalAs(UnmanagedType.Interface)] [IDispatchConstant] ref ImgX_Color TransparentColor, [In] [Optional, DefaultParameterValue((float)1)] float Tolerance, [In] [Optional, DefaultParameterValue(true)] bool Colormatch8bit, [In] [MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string UndoText);

        [DispId(1610809356)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ImageWithAlpha([In, MarshalAs(UnmanagedType.Interface)] ImgX_Image TopImage, [In] [Optional, DefaultParameterValue(0)] int X, [In] [Optional, DefaultParameterValue(0)] int Y, [In] [MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string UndoText);

        [DispId(1610809363)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SingleLine([In] [Out] ref ImgX_POINT StartPoint, [In] [Out] ref ImgX_POINT EndPoint, [In] [MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string UndoText);

        [DispId(1610809365)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Lines([In] [Out] ref ImgX_POINT StartPoint, [In] [Out][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(ImgX_POINT))] ref Array Points, [In] [MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string UndoText);

        [DispId(1610809366)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Polygon([In] [Out][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(ImgX_POINT))] ref Array Points, [In] bool SmartFill, [In] [MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string UndoText);

        [DispId(1610809368)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Rectangle([In] [Out] ref ImgX_POINT StartPoint, [In] [Out] ref ImgX_POINT EndPoint, [In] [Optional, DefaultParameterValue(0)] int RoundingX, [In] [Optional, DefaultParameterValue(0)] int RoundingY, [In] [MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string UndoText);

        [DispId(1610809369)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Ellipse([In] [Out] ref ImgX_POINT Center, [In] int RadiusX, [In] int RadiusY, [In] [MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string UndoText);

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

        [DispId(1745027074)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Color get_ForeColor();

        [DispId(1745027074)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_ForeColor([In, MarshalAs(UnmanagedType.Interface)] [Out] ref ImgX_Color p0);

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

        [DispId(1610809371)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FloodFill([In] [Out] ref ImgX_POINT StartPoint, [In] [Optional, DefaultParameterValue((float)1)] float Tolerance, [In] [MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string UndoText);

        [DispId(1610809372)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Text([In] int X, [In] int Y, [In] [MarshalAs(UnmanagedType.BStr)] string Text, [In] [MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string UndoText);

        [DispId(1610809373)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void TextBound([In] int X, [In] int Y, [In] [Out] ref int w, [In] [Out] ref int h, [In] [MarshalAs(UnmanagedType.BStr)] string Text, [In] [Optional, DefaultParameterValue(ImgX_TextAlignments.ixtaLeft)] ImgX_TextAlignments Alignment, [In] [MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string UndoText);

        [DispId(1610809374)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CalcTextSize([In] [MarshalAs(UnmanagedType.BStr)] string Text, [In] [Out] ref int w, [In] [Out] ref int h);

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

        [DispId(1610809386)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FloodFillEx([In] [Out] ref ImgX_POINT StartPoint, [In] [Optional, DefaultParameterValue((float)1)] float Tolerance, [In] [Optional, DefaultParameterValue(true)] bool SurfaceFill, [In] [MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string UndoText);
    }

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("AEE6B9B8-DF16-4458-BE93-B02E733F20CD")]
    [ComSourceInterfaces("ImgX6.__ImgX_EXIF\x0\0")]
    [ComImport()]
    public class ImgX_EXIFClass : _ImgX_EXIF, ImgX_EXIF, __ImgX_EXIF_Event, System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM new-enum id. The custom marshaler wraps the returned
        /// IEnumVARIANT so that foreach works over this object.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        [DispId(1610809351)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ContainsEXIF();

        [DispId(1610809352)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Add([In] ImgX_EXIFTagIDs ID, [In] ImgX_EXIFIFDs IFD, [In] [MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string Description);

        [DispId(1610809353)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Remove([In] [Out][MarshalAs(UnmanagedType.Interface)] ref ImgX_EXIFTag Tag);

        [DispId(1610809354)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();

        [DispId(1610809358)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PopulateStandardTags([In] [Optional, DefaultParameterValue(false)] bool RemoveUnusedTags);

        [DispId(1610809363)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ImgX_EXIFTagIDs ConvertDescriptionToID([In] [MarshalAs(UnmanagedType.BStr)] string Tag);
    }

    [Guid("D5F3DDF9-3DE0-4DA1-9EEE-BD5D61434BA2")]
    public enum ImgX_EXIFIFDs
    {
        ixeiMain = 1,
        ixeiEXIF = 2,
        ixeiInteropability = 4,
        ixeiGPS = 0x10,
    }

    [Guid("970BB7BF-75B7-4070-AA3D-5481C0A1F533")]
    public enum ImgX_EXIFTagIDs
    {
        ixetImageWidth = 0x100,
        ixetImageLength = 0x101,
        ixetBitsPerSample = 0x102,
        ixetPhotometricInterpretation = 0x106,
        /// <summary>
        /// Decimal 270 is 0x10e, which fits between ixetPhotometricInterpretation (0x106) and
        /// ixetMake (0x10f).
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
        /// Decimal 530 is 0x212, which fits between ixetYCbCrCoefficients (0x211) and
        /// ixetYCbCrPositioning (0x213).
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
        /// The GPS block starts here. Its values restart at 0, and the overlaps with the
        /// interoperability IDs below are expected.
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
        /// Decimal 20 is 0x14, which keeps the run of GPS IDs contiguous.
        /// </summary>
        ixetGPSDestLatitude = 20,
        ixetGPSDestLongitudeRef = 0x15,
        ixetGPSDestLongitude = 0x16,
        ixetGPSDestBearingRef = 0x17,
        ixetGPSDestBearing = 0x18,
        ixetGPSDestDistanceRef = 0x19,
        ixetGPSDestDistance = 0x1a,
        /// <summary>
        /// These repeat the values of ixetGPSLatitudeRef and ixetGPSLatitude. A switch over this
        /// enum cannot have separate cases for both members of each pair.
        /// </summary>
        ixetInteroperabilityIndex = 1,
        ixetInteroperabilityVersion = 2,
        ixetRelatedImageFileFormat = 0x1000,
        ixetRelatedImageWidth = 0x1001,
        ixetRelatedImageLength = 0x1002,
    }
}

// Stand-in for the enums of the vendor imaging SDK "GdPicture9" (status codes, TIFF compressions,
// image tags, viewer modes, TWAIN states and codes) that the project's files name.
using System;

namespace GdPicture9
{
    /// <summary>Result of an imaging call.</summary>
    public enum GdPictureStatus
    {
        OK = 0,
        GenericError = 1,
        InvalidParameter = 2,
        OutOfMemory = 3,
        ObjectBusy = 4,
        InsufficientBuffer = 5,
        NotImplemented = 6,
        Win32Error = 7,
        WrongState = 8,
        Aborted = 9,
        FileNotFound = 10,
        ValueOverflow = 11,
        AccessDenied = 12,
        UnknownImageFormat = 13,
        FontFamilyNotFound = 14,
        FontStyleNotFound = 15,
        NotTrueTypeFont = 16,
        UnsupportedGdiplusVersion = 17,
        GdiplusNotInitialized = 18,
        PropertyNotFound = 19,
        PropertyNotSupported = 20,
        TwainError = 23,
        InvalidImageID = 24
    }

    /// <summary>Compression of a saved TIFF.</summary>
    public enum TiffCompression
    {
        TiffCompressionAUTO = -1,
        TiffCompressionNONE = 1,
        TiffCompressionCCITT4 = 4,
        TiffCompressionLZW = 5,
        TiffCompressionJPEG = 7
    }

    /// <summary>Image tags by their TIFF/EXIF tag number.</summary>
    public enum Tags
    {
        TagImageDescription = 0x010E,
        TagEquipMake = 0x010F,
        TagEquipModel = 0x0110,
        TagSoftwareUsed = 0x0131,
        TagDateTime = 0x0132,
        TagArtist = 0x013B,
        TagCopyright = 0x8298,
        TagExifDTOrig = 0x9003,
        TagExifDTDigitized = 0x9004,
        TagExifColorSpace = 0xA001
    }

    /// <summary>Type of a tag value, as the TIFF field types.</summary>
    public enum TagType
    {
        TagTypeByte = 1,
        TagTypeASCII = 2,
        TagTypeShort = 3,
        TagTypeLong = 4,
        TagTypeRational = 5,
        TagTypeUndefined = 7,
        TagTypeSLONG = 9,
        TagTypeSRational = 10
    }

    /// <summary>Alignment of a thumbnail caption.</summary>
    public enum TextAlignment
    {
        TextAlignmentNear = 0,
        TextAlignmentCenter = 1,
        TextAlignmentFar = 2
    }

    /// <summary>Interpolation used when the viewer draws the page.</summary>
    public enum DisplayQuality
    {
        DisplayQualityAutomatic = 0,
        DisplayQualityLow = 1,
        DisplayQualityHigh = 2,
        DisplayQualityBilinear = 3,
        DisplayQualityBicubic = 4,
        DisplayQualityHighQualityBilinear = 5,
        DisplayQualityHighQualityBicubic = 6
    }

    /// <summary>Mouse button that drives the viewer's mouse mode.</summary>
    public enum MouseButton
    {
        MouseButtonLeft = 1,
        MouseButtonRight = 2,
        MouseButtonMiddle = 4
    }

    /// <summary>What a drag with the mouse does in the viewer.</summary>
    public enum ViewerMouseMode
    {
        MouseModeDefault = 0,
        MouseModeAreaSelection = 1,
        MouseModePan = 2,
        MouseModeAreaZooming = 3,
        MouseModeMagnifier = 4
    }

    /// <summary>How the viewer scales the page.</summary>
    public enum ViewerZoomMode
    {
        ZoomModeCustom = 0,
        ZoomMode100 = 1,
        ZoomModeFitToViewer = 2,
        ZoomModeWidthViewer = 3,
        ZoomModeHeightViewer = 4,
        ZoomModeWidthViewerOverview = 5
    }

    /// <summary>What the mouse wheel does in the viewer.</summary>
    public enum ViewerMouseWheelMode
    {
        MouseWheelModeZoom = 0,
        MouseWheelModeVerticalScroll = 1
    }

    /// <summary>Where the page sits when it is smaller than the viewer.</summary>
    public enum ViewerDocumentAlignment
    {
        DocumentAlignmentCenter = 0,
        DocumentAlignmentTopLeft = 1,
        DocumentAlignmentTopCenter = 2,
        DocumentAlignmentTopRight = 3,
        DocumentAlignmentMiddleLeft = 4,
        DocumentAlignmentMiddleRight = 5,
        DocumentAlignmentBottomLeft = 6,
        DocumentAlignmentBottomCenter = 7,
        DocumentAlignmentBottomRight = 8
    }

    /// <summary>Which part of the page is shown first after loading.</summary>
    public enum ViewerDocumentPosition
    {
        DocumentPositionCenter = 0,
        DocumentPositionTopLeft = 1,
        DocumentPositionTopCenter = 2,
        DocumentPositionTopRight = 3,
        DocumentPositionMiddleLeft = 4,
        DocumentPositionMiddleRight = 5,
        DocumentPositionBottomLeft = 6,
        DocumentPositionBottomCenter = 7,
        DocumentPositionBottomRight = 8
    }

    /// <summary>TWAIN session states (1 to 7).</summary>
    public enum TwainStatus
    {
        TWAIN_PRESESSION = 1,
        TWAIN_SM_LOADED = 2,
        TWAIN_SM_OPEN = 3,
        TWAIN_SOURCE_OPEN = 4,
        TWAIN_SOURCE_ENABLED = 5,
        TWAIN_TRANSFER_READY = 6,
        TWAIN_TRANSFERRING = 7
    }

    /// <summary>TWAIN pixel types (ICAP_PIXELTYPE).</summary>
    public enum TwainPixelType
    {
        TWPT_BW = 0,
        TWPT_GRAY = 1,
        TWPT_RGB = 2,
        TWPT_PALETTE = 3
    }

    /// <summary>TWAIN return codes (TWRC_*).</summary>
    public enum TwainResultCode
    {
        TWRC_SUCCESS = 0,
        TWRC_FAILURE = 1,
        TWRC_CHECKSTATUS = 2,
        TWRC_CANCEL = 3,
        TWRC_DSEVENT = 4,
        TWRC_NOTDSEVENT = 5,
        TWRC_XFERDONE = 6,
        TWRC_ENDOFLIST = 7
    }

    /// <summary>TWAIN condition codes (TWCC_*).</summary>
    public enum TwainConditionCode
    {
        TWCC_SUCCESS = 0,
        TWCC_BUMMER = 1,
        TWCC_LOWMEMORY = 2,
        TWCC_NODS = 3,
        TWCC_OPERATIONERROR = 5,
        TWCC_BADCAP = 6,
        TWCC_BADVALUE = 10,
        TWCC_SEQERROR = 11,
        TWCC_FILENOTFOUND = 18,
        TWCC_PAPERJAM = 20,
        TWCC_FILEWRITEERROR = 22,
        TWCC_NOMEDIA = 29
    }
}

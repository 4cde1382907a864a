/*
 * Gives names to int error codes so that managed code can match a numeric code against a named
 * member. Almost all values are negative, in the FACILITY_ITF failure range of the HRESULT format
 * (0x8004xxxx).
 */
namespace ImgX6
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid gives the enum its type library identity. Member order is not value order: the
    /// negative values run from -2147220852 (ixeNoError) up to -2147220587 (ixeBadTIFFPage).
    /// </summary>
    [Guid("9E3764C8-6DB1-4917-A0E0-ED4A83E270C5")]
    public enum ImgX_Errors
    {
        ixeBadDescryption = -2147220804,
        ixeBadEncryption = -2147220803,
        ixeBadISParameter = -2147220847,
        ixeBadManager = -2147220814,
        ixeBadPAXPassword = -2147220809,
        ixeBadTIFFPage = -2147220587,
        ixeBITBLTFailed = -2147220823,
        ixeBitDepthMismatch = -2147220824,
        ixeBufferTooSmall = -2147220822,
        ixeClientCertificateNeeded = -2147220589,
        ixeCompressedBMP = -2147220845,
        ixeCompressionFailed = -2147220802,
        ixeCrtCmpBmpFail = -2147220829,
        ixeCreateDIBitmapFailed = -2147220817,
        ixeCreateDIBSection = -2147220812,
        ixeDecompressionFailed = -2147220801,
        ixeDeviceContextErr = -2147220842,
        ixeDisabledGIF = -2147220840,
        ixeFileOpenError = -2147220850,
        ixeFileReadError = -2147220849,
        ixeFileWriteError = -2147220848,
        ixeFontError = -2147220834,
        ixeGetDIBitsErr = -2147220841,
        ixeGetDIBitsErr2 = -2147220827,
        ixeGetWinMetaFileBits = -2147220810,
        ixeHTTPError = -2147220591,
        ixeInternalError = -2147220835,
        ixeInvalidBMP = -2147220846,
        ixeInvalidEXIFFormat = -2147220796,
        ixeInvalidGIF = -2147220844,
        ixeInvalidGIFVersion = -2147220818,
        /// <summary>
        /// ixeInvalidInternetConnection and ixeReadURL share the value -2147220594. Enum.ToString
        /// on that value may return either name, and a switch cannot list both as separate cases,
        /// because C# rejects duplicate case labels.
        /// </summary>
        ixeInvalidInternetConnection = -2147220594,
        ixeInvalidIPTC = -2147220794,
        ixeInvalidJPG = -2147220843,
        /// <summary>
        /// Unlike every other member, ixeInvalidParameter is the small positive value 5, so a check
        /// that treats only negative codes as failures will not flag it.
        /// </summary>
        ixeInvalidParameter = 5,
        ixeInvalidPAX = -2147220808,
        ixeInvalidPCD = -2147220789,
        ixeInvalidPCX = -2147220830,
        ixeInvalidPNG = -2147220837,
        ixeInvalidPSD = -2147220806,
        ixeInvalidPSDSubFormat = -2147220805,
        ixeInvalidTGA = -2147220820,
        ixeInvalidTIF = -2147220832,
        ixeInvalidTLA = -2147220800,
        ixeInvalidURL = -2147220592,
        ixeInvalidUserOrPass = -2147220590,
        ixeInvalidWBMP = -2147220799,
        ixeInvalidWMF = -2147220825,
        ixeLZWNotActivated = -2147220816,
        ixeNoClipBoardBitmap = -2147220595,
        ixeNoEXIFString = -2147220795,
        ixeNoIPTCTag = -2147220793,
        ixeNoLines = -2147220828,
        ixeNonConvexPoly = -2147220791,
        ixeNoSupport = -2147220807,
        ixeNoTGAThumbnail = -2147220819,
        ixeNoTIFLZW = -2147220831,
        ixeNoXFormPoly = -2147220790,
        ixeNoThreadLocaleStorage = -2147220797,
        ixeObsolete = -2147220813,
        ixeOperationAborted = -2147220838,
        ixeOperationNotSupported = -2147220826,
        ixeOutOfMemory = -2147220851,
        ixePCDIndex = -2147220788,
        ixePngInterlaced = -2147220792,
        ixePNGCreateError = -2147220836,
        ixeReadURL = -2147220594,
        ixeReadURL2 = -2147220593,
        ixeResourceNotFound = -2147220839,
        /// <summary>
        /// ixeNoError is not zero but the most negative value in the range, so a test for it must
        /// compare with this member and not with 0.
        /// </summary>
        ixeNoError = -2147220852,
        ixeSelectObjectFailed = -2147220815,
        ixeSetWinMetaFileBits = -2147220811,
        ixeTagDoesNotExist = -2147220588,
        ixeTIFError = -2147220833,
        ixeTooManyColors = -2147220821,
        ixeUnknownImage = -2147220596,
        ixeUnsupportedTIFTag = -2147220798
    }
}

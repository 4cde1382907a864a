namespace PrisaTix.ExternalIndustryLib
{
    /// <summary>
    /// 图像文件格式
    /// The first three values are the positions of TIFF, JPEG and BMP in the scan format list of
    /// the settings dialog, which casts the position straight to this enum.
    /// </summary>
    public enum FileFormatEnum
    {
        TIFF = 0,
        JPEG = 1,
        BmpTiff = 2,
        Mutli_Tiff = 3,
        PDF = 4,
        SearchablePDF = 5,
        PDFA = 6,
        FFTIFBatch = 7,

        // Other names the save windows use for the same formats
        Tiff = TIFF,
        TIFF_ONE_PAGE = TIFF,
        Jpeg = JPEG,
        Pdf = PDF,
        TIFF_MULTI_PAGE = Mutli_Tiff,
    }
}

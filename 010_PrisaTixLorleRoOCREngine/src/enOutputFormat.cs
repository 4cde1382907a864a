namespace PrisaTix.LorleRo.OCREngine
{
    public enum enOutputFormat
    {
        /// <summary>
        /// Zero, so a defaulted output format means plain text.
        /// </summary>
        OUTPUT_TEXT = 0,
        OUTPUT_PDF = 1,
        OUTPUT_RTF = 2,
        OUTPUT_XML = 3,
        OUTPUT_PPT = 4,
        OUTPUT_HTML = 5,
        OUTPUT_BARCODE = 6,
        OUTPUT_2DBARCODE = 7,
        OUTPUT_MICR = 8,
        OUTPUT_XLS = 9,
    }
}

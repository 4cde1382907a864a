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
        // Names the console, the engine add-ons and the zone OCR library use: the shared formats keep
        // the numbers above, which are passed between them as numbers; the rest follow on.
        TXT = OUTPUT_TEXT,
        TEXT = OUTPUT_TEXT,
        ASCII = OUTPUT_TEXT,
        PDF = OUTPUT_PDF,
        RTF = OUTPUT_RTF,
        XML = OUTPUT_XML,
        HTML = OUTPUT_HTML,
        BARCODE = OUTPUT_BARCODE,
        BAR_CODE = OUTPUT_BARCODE,
        DOPO_BARCODE = OUTPUT_2DBARCODE,
        BAR_CODE_2D = OUTPUT_2DBARCODE,
        MicrosoftWord = 10,
        OpenOfficeWriter = 11,
        PerfectOffice = 12,
        Image = 13,
        Searchable = 14,
    }
}
